using System;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    /// <summary>
    ///   Key for the Data Access API with User Contact information.
    /// </summary>
    public class UserCntKey : ICustomKey
    {
        /// <summary>
        /// Readonly parts. The contact and line parts are short.
        /// </summary>
        readonly int m_userId;
        readonly short m_cntId;
        readonly short m_strLine;

        /// <summary>
        /// Constructor to initialize the object with
        /// </summary>
        public UserCntKey()
        {
        }

        /// <summary>
        /// Constructor to initialize the object with 
        /// </summary>
        /// <param name="userId">User id to initialize the object with</param>
        /// <param name="cntId">Contact id to initialize the object with.</param>
        /// <param name="strLine">Straight line to initialize the object with.</param>
        public UserCntKey(int userId, short cntId, short strLine)
        {
            m_userId = userId;
            m_cntId = cntId;
            m_strLine = strLine;

        }
        /// <summary>
        /// Returns the value of User ID of the key.
        /// </summary>
        public int UserId
        {
            [DebuggerStepThrough]
            get
            {
                return m_userId;
            }
        }
        /// <summary>
        /// Returns the value of Contact ID of the key.
        /// </summary>
        public short CntId
        {
            [DebuggerStepThrough]
            get
            {
                return m_cntId;
            }
        }
        /// <summary>
        /// Returns the value of Straight Line of the key.
        /// </summary>
        public short StrLine
        {
            [DebuggerStepThrough]
            get
            {
                return m_strLine;
            }
        }

        /// <summary>
        /// The int user id adds in as its own value. The two short parts add in through
        /// Int16.GetHashCode. Equal keys still always hash alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return m_userId.GetHashCode() + m_cntId.GetHashCode() + m_strLine.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if ((obj == null) || this.GetType() != obj.GetType())
            {
                return false;
            }
            // Only reached once obj is a non-null UserCntKey of the same run-time type.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            UserCntKey key = (UserCntKey)obj;
            // The user, the contact and the line must all match.
            if ((!m_userId.Equals(key.m_userId)) || (!m_cntId.Equals(key.m_cntId)) || (!m_strLine.Equals(key.m_strLine)))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Text for logs and debugging.
            return String.Format("UserId: <{0}> CntId: <{1}> StrLine: <{2}> ", m_userId.ToString(), m_cntId.ToString(), m_strLine.ToString());
        }

        public static bool operator ==(UserCntKey key1, UserCntKey key2)
        {
            // The cast to object avoids recursing into this operator.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(UserCntKey key1, UserCntKey key2)
        {
            return !(key1 == key2);
        }
        #region ICustomKey Members

        /// <summary>
        /// Must equal the number of parameters returned below.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get { return 3; }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // Bound by position in the order UserId, CntId, StrLine. CntId and StrLine are Int16
            // to match their short fields.
            IDbDataParameter[] idbDataArray = new IDbDataParameter[] { (DbManager.Instance.CreateParameter(string.Empty, UserId, DbType.Int32))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, CntId, DbType.Int16))
                                                                , (DbManager.Instance.CreateParameter(string.Empty, StrLine, DbType.Int16))};
            return idbDataArray;
        }

        #endregion
    }
}
