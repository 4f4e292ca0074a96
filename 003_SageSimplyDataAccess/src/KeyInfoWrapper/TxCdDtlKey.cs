using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with Tax Code Detail information.
    /// </summary>
    public class TxCdDtlKey : ICustomKey
    {
        /// <summary>
        /// Readonly parts, fixed after construction.
        /// </summary>
        readonly int m_taxId;
        readonly int m_taxAuth;
        readonly int m_firstRev;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public TxCdDtlKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="taxCodeId">Tax Code ID to initialize the object with</param>
        /// <param name="taxAuthID">Tax Authority Id to initialize the object with.</param>
        /// <param name="firstRev">First Revision to initialize the object with.</param>
        public TxCdDtlKey(int taxCodeId, int taxAuthID, int firstRev)
        {
            // The taxCodeId argument is stored as the first part and comes back as TaxCodeId.
            m_taxId = taxCodeId;
            m_taxAuth = taxAuthID;
            m_firstRev = firstRev;
        }
        /// <summary>
        /// Returns the value of TaxCodeId of the key.
        /// </summary>
        public int TaxCodeId
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxId;
            }
        }
        /// <summary>
        /// Returns the value of TaxAuthID of the key.
        /// </summary>
        public int TaxAuthID
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxAuth;
            }
        }
        /// <summary>
        /// Returns the value of FirstRev of the key.
        /// </summary>
        public int FirstRev
        {
            [DebuggerStepThrough]
            get
            {
                return m_firstRev;
            }
        }

        /// <summary>
        /// The sum of three int values is order-blind: (1,2,3) and (3,2,1) both hash to 6. Equals
        /// still compares each part.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_taxId.GetHashCode() + m_taxAuth.GetHashCode() + m_firstRev.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached for a non-null TxCdDtlKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            TxCdDtlKey key = (TxCdDtlKey)obj;
            // The tax code, the tax authority and FirstRev must all match.
            if ((!m_taxId.Equals(key.m_taxId)) || (!m_taxAuth.Equals(key.m_taxAuth)) || (!m_firstRev.Equals(key.m_firstRev)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging.
            return String.Format("TaxCodeId: <{0}> TaxAuthID: <{1}> FirstRev: <{2}> ", m_taxId.ToString(), m_taxAuth.ToString(), m_firstRev.ToString());
        }

        public static bool operator ==(TxCdDtlKey key1, TxCdDtlKey key2)
        {
            // The cast to object avoids recursing into this operator.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(TxCdDtlKey key1, TxCdDtlKey key2)
        {
            return !(key1 == key2);
        }
        #region ICustomKey Members

        /// <summary>
        /// Kept equal to the three parameters built below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 3; }
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // Bound by position in the order TaxCodeId, TaxAuthID, FirstRev, all as Int32.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, TaxCodeId, DbType.Int32))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, TaxAuthID, DbType.Int32))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, FirstRev, DbType.Int32))};
            return idbDataArray;
        }

        #endregion
    }
}
