/*
 * Represents an immutable key of an id and a report id that is compared by value and converted
 * into database parameters. Equality, hashing and both operators use the same two values, and
 * CreateDbParametersForKey emits them in a fixed order whose length matches NumberOfColumnsInKey.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a key made of an id and a report id.
    /// </summary> 
    public class UserRoleRptAccessKey : ICustomKey
    {
        #region Member Variables

        /// <summary>
        /// Readonly and set only by the two-argument constructor, so the parameterless constructor
        /// leaves both at zero.
        /// </summary>
        private readonly int m_id;
        private readonly int m_reportId;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:UserRoleRptAccessKey"/> class.
        /// </summary>
        public UserRoleRptAccessKey()
        {
        }

        public UserRoleRptAccessKey(int id, int reportId)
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
        /// Sum of the two int hashes, each equal to its value. ID 3 with ReportId 10 hashes to 13,
        /// as does ID 10 with ReportId 3, and Equals still separates them.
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
            // Needs the same runtime type, so an instance of a derived class never compares equal
            // to this one.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            UserRoleRptAccessKey key = (UserRoleRptAccessKey)obj;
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

        public static bool operator ==(UserRoleRptAccessKey key1, UserRoleRptAccessKey key2)
        {
            // The object casts make this a reference check that does not recurse into the
            // operator, so null equals only null.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(UserRoleRptAccessKey key1, UserRoleRptAccessKey key2)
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
            // The parameters are unnamed, so ID must stay first and ReportId second, with the
            // count kept equal to NumberOfColumnsInKey.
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
