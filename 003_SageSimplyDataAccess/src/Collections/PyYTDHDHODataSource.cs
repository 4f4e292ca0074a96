using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Serves PyYTDHDHO records for binding; the item type and data-access object below tell the
    /// base class what to build and where rows come from.
    /// </summary>
    public class PyYTDHDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// The parameterless form loads synchronously.
        /// </summary>
        public PyYTDHDHODataSource() : this(false)
        {
        }

        public PyYTDHDHODataSource(bool async) : base(async)
        {
        }


        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Method to get the ItemType">
        /// Method to get the ItemType</desc>
        /// </doc>
        protected override Type ItemType
        {
            // Must match the record type produced by the DLO below.
            get { return typeof(PyYTDHDHO); }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Method to get the DLO">
        /// Method to get the DLO</desc>
        /// </doc>
        protected override EntityDLO DLO
        {
            get
            {
                // Loading is delegated to the shared PyYTDHDLO instance.
                return PyYTDHDLO.Instance;
            }
        }
    }
}
