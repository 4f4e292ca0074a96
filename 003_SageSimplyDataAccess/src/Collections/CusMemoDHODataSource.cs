using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// This class is a wrapper to handle DHO providers
    /// </summary>
    public class CusMemoDHODataSource : SimplyDHODataSource
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public CusMemoDHODataSource()
            : this(false)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="async"></param>
        public CusMemoDHODataSource(bool async)
            : base(async)
        { }

        #endregion

        /// <summary>
        /// Gets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        protected override Type ItemType
        {
            // Tells the data source which DHO type its list items are.
            get { return typeof(CusMemoDHO); }
        }

        /// <summary>
        /// Gets the DLO.
        /// </summary>
        /// <value>The DLO.</value>
        protected override EntityDLO DLO
        {
            // Loads and saves go through the shared CusMemoDLO instance.
            get { return CusMemoDLO.Instance; }
        }
    }
}
