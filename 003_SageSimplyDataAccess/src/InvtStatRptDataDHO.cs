/*
 * Carries one InvtStatRptData row as 32 fields: two ints, ten strings, five flags, twelve doubles,
 * one nullable date and two 64-bit counts, each behind a plain get/set property with no checks.
 * InvtStatRptDataDLO creates the holder and, from either of its load methods, sets all 32
 * properties from record ordinals 0 to 31 in the same order the properties are declared. The
 * Serializable attribute puts the private fields declared here into the object's serialized form.
 * Equals compares all 32 fields by value once the exact runtime types match.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for the InvtStatRptData TransientDHO
    /// </summary>
    [Serializable()]
    public class InvtStatRptDataDHO : TransientDHO
    {
        #region Private variables
        /// <summary>
        /// Every field starts at zero, false, string.Empty or null, so two freshly constructed
        /// holders are Equal and no string property returns null before a load.
        /// </summary>
        private int m_lInventId = 0;
        private string m_sPartCode = string.Empty;
        private string m_sName = string.Empty;
        private string m_sNameF = string.Empty;
        /// <summary>
        /// The four stock flags are filled by GetBooleanByte reads at ordinals 4 to 7, each passing
        /// false as its default.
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
        /// dSellRel and dBuyRel come from ordinals 14 and 15 and start at 0, so code that divides
        /// by either has to allow for a holder that was never filled.
        /// </summary>
        private double m_dSellRel = 0;
        private double m_dBuyRel = 0;
        /// <summary>
        /// bService is read at ordinal 16, between the relations and the date, not next to the
        /// other four flags.
        /// </summary>
        private bool m_bService = false; 
        /// <summary>
        /// The only nullable field and the only one with no initializer, so it starts as null; the
        /// DLO sets it through GetNullableDateTime, a read that takes no default value.
        /// </summary>
        private DateTime? m_dtMaxLastSold;
        /// <summary>
        /// The ten dSum fields from here to m_dSumPriorCOGS are read from ordinals 18 through 27;
        /// this class only stores them and derives nothing from them.
        /// </summary>
        private double m_dSumValAtFStr = 0;  
        private double m_dSumValAtClr = 0;  
        private double m_dSumQtyAtFStr  = 0;     
        private double m_dSumQtyAtClr = 0;
        private double m_dSumYTDAmtSld = 0; 
        private double m_dSumPrAmtSld = 0;
        private double m_dSumYTDUntSld = 0;
        private double m_dSumPrUntSld = 0;
        private double m_dSumYTDCOGS = 0;
        private double m_dSumPriorCOGS = 0;
        /// <summary>
        /// Declared Int64, while the DLO fills both counts from GetInt32 results, which widen
        /// implicitly, so every value it reads fits.
        /// </summary>
        private Int64 m_lSumYTDNumTx = 0;
        private Int64 m_lSumPrNumTx = 0;
        /// <summary>
        /// Read from ordinal 30; lInvLocId is also the column name LoadWithLocations filters on
        /// when it is given location ids.
        /// </summary>
        private int m_lInvLocId = 0;  
        /// <summary>
        /// Last column, ordinal 31, and the last field Equals compares.
        /// </summary>
        private string m_sGrpCode = string.Empty;
        #endregion
        #region Public internal Properties
        /// <summary>
        /// Read from ordinal 0 and compared first in Equals; the DLO builds its id clause on
        /// Query1.lInventId from the ids passed to its load methods.
        /// </summary>
        public int lInventId
        {
            get
            {
                return this.m_lInventId;
            }
            set
            {
                this.m_lInventId = value;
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
        /// <summary>
        /// Null until a date is assigned; callers must check HasValue before reading Value, which
        /// throws InvalidOperationException when empty.
        /// </summary>
        public DateTime? dtMaxLastSold
        {
            get
            {
                return this.m_dtMaxLastSold;
            }
            set
            {
                this.m_dtMaxLastSold = value;
            }
        }
        public double dSumValAtFStr
        {
            get
            {
                return this.m_dSumValAtFStr;
            }
            set
            {
                this.m_dSumValAtFStr = value;
            }
        }
        public double dSumValAtClr
        {
            get
            {
                return this.m_dSumValAtClr;
            }
            set
            {
                this.m_dSumValAtClr = value;
            }
        }
        public double dSumQtyAtFStr
        {
            get
            {
                return this.m_dSumQtyAtFStr;
            }
            set
            {
                this.m_dSumQtyAtFStr = value;
            }
        }
        public double dSumQtyAtClr
        {
            get
            {
                return this.m_dSumQtyAtClr;
            }
            set
            {
                this.m_dSumQtyAtClr = value;
            }
        }
        public double dSumYTDAmtSld
        {
            get
            {
                return this.m_dSumYTDAmtSld;
            }
            set
            {
                this.m_dSumYTDAmtSld = value;
            }
        }
        public double dSumPrAmtSld
        {
            get
            {
                return this.m_dSumPrAmtSld;
            }
            set
            {
                this.m_dSumPrAmtSld = value;
            }
        }
        public double dSumYTDUntSld
        {
            get
            {
                return this.m_dSumYTDUntSld;
            }
            set
            {
                this.m_dSumYTDUntSld = value;
            }
        }
        public double dSumPrUntSld
        {
            get
            {
                return this.m_dSumPrUntSld;
            }
            set
            {
                this.m_dSumPrUntSld = value;
            }
        }
        public double dSumYTDCOGS
        {
            get
            {
                return this.m_dSumYTDCOGS;
            }
            set
            {
                this.m_dSumYTDCOGS = value;
            }
        }
        public double dSumPriorCOGS
        {
            get
            {
                return this.m_dSumPriorCOGS;
            }
            set
            {
                this.m_dSumPriorCOGS = value;
            }
        }
        public Int64 lSumYTDNumTx
        {
            get
            {
                return this.m_lSumYTDNumTx;
            }
            set
            {
                this.m_lSumYTDNumTx = value;
            }
        }
        public Int64 lSumPrNumTx
        {
            get
            {
                return this.m_lSumPrNumTx;
            }
            set
            {
                this.m_lSumPrNumTx = value;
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
        public string sGrpCode
        {
            get
            {
                return this.m_sGrpCode;
            }
            set
            {
                this.m_sGrpCode = value;
            }
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Returns false for null and true for the same reference before any field work; otherwise
        /// GetType must match exactly, so a subclass instance never equals a plain
        /// InvtStatRptDataDHO, and the 32 fields are then compared in declaration order, returning
        /// false at the first mismatch.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (object.ReferenceEquals(this, o)) return true;

            if (this.GetType() != o.GetType()) return false;

            //Cast to class
            InvtStatRptDataDHO dho = (InvtStatRptDataDHO)o;

                if (this.m_lInventId != dho.m_lInventId) return false;
                // String != is an ordinal, case-sensitive content comparison, so part codes 'A1'
                // and 'a1' differ and null differs from an empty string.
                if (this.m_sPartCode != dho.m_sPartCode) return false;
                if (this.m_sName != dho.m_sName) return false;
                if (this.m_sNameF != dho.m_sNameF) return false;
                // Flags compare directly; a holder with bSellAsStk true never equals one with it
                // false, whatever the other fields hold.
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
                // Exact double comparisons throughout: a relation of 12 and one computed as
                // 11.999999 are unequal, 0.0 equals -0.0, and NaN in any double makes two separate
                // holders unequal.
                if (this.m_dSellRel != dho.m_dSellRel) return false;  
                if (this.m_dBuyRel != dho.m_dBuyRel) return false;
                if (this.m_bService != dho.m_bService) return false; 
                // Lifted DateTime? comparison: two nulls are equal, null against any date is
                // unequal, and two dates match when their Ticks match, since DateTime equality
                // ignores Kind.
                if (this.m_dtMaxLastSold != dho.m_dtMaxLastSold) return false;
                if (this.m_dSumValAtFStr != dho.m_dSumValAtFStr) return false;
                if (this.m_dSumValAtClr != dho.m_dSumValAtClr) return false;
                if (this.m_dSumQtyAtFStr != dho.m_dSumQtyAtFStr) return false;
                if (this.m_dSumQtyAtClr != dho.m_dSumQtyAtClr) return false;
                if (this.m_dSumYTDAmtSld != dho.m_dSumYTDAmtSld) return false;
                if (this.m_dSumPrAmtSld != dho.m_dSumPrAmtSld) return false;
                if (this.m_dSumYTDUntSld != dho.m_dSumYTDUntSld) return false;
                if (this.m_dSumPrUntSld != dho.m_dSumPrUntSld) return false;
                if (this.m_dSumYTDCOGS != dho.m_dSumYTDCOGS) return false;
                if (this.m_dSumPriorCOGS != dho.m_dSumPriorCOGS) return false;
                // Both counts compare as 64-bit integers with no conversion.
                if (this.m_lSumYTDNumTx != dho.m_lSumYTDNumTx) return false;
                if (this.m_lSumPrNumTx != dho.m_lSumPrNumTx) return false;
                if (this.m_lInvLocId != dho.m_lInvLocId) return false;
                if (this.m_sGrpCode != dho.m_sGrpCode) return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
