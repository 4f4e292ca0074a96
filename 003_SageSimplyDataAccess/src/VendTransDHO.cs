using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Managed object for tVENDTR
    /// </summary>
    [Serializable]
    public class VendTransDHO : APARTransDHO 
    {
        #region Construction
        /// <summary>
        /// Construction
        /// </summary>
        public VendTransDHO()
        {
        }

        /// <summary>
        /// Construction with ID
        /// </summary>
        public VendTransDHO(int id)
        {
        }
        #endregion

        #region Public properties and methods
        /// <summary>
        /// Get the key information for this record
        /// </summary>
        public override KeyInfoBase Key
        {
            // The key is the base record's integer ID, matching the integer key type the data
            // access classes accept.
            get
            {
                return new KeyInfo<int>(base.ID);
            }
        }
        public override object Clone()
        {
            // Adds no fields to copy, so the clone is exactly what the base class copies.
            VendTransDHO ret = (VendTransDHO)base.Clone();
            return ret;
        }
        #endregion
    }
}
