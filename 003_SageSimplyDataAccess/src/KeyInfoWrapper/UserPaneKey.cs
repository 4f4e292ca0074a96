/*
 * Represents an immutable two-part key of user and pane ids that is compared by value and turned
 * into database parameters. Equals, GetHashCode and the == and != operators all look at the same
 * two values, and CreateDbParametersForKey emits them in a fixed order whose length matches
 * NumberOfColumnsInKey.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a key made of user and pane ids.
    /// </summary> 
    public class UserPaneKey : ICustomKey
    {
        #region Member Variables

        /// <summary>
        /// Readonly and set only in the two-argument constructor, so the parameterless constructor
        /// gives UserId 0 and PaneId 0.
        /// </summary>
        private readonly int m_userId;
        private readonly int m_paneId;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:UserPaneKey"/> class.
        /// </summary>
        public UserPaneKey()
        {
        }

        public UserPaneKey(int userId, int paneId)
        {
            m_userId = userId;
            m_paneId = paneId;
        }
        #endregion

        #region Public Properties

        public int UserId { get { return m_userId; } }
        public int PaneId { get { return m_paneId; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sums the two int hashes, which are the values themselves. UserId 5 and PaneId 7 give 12,
        /// as do 7 and 5, and Equals then separates the two keys.
        /// </summary>
        public override int GetHashCode()
        {
            return UserId.GetHashCode() + PaneId.GetHashCode();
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
            // Exact type match, so a derived-class instance with the same ids is not equal.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            UserPaneKey key = (UserPaneKey)obj;
            if (!UserId.Equals(key.m_userId) || !PaneId.Equals(key.m_paneId))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("UserId: <{0}> PaneId: <{1}> ",
                m_userId.ToString(), m_paneId.ToString());
        }

        public static bool operator ==(UserPaneKey key1, UserPaneKey key2)
        {
            // Casting to object compares references without re-entering this operator, so null
            // equals only null.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(UserPaneKey key1, UserPaneKey key2)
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
            // The parameters are unnamed, so position is their only identity: UserId comes first
            // and PaneId second, two in all to match NumberOfColumnsInKey.
            IDbDataParameter[] result =
                new IDbDataParameter[2];
            result[0] = DbManager.Instance.CreateParameter(
                string.Empty, UserId, DbType.Int32);
            result[1] = DbManager.Instance.CreateParameter(
                string.Empty, PaneId, DbType.Int32);
            return result;
        }
        #endregion

    }
}
