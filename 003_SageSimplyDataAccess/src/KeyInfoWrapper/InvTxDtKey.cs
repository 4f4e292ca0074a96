using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    /// This is the base implementation of a custom key for the InvTxDtMT class.
    /// </summary>
    public class InvTxDtKey : ICustomKey
    {
        #region [ Fields ]

        /// <summary>
        /// Readonly, so a key never changes after construction. The parameterless constructor
        /// leaves both fields at 0.
        /// </summary>
        private readonly int m_invId;
        private readonly int m_taxAuth;

        #endregion [ Fields ]

        #region [ Constructors ]
        /// <summary>
        /// Paramaterless constructor
        /// </summary>
        public InvTxDtKey()
        {
        }
        /// <summary>
        /// This initializes the key with the field values.
        /// </summary>
        /// <param name="invId">The invId value for the key.</param>
        /// <param name="taxAuth">The taxAuth value for the key.</param>
        public InvTxDtKey(int invId, int taxAuth)
        {
            this.m_invId = invId;
            this.m_taxAuth = taxAuth;
        }


        #endregion

        #region [ Value Properties ]

        /// <summary>
        /// This is the invId value for this key
        /// </summary>
        public int InvId
        {
            [DebuggerStepThrough]
            get { return this.m_invId; }
        }



        /// <summary>
        /// This is the taxAuth value for this key
        /// </summary>
        public int TaxAuth
        {
            [DebuggerStepThrough]
            get { return this.m_taxAuth; }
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
            // The hashes are summed, so InvId 4 with TaxAuth 1 and InvId 1 with TaxAuth 4 both
            // hash to 5.
            int result = this.m_invId.GetHashCode();

            result += this.m_taxAuth.GetHashCode();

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

            InvTxDtKey key = (InvTxDtKey)obj;

            if (!this.m_invId.Equals(key.m_invId))
                return false;

            if (!this.m_taxAuth.Equals(key.m_taxAuth))
                return false;

            return true;
        }


        /// <summary>
        /// Standard ToString override
        /// </summary>
        /// <returns>The string value of this instance</returns>
        public override string ToString()
        {
            return string.Format("InvId: <{0}> TaxAuth: <{1}> "
                , this.m_invId.ToString()
                , this.m_taxAuth.ToString()
                );
        }


        /// <summary>
        /// This is a strict comparison of the passed in key
        /// </summary>
        /// <param name="key1">One instance to compare</param>
        /// <param name="key2">The other instance to compare</param>
        /// <returns>True if the they are equal, false otherwise</returns>
        public static bool operator ==(InvTxDtKey key1, InvTxDtKey key2)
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
        public static bool operator !=(InvTxDtKey key1, InvTxDtKey key2)
        {
            // This negates ==, so both operators share its rule that two null keys compare
            // equal.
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

            // The parameters are unnamed and bind by position: InvId first, then TaxAuth.
            IDbDataParameter[] parentColName = new IDbDataParameter[]{
                
                        DbManager.Instance.CreateParameter("", this.InvId, DbType.Int32)
                        , DbManager.Instance.CreateParameter("", this.TaxAuth, DbType.Int32)                        
            

            };
            return parentColName;
        }


        #endregion
    }
}
