/*
 * Represents an immutable key of a vendor id and a tax authority value that is compared by value
 * and converted to database parameters. All equality members use both fields, and
 * CreateDbParametersForKey emits VenId then TaxAuth, matching NumberOfColumnsInKey.
 */
namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
    using System.Data;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a key made of a vendor id and a tax authority.
    /// </summary> 
    public class VenTxDtKey : ICustomKey
    {
        #region Member Variables

        /// <summary>
        /// Readonly and set only by the two-argument constructor, so the parameterless constructor
        /// leaves both at zero.
        /// </summary>
        private readonly int m_venId;
        private readonly int m_taxAuth;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="T:VenTxDtKey"/> class.
        /// </summary>
        public VenTxDtKey()
        {
        }

        public VenTxDtKey(int venId, int taxAuth)
        {
            m_venId = venId;
            m_taxAuth = taxAuth;
        }
        #endregion

        #region Public Properties

        public int VenId { get { return m_venId; } }
        public int TaxAuth { get { return m_taxAuth; } }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sum of the int hashes, each equal to the value itself. VenId 8 with TaxAuth 1 gives 9,
        /// as does VenId 1 with TaxAuth 8, and Equals tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return VenId.GetHashCode() + TaxAuth.GetHashCode();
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
            // Only objects of exactly this runtime type can be equal, so derived types with the
            // same values are not.
            if (GetType() != obj.GetType())
            {
                return false;
            }
            VenTxDtKey key = (VenTxDtKey)obj;
            if (!VenId.Equals(key.m_venId) || !TaxAuth.Equals(key.m_taxAuth))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return string.Format("VenId: <{0}> TaxAuth: <{1}> ",
                m_venId.ToString(), m_taxAuth.ToString());
        }

        public static bool operator ==(VenTxDtKey key1, VenTxDtKey key2)
        {
            // Comparing as object checks references without recursing into this operator. Null
            // equals only null, and a non-null key hands the comparison to Equals.
            if ((object)key1 == null)
            {
                return (object)key2 == null;
            }
            return key1.Equals(key2);
        }

        public static bool operator !=(VenTxDtKey key1, VenTxDtKey key2)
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
            // The parameters carry empty names, so their order is their identity, and the array
            // length of two must stay equal to NumberOfColumnsInKey.
            IDbDataParameter[] result =
                new IDbDataParameter[2];
            result[0] = DbManager.Instance.CreateParameter(
                string.Empty, VenId, DbType.Int32);
            result[1] = DbManager.Instance.CreateParameter(
                string.Empty, TaxAuth, DbType.Int32);
            return result;
        }
        #endregion

    }
}
