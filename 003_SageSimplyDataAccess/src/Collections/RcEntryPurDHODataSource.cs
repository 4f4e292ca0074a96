using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// DataSource for Simply.RcEntryPur objects
    /// </summary>
    public class RcEntryPurDHODataSource : SimplyDHODataSource
    {
        #region Constructor
        /// <summary>
        /// Constructor for synchronous access to the collection of Simply.RcEntryPurDHO objects
        /// </summary>
        public RcEntryPurDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor for asynchronous access to the collection of Simply.RcEntryPurDHO objects
        /// </summary>
        /// <param name="async">When true, desginates the collection as asynchronous; when false, desginates the collection as synchronous.</param>
        public RcEntryPurDHODataSource(bool async)
            : base(async)
        {
        }
        #endregion
        #region Overrides and Virtual methods

        /// <summary>
        /// Gets the Type of RcEntryPurDHO
        /// </summary>
        protected override Type ItemType
        {
            get
            {
                // The framework uses this type to know what kind of item the collection holds, so
                // it must stay in step with the DLO below.
                return typeof(RcEntryPurDHO);
            }
        }

        /// <summary>
        /// Gets the Data Logic Object (DLO) associated with this data access object
        /// </summary>
        protected override EntityDLO DLO
        {
            // A shared DLO instance does the loading for every receipt data source, so no
            // per-source state lives on it.
            get { return RcEntryPurDLO.Instance; }
        }

        #endregion
    }
}
