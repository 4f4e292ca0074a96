namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the taxable tax table.
    /// </summary>
    [Serializable()]
    public class TaxableTaxDHO : SimplyDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the FirstRev property.</summary>
        private int m_firstRev;

        /// <summary>Internal Storage for the LastRev property.</summary>
        private int m_lastRev;

        /// <summary>Internal Storage for the TaxedId property.</summary>
        private int m_taxedId;

        /// <summary>Internal Storage for the TaxerId property.</summary>
        private int m_taxerId;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TaxableTaxDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of FirstRev.</summary>
        public int FirstRev
        {
            get { return m_firstRev; }
            set { m_firstRev = value; }
        }

        /// <summary>Gets/sets the value of LastRev.</summary>
        public int LastRev
        {
            get { return m_lastRev; }
            set { m_lastRev = value; }
        }

        /// <summary>Gets/sets the value of TaxedId.</summary>
        public int TaxedId
        {
            get { return m_taxedId; }
            set { m_taxedId = value; }
        }

        /// <summary>Gets/sets the value of TaxerId.</summary>
        public int TaxerId
        {
            get { return m_taxerId; }
            set { m_taxerId = value; }
        }

        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(FirstRev, TaxedId, TaxerId)); }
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

            TaxableTaxDHO c = (TaxableTaxDHO)o;
            if (!object.Equals(m_firstRev, c.m_firstRev))
                return false;
            if (!object.Equals(m_lastRev, c.m_lastRev))
                return false;
            if (!object.Equals(m_taxedId, c.m_taxedId))
                return false;
            if (!object.Equals(m_taxerId, c.m_taxerId))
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
            return (TaxableTaxDHO)base.Clone();
        }
        #endregion
    }
}
