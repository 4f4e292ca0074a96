namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System;
    using System.Data;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    using Sage.Simply.DataAccess;
    using Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// This DAO represents a KeyInfo object that will be returned from a LoadByCriteria method.
    /// </summary>
    /// <seealso cref="DataTypes.PropertyEnums.JEntAcctLineProperty"/>
    public class JEntActKey : ICustomKey
    {
        #region Constructors

        /// <summary>
		/// Initializes a new instance of the <see cref="JEntActKey"/> class.
        /// </summary>
        public JEntActKey() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="JEntActKey"/> class.
		/// </summary>
        /// <param name="jEntId">Primary key field.</param>
        /// <param name="lineNum">Primary key field.</param>
        /// <param name="compId">Primary key field.</param>
        public JEntActKey(int jEntId, short lineNum, int compId)
		{
		    m_jEntId = jEntId;
		    m_lineNum = lineNum;
		    m_compId = compId;
		}
        #endregion

        #region Properties
        /// <summary>
        /// Gets the primary key portion of the composite key.
        /// </summary>
        public int JEntId
        {
            [DebuggerStepThrough]
            get
            {
                return m_jEntId;
            }
        }

        /// <summary>
        /// Gets the primary key portion of the composite key.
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
        /// Gets the primary key portion of the composite key.
        /// </summary>
        public int CompId
        {
            [DebuggerStepThrough]
            get
            {
                return m_compId;
            }
        }
        #endregion

        #region Interface ICustomKey implementation
        /// <summary>
        /// Serves as a hash function to a particular type, for use when using hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>A hash code for the current <see cref="JEntActKey"/>.</returns>
        public override int GetHashCode()
        {
            // Summing the parts lets keys with the parts moved between fields collide, such as (1,
            // 2, 3) and (3, 2, 1). This is allowed, because Equals still compares each part.
            return m_jEntId.GetHashCode() + m_lineNum.GetHashCode() + m_compId.GetHashCode();
        }

        /// <summary>
        /// Determines whether two <see cref="JEntActKey"/> instances are structurally equal.
        /// </summary>
        /// <param name="obj"><see cref="JEntActKey"/> to compare to current <see cref="JEntActKey"/>.</param>
        /// <returns><b>True</b> if the specified <see cref="object"/> is structurally equal to the current <see cref="JEntActKey"/>; otherwise, <b>False</b>.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
			{
				return true;
			}

            // An exact type check, so an instance of a derived type never equals a JEntActKey.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            JEntActKey dao = (JEntActKey) obj;
            if (!this.m_jEntId.Equals(dao.m_jEntId))
            {
                return false;
            }
            if (!this.m_lineNum.Equals(dao.m_lineNum))
            {
                return false;
            }
            if (!this.m_compId.Equals(dao.m_compId))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a <see cref="String">string</see> that represents the current
        /// <see cref="JEntActKey">key</see>.
        /// </summary>
        /// <returns>A <see cref="String">string</see> that represents the current key.</returns>
        public override string ToString()
        {
            return string.Format("JEntId: <{0}> LineNum: <{1}> CompId: <{2}> ",
                m_jEntId.ToString(),
                m_lineNum.ToString(),
                m_compId.ToString());
        }
        #endregion
        #region Overloaded operators
        /// <summary>
        /// Determines whether two <see cref="JEntActKey"/> objects are logically equal.
        /// </summary>
        /// <param name="key1">The object on the left of the logical comparison.</param>
        /// <param name="key2">The object on the right of the logical comparison.</param>
        /// <returns><b>True</b> if both <see cref="JEntActKey"/> objects are equal; otherwise, <b>False</b>.</returns>
        public static bool operator == (JEntActKey key1, JEntActKey key2)
        {
            // With a null left side the result is true only if the right side is also null, so a
            // == b is true when both are null and != is then false.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        /// <summary>
        /// Determines whether two <see cref="JEntActKey"/> objects are logically not equal.
        /// </summary>
        /// <param name="key1">The object on the left of the logical comparison.</param>
        /// <param name="key2">The object on the right of the logical comparison.</param>
        /// <returns><b>True</b> if both <see cref="JEntActKey"/> objects are not equal; otherwise, <b>False.</b></returns>
        public static bool operator != (JEntActKey key1, JEntActKey key2)
        {
            // Defined as the negation of ==, so it inherits the handling of null above.
            return !(key1 == key2); // Use the overloaded '==' operator
        }
        #endregion

        #region Implementation of ICustomKey
        /// <summary>
        /// Gets the number of database columns represented in this key.
        /// </summary>
        public int NumberOfColumnsInKey
        {
            get
            {
                // Must match the three parameters made by CreateDbParametersForKey and the three
                // key column names used by the data source.
                return 3;
            }
        }

        /// <summary>
        /// Gets an <see cref="IDbDataParameter">ADO.NET data parameter</see>
        /// for each database column defined in this key.
        /// </summary>
        /// <returns>An <see cref="Array"/>.</returns>
        public IDbDataParameter[] CreateDbParametersForKey()
        {
            IDbDataParameter[] keys = new IDbDataParameter[3];
            // The parameters are left unnamed and are made in the order JEntId, LineNum, CompId,
            // so the caller must bind them by position in that order.
            keys[0] = DbManager.Instance.CreateParameter(string.Empty, this.JEntId, DbType.Int32); // JEntId 
            keys[1] = DbManager.Instance.CreateParameter(string.Empty, this.LineNum, DbType.Int16); // LineNum 
            keys[2] = DbManager.Instance.CreateParameter(string.Empty, this.CompId, DbType.Int32); // CompId 
            return keys;
        }
        #endregion

        #region Implementation Data
        private readonly int m_jEntId;
        private readonly short m_lineNum;
        private readonly int m_compId;
        #endregion
    }
}
