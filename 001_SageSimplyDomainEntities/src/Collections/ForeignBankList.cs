/*
 * Presents ForeignBank entities as a typed list on top of SimplyEntityList, backed by an
 * EntityDHOList fed from a ForeignBankDHODataSource. Rows arrive as ForeignBankDHO objects, and
 * TransformDHO turns each one into a ForeignBank owned by this list. The typed members only cast
 * and forward to ListInterface, KeyedDataListInterface or the base Entity overloads. GetByKey
 * looks a bank up by its FrgnBnkKey.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using System.Collections.Generic;

namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityListAttribute( typeof( ForeignBank ) )]
    public class ForeignBankList : SimplyEntityList
    {
        #region Constructors

        public ForeignBankList()
            : base(new EntityDHOList(new ForeignBankDHODataSource()))
        {
        }

        public ForeignBankList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Chains to the data-source constructor, passing async into a new ForeignBankDHODataSource
        /// and wantsPages on to the base list.
        /// </summary>
        public ForeignBankList(Boolean wantsPages, Boolean async) : this(new ForeignBankDHODataSource(async), wantsPages)
        {}

        public ForeignBankList(ForeignBankDHODataSource dataSource, Boolean wantsPages) : base(new EntityDHOList(dataSource), wantsPages )
        {}
        #endregion

        #region Properties

        /// <summary>
        /// Gets the indexer.
        /// </summary>
        public new ForeignBank this [int index]
        {
            get { return (ForeignBank)ListInterface[index]; }
            set { ListInterface[index] = value; }
        }

        /// <summary>
        /// Returns the same ForeignBankDLO singleton that ForeignBank itself uses, so the list and
        /// the entity share one data layer object.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return ForeignBankDLO.Instance; }
        }

        #endregion

        #region Methods and Events

        #region Creates new domain object from a data transfer object

        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws InvalidCastException if the list is fed any other DHO type.
            ForeignBankDHO entityDHO = (ForeignBankDHO)dho;
            // Each new entity gets this list as its parent, under the property name "Data".
            return new ForeignBank( this, "Data", entityDHO );
        }

        #endregion

        #region Methods simulating an IList

        /// <summary>
        /// Method which emulates IList.Add( )
        /// </summary>
        public Int32 Add(ForeignBank foreignBank)
        {
            return ListInterface.Add(foreignBank);
        }

        /// <summary>
        /// Method which emulates IList.Remove( )
        /// </summary>
        public void Remove(ForeignBank foreignBank)
        {
            ListInterface.Remove(foreignBank);
        }

        /// <summary>
        /// Method which emulates IList.Insert( )
        /// </summary>
        public void Insert(Int32 index, ForeignBank foreignBank)
        {
            ListInterface.Insert(index, foreignBank);
        }

        /// <summary>
        /// Method which emulates IList.IndexOf( )
        /// </summary>
        public Int32 IndexOf(ForeignBank foreignBank)
        {
            // The cast to Entity selects the base overload; without it, this method would call
            // itself until the stack overflows.
            return IndexOf((Entity)foreignBank);
        }

        /// <summary>
        /// Method which emulates IList.Contains( )
        /// </summary>
        public bool Contains(ForeignBank foreignBank)
        {
            // Uses the same cast as IndexOf, so the base Entity overload runs instead of this one.
            return Contains((Entity)foreignBank);
        }

        /// <summary>
        /// Method which emulates IList.CopyTo( )
        /// </summary>
        public void CopyTo(ForeignBank[] array, Int32 startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        ///  Method returns entity with the corresponding key
        /// </summary>
        public ForeignBank GetByKey(KeyInfoWrapper.FrgnBnkKey key)
        {
            // The raw key is wrapped in KeyInfo before the keyed lookup, and the stored entity is
            // cast back to ForeignBank.
            return (ForeignBank)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.FrgnBnkKey>(key)];
        }

        #endregion

        #endregion
    }
} // End of namespace
