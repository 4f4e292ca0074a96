/*
 * Binds this data-source collection to project entities. ItemType reports ProjectDHO as the
 * element type, and DLO hands the shared ProjectDLO instance to the base class, which uses it for
 * data access.
 */
using System;

namespace Sage.Simply.DataAccess.Collections
{
    public class ProjectDHODataSource : SimplyDHODataSource
    {
        public ProjectDHODataSource()
            : this(false)
        {
        }

        public ProjectDHODataSource(bool async)
            : base(async)
        {
        }

        #region implementation of abstract base class EntityDHODataSource
        protected override System.Type ItemType
        {
            get
            {
                return typeof(ProjectDHO);
            }
        }

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get { return ProjectDLO.Instance; }
        }
        #endregion
    }
}
