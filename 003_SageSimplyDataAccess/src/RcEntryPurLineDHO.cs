/*
 * Holds one line record that is a child of an RcEntryPurDHO, with each column exposed through a
 * plain get/set property that neither validates nor derives any value. Its identity is the pair
 * RCPurId and LineNum, which Key wraps in a new RCPurLKey on every read. Equals first defers to
 * the base class and then compares all 25 fields declared here. GetHashCode and Clone leave their
 * work entirely to the base class. RcEntryPurLineDHODataSource loads lists of these records for
 * one parent ID.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    #region "RcEntryPurLineDHO"

    /// <summary>
    /// Generated class from 
    /// Sage.Simply.DataAccess.RcEntryPurLineDHO
    /// </summary>

#line 29 "Generated.cs"
    [Serializable]
    public class RcEntryPurLineDHO : RcEntryBaseDHO
    {
        /// <summary>The only column group of the record (all fields).</summary>
        public const int GROUP_ALL = 0;

        #region "Fields"
        

#line 36 "Generated.cs"
        /// <summary>
        /// First half of the composite key built by Key.
        /// </summary>
        private int m_rCPurId;
        /// <summary>
        /// Second half of the key; as a short it is limited to -32768..32767, and lines sharing one
        /// RCPurId are told apart only by this number.
        /// </summary>
        private short m_lineNum;
        private int m_inventId;
        private double m_quantity;
        private double m_ordered;
        private double m_remaining;
        private double m_price;
        private double m_amount;
        /// <summary>
        /// AcctId and AcctDptId are stored as separate ints, and nothing in this class ties one to
        /// the other.
        /// </summary>
        private int m_acctId;
        private bool m_invItem;
        private bool m_priceDef;
        private bool m_unitDef;
        private bool m_descDef;
        private bool m_service;
        /// <summary>
        /// String fields start as String.Empty rather than null; a line whose PartCode is later set
        /// to null no longer equals one still holding an empty string, because Object.Equals(null,
        /// "") is false.
        /// </summary>
        private string m_partCode = string.Empty;
        private short m_unitType;
        private double m_unitRel;
        private string m_units = String.Empty;
        private string m_desc = String.Empty;
        /// <summary>
        /// These explicit initializers give the same values as the CLR defaults for their types, so
        /// they change nothing about a new instance.
        /// </summary>
        private double m_taxAmt = 0.0;
        private int m_taxCode = 0;
        private bool m_freight = false;
        private double m_dutyPer = 0.0;
        private double m_dutyAmt = 0.0;
        private int m_acctDptId = 0; 
        #endregion
        #region "Constructors"
        /// <summary>
        /// Leaves RCPurId and LineNum at 0, so Key on such an instance is (0, 0) until both are
        /// assigned.
        /// </summary>
        public RcEntryPurLineDHO() 
        {
              
        }

        /// <summary>
        /// Sets only the two key parts; every other field keeps its initial value of 0, false or an
        /// empty string.
        /// </summary>
        public RcEntryPurLineDHO(int rCPurId, short lineNum) 
        { 
            m_rCPurId = rCPurId;
            m_lineNum = lineNum;
        } 
        #endregion
        #region "Public Properties"
        

#line 73 "Generated.cs"
        /// <summary>
        /// Gets/Sets the RCPurId
        /// </summary>

#line 76 "Generated.cs"
        public int RCPurId 
        { 
            // DebuggerStepThrough makes the debugger step over these accessors; like every setter
            // in this class, this one stores the value with no validation or change notification.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_rCPurId; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_rCPurId = value; } 
        }
        

#line 81 "Generated.cs"
        /// <summary>
        /// Gets/Sets the LineNum
        /// </summary>

#line 84 "Generated.cs"
        public short LineNum 
        { 
            // Changing LineNum or RCPurId after the object is in use changes what Key returns,
            // since Key is rebuilt from them on every read.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_lineNum; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_lineNum = value; } 
        }
        

#line 89 "Generated.cs"
        /// <summary>
        /// Gets/Sets the InventId
        /// </summary>

#line 92 "Generated.cs"
        public int InventId 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_inventId; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_inventId = value; } 
        }
        

#line 97 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Quantity
        /// </summary>

#line 100 "Generated.cs"
        public double Quantity 
        { 
            // Quantity, Ordered and Remaining are independent doubles; nothing here keeps any
            // relation between them, so that is up to the code that sets them.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_quantity; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_quantity = value; } 
        }
        

#line 105 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Ordered
        /// </summary>

#line 108 "Generated.cs"
        public double Ordered 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_ordered; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_ordered = value; } 
        }
        

#line 113 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Remaining
        /// </summary>

#line 116 "Generated.cs"
        public double Remaining 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_remaining; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_remaining = value; } 
        }
        

#line 121 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Price
        /// </summary>

#line 124 "Generated.cs"
        public double Price 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_price; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_price = value; } 
        }
        

#line 129 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Amount
        /// </summary>

#line 132 "Generated.cs"
        public double Amount 
        { 
            // Amount is stored as given and is not recomputed here from Quantity and Price when
            // either of them changes.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_amount; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_amount = value; } 
        }
        

#line 137 "Generated.cs"
        /// <summary>
        /// Gets/Sets the AcctId
        /// </summary>

#line 140 "Generated.cs"
        public int AcctId 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_acctId; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_acctId = value; } 
        }
        

#line 145 "Generated.cs"
        /// <summary>
        /// Gets/Sets the InvItem
        /// </summary>

#line 148 "Generated.cs"
        public bool InvItem 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_invItem; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_invItem = value; } 
        }
        

#line 153 "Generated.cs"
        /// <summary>
        /// Gets/Sets the PriceDef
        /// </summary>

#line 156 "Generated.cs"
        public bool PriceDef 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_priceDef; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_priceDef = value; } 
        }
        

#line 161 "Generated.cs"
        /// <summary>
        /// Gets/Sets the UnitDef
        /// </summary>

#line 164 "Generated.cs"
        public bool UnitDef 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_unitDef; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_unitDef = value; } 
        }
        

#line 169 "Generated.cs"
        /// <summary>
        /// Gets/Sets the DescDef
        /// </summary>

#line 172 "Generated.cs"
        public bool DescDef 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_descDef; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_descDef = value; } 
        }
        

#line 177 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Service
        /// </summary>

#line 180 "Generated.cs"
        public bool Service 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_service; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_service = value; } 
        }
        

#line 185 "Generated.cs"
        /// <summary>
        /// Gets/Sets the PartCode
        /// </summary>

#line 188 "Generated.cs"
        public string PartCode 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_partCode; } 
            // Accepts null; a null PartCode then equals only another null PartCode in Equals, not
            // an empty one.
            [System.Diagnostics.DebuggerStepThrough]
            set { m_partCode = value; } 
        }
        

#line 193 "Generated.cs"
        /// <summary>
        /// Gets/Sets the UnitType
        /// </summary>

#line 196 "Generated.cs"
        public short UnitType 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_unitType; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_unitType = value; } 
        }
        

#line 201 "Generated.cs"
        /// <summary>
        /// Gets/Sets the UnitRel
        /// </summary>

#line 204 "Generated.cs"
        public double UnitRel 
        { 
            // UnitRel is a double compared exactly in Equals, so a value reached by arithmetic can
            // differ from a typed-in one, for example 0.1 + 0.2 against 0.3.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_unitRel; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_unitRel = value; } 
        }
        

#line 209 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Units
        /// </summary>

#line 212 "Generated.cs"
        public string Units 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_units; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_units = value; } 
        }
        

#line 217 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Desc
        /// </summary>

#line 220 "Generated.cs"
        public string Desc 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_desc; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_desc = value; } 
        }
        

#line 225 "Generated.cs"
        /// <summary>
        /// Gets/Sets the TaxAmt
        /// </summary>

#line 228 "Generated.cs"
        public double TaxAmt 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_taxAmt; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_taxAmt = value; } 
        }
        

#line 233 "Generated.cs"
        /// <summary>
        /// Gets/Sets the TaxCode
        /// </summary>

#line 236 "Generated.cs"
        public int TaxCode 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_taxCode; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_taxCode = value; } 
        }
        

#line 241 "Generated.cs"
        /// <summary>
        /// Gets/Sets the Freight
        /// </summary>

#line 244 "Generated.cs"
        public bool Freight 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_freight; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_freight = value; } 
        }
        

#line 249 "Generated.cs"
        /// <summary>
        /// Gets/Sets the DutyPer
        /// </summary>

#line 252 "Generated.cs"
        public double DutyPer 
        { 
            // DutyPer and DutyAmt are stored independently; DutyAmt is not derived from DutyPer
            // anywhere in this class.
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_dutyPer; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_dutyPer = value; } 
        }
        

#line 257 "Generated.cs"
        /// <summary>
        /// Gets/Sets the DutyAmt
        /// </summary>

#line 260 "Generated.cs"
        public double DutyAmt 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_dutyAmt; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_dutyAmt = value; } 
        }
        

#line 265 "Generated.cs"
        /// <summary>
        /// Gets/Sets the AcctDptId
        /// </summary>

#line 268 "Generated.cs"
        public int AcctDptId 
        { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_acctDptId; } 
            [System.Diagnostics.DebuggerStepThrough]
            set { m_acctDptId = value; } 
        }

        

#line 273 "Generated.cs"
        public override KeyInfoBase Key 
        { 
            get 
            {
                // A new KeyInfo wrapping an RCPurLKey is built on every read; for RCPurId 12 and
                // LineNum 3 it holds RCPurLKey(12, 3), and no other field takes part.
                return new KeyInfo<RCPurLKey>(new RCPurLKey(RCPurId, LineNum));
            }
        } 
        #endregion
        #region "Public Operations"
        public override bool Equals(object o)
        {
            // The base comparison runs first, and returning here keeps the cast below from being
            // reached when the base already finds the objects different.
            if (!base.Equals(o))
            {
                return false;
            }
            // This is reached only after base.Equals returned true; if o were not an
            // RcEntryPurLineDHO, the cast would throw InvalidCastException rather than return
            // false.
            RcEntryPurLineDHO comp = (RcEntryPurLineDHO)o;

            // Every field of this class is compared, not just the key. Object.Equals boxes each
            // value and uses that type's own Equals, so strings compare by content and doubles
            // exactly, with NaN equal to NaN because Double.Equals treats them so.
            if (!(Object.Equals(m_rCPurId, comp.m_rCPurId) &&
                Object.Equals(m_lineNum, comp.m_lineNum) &&
                Object.Equals(m_inventId, comp.m_inventId) &&
                Object.Equals(m_quantity, comp.m_quantity) &&
                Object.Equals(m_ordered, comp.m_ordered) &&
                Object.Equals(m_remaining, comp.m_remaining) &&
                Object.Equals(m_price, comp.m_price) &&
                Object.Equals(m_amount, comp.m_amount) &&
                Object.Equals(m_acctId, comp.m_acctId) &&
                Object.Equals(m_invItem, comp.m_invItem) &&
                Object.Equals(m_priceDef, comp.m_priceDef) &&
                Object.Equals(m_unitDef, comp.m_unitDef) &&
                Object.Equals(m_descDef, comp.m_descDef) &&
                Object.Equals(m_service, comp.m_service) &&
                Object.Equals(m_partCode, comp.m_partCode) &&
                Object.Equals(m_unitType, comp.m_unitType) &&
                Object.Equals(m_unitRel, comp.m_unitRel) &&
                Object.Equals(m_units, comp.m_units) &&
                Object.Equals(m_desc, comp.m_desc) &&
                Object.Equals(m_taxAmt, comp.m_taxAmt) &&
                Object.Equals(m_taxCode, comp.m_taxCode) &&
                Object.Equals(m_freight, comp.m_freight) &&
                Object.Equals(m_dutyPer, comp.m_dutyPer) &&
                Object.Equals(m_dutyAmt, comp.m_dutyAmt) &&
                Object.Equals(m_acctDptId, comp.m_acctDptId)

                ))
                return false;
            
            return true;
        }

        /// <summary>
        /// Must override because Equals overridden
        /// </summary>
        public override int GetHashCode()
        {
        	// The hash comes wholly from the base implementation; none of the fields compared in
        	// Equals is mixed in here.
        	return base.GetHashCode();
        }

        public override object Clone()
        {
            // Copying is left to base.Clone; this override copies no fields of its own and only
            // casts the result, which throws if base.Clone returns another type.
            RcEntryPurLineDHO copy = (RcEntryPurLineDHO)base.Clone();

            return copy;
        }
        #endregion
    } 
    #endregion
}
