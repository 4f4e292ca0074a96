namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the account user-defined fields table.
    /// </summary>
    [Serializable()]
    public class AccountUDFDHO : LedgerUDFDHO
    {
        #region Class Level Member Variables
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AccountUDFDHO()
        {
        }
        #endregion

        #region Properties
        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(ID); }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Returns true if the specified object holds the same values as this one.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }

            AccountUDFDHO c = (AccountUDFDHO)o;

            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a shallow copy of the current object.
        /// </summary>
        public override object Clone()
        {
            return (AccountUDFDHO)base.Clone();
        }

        /// <summary>
        /// Returns an audit stamp revision, which the table's audit columns hold.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion
    }
}
