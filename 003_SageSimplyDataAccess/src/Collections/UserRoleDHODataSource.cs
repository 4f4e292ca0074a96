using System;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Represents a collection of UserRoleDHO objects.
    /// </summary>
    /// <remarks>
    /// <para>
    /// If this collection contains any individual UserRoleDHO instances,
    /// you can dynamically query and modify the underlying database by calling one or more
    /// of the inherited methods such as Commit, Delete, Refresh, and WindowBy.
    /// </para>
    /// </remarks>
    public class UserRoleDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Creates a new instance of UserRoleDHODataSource.
        /// </summary>
        public UserRoleDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Creates a new instance of UserRoleDHODataSource, optionally configured
        /// to run asynchronously.
        /// </summary>
        public UserRoleDHODataSource(bool async)
            : base(async)
        {
        }
        /// <summary>
        /// Returns the type of this DataSource's underlying DataHolderObject class.
        /// </summary>
        override protected Type ItemType
        {
            // The DataSource builds its items from this type, so it must stay in step with the DLO
            // returned below or loaded rows will not match the items.
            get { return typeof(UserRoleDHO); }
        }
        /// <summary>
        /// Returns the associated DataLoaderObject instance for this collection.
        /// </summary>
        override protected Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            // The shared loader instance supplies the queries behind Commit, Delete, Refresh and
            // WindowBy for this collection.
            get { return UserRoleDLO.Instance; }
        }
    }
}
