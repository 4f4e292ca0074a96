/*
 * Holds one user record in memory: a numeric id, a name, a password, a set of short-valued access
 * fields, several boolean flags, a language preference, a user type and a role. UserDHODataSource
 * names this class as its item type. Records are identified by a KeyInfo<int> built from ID alone.
 * Equality needs the base class's check to pass and then every field here to match. Cloning and
 * hashing are left entirely to the base class.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// User DHO Code
    /// </summary>
    [Serializable]
    public class UserDHO : SimplyDHO
    {

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public UserDHO()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">id</param>
        public UserDHO(int id)
        {
        }


        #endregion //Constructors

        #region Instance Properties
        /// <summary>
        /// Each of these 26 fields is backed by a plain property. No setter checks its range or
        /// input, so any short, int or string value is stored as given.
        /// </summary>
        private int m_id;
        /// <summary>
        /// Both string fields start as string.Empty rather than null, so a freshly constructed
        /// object never holds null text unless a caller assigns it.
        /// </summary>
        private string m_name = string.Empty;
        private short m_GLAccess;
        private short m_PAAccess;
        private short m_REAccess;
        private short m_PRAccess;
        private short m_INAccess;
        private short m_PJAccess;
        /// <summary>
        /// This field is exposed through the ThirdParty property, not through a property named
        /// after the field.
        /// </summary>
        private short m_3rdParty;
        private bool m_admin;
        private short m_TBAccess;
        private short m_GJAccess;
        private short m_PUJAccess;
        private short m_PYJAccess;
        private short m_SJAccess;
        private short m_RJAccess;
        private short m_PRJAccess;
        private short m_IJAccess;
        private bool m_fullAcc;
        private short m_langPref;
        private short m_userType;
        private string m_password = string.Empty;
        private bool m_expired;
        private int m_role;
        private short m_BRAccess;
        private short m_DSAccess;

        /// <summary>
        /// ID is the only value used to build Key, so changing it changes which record the object
        /// refers to.
        /// </summary>
        public int ID
        {
            get { return this.m_id; }
            set { this.m_id = value; }
        }

        public string Username
        {
            get { return this.m_name; }
            set { this.m_name = value; }
        }

        public short GLAccess
        {
            get { return this.m_GLAccess; }
            set { this.m_GLAccess = value; }
        }

        public short PAAccess
        {
            get { return this.m_PAAccess; }
            set { this.m_PAAccess = value; }
        }

        public short REAccess
        {
            get { return this.m_REAccess; }
            set { this.m_REAccess = value; }
        }

        public short PRAccess
        {
            get { return this.m_PRAccess; }
            set { this.m_PRAccess = value; }
        }

        public short INAccess
        {
            get { return this.m_INAccess; }
            set { this.m_INAccess = value; }
        }

        public short PJAccess
        {
            get { return this.m_PJAccess; }
            set { this.m_PJAccess = value; }
        }

        public short ThirdParty
        {
            get { return this.m_3rdParty; }
            set { this.m_3rdParty = value; }
        }

        public bool Admin
        {
            get { return this.m_admin; }
            set { this.m_admin = value; }
        }

        public short TBAccess
        {
            get { return this.m_TBAccess; }
            set { this.m_TBAccess = value; }
        }

        public short GJAccess
        {
            get { return this.m_GJAccess; }
            set { this.m_GJAccess = value; }
        }

        public short PUJAccess
        {
            get { return this.m_PUJAccess; }
            set { this.m_PUJAccess = value; }
        }

        public short PYJAccess
        {
            get { return this.m_PYJAccess; }
            set { this.m_PYJAccess = value; }
        }

        public short SJAccess
        {
            get { return this.m_SJAccess; }
            set { this.m_SJAccess = value; }
        }

        public short RJAccess
        {
            get { return this.m_RJAccess; }
            set { this.m_RJAccess = value; }
        }

        public short PRJAccess
        {
            get { return this.m_PRJAccess; }
            set { this.m_PRJAccess = value; }
        }

        public short IJAccess
        {
            get { return this.m_IJAccess; }
            set { this.m_IJAccess = value; }
        }

        public bool FullAccess
        {
            get { return this.m_fullAcc; }
            set { this.m_fullAcc = value; }
        }

        public short LangPref
        {
            get { return this.m_langPref; }
            set { this.m_langPref = value; }
        }

        public short UserType
        {
            get { return this.m_userType; }
            set { this.m_userType = value; }
        }

        /// <summary>
        /// The password is stored as given, and it takes part in Equals like every other field.
        /// </summary>
        public string Password
        {
            get { return this.m_password; }
            set { this.m_password = value; }
        }

        /// <summary>
        /// IsExpired reads and writes m_expired directly; nothing in this class sets it on its own.
        /// </summary>
        public bool IsExpired
        {
            get { return this.m_expired; }
            set { this.m_expired = value; }
        }

        /// <summary>
        /// Role is an int, unlike the short-valued access fields around it.
        /// </summary>
        public int Role
        {
            get { return this.m_role; }
            set { this.m_role = value; }
        }

        public short BRAccess
        {
            get { return this.m_BRAccess; }
            set { this.m_BRAccess = value; }
        }

        public short DSAccess
        {
            get { return this.m_DSAccess; }
            set { this.m_DSAccess = value; }
        }
        #endregion //Instance Properties

        #region Instance Methods
        /// <summary>
        /// Performs a euqality test between the current object and
        /// the object passed as a paramter.  If they contain the
        /// same values True is returned.
        /// </summary>
        /// <param name="obj">object to compare to</param>
        /// <returns>bool</returns>
        public override bool Equals(object obj)
        {
            // The cast below runs only after base.Equals returns true. It relies on that check
            // having ruled out objects that are not UserDHO instances.
            if (!base.Equals(obj))
                return false;
            UserDHO compareObject = (UserDHO)obj;

            // Compares all 26 fields with object.Equals, which compares the boxed numbers and
            // bools by value and the strings by content, and handles null strings. The first
            // mismatch returns false. For example, two users that differ only in Password are not
            // equal.
            if (!(object.Equals(this.m_id, compareObject.m_id))
                || !(object.Equals(this.m_name, compareObject.m_name))
                || !(object.Equals(this.m_GLAccess, compareObject.m_GLAccess))
                || !(object.Equals(this.m_PAAccess, compareObject.m_PAAccess))
                || !(object.Equals(this.m_REAccess, compareObject.m_REAccess))
                || !(object.Equals(this.m_PRAccess, compareObject.m_PRAccess))
                || !(object.Equals(this.m_INAccess, compareObject.m_INAccess))
                || !(object.Equals(this.m_PJAccess, compareObject.m_PJAccess))
                || !(object.Equals(this.m_3rdParty, compareObject.m_3rdParty))
                || !(object.Equals(this.m_admin, compareObject.m_admin))
                || !(object.Equals(this.m_TBAccess, compareObject.m_TBAccess))
                || !(object.Equals(this.m_GJAccess, compareObject.m_GJAccess))
                || !(object.Equals(this.m_PUJAccess, compareObject.m_PUJAccess))
                || !(object.Equals(this.m_PYJAccess, compareObject.m_PYJAccess))
                || !(object.Equals(this.m_SJAccess, compareObject.m_SJAccess))
                || !(object.Equals(this.m_RJAccess, compareObject.m_RJAccess))
                || !(object.Equals(this.m_PRJAccess, compareObject.m_PRJAccess))
                || !(object.Equals(this.m_IJAccess, compareObject.m_IJAccess))
                || !(object.Equals(this.m_fullAcc, compareObject.m_fullAcc))
                || !(object.Equals(this.m_langPref, compareObject.m_langPref))
                || !(object.Equals(this.m_userType, compareObject.m_userType))
                || !(object.Equals(this.m_password, compareObject.m_password))
                || !(object.Equals(this.m_expired, compareObject.m_expired))
				|| !(object.Equals(this.m_role, compareObject.m_role))
                || !(object.Equals(this.m_BRAccess, compareObject.m_BRAccess))
                || !(object.Equals(this.m_DSAccess, compareObject.m_DSAccess))
                )
            {
                return false;
            }

            return true;
        } //Equals

        /// <summary>
        /// Hash function
        /// </summary>
        /// <returns>hashcode</returns>
        public override int GetHashCode()
        {
            // The hash code is delegated unchanged to the base class; none of the fields compared
            // in Equals feed into it here.
            return base.GetHashCode();
        } //GetHashCode

        /// <summary>
        /// Clone this DHO, making it independent of the original. Properties
        /// are copied by value. Object references are copied by reference only.
        /// </summary>
        /// <returns>Object</returns>
        public override object Clone()
        {
            // Copy the individual value type properties.
            UserDHO copy = (UserDHO)base.Clone();

            // The copy comes entirely from base.Clone, and no field is set here. How each field is
            // carried over therefore depends on the base implementation.
            return copy;
        } //Clone

        #endregion //Instance Methods

        #region Key properties

        public override KeyInfoBase Key
        {
            // A new key object wrapping the current ID is built on each read, so the key always
            // reflects the latest ID value.
            get { return new KeyInfo<int>(ID); }
        }
        #endregion
    }//end class UserDHO
} //end namespace Sage.Simply.DataAccess
