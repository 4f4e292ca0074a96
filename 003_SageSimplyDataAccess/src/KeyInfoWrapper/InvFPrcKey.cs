using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the InventoryPricingForeignSummaryMT class.
    /// </summary>
    public class InvFPrcKey : ICustomKey
    {
        #region [ Fields ]

        /// <summary>
        /// Readonly, so a key never changes after construction. The parameterless constructor
        /// leaves both fields at 0.
        /// </summary>
        private readonly int m_inventId;
        private readonly int m_currncyId;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public InvFPrcKey()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="inventId">The inventId value for the key.</param>
        /// <param name="currencyId">The currncyId value for the key.</param>
        public InvFPrcKey(int inventId, int currencyId)
        {
            this.m_inventId = inventId;
            // The constructor parameter is named currencyId, but it fills m_currncyId, which
            // CurrencyId exposes.
            this.m_currncyId = currencyId;
        }


        #endregion

        #region [ Value Properties ]

        /// <summary>
        /// This is the inventId value for this key
        /// </summary>
        public int InventId
        {
            [DebuggerStepThrough]
            get { return this.m_inventId; }
        }



        /// <summary>
        /// This is the currncyId value for this key
        /// </summary>
        public int CurrencyId
        {
            [DebuggerStepThrough]
            get { return this.m_currncyId; }
        }


        #endregion

        #region [ Common Overrides ]

        /// <summary>
        /// This calculates a hashvalue for this key. This is used in the framework
        /// when it calls the GetHashValue method.
        /// </summary>
        /// <returns>An int that is the hashvalue for this key instance</returns>
        public override int GetHashCode()
        {
            // The hashes are summed, so swapped InventId and CurrencyId values give the same hash.
            int result = this.m_inventId.GetHashCode();

            result += this.m_currncyId.GetHashCode();

            return result;
        }

        /// <summary>
        /// This is a strict comparison of this key to the passed in key.
        /// </summary>
        /// <param name="obj">The instance from which to compare this one to</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal to an instance.
            if (obj == null)
                return false;
            if (object.ReferenceEquals(this, obj))
                return true;
            // Exact type match is required, so a subclass instance never equals a base instance.
            if (this.GetType() != obj.GetType()) return false;

            InvFPrcKey key = (InvFPrcKey)obj;

            if (!this.m_inventId.Equals(key.m_inventId))
                return false;

            if (!this.m_currncyId.Equals(key.m_currncyId))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("InventId: <{0}> CurrencyId: <{1}> "
                , this.m_inventId.ToString()
                , this.m_currncyId.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(InvFPrcKey key1, InvFPrcKey key2)
        {
            // If the key is null, it is equal only to another null
            if ((object)key1 == null)
                return (object)key2 == null;

            // the equals works for null keys
            return key1.Equals(key2);
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are not equal, false if they are equal</returns>
        public static bool operator !=(InvFPrcKey key1, InvFPrcKey key2)
        {
            // This negates ==, so both operators share its rule for null operands.
            return !(key1 == key2);
        }


        #endregion

        #region [ ICustomKey Members ]


        /// <summary>
        /// This is the number of columns the key holds.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            // This must equal the length of the array built in CreateDbParametersForKey.
            get { return 2; }
        }

        /// <summary>
        /// Standard method to convert the key to an array of db parameters
        /// </summary>
        /// <returns>An array of db parameters</returns>
        public IDbDataParameter[] CreateDbParametersForKey()
        {

            // The parameters are unnamed and bind by position: InventId first, then CurrencyId.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.InventId, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.CurrencyId, DbType.Int32)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
