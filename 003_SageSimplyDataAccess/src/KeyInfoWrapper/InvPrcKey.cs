using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the InventoryPricingForeignMT class.
    /// </summary>
    public class InvPrcKey : ICustomKey
    {
        #region [ Fields ]

        /// <summary>
        /// The three readonly fields together form the key. The parameterless constructor leaves
        /// all three at 0.
        /// </summary>
        private readonly int m_inventId;
        private readonly int m_currncyId;
        private readonly int m_prcListId;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public InvPrcKey()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="inventId">The inventId value for the key.</param>
        /// <param name="currncyId">The currncyId value for the key.</param>
        /// <param name="prcListId">The prcListId value for the key.</param>
        public InvPrcKey(int inventId, int currncyId, int prcListId)
        {
            this.m_inventId = inventId;
            this.m_currncyId = currncyId;
            this.m_prcListId = prcListId;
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
        public int CurrncyId
        {
            [DebuggerStepThrough]
            get { return this.m_currncyId; }
        }



        /// <summary>
        /// This is the prcListId value for this key
        /// </summary>
        public int PrcListId
        {
            [DebuggerStepThrough]
            get { return this.m_prcListId; }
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
            // The three hashes are summed, so (1, 2, 3) and (3, 2, 1) both hash to 6.
            int result = this.m_inventId.GetHashCode();

            result += this.m_currncyId.GetHashCode();

            result += this.m_prcListId.GetHashCode();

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

            InvPrcKey key = (InvPrcKey)obj;

            // All three fields must match. The first difference returns false.
            if (!this.m_inventId.Equals(key.m_inventId))
                return false;

            if (!this.m_currncyId.Equals(key.m_currncyId))
                return false;

            if (!this.m_prcListId.Equals(key.m_prcListId))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("InventId: <{0}> CurrncyId: <{1}> PrcListId: <{2}> "
                , this.m_inventId.ToString()
                , this.m_currncyId.ToString()
                , this.m_prcListId.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(InvPrcKey key1, InvPrcKey key2)
        {
            // If the key is null, then it is equal only to another null key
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
        public static bool operator !=(InvPrcKey key1, InvPrcKey key2)
        {
            // This negates ==, so both operators share its rule that a null left operand
            // compares equal only to a null right operand.
            return !(key1 == key2);
        }


        #endregion

        #region [ ICustomKey Members ]


        /// <summary>
        /// This is the number of columns the key holds.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            // This is three here, and must equal the length of the array built in
            // CreateDbParametersForKey.
            get { return 3; }
        }

        /// <summary>
        /// Standard method to convert the key to an array of db parameters
        /// </summary>
        /// <returns>An array of db parameters</returns>
        public IDbDataParameter[] CreateDbParametersForKey()
        {

            // The parameters bind by position in the order InventId, CurrncyId, PrcListId.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.InventId, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.CurrncyId, DbType.Int32)                        
                        , DbManager.Instance.CreateParameter("", this.PrcListId, DbType.Int32)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
