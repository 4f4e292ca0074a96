namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Defines a data holder object for the OrderQuoteLineDHO entity.
    /// </summary> 
    [Serializable]
    public abstract class OrderQuoteLineDHO : SimplyDHO
    {
        #region Member Variables

		private int m_inventId;
		private int m_orderId;
		private short m_lineNum;
		private string m_partCode = string.Empty;
		private double m_quantity;
		private double m_ordered;
		private double m_remaining;
		private string m_units = string.Empty;
		private short m_unitType;
		private string m_desc = string.Empty;
		private double m_price;
		private int m_taxCode;
		private int m_taxRev;	
	    private bool m_freight;
	    private double m_amount;	
        private int m_acctId;	
	    private bool m_invItem;
	    private int m_acctDptId;
	    private int m_invLocId;
	    private bool m_defPrc;
	    #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:OrderQuoteLineDHO"/> class.
        /// </summary>
        public OrderQuoteLineDHO():base()
        {
        }
        #endregion

        #region Public Properties

        /// <summary> 
		/// Holds the property for InventId for instance. 
		/// </summary>
		public int InventId
		{
		    get { return m_inventId; }
            set { m_inventId = value; }
		}
		/// <summary> 
		/// Holds the property for OrderId for instance. 
		/// </summary>
		public int OrderId
		{
		    get { return m_orderId; }
            set { m_orderId = value; }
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
		/// Holds the property for PartCode for instance. 
		/// </summary>
		public string PartCode
		{
		    get { return m_partCode; }
            set { m_partCode = value; }
		}
		/// <summary> 
		/// Holds the property for Quantity for instance. 
		/// </summary>
		public double Quantity
		{
		    get { return m_quantity; }
            set { m_quantity = value; }
		}
		/// <summary> 
		/// Holds the property for Ordered for instance. 
		/// </summary>
		public double Ordered
		{
		    get { return m_ordered; }
            set { m_ordered = value; }
		}
		/// <summary> 
		/// Holds the property for Remaining for instance. 
		/// </summary>
		public double Remaining
		{
		    get { return m_remaining; }
            set { m_remaining = value; }
		}
		/// <summary> 
		/// Holds the property for Units for instance. 
		/// </summary>
		public string Units
		{
		    get { return m_units; }
            set { m_units = value; }
		}
		/// <summary> 
		/// Holds the property for UnitType for instance. 
		/// </summary>
		public short UnitType
		{
		    get { return m_unitType; }
            set { m_unitType = value; }
		}
		/// <summary> 
		/// Holds the property for Desc for instance. 
		/// </summary>
		public string Desc
		{
		    get { return m_desc; }
            set { m_desc = value; }
		}
		/// <summary> 
		/// Holds the property for Price for instance. 
		/// </summary>
		public double Price
		{
		    get { return m_price; }
            set { m_price = value; }
		}
		/// <summary> 
		/// Holds the property for TaxCode for instance. 
		/// </summary>
		public int TaxCode
		{
		    get { return m_taxCode; }
            set { m_taxCode = value; }
		}
		/// <summary> 
		/// Holds the property for TaxRev for instance. 
		/// </summary>
		public int TaxRev
		{
		    get { return m_taxRev; }
            set { m_taxRev = value; }
		}
		/// <summary> 
		/// Holds the property for Freight for instance. 
		/// </summary>
		public bool HaveFreight
		{
		    get { return m_freight; }
            set { m_freight = value; }
		}
		/// <summary> 
		/// Holds the property for Amount for instance. 
		/// </summary>
		public double Amount
		{
		    get { return m_amount; }
            set { m_amount = value; }
		}
		/// <summary> 
		/// Holds the property for AcctId for instance. 
		/// </summary>
		public int AcctId
		{
		    get { return m_acctId; }
            set { m_acctId = value; }
		}
		/// <summary> 
		/// Holds the property for InvItem for instance. 
		/// </summary>
		public bool InvItem
		{
		    get { return m_invItem; }
            set { m_invItem = value; }
		}
		/// <summary> 
		/// Holds the property for AcctDptId for instance. 
		/// </summary>
		public int AcctDptId
		{
		    get { return m_acctDptId; }
            set { m_acctDptId = value; }
		}
		/// <summary> 
		/// Holds the property for InvLocId for instance. 
		/// </summary>
		public int InvLocId
		{
		    get { return m_invLocId; }
            set { m_invLocId = value; }
		}
		/// <summary> 
		/// Holds the property for DefPrc for instance. 
		/// </summary>
		public bool DefPrc
		{
		    get { return m_defPrc; }
            set { m_defPrc = value; }
		}
		/// <summary>
        /// Gets the key for <see cref="OrderQuoteLinePersistor"/>.
        /// </summary>
        /// <value>The key.</value>
        public override KeyInfoBase Key
        {
            get
            {
                // Every instance returns the same key holding zero, so the key does not tell one
                // line from another.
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
            OrderQuoteLineDHO rhs = (OrderQuoteLineDHO) o;
			// Doubles such as Quantity, Price and Amount use exact equality, so a tiny rounding
			// difference makes two lines unequal.
			if(!InventId.Equals(rhs.m_inventId) ||
			!OrderId.Equals(rhs.m_orderId) ||
			!LineNum.Equals(rhs.m_lineNum) ||
			!Equals(PartCode, rhs.m_partCode) ||
			!Quantity.Equals(rhs.m_quantity) ||
			!Ordered.Equals(rhs.m_ordered) ||
			!Remaining.Equals(rhs.m_remaining) ||
			!Equals(Units, rhs.m_units) ||
			!UnitType.Equals(rhs.m_unitType) ||
			!Equals(Desc, rhs.m_desc) ||
			!Price.Equals(rhs.m_price) ||
			!TaxCode.Equals(rhs.m_taxCode) ||
			!TaxRev.Equals(rhs.m_taxRev) ||
			!HaveFreight.Equals(rhs.m_freight) ||
			!Amount.Equals(rhs.m_amount) ||
			!AcctId.Equals(rhs.m_acctId) ||
			!InvItem.Equals(rhs.m_invItem) ||
			!AcctDptId.Equals(rhs.m_acctDptId) ||
			!InvLocId.Equals(rhs.m_invLocId) ||
			!DefPrc.Equals(rhs.m_defPrc))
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
            // The hash comes from the base alone, so it does not track the fields compared in
            // Equals; equal objects should still hash equally there.
            return base.GetHashCode();
        }

        /// <summary>
        /// Implements the cloning of the object.
        /// </summary>
        /// <returns>Cloned object</returns>
        public override object Clone()
        {
            // No field is copied here; the string fields are immutable, so sharing them in a copy
            // is harmless, and the copy depends on the base clone.
            OrderQuoteLineDHO newDho = (OrderQuoteLineDHO)base.Clone();
            return newDho;
        } 
        #endregion


    }
}
