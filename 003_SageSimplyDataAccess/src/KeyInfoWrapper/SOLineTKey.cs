using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with Sales Order Line Taxes information.
    /// </summary>
    public class SOLineTKey : ICustomKey
    {
        /// <summary>
        /// Readonly fields keep the hash stable for the key's whole life.
        /// </summary>
        readonly int m_recId;
        readonly short m_lineNum;
        readonly int m_taxAuth;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public SOLineTKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="recordId">Tax Recrod Id to initialize the object with</param>
        /// <param name="lineNum">Tax Line number to initialize the object with.</param>
        /// <param name="taxAuth">Tax Authority to initialize the object with.</param>
        public SOLineTKey(int recordId, short lineNum, int taxAuth)
        {
            m_recId = recordId;
            m_lineNum = lineNum;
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
        /// Returns the value of line reference of the key.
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
        /// Returns the value of taxAuth of the key.
        /// </summary>
        public int taxAuth
        {
            [DebuggerStepThrough]
            get
            {
                return m_taxAuth;
            }
        }

        /// <summary>
        /// The record id and tax authority are ints and add in as their own values. The short line
        /// number adds in through Int16.GetHashCode.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_recId.GetHashCode() + m_lineNum.GetHashCode() + m_taxAuth.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached once obj is a non-null SOLineTKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            SOLineTKey key = (SOLineTKey)obj;
            // The record, the line and the tax authority must all match.
            if ((!m_recId.Equals(key.m_recId)) || (!m_lineNum.Equals(key.m_lineNum)) || (!m_taxAuth.Equals(key.m_taxAuth)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // The labels printed here follow the property names, including the lower-case taxAuth.
            return String.Format("RecordId: <{0}> LineNum: <{1}> taxAuth: <{2}> ", m_recId.ToString(), m_lineNum.ToString(), m_taxAuth.ToString());
        }

        public static bool operator ==(SOLineTKey key1, SOLineTKey key2)
        {
            // The cast to object avoids recursing into this operator.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(SOLineTKey key1, SOLineTKey key2)
        {
            return !(key1 == key2);
        }

        #region ICustomKey Members

        /// <summary>
        /// Kept equal to the three parameters built below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get{ return 3;}
        }

        public System.Data.IDbDataParameter[] CreateDbParametersForKey()
        {
            // Bound by position in the order RecordId, LineNum, taxAuth. LineNum is Int16 and the
            // others are Int32.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, RecordId, DbType.Int32))
                                                                ,(DbManager.Instance.CreateParameter(string.Empty, LineNum, DbType.Int16))
                                                                ,(DbManager.Instance.CreateParameter(string.Empty, taxAuth, DbType.Int32))};
            return idbDataArray;
        }

        #endregion
    }
}
