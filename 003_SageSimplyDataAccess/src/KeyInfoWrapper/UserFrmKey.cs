/*
 * Represents an immutable key of user, form, entity type and action ids that can be compared by
 * value and turned into database parameters. Equals, GetHashCode and the == and != operators all
 * use the same four values, so equal keys hash alike. CreateDbParametersForKey emits the values in
 * a fixed order, and its length matches NumberOfColumnsInKey.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a key made of user, form, entity type and action ids.
    /// </summary> 
    public class UserFrmKey : ICustomKey
    {
        #region Member Variables

        /// <summary>
        /// The fields are readonly and only the four-argument constructor sets them, so a key built
        /// with the parameterless constructor holds zero in all four.
        /// </summary>
        private readonly int m_userId;
        private readonly int m_formId;
	    private readonly short m_entType;
        private readonly int m_actIntId;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:UserFrmKey"/> class.
        /// </summary>
        public UserFrmKey()
        {
        }

        public UserFrmKey(int userId, int formId, short entType, int actIntId)
        {
            m_userId = userId;
            m_formId = formId;
	        m_entType = entType;
            m_actIntId = actIntId;
        }
        #endregion

        #region Public Properties

        public int UserId { get { return m_userId; } }
        public int FormId { get { return m_formId; } }
        public short EntType { get { return m_entType; } }
        public int ActIntId { get { return m_actIntId; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Adds the four hash codes, and an int's hash is its own value. UserId 1 and FormId 2,
        /// with zero elsewhere, hash to 3, the same as UserId 2 and FormId 1; Equals still tells
        /// such keys apart.
        /// </summary>
        public override int GetHashCode()
        {
            return UserId.GetHashCode() + FormId.GetHashCode() +
                EntType.GetHashCode() + ActIntId.GetHashCode();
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
            // Requires the exact runtime type, so an instance of a derived class never equals a
            // plain UserFrmKey, even with the same ids.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            UserFrmKey key = (UserFrmKey)obj;
            if (!UserId.Equals(key.m_userId) || !FormId.Equals(key.m_formId) ||
                !EntType.Equals(key.m_entType) || !ActIntId.Equals(key.m_actIntId))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("UserId: <{0}> FormId: <{1}> EntType: <{2}> ActIntId: <{3}> ",
                m_userId.ToString(), m_formId.ToString(), m_entType.ToString(), m_actIntId.ToString());
        }

        public static bool operator ==(UserFrmKey key1, UserFrmKey key2)
        {
            // Casting to object compares references without calling this operator again; two nulls
            // are equal, and a null against a key is not.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(UserFrmKey key1, UserFrmKey key2)
        {
            return !(key1 == key2);
        }
        #endregion

        #region ICustomKey Members

        public int NumberOfColumnsInKey
        {
            get { return 4; }
        }

        public IDbDataParameter[] CreateDbParametersForKey()
        {
            // The parameters have empty names, so only their order tells them apart, and the array
            // length must stay equal to NumberOfColumnsInKey.
            IDbDataParameter[] result =
                new IDbDataParameter[4];
            result[0] = DbManager.Instance.CreateParameter(
                string.Empty, UserId, DbType.Int32);
            result[1] = DbManager.Instance.CreateParameter(
                string.Empty, FormId, DbType.Int32);
            // EntType is a short, so it goes out as Int16 while the other three values go out as
            // Int32.
            result[2] = DbManager.Instance.CreateParameter(
                string.Empty, EntType, DbType.Int16);
            result[3] = DbManager.Instance.CreateParameter(
                string.Empty, ActIntId, DbType.Int32);
            return result;
        }
        #endregion

    }
}
