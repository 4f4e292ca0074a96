/*
 * Represents an immutable two-value key, an id plus a report id, that compares by value and can
 * produce database parameters. GetHashCode, Equals, == and != share the same two fields, so equal
 * keys hash alike, and CreateDbParametersForKey returns them in a fixed order sized by
 * NumberOfColumnsInKey.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a key made of an id and a report id.
    /// </summary> 
    public class UserRptAccessKey : ICustomKey
    {
        #region Member Variables

        /// <summary>
        /// Readonly and assigned only in the two-argument constructor, so a key built with the
        /// parameterless constructor holds ID 0 and ReportId 0.
        /// </summary>
        private readonly int m_id;
        private readonly int m_reportId;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:UserRptAccessKey"/> class.
        /// </summary>
        public UserRptAccessKey()
        {
        }

        public UserRptAccessKey(int id, int reportId)
        {
            m_id = id;
            m_reportId = reportId;
        }
        #endregion

        #region Public Properties

        public int ID { get { return m_id; } }
        public int ReportId { get { return m_reportId; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the two int hashes, which equal the values. ID 4 and ReportId 6 give 10, the same
        /// as ID 6 and ReportId 4, so Equals must decide between them.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode() + ReportId.GetHashCode();
        }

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
            // An exact type check, so subclasses do not compare equal to this class even with
            // matching values.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            UserRptAccessKey key = (UserRptAccessKey)obj;
            if (!ID.Equals(key.m_id) || !ReportId.Equals(key.m_reportId))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("ID: <{0}> ReportId: <{1}> ",
                m_id.ToString(), m_reportId.ToString());
        }

        public static bool operator ==(UserRptAccessKey key1, UserRptAccessKey key2)
        {
            // Casting to object avoids calling this overload recursively; two nulls are equal, and
            // a single null is not.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(UserRptAccessKey key1, UserRptAccessKey key2)
        {
            return !(key1 == key2);
        }
        #endregion

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get { return 2; }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // Positional, unnamed parameters with ID first and ReportId second, and the count must
            // stay equal to NumberOfColumnsInKey.
            IDbDataParameter[] result =
                new IDbDataParameter[2];
            result[0] = DbManager.Instance.CreateParameter(
                string.Empty, ID, DbType.Int32);
            result[1] = DbManager.Instance.CreateParameter(
                string.Empty, ReportId, DbType.Int32);
            return result;
        }
        #endregion

    }
}
