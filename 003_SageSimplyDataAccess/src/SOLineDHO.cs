namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the sales order line table.
    /// </summary>
    [Serializable()]
    public class SOLineDHO : OrderQuoteLineDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the PrcListId property.</summary>
        private int m_prcListId;

        /// <summary>Internal Storage for the BasePrice property.</summary>
        private double m_basePrice;

        /// <summary>Internal Storage for the LineDisc property.</summary>
        private double m_lineDisc;

        /// <summary>Internal Storage for the DefBsPric property.</summary>
        private bool m_defBsPric;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public SOLineDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of PrcListId.</summary>
        public int PrcListId
        {
            get { return m_prcListId; }
            set { m_prcListId = value; }
        }

        /// <summary>Gets/sets the value of BasePrice.</summary>
        public double BasePrice
        {
            get { return m_basePrice; }
            set { m_basePrice = value; }
        }

        /// <summary>Gets/sets the value of LineDisc.</summary>
        public double LineDisc
        {
            get { return m_lineDisc; }
            set { m_lineDisc = value; }
        }

        /// <summary>Gets/sets the value of DefBsPric.</summary>
        public bool DefBsPric
        {
            get { return m_defBsPric; }
            set { m_defBsPric = value; }
        }

        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<SOLineKey>(new SOLineKey(OrderId, LineNum)); }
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

            SOLineDHO c = (SOLineDHO)o;
            if (!object.Equals(m_prcListId, c.m_prcListId))
                return false;
            if (!object.Equals(m_basePrice, c.m_basePrice))
                return false;
            if (!object.Equals(m_lineDisc, c.m_lineDisc))
                return false;
            if (!object.Equals(m_defBsPric, c.m_defBsPric))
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
            return (SOLineDHO)base.Clone();
        }
        #endregion
    }
}
