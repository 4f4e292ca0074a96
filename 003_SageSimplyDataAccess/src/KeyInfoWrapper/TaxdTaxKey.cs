using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with tax hierarchy information.
    /// </summary>
    public class TaxdTaxKey : ICustomKey
    {
        /// <summary>
        /// Readonly parts, so the hash stays stable while the key is in use.
        /// </summary>
        readonly int m_firstRev;
        readonly int m_taxedId;
        readonly int m_taxerId;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public TaxdTaxKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="firstRev">First reference to initialize the object with.</param>
        /// <param name="taxedId">taxed Value to initialize the object with.</param>
        /// <param name="taxerId">taxer Value to initialize the object with.</param>
        public TaxdTaxKey(int firstRev, int taxedId, int taxerId)
        {
            // The constructor argument order is firstRev, taxedId, taxerId, and the parameters
            // below use the same order.
            m_firstRev = firstRev;
            m_taxedId = taxedId;
            m_taxerId = taxerId;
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
        /// Returns the value of TaxedId of the key.
        /// </summary>
        public int TaxedId
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxedId;
            }
        }
        /// <summary>
        /// Returns the value of TaxerId of the key.
        /// </summary>
        public int TaxerId
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxerId;
            }
        }

        /// <summary>
        /// The sum of three ints is order-blind, so a key with its taxed and taxer ids swapped gets
        /// the same hash. Equals still tells such keys apart.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_firstRev.GetHashCode() + m_taxedId.GetHashCode() + m_taxerId.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached for a non-null TaxdTaxKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            TaxdTaxKey key = (TaxdTaxKey)obj;
            // FirstRev, TaxedId and TaxerId must all match.
            if ((!m_firstRev.Equals(key.m_firstRev)) || (!m_taxedId.Equals(key.m_taxedId)) || (!m_taxerId.Equals(key.m_taxerId)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging.
            return String.Format("FirstRev: <{0}> TaxedId: <{1}> TaxerId: <{2}> ", m_firstRev.ToString(), m_taxedId.ToString(), m_taxerId.ToString());
        }

        public static bool operator ==(TaxdTaxKey key1, TaxdTaxKey key2)
        {
            // The cast to object avoids recursing into this operator.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(TaxdTaxKey key1, TaxdTaxKey key2)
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
            // Bound by position in the order FirstRev, TaxedId, TaxerId. Swapping TaxedId and
            // TaxerId would look up a different record.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, FirstRev, DbType.Int32))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, TaxedId, DbType.Int32))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, TaxerId, DbType.Int32))};
            return idbDataArray;
        }

        #endregion
    }
}
