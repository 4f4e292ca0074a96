using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with Sales Taxes information.
    /// </summary>
    public class SOToTKey : ICustomKey
    {
        /// <summary>
        /// Readonly parts, fixed once the key is built.
        /// </summary>
        readonly int m_recId;
        readonly int m_taxAuth;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public SOToTKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="recordId">Tax Recrod Id to initialize the object with</param>
        /// <param name="taxAuth">Tax Authority to initialize the object with.</param>
        public SOToTKey(int recordId, int taxAuth)
        {
            m_recId = recordId;
            m_taxAuth = taxAuth;

        }
        /// <summary>
        /// Returns the value of tax record ID of the key.
        /// </summary>
        public int RecordId
        {
            [DebuggerStepThrough]
            get
            {
                return m_recId;
            }
        }
        /// <summary>
        /// Returns the value of taxAuth of the key.
        /// </summary>
        public int TaxAuth
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxAuth;
            }
        }

        /// <summary>
        /// The sum of two ints is order-blind: record 4 with authority 9 and record 9 with
        /// authority 4 both hash to 13. Equals still keeps them apart.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_recId.GetHashCode() + m_taxAuth.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached for a non-null SOToTKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            SOToTKey key = (SOToTKey)obj;
            // Both the record id and the tax authority must match.
            if ((!m_recId.Equals(key.m_recId)) || (!m_taxAuth.Equals(key.m_taxAuth)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging.
            return String.Format("RecordId: <{0}> TaxAuth: <{1}> ", m_recId.ToString(), m_taxAuth.ToString());
        }

        public static bool operator ==(SOToTKey key1, SOToTKey key2)
        {
            // The cast to object keeps the null check from calling this operator again.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(SOToTKey key1, SOToTKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        /// <summary>
        /// Must equal the length of the array below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get{return 2;}
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // Positional, unnamed Int32 parameters in the order RecordId, TaxAuth, which must
            // follow the key column order.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, RecordId, DbType.Int32))
                                                                ,(DbManager.Instance.CreateParameter(string.Empty, TaxAuth, DbType.Int32))};
            return idbDataArray;
        }

        #endregion
    }
}
