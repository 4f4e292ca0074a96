namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a data holder object for the OrderQuoteLineDetailDHO entity.
    /// </summary> 
    [Serializable]
    public abstract class OrderQuoteLineDetailDHO : SimplyDHO
    {
        #region Member Variables

		private int m_recId;
		private short m_lineNum;
		private int m_taxAuth;
	    private bool m_exempt;
	    private bool m_taxAmtDef;
	    private double m_taxAmt;
	    #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:OrderQuoteLineDetailDHO"/> class.
        /// </summary>
        public OrderQuoteLineDetailDHO():base()
        {
        }
        #endregion

        #region Public Properties

        /// <summary> 
		/// Holds the property for RecordId for instance. 
		/// </summary>
		public int RecordId
		{
		    get { return m_recId; }
            set { m_recId = value; }
		}
		/// <summary> 
		/// Holds the property for LineNum for instance. 
		/// </summary>
		public short LineNum
		{
		    get { return m_lineNum; }
            set { m_lineNum = value; }
		}
		/// <summary> 
		/// Holds the property for taxAuth for instance. 
		/// </summary>
		public int taxAuth
		{
		    get { return m_taxAuth; }
            set { m_taxAuth = value; }
		}
		/// <summary> 
		/// Holds the property for Exempt for instance. 
		/// </summary>
		public bool Exempt
		{
		    get { return m_exempt; }
            set { m_exempt = value; }
		}
		/// <summary> 
		/// Holds the property for TaxAmtDef for instance. 
		/// </summary>
		public bool TaxAmtDef
		{
		    get { return m_taxAmtDef; }
            set { m_taxAmtDef = value; }
		}
		/// <summary> 
		/// Holds the property for TaxAmount for instance. 
		/// </summary>
		public double TaxAmount
		{
		    get { return m_taxAmt; }
            set { m_taxAmt = value; }
		}
		/// <summary>
        /// Gets the key for <see cref="OrderQuoteLineDetailPersistor"/>.
        /// </summary>
        /// <value>The key.</value>
        public override KeyInfoBase Key
        {
            get
            {
                // Every instance returns the same key holding zero, so the key does not tell one
                // line detail from another.
                return new KeyInfo<uint>(0u);
            }
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="o">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object o)
        {
            // The cast below assumes the base check rejects null and other types; the fields are
            // compared only after that passes.
            if (!base.Equals(o))
            {
                return false;
            }
            OrderQuoteLineDetailDHO rhs = (OrderQuoteLineDetailDHO) o;
			// TaxAmount uses exact double equality, so two amounts that differ only by rounding
			// error are not equal.
			if(!RecordId.Equals(rhs.m_recId) ||
			!LineNum.Equals(rhs.m_lineNum) ||
			!taxAuth.Equals(rhs.m_taxAuth) ||
			!Exempt.Equals(rhs.m_exempt) ||
			!TaxAmtDef.Equals(rhs.m_taxAmtDef) ||
			!TaxAmount.Equals(rhs.m_taxAmt))
            {
                return false;
            }
            return true;

    }

        /// <summary>
        /// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"/> is suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash comes from the base alone, so changing any field here leaves the hash
            // unchanged, and objects equal by this method should also hash equally there.
            return base.GetHashCode();
        }

        /// <summary>
        /// Implements the cloning of the object.
        /// </summary>
        /// <returns>Cloned object</returns>
        public override object Clone()
        {
            // No field is copied here, so the copy depends on the base clone carrying these
            // fields.
            OrderQuoteLineDetailDHO newDho = (OrderQuoteLineDetailDHO)base.Clone();
            return newDho;
        } 
        #endregion


    }
}
