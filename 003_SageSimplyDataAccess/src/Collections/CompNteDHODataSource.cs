using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// A collection class that wraps a <see cref="CompNteDHO"/> collection.
    /// </summary>
    public class CompNteDHODataSource : SimplyDHODataSource
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CompNteDHODataSource class.
        /// </summary>
        public CompNteDHODataSource() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CompNteDHODataSource class.
        /// </summary>
        /// <param name="async">true if the <see cref="CompNteDHO"/> items within
        /// this collection should get loaded asynchronously; otherwise false.</param>
        public CompNteDHODataSource(bool async) : base(async)
        {
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the type of DHO contained in this data source.
        /// </summary>
        /// <value>The type of the DHO in this data source.</value>
        protected override Type ItemType
        {
            // The base class builds items of this type, so it has to match the DHO that the DLO
            // below creates and fills.
            get { return typeof(CompNteDHO); }
        }

        /// <summary>
        /// Gets the DLO object (and more importantly, the type) of the
        /// object in this data source.
        /// </summary>
        /// <value>The type of the DLO of this data source.</value>
        protected override EntityDLO DLO
        {
            // Items are read and written through the one shared DLO instance, never through one
            // owned by this data source.
            get { return CompNteDLO.Instance; }
        }
        #endregion
    }
}
