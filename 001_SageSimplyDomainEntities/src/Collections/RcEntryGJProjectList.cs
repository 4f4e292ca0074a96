/*
 * Presents RcEntryGJProject records as a typed, bindable list. An RcEntryGJProjectDHODataSource
 * inside an EntityDHOList yields data holders, and TransformDHO wraps each one as an entity owned
 * by this list. When the list sits under an RcEntryGJAccount, ResolveMyParentRelationships copies
 * that account's RCGenId and LineNum into the data source's two account fields. Lookups by key use
 * the composite RCGenLPKey rather than a single integer. The remaining typed members cast and
 * forward to the base list interfaces.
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

    [BindableEntityList(typeof (Sage.Simply.Domain.Entities.RcEntryGJProject))]
    public class RcEntryGJProjectList : Sage.Simply.Domain.Entities.SimplyEntityList
    {
        #region Construction
        public RcEntryGJProjectList() : base(new EntityDHOList(new RcEntryGJProjectDHODataSource())) {}
        
        public RcEntryGJProjectList(EntityDHOList dhos) : base(dhos){}
        
        /// <summary>
        /// Creates the data source with the async flag and passes wantsPages unchanged to the base
        /// list.
        /// </summary>
        public RcEntryGJProjectList(
            bool wantsPages,
            bool async)
            : this(
                new RcEntryGJProjectDHODataSource(async), 
                wantsPages ) {}

        public RcEntryGJProjectList(
            RcEntryGJProjectDHODataSource dataSource,
            bool wantsPages)
            : base(
                new EntityDHOList(dataSource),
                wantsPages ) {}
        #endregion
        #region Data Access

        /// <summary>
        /// The base list calls this for each loaded row. The cast throws InvalidCastException for
        /// any other DHO type. The entity is created with this list as its parent under the name
        /// "Data".
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            RcEntryGJProjectDHO tmp = ( RcEntryGJProjectDHO )dho;
            Sage.Simply.Domain.Entities.RcEntryGJProject newEnt = new Sage.Simply.Domain.Entities.RcEntryGJProject(this, "Data", tmp);
            return newEnt;
        }            
          
        /// <summary>
        /// Receives the entity this list hangs under. Both casts require the list's data source to
        /// be an EntityDHOList whose own source is an RcEntryGJProjectDHODataSource; otherwise they
        /// throw InvalidCastException.
        /// </summary>
        protected override void ResolveMyParentRelationships(Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity parent)
        {
            EntityDHOList dhoList = (EntityDHOList)this.DataSource;
            RcEntryGJProjectDHODataSource newDS = (RcEntryGJProjectDHODataSource)dhoList.DataSource;

            // Only an RcEntryGJAccount parent changes anything; for any other parent type the data
            // source keeps whatever account values it already had.
            if(parent is RcEntryGJAccount)
            {
                RcEntryGJAccount parentEntity = (RcEntryGJAccount)parent;
                // Copied as a pair. For example, an account with RCGenId 12 and LineNum 3 sets
                // RCGenIdRcEntryGJAccount to 12 and LineNumAcRcEntryGJAccount to 3.
                newDS.RCGenIdRcEntryGJAccount = parentEntity.RCGenId;
                newDS.LineNumAcRcEntryGJAccount = parentEntity.LineNum;
            }
        }
        
        public int Add( Sage.Simply.Domain.Entities.RcEntryGJProject rcEntryGJProject )
        {
            return this.ListInterface.Add( rcEntryGJProject );
        }

        public void Remove( Sage.Simply.Domain.Entities.RcEntryGJProject rcEntryGJProject )
        {
            this.ListInterface.Remove( rcEntryGJProject );
        }

        public void Insert( int index, Sage.Simply.Domain.Entities.RcEntryGJProject rcEntryGJProject )
        {
            this.ListInterface.Insert( index, rcEntryGJProject );
        }

        public int IndexOf( Sage.Simply.Domain.Entities.RcEntryGJProject rcEntryGJProject )
        {
            // The cast to Entity selects the base overload; without it the call would bind to this
            // method again and recurse.
            return this.IndexOf( (Entity)rcEntryGJProject );
        }

        public bool Contains( Sage.Simply.Domain.Entities.RcEntryGJProject rcEntryGJProject )
        {
            return this.Contains( (Entity)rcEntryGJProject );
        }

        public void CopyTo( Sage.Simply.Domain.Entities.RcEntryGJProject[] array , int startIndex )
        {
            this.ListInterface.CopyTo( array , startIndex );
        }
        
        public Sage.Simply.Domain.Entities.RcEntryGJProject GetByKey( Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLPKey key )
        {
            // Wraps the composite RCGenLPKey in KeyInfo for the keyed lookup and casts the result
            // to RcEntryGJProject.
            return (Sage.Simply.Domain.Entities.RcEntryGJProject)this.KeyedDataListInterface[ new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLPKey>(key)];
        }
        
        /// <summary>
        /// Hides the base indexer to return RcEntryGJProject; the setter writes through
        /// ListInterface with no type check here.
        /// </summary>
        public new Sage.Simply.Domain.Entities.RcEntryGJProject this[ int index ]  //Indexer
        {
            get{ return (Sage.Simply.Domain.Entities.RcEntryGJProject)this.ListInterface[ index ]; }
            set{ this.ListInterface[ index ] = value; }
        }
        #endregion

        #region Custom
        protected override EntityDLO DLO
        {
            // Returns the shared RcEntryGJProjectDLO singleton, which the base class reads through
            // this property.
            get { return RcEntryGJProjectDLO.Instance; }
        }            
        #endregion

    }
}
