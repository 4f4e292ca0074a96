/*
 * Holds one InvAssetAndCostStk result row as four fields, an int, a string and two doubles, each
 * behind a plain get/set property. InvAssetAndCostStkDLO fills them from record ordinals 0 to 3 in
 * the order lAcNAsset, sName, dYtc, SumOfdCostStk. Equals treats two holders as equal only when
 * their runtime types match exactly and all four fields match by value.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for the InvAssetAndCostStk TransientDHO
    /// </summary>
    public class InvAssetAndCostStkDHO : TransientDHO
    {
        #region Private variables
        private int m_lAcNAsset = 0;
        /// <summary>
        /// Starts empty rather than null, so two new holders compare equal on the name.
        /// </summary>
        private string m_sName = string.Empty;  
        private double m_dYtc = 0.0;  
        private double m_SumOfdCostStk = 0.0;
        #endregion

        #region Public Properties
        public int lAcNAsset
        {
            get
            {
                return this.m_lAcNAsset;
            }
            set
            {
                this.m_lAcNAsset = value;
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
        public double dYtc
        {
            get
            {
                return this.m_dYtc;
            }
            set
            {
                this.m_dYtc = value;
            }
        }
        public double SumOfdCostStk
        {
            get
            {
                return this.m_SumOfdCostStk;
            }
            set
            {
                this.m_SumOfdCostStk = value;
            }
        }
        #endregion

        #region Overrides
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (object.ReferenceEquals(this, o)) return true;

            if (this.GetType() != o.GetType()) return false;

            //Cast to class
            InvAssetAndCostStkDHO dho = (InvAssetAndCostStkDHO)o;

                if (this.m_lAcNAsset != dho.m_lAcNAsset) return false;
                if (this.m_sName != dho.m_sName) return false;
                // Exact double comparison: totals that differ only through rounding, such as 0.1 +
                // 0.2 against 0.3, make the holders unequal.
                if (this.m_dYtc != dho.m_dYtc) return false;
                if (m_SumOfdCostStk != dho.m_SumOfdCostStk) return false;
            
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
