/*
 * Holds one row of raw inventory-sales report data: the item's attributes, the journal entry it
 * came from, and the line's revenue, quantity, amount and cost.
 * InvtSalesRawDataDLO.FillDHOFromReader fills the 32 properties from columns 0 to 31, in an order
 * that differs from the declaration order here. The transaction and customer/vendor subclasses add
 * further properties, which their loaders read from the end of the same record. Equals compares
 * every field by value, so two objects loaded separately from identical rows compare equal.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    public class InvtSalesRawDataDHO : TransientDHO
    {
        /// <summary>
        /// These initial values are what an unfilled object reports. A filled object instead gets
        /// the defaults passed to each EntityDLO getter, which are the same values (0, empty
        /// string, false).
        /// </summary>
        private int m_InventID = 0;
        private string m_sPartCode = string.Empty;
        private string m_sName = string.Empty;
        private string m_sNameF = string.Empty;
        /// <summary>
        /// The four stock flags and m_bService are read from byte columns with GetBooleanByte.
        /// </summary>
        private bool m_bSellAsStk = false;
        private bool m_bBuyAsStk = false;
        private bool m_bSellToStk = false;
        private bool m_bBuyToStk = false;
        private string m_sSellUnit = string.Empty;
        private string m_sBuyUnit = string.Empty;
        private string m_sStockUnit = string.Empty;
        private string m_sSellUnitF = string.Empty;
        private string m_sBuyUnitF = string.Empty;
        private string m_sStockUntF = string.Empty;
        /// <summary>
        /// Doubles, including the four line amounts below, are compared with != in Equals, so a NaN
        /// in either object makes two distinct objects unequal.
        /// </summary>
        private double m_dSellRel = 0;
        private double m_dBuyRel = 0;
        private bool m_bService = false;
        private int m_ITRecID = 0;
        private int m_lVenCusId = 0;
        private int m_lJourId = 0;
        /// <summary>
        /// Kept as short to match the GetInt16 read at column 20.
        /// </summary>
        private short m_JournalType = 0;
        /// <summary>
        /// This is the only nullable field. Equals treats two nulls as equal, and a null against a
        /// date as unequal.
        /// </summary>
        private DateTime? m_JournalDate = null;
        /// <summary>
        /// VCSalesRawDataDLO overwrites this with the record's last column when the row's journal
        /// code is a goods order.
        /// </summary>
        private string m_sSource1 = string.Empty;
        private int m_lCurIdUsed = 0;
        private double m_dExchRate = 0;
        /// <summary>
        /// Although declared here, it is read at column 30, after the four line amounts; the
        /// reader's position, not this list, decides which column it gets.
        /// </summary>
        private string m_VCName = string.Empty;
        // fields filled in by query on tITRLine
        private double m_dRev = 0;
        private double m_dQty = 0;
        private double m_dAmt = 0;
        private double m_dCost = 0;
        /// <summary>
        /// Has no initializer, so it starts at 0 like the others. The reader sets it from column
        /// 25, before dRev.
        /// </summary>
        private int m_LocationID;
        /// <summary>
        /// Read last, at column 31. Subclass readers index their extra columns back from
        /// FieldCount, so they do not depend on this count.
        /// </summary>
        private int m_lineNum = 0;

        public int LineNum
        {
            get { return m_lineNum; }
            set { m_lineNum = value; }
        }

        public int InventID
        {
            get { return m_InventID; }
            set { m_InventID = value; }
        }

        public string sPartCode
        {
            get { return m_sPartCode; }
            set { m_sPartCode = value; }
        }

        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string sNameF
        {
            get { return m_sNameF; }
            set { m_sNameF = value; }
        }

        public bool bSellAsStk
        {
            get { return m_bSellAsStk; }
            set { m_bSellAsStk = value; }
        }

        public bool bBuyAsStk
        {
            get { return m_bBuyAsStk; }
            set { m_bBuyAsStk = value; }
        }


        public bool bSellToStk
        {
            get { return m_bSellToStk; }
            set { m_bSellToStk = value; }
        }

        public bool bBuyToStk
        {
            get { return m_bBuyToStk; }
            set { m_bBuyToStk = value; }
        }

        public string sSellUnit
        {
            get { return m_sSellUnit; }
            set { m_sSellUnit = value; }
        }

        public string sBuyUnit
        {
            get { return m_sBuyUnit; }
            set { m_sBuyUnit = value; }
        }

        public string sStockUnit
        {
            get { return m_sStockUnit; }
            set { m_sStockUnit = value; }
        }

        public string sSellUnitF
        {
            get { return m_sSellUnitF; }
            set { m_sSellUnitF = value; }
        }

        public string sBuyUnitF
        {
            get { return m_sBuyUnitF; }
            set { m_sBuyUnitF = value; }
        }

        public string sStockUntF
        {
            get { return m_sStockUntF; }
            set { m_sStockUntF = value; }
        }

        public double dSellRel
        {
            get { return m_dSellRel; }
            set { m_dSellRel = value; }
        }

        public double dBuyRel
        {
            get { return m_dBuyRel; }
            set { m_dBuyRel = value; }
        }

        public bool bService
        {
            get { return m_bService; }
            set { m_bService = value; }
        }

        public int ITRecID
        {
            get { return m_ITRecID; }
            set { m_ITRecID = value; }
        }

        public int lVenCusId
        {
            get { return m_lVenCusId; }
            set { m_lVenCusId = value; }
        }

        public int lJourId
        {
            get { return m_lJourId; }
            set { m_lJourId = value; }
        }

        public short JournalType
        {
            get { return this.m_JournalType; }
            set { this.m_JournalType = value; }
        }

        public DateTime? JournalDate
        {
            get { return this.m_JournalDate; }
            set { this.m_JournalDate = value; }
        }

        public string sSource1
        {
            get { return m_sSource1; }
            set { m_sSource1 = value; }
        }

        public int lCurIdUsed
        {
            get { return m_lCurIdUsed; }
            set { m_lCurIdUsed = value; }
        }

        public double dExchRate
        {
            get { return m_dExchRate; }
            set { m_dExchRate = value; }
        }

        public double dRev
        {
            get { return m_dRev; }
            set { m_dRev = value; }
        }

        public double dQty
        {
            get { return m_dQty; }
            set { m_dQty = value; }
        }

        public double dAmt
        {
            get { return m_dAmt; }
            set { m_dAmt = value; }
        }

        public double dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }

        public string VCName
        {
            get { return m_VCName; }
            set { m_VCName = value; }
        }

        public int LocationID
        {
            get { return m_LocationID; }
            set { m_LocationID = value; }
        }

        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            // Types must match exactly, so a subclass object never equals a plain
            // InvtSalesRawDataDHO even when all shared fields agree. The subclass Equals methods
            // rely on this before calling base.
            if (this.GetType() != o.GetType())
                return false;
            // The cast cannot fail, because the type check above matched exactly.
            InvtSalesRawDataDHO ohdo = (InvtSalesRawDataDHO)o;
            // Strings compare by value, and the numeric, bool and DateTime? fields compare with
            // !=. A single differing field, LineNum included, makes the rows unequal.
            if (this.m_InventID != ohdo.m_InventID
                || this.m_sPartCode != ohdo.m_sPartCode
                || this.m_sName != ohdo.m_sName
                || this.m_sNameF != ohdo.m_sNameF
                || this.m_bSellAsStk != ohdo.m_bSellAsStk
                || this.m_bBuyAsStk != ohdo.m_bBuyAsStk
                || this.m_bSellToStk != ohdo.m_bSellToStk
                || this.m_bBuyToStk != ohdo.m_bBuyToStk
                || this.m_sSellUnit != ohdo.m_sSellUnit
                || this.m_sBuyUnit != ohdo.m_sBuyUnit
                || this.m_sStockUnit != ohdo.m_sStockUnit
                || this.m_sSellUnitF != ohdo.m_sSellUnitF
                || this.m_sBuyUnitF != ohdo.m_sBuyUnitF
                || this.m_sStockUntF != ohdo.m_sStockUntF
                || this.m_dSellRel != ohdo.m_dSellRel
                || this.m_dBuyRel != ohdo.m_dBuyRel
                || this.m_bService != ohdo.m_bService
                || this.m_ITRecID != ohdo.m_ITRecID
                || this.m_lVenCusId != ohdo.m_lVenCusId
                || this.m_lJourId != ohdo.m_lJourId
                || this.m_JournalType != ohdo.m_JournalType
                || this.m_JournalDate != ohdo.m_JournalDate
                || this.m_sSource1 != ohdo.m_sSource1
                || this.m_lCurIdUsed != ohdo.m_lCurIdUsed
                || this.m_dExchRate != ohdo.m_dExchRate
                || this.m_LocationID != ohdo.m_LocationID
                || this.m_dRev != ohdo.m_dRev
                || this.m_dQty != ohdo.m_dQty
                || this.m_dAmt != ohdo.m_dAmt
                || this.m_dCost != ohdo.m_dCost
                || this.m_lineNum != ohdo.m_lineNum
                || this.m_VCName != ohdo.m_VCName)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
