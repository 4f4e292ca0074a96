using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with Sales Order information.
    /// </summary>
    public class SOLineKey : ICustomKey
    {
        /// <summary>
        /// The fields are readonly, so the order and line parts are fixed at construction.
        /// </summary>
        readonly int m_orderId;
        readonly short m_lineNum;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public SOLineKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="orderId">Order referenceto initialize the object with</param>
        /// <param name="lineNum">Line reference to initialize the object with.</param>  
        public SOLineKey(int orderId, short lineNum)
        {
            m_orderId = orderId;
            m_lineNum = lineNum;

        }
        /// <summary>
        /// Returns the value of Order Id reference of the key.
        /// </summary>
        public int OrderId
        {
            [DebuggerStepThrough]
            get
            {
                return m_orderId;
            }
        }
        /// <summary>
        /// Returns the value of Line number of the key.
        /// </summary>
        public short LineNum
        {
            [DebuggerStepThrough]
            get
            {
                return m_lineNum;
            }
        }

        /// <summary>
        /// The short line number hashes through Int16.GetHashCode, not as its plain value. Equal
        /// keys still always get equal hashes.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_orderId.GetHashCode() + m_lineNum.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached for a non-null SOLineKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            SOLineKey key = (SOLineKey)obj;
            // Both the order and the line number must match.
            if ((!m_orderId.Equals(key.m_orderId)) || (!m_lineNum.Equals(key.m_lineNum)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging, with each part in angle brackets.
            return String.Format("OrderId: <{0}> LineNum: <{1}> ", m_orderId.ToString(), m_lineNum.ToString());
        }

        public static bool operator ==(SOLineKey key1, SOLineKey key2)
        {
            // The cast to object keeps this null check from calling the operator itself.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(SOLineKey key1, SOLineKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        /// <summary>
        /// Must equal the length of the parameter array below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 2; }
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // OrderId comes first, then LineNum. LineNum is bound as Int16 to match its short
            // field, and the parameters bind by position.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, OrderId, DbType.Int32)),
                                                                (DbManager.Instance.CreateParameter(string.Empty, LineNum, DbType.Int16)) };
            return idbDataArray;
        }

        #endregion
    }
}
