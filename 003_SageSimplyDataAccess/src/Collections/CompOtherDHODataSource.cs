using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// A collection class that wraps a <see cref="CompOtherDHO"/> collection.
    /// </summary>
    public class CompOtherDHODataSource : SimplyDHODataSource
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CompOtherDHODataSource class.
        /// </summary>
        public CompOtherDHODataSource() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CompOtherDHODataSource class.
        /// </summary>
        /// <param name="async">true if the <see cref="CompOtherDHO"/> items within
        /// this collection should get loaded asynchronously; otherwise false.</param>
        public CompOtherDHODataSource(bool async) : base(async)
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
            // The base class builds items of this type, so it has to match the DHO that
            // CompOtherDLO works with.
            get { return typeof(CompOtherDHO); }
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
            get { return CompOtherDLO.Instance; }
        }
        #endregion
    }
}
