/*
 * Exposes the data-access list of adjustment data holders as a typed, bindable list of
 * RcEntryInvtAdj entities. The base class reads rows from the data source it is given, and
 * TransformDHO turns each holder into an entity. The typed members (Add, Remove, Insert, CopyTo
 * and the indexer) cast and forward to the base list interfaces. Integer keys are looked up
 * through the keyed list interface.
 */
namespace Sage.Simply.Domain.Entities.Collections {
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using System.Collections.Generic;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using System.Diagnostics.CodeAnalysis;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [BindableEntityList(typeof(RcEntryInvtAdj))]
    public class RcEntryInvtAdjList : Sage.Simply.Domain.Entities.SimplyEntityList {    
        #region Constructors
        /// <summary>
        /// Builds a fresh data source and passes no wantsPages argument, so paging follows the base
        /// constructor's default.
        /// </summary>
        public RcEntryInvtAdjList() : base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.RcEntryInvtAdjDHODataSource())) {
        }

        public RcEntryInvtAdjList(EntityDHOList dhos) : base(dhos) {
        }

        /// <summary>
        /// Chains to the data-source constructor below. The async flag goes to the data source and
        /// wantsPages goes to the base.
        /// </summary>
        public RcEntryInvtAdjList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.RcEntryInvtAdjDHODataSource(async), wantsPages) {
        }

        public RcEntryInvtAdjList(Sage.Simply.DataAccess.Collections.RcEntryInvtAdjDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) {
        }
        
        #endregion Constructors

        protected override Entity TransformDHO(EntityDHO dho) {
            // The cast throws InvalidCastException if the base supplies a holder of any other
            // type.
            Sage.Simply.DataAccess.RcEntryInvtAdjDHO objectSpecificDHO = (Sage.Simply.DataAccess.RcEntryInvtAdjDHO) dho;
            // The entity records this list as its change-tracking parent under the property name
            // "Data".
            return new RcEntryInvtAdj(this, "Data", objectSpecificDHO);
        } //TransformDHO
        
        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Functions/ObjectType/Method[@name='Add']/*"/>
        public int Add(RcEntryInvtAdj rcEntryInvtAdj) {
            // Returns the index the base list assigns to the added entity.
            return base.ListInterface.Add(rcEntryInvtAdj);
        } // Add

        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Functions/ObjectType/Method[@name='Remove']/*"/>
        public void Remove(RcEntryInvtAdj rcEntryInvtAdj) {
            base.ListInterface.Remove(rcEntryInvtAdj); 
        } // Remove

        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Functions/ObjectType/Method[@name='Insert']/*"/>
        public void Insert(int index, RcEntryInvtAdj rcEntryInvtAdj) {
            base.ListInterface.Insert(index, rcEntryInvtAdj); 
        } // Insert

        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Functions/ObjectType/Method[@name='IndexOf']/*"/>
        public int IndexOf(RcEntryInvtAdj rcEntryInvtAdj) {
            // IndexOf and Contains call base members directly, while Add, Remove and Insert go
            // through ListInterface.
            return base.IndexOf(rcEntryInvtAdj);
        } // IndexOf

        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Functions/ObjectType/Method[@name='Contains']/*"/>
        public bool Contains(RcEntryInvtAdj rcEntryInvtAdj) {
            return base.Contains(rcEntryInvtAdj);
        } // Contains

        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Functions/ObjectType/Method[@name='CopyTo']/*"/>
        public void CopyTo(RcEntryInvtAdj[] array, int startIndex) {
            base.ListInterface.CopyTo(array, startIndex); 
        } // CopyTo
        
        #region GetByKey based on 1 parameter(s) Int32
        /// <include file="Include/CollectionDocs.xml" path="Collections/KeyedList/Functions/Method[@name='GetByKey']/*"/>
        public RcEntryInvtAdj GetByKey(Int32 key) {
            // Wraps the int in KeyInfo<int>, the same key type RcEntryInvtAdj.Key exposes. The
            // cast fails if the stored item is not an RcEntryInvtAdj.
            return (RcEntryInvtAdj) base.KeyedDataListInterface[new KeyInfo<int>(key)];
        } // GetByKey based on 1 parameter(s) Int32
        #endregion GetByKey based on 1 parameter(s) Int32

        /// <include file="Include/CollectionDocs.xml" path="Collections/BaseList/Indexer/Item/*"/>
        public new RcEntryInvtAdj this[int index] {
            get {
                // This typed indexer hides the base one, and the cast fails for items of any other
                // type.
                return (RcEntryInvtAdj) base.ListInterface[index];
            } // get
            set {
                base.ListInterface[index] = value;
            } // set
        } // this[int index]

        protected override EntityDLO DLO {
            get { 
                // Returns the same shared loader instance that the entity's own DLO property
                // returns.
                return Sage.Simply.DataAccess.RcEntryInvtAdjDLO.Instance;
            }
        } // DLO
    } // RcEntryInvtAdjList
} // namespace Sage.Simply.Domain.Entities.Collections
