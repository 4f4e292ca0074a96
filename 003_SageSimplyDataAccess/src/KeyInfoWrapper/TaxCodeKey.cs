using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with Tax Code information.
    /// </summary>
    public class TaxCodeKey : ICustomKey
    {
        /// <summary>
        /// Readonly, so the key is fixed after construction.
        /// </summary>
        readonly int m_id;
        readonly int m_firstRev;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public TaxCodeKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="id">Id of Tax Code to initialize the object with</param>
        /// <param name="firstRev">First reference to initialize the object with.</param>
        public TaxCodeKey(int id, int firstRev)
        {
            m_id = id;
            m_firstRev = firstRev;

        }
        /// <summary>
        /// Returns the value of tax code reference of the key.
        /// </summary>
        public int ID
        {
            [DebuggerStepThrough]
            get
            {
                return m_id;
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
        /// An order-blind sum of two int values: ID 2 with FirstRev 7 and ID 7 with FirstRev 2 both
        /// hash to 9.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_id.GetHashCode() + m_firstRev.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached once obj is a non-null TaxCodeKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            TaxCodeKey key = (TaxCodeKey)obj;
            // ID and FirstRev must both match.
            if ((!m_id.Equals(key.m_id)) || (!m_firstRev.Equals(key.m_firstRev)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging.
            return String.Format("ID: <{0}> FirstRev: <{1}> ", m_id.ToString(), m_firstRev.ToString());
        }

        public static bool operator ==(TaxCodeKey key1, TaxCodeKey key2)
        {
            // The cast to object avoids recursing into this operator.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(TaxCodeKey key1, TaxCodeKey key2)
        {
            return !(key1 == key2);
        }
        #region ICustomKey Members

        /// <summary>
        /// Must equal the number of parameters returned below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 2; }
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // Bound by position: ID first, then FirstRev, both as Int32.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, ID, DbType.Int32))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, FirstRev, DbType.Int32)) };
            return idbDataArray;
        }

        #endregion
    }
}
