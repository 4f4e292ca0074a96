/*
 * Holds one InvtSynopAsAtRptData row as 21 fields: two ints, ten strings, five flags and four
 * doubles, each behind a plain get/set property with no checks. Its leading seventeen fields match
 * InvtStatRptDataDHO in type and order, with lId where that class has lInventId; in place of the
 * summed totals and last sale date it carries QtyAtClr and ValAtClr, then lInvLocId and
 * sGroupCode. Nothing in this class fills it, so values arrive through the public setters. It is
 * Serializable, and Equals compares all 21 fields once the exact runtime types match.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for the InvtSynopAsAtRptData TransientDHO
    /// </summary>
    [Serializable()]
    public class InvtSynopAsAtRptDataDHO : TransientDHO
    {
        #region Private variables
        /// <summary>
        /// Sits where InvtStatRptDataDHO has lInventId; since the names differ, copying between the
        /// two holders cannot match this field by name.
        /// </summary>
        private int m_lId = 0;
        /// <summary>
        /// Every string starts as string.Empty, so no string property returns null before a value
        /// is assigned and two new holders compare equal.
        /// </summary>
        private string m_sPartCode = string.Empty;
        private string m_sName = string.Empty;
        private string m_sNameF = string.Empty;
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
        /// Both relations start at 0, so code that divides by either has to allow for a holder that
        /// was never filled.
        /// </summary>
        private double m_dSellRel = 0;
        private double m_dBuyRel = 0;
        private bool m_bService = false;
        /// <summary>
        /// QtyAtClr and ValAtClr are the only quantity and value this holder carries, with none of
        /// the dSum totals of InvtStatRptDataDHO beside them; both start at 0.
        /// </summary>
        private double m_QtyAtClr = 0;
        private double m_ValAtClr = 0;
        private int m_lInvLocId = 0;
        /// <summary>
        /// Last field and the last one Equals compares; InvtStatRptDataDHO holds a string in the
        /// same final position under the name sGrpCode.
        /// </summary>
        private string m_sGroupCode = string.Empty;
        #endregion

        #region Public Properties
        public int lId
        {
            get
            {
                return this.m_lId;
            }
            set
            {
                this.m_lId = value;
            }
        }
        public string sPartCode
        {
            get
            {
                return this.m_sPartCode;
            }
            set
            {
                this.m_sPartCode = value;
            }
        }
        public string sName
        {
            get
            {
                return this.m_sName;
            }
            set
            {
                this.m_sName = value;
            }
        }
        public string sNameF
        {
            get
            {
                return this.m_sNameF;
            }
            set
            {
                this.m_sNameF = value;
            }
        }
        public bool bSellAsStk
        {
            get
            {
                return this.m_bSellAsStk;
            }
            set
            {
                this.m_bSellAsStk = value;
            }
        }
        public bool bBuyAsStk
        {
            get
            {
                return this.m_bBuyAsStk;
            }
            set
            {
                this.m_bBuyAsStk = value;
            }
        }
        public bool bSellToStk
        {
            get
            {
                return this.m_bSellToStk;
            }
            set
            {
                this.m_bSellToStk = value;
            }
        }
        public bool bBuyToStk
        {
            get
            {
                return this.m_bBuyToStk;
            }
            set
            {
                this.m_bBuyToStk = value;
            }
        }
        public string sSellUnit
        {
            get
            {
                return this.m_sSellUnit;
            }
            set
            {
                this.m_sSellUnit = value;
            }
        }
        public string sBuyUnit
        {
            get
            {
                return this.m_sBuyUnit;
            }
            set
            {
                this.m_sBuyUnit = value;
            }
        }
        public string sStockUnit
        {
            get
            {
                return this.m_sStockUnit;
            }
            set
            {
                this.m_sStockUnit = value;
            }
        }
        public string sSellUnitF
        {
            get
            {
                return this.m_sSellUnitF;
            }
            set
            {
                this.m_sSellUnitF = value;
            }
        }
        public string sBuyUnitF
        {
            get
            {
                return this.m_sBuyUnitF;
            }
            set
            {
                this.m_sBuyUnitF = value;
            }
        }
        public string sStockUntF
        {
            get
            {
                return this.m_sStockUntF;
            }
            set
            {
                this.m_sStockUntF = value;
            }
        }
        public double dSellRel
        {
            get
            {
                return this.m_dSellRel;
            }
            set
            {
                this.m_dSellRel = value;
            }
        }
        public double dBuyRel
        {
            get
            {
                return this.m_dBuyRel;
            }
            set
            {
                this.m_dBuyRel = value;
            }
        }
        public bool bService
        {
            get
            {
                return this.m_bService;
            }
            set
            {
                this.m_bService = value;
            }
        }
        public double QtyAtClr
        {
            get
            {
                return this.m_QtyAtClr;
            }
            set
            {
                this.m_QtyAtClr = value;
            }
        }
        public double ValAtClr
        {
            get
            {
                return this.m_ValAtClr;
            }
            set
            {
                this.m_ValAtClr = value;
            }
        }
        public int lInvLocId
        {
            get
            {
                return this.m_lInvLocId;
            }
            set
            {
                this.m_lInvLocId = value;
            }

        }
        public string sGroupCode
        {
            get
            {
                return this.m_sGroupCode;
            }
            set
            {
                this.m_sGroupCode = value;
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Null gives false and the same reference gives true before any field work; otherwise the
        /// runtime types must match exactly, so a subclass instance never equals a plain
        /// InvtSynopAsAtRptDataDHO, and the 21 fields are compared in declaration order, stopping
        /// at the first difference.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (object.ReferenceEquals(this, o)) return true;

            if (this.GetType() != o.GetType()) return false;

            //Cast to class
            InvtSynopAsAtRptDataDHO dho = (InvtSynopAsAtRptDataDHO)o;

            if (this.m_lId != dho.m_lId) return false;
            if (this.m_sPartCode != dho.m_sPartCode) return false;
            // String != is an ordinal, case-sensitive content comparison, so names 'Widget' and
            // 'widget' make the holders unequal, and null differs from empty.
            if (this.m_sName != dho.m_sName) return false;
            if (this.m_sNameF != dho.m_sNameF) return false;
            if (this.m_bSellAsStk != dho.m_bSellAsStk) return false;
            if (this.m_bBuyAsStk != dho.m_bBuyAsStk) return false;
            if (this.m_bSellToStk != dho.m_bSellToStk) return false;
            if (this.m_bBuyToStk != dho.m_bBuyToStk) return false;
            if (this.m_sSellUnit != dho.m_sSellUnit) return false;
            if (this.m_sBuyUnit != dho.m_sBuyUnit) return false;
            if (this.m_sStockUnit != dho.m_sStockUnit) return false;
            if (this.m_sSellUnitF != dho.m_sSellUnitF) return false;
            if (this.m_sBuyUnitF != dho.m_sBuyUnitF) return false;
            if (this.m_sStockUntF != dho.m_sStockUntF) return false;
            // Doubles are compared exactly, with no tolerance: 10.0 and a computed 9.999999999
            // differ, 0.0 equals -0.0, and NaN never equals NaN, so a holder with a NaN field
            // equals only itself.
            if (this.m_dSellRel != dho.m_dSellRel) return false;
            if (this.m_dBuyRel != dho.m_dBuyRel) return false;
            if (this.m_bService != dho.m_bService) return false;
            // The same exact comparison applies to QtyAtClr and ValAtClr, so a quantity rounded
            // differently in two loads makes otherwise identical rows unequal.
            if (this.m_QtyAtClr != dho.m_QtyAtClr) return false;
            if (this.m_ValAtClr != dho.m_ValAtClr) return false;
            // Two holders differing only in lInvLocId are unequal, so a list holding one row per
            // location keeps them distinct under Equals-based lookups such as List.Contains.
            if (this.m_lInvLocId != dho.m_lInvLocId) return false;
            if (this.m_sGroupCode != dho.m_sGroupCode) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
