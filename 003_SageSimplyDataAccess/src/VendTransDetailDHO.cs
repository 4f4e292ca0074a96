namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the vendor transaction detail table (tVenTrDt).
    /// </summary>
    [Serializable()]
    public class VendTransDetailDHO : APARTransDetailDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the spare property.</summary>
        private int m_spare;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public VendTransDetailDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of spare.</summary>
        public int spare
        {
            get { return m_spare; }
            set { m_spare = value; }
        }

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

            VendTransDetailDHO c = (VendTransDetailDHO)o;
            if (!object.Equals(m_spare, c.m_spare))
                return false;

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
            return (VendTransDetailDHO)base.Clone();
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
