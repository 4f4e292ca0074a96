using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// This class provides the ability to load (and filter for loading)
    /// a list of items.   
    /// </summary>
    [BindableEntityListAttribute(typeof(RcEntryInvtAdjLine))]
    public class RcEntryInvtAdjLineList : SimplyEntityList
    {
        /// <summary>
        /// Uses a fresh data source with no parent filter until a parent is resolved.
        /// </summary>
        public RcEntryInvtAdjLineList() 
            : base( new EntityDHOList(new RcEntryInvtAdjLineDHODataSource()))
		{
		}

        public RcEntryInvtAdjLineList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// The async flag is passed to the data source, while wantsPages goes to the base list,
        /// which decides whether rows load in pages.
        /// </summary>
        public RcEntryInvtAdjLineList(bool wantsPages, bool async)
            : this(new RcEntryInvtAdjLineDHODataSource(async), wantsPages)
		{
		}

        public RcEntryInvtAdjLineList(RcEntryInvtAdjLineDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        /// <summary>
        /// Transform the DataSource into a list.
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // Each row becomes an entity owned by this list under the property name "Data", so its
            // changes are tracked through the list.
            RcEntryInvtAdjLineDHO myDHO = (RcEntryInvtAdjLineDHO) dho;
			return new RcEntryInvtAdjLine( this, "Data", myDHO); 
        }

        /// <summary>
        /// Resolve the Parent Entity.
        /// </summary>
        protected override void ResolveMyParentRelationships(Entity parent)
        {
            // DataSource is assumed to be an EntityDHOList over an
            // RcEntryInvtAdjLineDHODataSource; a list built from a different source fails these
            // casts with InvalidCastException.
            EntityDHOList myDHO = (EntityDHOList)DataSource;
            RcEntryInvtAdjLineDHODataSource theDS = (RcEntryInvtAdjLineDHODataSource)myDHO.DataSource;

            // Only an RcEntryInvtAdj parent narrows the data source to its lines; any other parent
            // leaves the filter unchanged, so the list loads lines without that parent
            // restriction.
            if (parent is Sage.Simply.Domain.Entities.RcEntryInvtAdj)
            {
                RcEntryInvtAdj myParent = (RcEntryInvtAdj)parent;
                theDS.RCAdjIdRcEntryInvtAdj = myParent.ID;
            }
        }

        # region List management methods

        /// <summary>
        /// Add an item to the list.
        /// </summary>
        public int Add(RcEntryInvtAdjLine rcEntryInvtAdjLine)
        {
			return ListInterface.Add( rcEntryInvtAdjLine ); 
        }

        /// <summary>
        /// Remove an item from the list.
        /// </summary>
        public void Remove(RcEntryInvtAdjLine rcEntryInvtAdjLine)
        {
			ListInterface.Remove(rcEntryInvtAdjLine);
        }

        /// <summary>
        /// Insert an item into the list at a particular index.
        /// </summary>
        public void Insert(int index, RcEntryInvtAdjLine rcEntryInvtAdjLine)
        {
			ListInterface.Insert(index, rcEntryInvtAdjLine);
		}

        /// <summary>
        /// Find the index of an item.
        /// </summary>
        public int IndexOf(RcEntryInvtAdjLine rcEntryInvtAdjLine)
        {
			// IndexOf and Contains go through the base list rather than ListInterface, unlike Add,
			// Remove and Insert.
			return base.IndexOf( rcEntryInvtAdjLine ); 
        }

        /// <summary>
        /// Check to see if the list contains an entity.
        /// </summary>
		public bool Contains(RcEntryInvtAdjLine rcEntryInvtAdjLine)
        {       
			return base.Contains( rcEntryInvtAdjLine ); 
        }

        /// <summary>
        /// Copy the contents of this list to a single dimensional array.
        /// </summary>
        public void CopyTo(RcEntryInvtAdjLine[] array, int startIndex)
        {
			ListInterface.CopyTo(array, startIndex);
		}

        /// <summary>
        /// Gets an entity by its Primary Key.    
        /// </summary>
        public RcEntryInvtAdjLine GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RCAdjLKey key)
        {
            // The key is wrapped in KeyInfo to match how the keyed list indexes its rows; the cast
            // assumes every stored entity is an RcEntryInvtAdjLine.
            return (RcEntryInvtAdjLine)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCAdjLKey>(key)];
        }

        /// <summary>
        /// Indexer
        /// </summary>
        public RcEntryInvtAdjLine this[int index]
        {
            get
            {
				return (RcEntryInvtAdjLine)ListInterface[ index ];
            }
            set
            {
				ListInterface[ index ] = value;
            }
        }

        # endregion

        protected override EntityDLO DLO
        {
            get { return RcEntryInvtAdjLineDLO.Instance; }
        }
    }
}
