/*
 * Presents recurring-entry records as a typed, bindable list. Rows come from an
 * RcEntryGJDHODataSource wrapped in an EntityDHOList, and TransformDHO turns each data-holder row
 * into an RcEntryGJ entity owned by this list. The typed members only cast and forward to the base
 * list interfaces. DLO supplies the shared data-logic object the base class reads.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.Simply.DataAccess.Collections;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    [BindableEntityList(typeof (Sage.Simply.Domain.Entities.RcEntryGJ))]
    public class RcEntryGJList : Sage.Simply.Domain.Entities.SimplyEntityList
    {
        #region Construction
        /// <summary>
        /// Builds a data source with default settings; the two-flag constructor is the route for
        /// paging or asynchronous loading.
        /// </summary>
        public RcEntryGJList() : base(new EntityDHOList(new RcEntryGJDHODataSource())) {}
        
        public RcEntryGJList(EntityDHOList dhos) : base(dhos){}
        
        /// <summary>
        /// Creates the data source with the async flag and passes wantsPages unchanged to the base
        /// list.
        /// </summary>
        public RcEntryGJList(
            bool wantsPages,
            bool async)
            : this(
                new RcEntryGJDHODataSource(async), 
                wantsPages ) {}

        public RcEntryGJList(
            RcEntryGJDHODataSource dataSource,
            bool wantsPages)
            : base(
                new EntityDHOList(dataSource),
                wantsPages ) {}
        #endregion
        #region Data Access

        /// <summary>
        /// The base list calls this for each loaded row. The cast throws InvalidCastException if
        /// the source hands back another DHO type. The new entity gets this list as its
        /// change-tracking parent under the property name "Data".
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            RcEntryGJDHO tmp = ( RcEntryGJDHO )dho;
            Sage.Simply.Domain.Entities.RcEntryGJ newEnt = new Sage.Simply.Domain.Entities.RcEntryGJ(this, "Data", tmp);
            return newEnt;
        }            
          
        public int Add( Sage.Simply.Domain.Entities.RcEntryGJ rcEntryGJ )
        {
            return this.ListInterface.Add( rcEntryGJ );
        }

        public void Remove( Sage.Simply.Domain.Entities.RcEntryGJ rcEntryGJ )
        {
            this.ListInterface.Remove( rcEntryGJ );
        }

        public void Insert( int index, Sage.Simply.Domain.Entities.RcEntryGJ rcEntryGJ )
        {
            this.ListInterface.Insert( index, rcEntryGJ );
        }

        public int IndexOf( Sage.Simply.Domain.Entities.RcEntryGJ rcEntryGJ )
        {
            // The cast to Entity selects the base overload; without it this call would resolve to
            // this same method and recurse forever.
            return this.IndexOf( (Entity)rcEntryGJ );
        }

        public bool Contains( Sage.Simply.Domain.Entities.RcEntryGJ rcEntryGJ )
        {
            return this.Contains( (Entity)rcEntryGJ );
        }

        public void CopyTo( Sage.Simply.Domain.Entities.RcEntryGJ[] array , int startIndex )
        {
            this.ListInterface.CopyTo( array , startIndex );
        }
        
        public Sage.Simply.Domain.Entities.RcEntryGJ GetByKey( int key )
        {
            // Wraps the integer key in KeyInfo<int> for the keyed lookup and casts the hit to
            // RcEntryGJ.
            return (Sage.Simply.Domain.Entities.RcEntryGJ)this.KeyedDataListInterface[ new KeyInfo<int>(key)];
        }
        
        /// <summary>
        /// Hides the base indexer so reads come back typed; the setter writes through ListInterface
        /// with no type check of its own.
        /// </summary>
        public new Sage.Simply.Domain.Entities.RcEntryGJ this[ int index ]  //Indexer
        {
            get{ return (Sage.Simply.Domain.Entities.RcEntryGJ)this.ListInterface[ index ]; }
            set{ this.ListInterface[ index ] = value; }
        }
        #endregion

        #region Custom
        protected override EntityDLO DLO
        {
            // Returns the shared RcEntryGJDLO singleton rather than a per-list instance.
            get { return RcEntryGJDLO.Instance; }
        }            
        #endregion

    }
}
