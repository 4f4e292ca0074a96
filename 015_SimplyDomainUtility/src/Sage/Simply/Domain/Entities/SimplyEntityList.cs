using System.Data.Common;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;
    using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Base class for all lists in Simply
    /// </summary>
    public abstract class SimplyEntityList : EntityList
    {
        #region Constructors...
        /// <summary>
        /// <see cref="EntityList.EntityList()"/>
        /// </summary>
        protected SimplyEntityList() : base()
        {
            // By default the filter matches nothing, so a list that is loaded before a real filter
            // is set stays empty instead of reading the whole table.
            Filter = new Sage.Simply.DataAccess.EntityFilters.MatchNothingFilter();
        }

        /// <summary>
        /// <see cref="EntityList.EntityList(DataAccess.Collections.EntityDHOList)"/>
        /// </summary>
        /// <param name="dhos"><see cref="EntityList.EntityList(DataAccess.Collections.EntityDHOList)"/></param>
        protected SimplyEntityList( DataAccess.Collections.EntityDHOList dhos ) : base( dhos )
        {
            Filter = new Sage.Simply.DataAccess.EntityFilters.MatchNothingFilter();
        }

        /// <summary>
        /// <see cref="EntityList.EntityList(Sage.DALRONO.ACS.Framework.DataAccess.Collections.EntityDHOList,bool)"/>
        /// </summary>
        /// <param name="dhos"><see cref="EntityList.EntityList(Sage.DALRONO.ACS.Framework.DataAccess.Collections.EntityDHOList,bool)"/></param>
        /// <param name="wantsPages"><see cref="EntityList.EntityList(Sage.DALRONO.ACS.Framework.DataAccess.Collections.EntityDHOList,bool)"/></param>
        protected SimplyEntityList( DataAccess.Collections.EntityDHOList dhos, bool wantsPages ) : base( dhos, wantsPages )
        {
            Filter = new Sage.Simply.DataAccess.EntityFilters.MatchNothingFilter();
        }
        #endregion

        #region Save and Validate methods...
        /// <summary>
        /// Overridden this to avoid modifying all entities just because some entry uses tax
        /// </summary>
        public override void Save()
        {
            // This throws InvalidCastException if any item is not a SimplyEntity.
            foreach( SimplyEntity entry in this )
            {
                // Existing audited entries are forced to save. Added entries are inserted anyway,
                // and deleted entries are skipped so they are not marked modified again.
                if ( !entry.IsAdded && !entry.IsDeleted && entry.AuditStamp != null )
                {
                    entry.MarkAsModified();
                }
            }

            base.Save();
        }
        #endregion

        #region Helper methods...
        /// <summary>
        /// <see cref="EntityList.GetDefaultOperation"/>
        /// </summary>
        /// <param name="openConnection"><see cref="EntityList.GetDefaultOperation"/></param>
        /// <returns><see cref="EntityList.GetDefaultOperation"/></returns>
        protected override DataAccess.DbOperationContext GetDefaultOperation( bool openConnection )
        {
            // Lists share the same global operation as entities, so the openConnection argument is
            // ignored and nothing is disposed afterwards.
            return ConnectionManager.Instance.GlobalOperation;
        }

        /// <summary>
        /// <see cref="EntityList.DisposeDefaultOperation"/>
        /// </summary>
        /// <param name="dbOperation"><see cref="EntityList.DisposeDefaultOperation"/></param>
        protected override void DisposeDefaultOperation( DataAccess.DbOperationContext dbOperation )
        {
        }
        #endregion

        /// <summary>
        /// Loads the records the filter selects (in its order) into the list.
        /// </summary>
        /// <returns>The number of records loaded.</returns>
        public int Load( EntityFilter filter )
        {
            return SortAndFilter( filter );
        }
    }
}
