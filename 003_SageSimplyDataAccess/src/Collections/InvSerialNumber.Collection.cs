using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// InvSerialNumber's CollectionBase.
    /// </summary>
    /// <devdoc>
    /// This class inherits from the SimplyDHODataSource class. It provides
    /// implementations of several methods that it inherits.
    /// </devdoc>
    public class InvSerialNumberDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Required default constructor.
        /// </summary>
        public InvSerialNumberDHODataSource() :
            this(false)
        {
        }

        /// <summary>
        /// Asynchronous support constructor.
        /// </summary>
        /// <param name="async">Tells whether or not this Data Source
        /// should operate asynchronously.</param>
        public InvSerialNumberDHODataSource(bool async) :
            base(async)
        {
        }

        /// <summary>
        /// Gets the type of the items to be contained.
        /// </summary>
        protected override Type ItemType
        {
            get
            {
                // The data source builds items of this type for each row it reads.
                return typeof(InvSerialNumberDHO);
            }
        }

        /// <summary>
        /// Gets the Data Layer Object
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // Rows are loaded through the shared singleton, so every data source uses the same
                // DLO.
                return InvSerialNumberDLO.Instance;
            }
        }
    }
}
