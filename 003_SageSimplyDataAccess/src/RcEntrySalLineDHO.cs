/*
 * RcEntrySalLineDHO holds one line of a sales entry as plain fields behind pass-through
 * properties, with no validation or derived values. Its identity is the pair RCSalId and LineNum,
 * which the Key property wraps in an RCSalLKey. The RcEntrySalLineDHODataSource collection filters
 * and loads these lines by the lRCSalId column. Equals checks the base state first and then
 * compares every field of this class one by one, while GetHashCode and Clone defer to the base
 * class.
 */
using System;
using System.Diagnostics;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
	/// Summary description for RcEntrySalLineDHO.
	/// </summary>
    [Serializable]
	public class RcEntrySalLineDHO : RcEntryBaseDHO
	{
    /// <summary>
    /// RCSalId and LineNum together make up the key; both start at zero, so a line made with the
    /// parameterless constructor has the key (0, 0).
    /// </summary>
    private int      m_rCSalId		    = 0;
    private short    m_lineNum		    = 0;
    private int      m_inventId		    = 0;
    /// <summary>
    /// The string fields start as String.Empty rather than null, so a new line's Desc, PartCode and
    /// Units read as empty text and compare equal to each other in Equals.
    /// </summary>
    private string   m_desc            = String.Empty;
    private bool     m_invItem		    = false;
    private bool     m_unitDef		    = false;
    private bool     m_descDef		    = false;
    private bool     m_priceDef		    = false;
    private bool     m_acctDef		    = false;
    private bool     m_service		    = false;
    private string   m_partCode        = String.Empty;
    private short    m_unitType	      = 0;
    private double   m_unitRel		    = 0;
    private string   m_units	        = String.Empty;
    private double   m_quantity		    = 0;
    private int      m_taxCode		    = 0;
    private bool     m_freight		    = false;
    private double   m_price		    = 0;
    private double   m_amount		    = 0;
    private int      m_acctId		      = 0;
    private double   m_ordered		    = 0;
    private double   m_remaining	    = 0;
    private int      m_acctDptId	    = 0;
    private int      m_prcListId	    = 0;
    private double   m_basePrice	    = 0;
    private double   m_lineDisc		    = 0;
    private double   m_bsPricDef	    = 0;

        /// <summary>
        /// Every field keeps its default, so RCSalId and LineNum must be set before Key names a
        /// real line.
        /// </summary>
        public RcEntrySalLineDHO()
        {
            // This constructor is here in case the system needs to create a
            // RcEntrySalLineDHO without any parameters.
        }

        /// <summary>
        /// Only the key pair is set here, and every other field keeps its default: for example,
        /// (12, 3) gives a line with Quantity 0, Price 0 and an empty Desc.
        /// </summary>
        public RcEntrySalLineDHO(int rCSalId, short lineNum)
          
        {
            m_rCSalId = rCSalId;
            m_lineNum = lineNum;
        }

    /// <summary>
    /// Setting RCSalId or LineNum changes what Key returns on its next read, because Key is built
    /// from the current values and not stored.
    /// </summary>
    public int RCSalId
    {
      [DebuggerStepThrough]
      get {return m_rCSalId;}
      [DebuggerStepThrough]
      set { m_rCSalId = value;}
    }

    public short LineNum
    {
      [DebuggerStepThrough]
      get {return m_lineNum;}
      [DebuggerStepThrough]
      set { m_lineNum = value;}
    }

    public int InventId
    {
      [DebuggerStepThrough]
      get {return m_inventId;}
      [DebuggerStepThrough]
      set { m_inventId = value;}
    }

    public string Desc
    {
      [DebuggerStepThrough]
      get {return m_desc;}
      [DebuggerStepThrough]
      set { m_desc = value;}
    }

    public bool InvItem
    {
      [DebuggerStepThrough]
      get {return m_invItem;}
      [DebuggerStepThrough]
      set { m_invItem = value;}
    }

    public bool UnitDef
    {
      [DebuggerStepThrough]
      get {return m_unitDef;}
      [DebuggerStepThrough]
      set { m_unitDef = value;}
    }

    public bool DescDef
    {
      [DebuggerStepThrough]
      get {return m_descDef;}
      [DebuggerStepThrough]
      set { m_descDef = value;}
    }

    public bool PriceDef
    {
      [DebuggerStepThrough]
      get {return m_priceDef;}
      [DebuggerStepThrough]
      set { m_priceDef = value;}
    }

    public bool AcctDef
    {
      [DebuggerStepThrough]
      get {return m_acctDef;}
      [DebuggerStepThrough]
      set { m_acctDef = value;}
    }

    public bool Service
    {
      [DebuggerStepThrough]
      get {return m_service;}
      [DebuggerStepThrough]
      set { m_service = value;}
    }

    public string PartCode
    {
      [DebuggerStepThrough]
      get {return m_partCode;}
      [DebuggerStepThrough]
      set { m_partCode = value;}
    }

    public short UnitType
    {
      [DebuggerStepThrough]
      get {return m_unitType;}
      [DebuggerStepThrough]
      set { m_unitType = value;}
    }

    public double UnitRel
    {
      [DebuggerStepThrough]
      get {return m_unitRel;}
      [DebuggerStepThrough]
      set { m_unitRel = value;}
    }

    public string Units
    {
      [DebuggerStepThrough]
      get {return m_units;}
      [DebuggerStepThrough]
      set { m_units = value;}
    }

    public double Quantity
    {
      [DebuggerStepThrough]
      get {return m_quantity;}
      [DebuggerStepThrough]
      set { m_quantity = value;}
    }

    public int TaxCode
    {
      [DebuggerStepThrough]
      get {return m_taxCode;}
      [DebuggerStepThrough]
      set { m_taxCode = value;}
    }

    public bool Freight
    {
      [DebuggerStepThrough]
      get {return m_freight;}
      [DebuggerStepThrough]
      set { m_freight = value;}
    }

    public double Price
    {
      [DebuggerStepThrough]
      get {return m_price;}
      [DebuggerStepThrough]
      set { m_price = value;}
    }

    public double Amount
    {
      [DebuggerStepThrough]
      get {return m_amount;}
      [DebuggerStepThrough]
      set { m_amount = value;}
    }

    public int AcctId
    {
      [DebuggerStepThrough]
      get {return m_acctId;}
      [DebuggerStepThrough]
      set { m_acctId = value;}
    }

    public double Ordered
    {
      [DebuggerStepThrough]
      get {return m_ordered;}
      [DebuggerStepThrough]
      set { m_ordered = value;}
    }

    public double Remaining
    {
      [DebuggerStepThrough]
      get {return m_remaining;}
      [DebuggerStepThrough]
      set { m_remaining = value;}
    }

    public int AcctDptId
    {
      [DebuggerStepThrough]
      get {return m_acctDptId;}
      [DebuggerStepThrough]
      set { m_acctDptId = value;}
    }

    public int PrcListId
    {
      [DebuggerStepThrough]
      get {return m_prcListId;}
      [DebuggerStepThrough]
      set { m_prcListId = value;}
    }

    public double BasePrice
    {
      [DebuggerStepThrough]
      get {return m_basePrice;}
      [DebuggerStepThrough]
      set { m_basePrice = value;}
    }

    public double LineDisc
    {
      [DebuggerStepThrough]
      get {return m_lineDisc;}
      [DebuggerStepThrough]
      set { m_lineDisc = value;}
    }

    public double BsPricDef
    {
      [DebuggerStepThrough]
      get {return m_bsPricDef;}
      [DebuggerStepThrough]
      set { m_bsPricDef = value;}
    }

    /// <summary>
    /// Each read builds a new RCSalLKey from the current values, so RCSalId 12 and LineNum 3 give
    /// RCSalLKey(12, 3), and two reads return two separate KeyInfo objects.
    /// </summary>
    public override KeyInfoBase Key
    {
      get { return new KeyInfo<RCSalLKey>(new RCSalLKey(RCSalId, LineNum)); }
    }

    /// <summary>
    /// The base check runs first, and the cast below comes only after it passes. Each field is then
    /// compared through object.Equals, which boxes both values and returns at the first mismatch.
    /// As a result, two lines count as equal only when the base state and all 27 fields of this
    /// class match.
    /// </summary>
    public override bool Equals(object o)
    {
        if (!base.Equals(o)) return false;
        // The cast assumes that the base comparison has already accepted o as a line of this type;
        // if o is of another type, the cast throws rather than returning false.
        RcEntrySalLineDHO obj = (RcEntrySalLineDHO)o;
        if (!object.Equals(this.m_rCSalId, obj.m_rCSalId)) return false;
        if (!object.Equals(this.m_lineNum, obj.m_lineNum)) return false;
        if (!object.Equals(this.m_inventId, obj.m_inventId)) return false;
        // Strings compare by value and case, so "Box" and "box" make two lines unequal.
        if (!object.Equals(this.m_desc, obj.m_desc)) return false;
        if (!object.Equals(this.m_invItem, obj.m_invItem)) return false;
        if (!object.Equals(this.m_unitDef, obj.m_unitDef)) return false;
        if (!object.Equals(this.m_descDef, obj.m_descDef)) return false;
        if (!object.Equals(this.m_priceDef, obj.m_priceDef)) return false;
        if (!object.Equals(this.m_acctDef, obj.m_acctDef)) return false;
        if (!object.Equals(this.m_service, obj.m_service)) return false;
        if (!object.Equals(this.m_partCode, obj.m_partCode)) return false;
        if (!object.Equals(this.m_unitType, obj.m_unitType)) return false;
        // Doubles compare exactly, so a quantity of 0.1 + 0.2 does not equal 0.3. Through
        // Double.Equals, NaN does equal NaN.
        if (!object.Equals(this.m_unitRel, obj.m_unitRel)) return false;
        if (!object.Equals(this.m_units, obj.m_units)) return false;
        if (!object.Equals(this.m_quantity, obj.m_quantity)) return false;
        if (!object.Equals(this.m_taxCode, obj.m_taxCode)) return false;
        if (!object.Equals(this.m_freight, obj.m_freight)) return false;
        if (!object.Equals(this.m_price, obj.m_price)) return false;
        if (!object.Equals(this.m_amount, obj.m_amount)) return false;
        if (!object.Equals(this.m_acctId, obj.m_acctId)) return false;
        if (!object.Equals(this.m_ordered, obj.m_ordered)) return false;
        if (!object.Equals(this.m_remaining, obj.m_remaining)) return false;
        if (!object.Equals(this.m_acctDptId, obj.m_acctDptId)) return false;
        if (!object.Equals(this.m_prcListId, obj.m_prcListId)) return false;
        if (!object.Equals(this.m_basePrice, obj.m_basePrice)) return false;
        if (!object.Equals(this.m_lineDisc, obj.m_lineDisc)) return false;
        if (!object.Equals(this.m_bsPricDef, obj.m_bsPricDef)) return false;
        return true;
    }

    /// <summary>
    /// None of this class's fields feed the hash, so two lines that differ only in, say, Quantity
    /// share a hash code, and changing a field leaves the hash unchanged.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// This method adds only a cast to the result of base.Clone and copies no fields itself. The
    /// cast requires base.Clone to return an RcEntrySalLineDHO.
    /// </summary>
    public override object Clone()
    {
      RcEntrySalLineDHO o = (RcEntrySalLineDHO)base.Clone();
      return o;
    }
	}
}
