/*
 * A serializable row holder derived from TransientDHO. It has thirty-one private fields, each
 * exposed through a plain get/set property. Its value-based Equals compares every one of those
 * fields. String fields start as string.Empty, so a new instance returns no nulls until a caller
 * assigns one. Integer, double and bool fields start at 0, 0.0 and false. Nothing here reads data
 * or derives values; whoever sets the properties decides their contents, and two instances are
 * equal only when all fields match exactly.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Serializable covers every instance field, private m_ fields included, so any field added
    /// later is serialized with the object unless it is marked NonSerialized.
    /// </summary>
    [Serializable]
    public class InvGrpListRptDataDHO : TransientDHO
    {
        #region Fields

        private int m_lInvLocId;
        /// <summary>
        /// The string.Empty initializers let consumers read string properties without null checks
        /// on a new instance; a setter can still store null, and Equals then treats null and "" as
        /// different.
        /// </summary>
        private string m_sGrpCode = string.Empty;
        private int m_lId;
        private string m_sName = string.Empty;
        private string m_sPartCode = string.Empty;
        private bool m_bService;
        private bool m_bServAct;
        private bool m_bInactive;
        private bool m_bIntServ;
        /// <summary>
        /// These three doubles carry binary floating-point rounding, and Equals compares them
        /// exactly, so for example 0.1 + 0.2 stored in one instance and 0.3 in another make the two
        /// unequal.
        /// </summary>
        private double m_dCostStk;
        private double m_dInStock;
        private double m_dAvg;
        private int m_lInvCatId;
        private string m_sCatName = string.Empty;
        private string m_sUsrDfnd1 = string.Empty;
        private string m_sUsrDfnd2 = string.Empty;
        private string m_sUsrDfnd3 = string.Empty;
        private string m_sUsrDfnd4 = string.Empty;
        private string m_sUsrDfnd5 = string.Empty;
        /// <summary>
        /// The int account and department fields default to 0, which cannot be told apart from an
        /// explicit 0 written through the setter.
        /// </summary>
        private int m_lAcNAsset;
        private int m_lAcNExp;
        private int m_lAcNRev;
        private int m_lAcNVar;
        private int m_lDptAssId;
        private int m_lDptExpId;
        private int m_lDptRevId;
        private int m_lDptVarId;
        private string m_sSellUnit = string.Empty;
        private string m_sBuyUnit = string.Empty;
        private string m_sStockUnit = string.Empty;
        private string m_sLongDesc = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Each property from here down passes straight through to its m_ field, with no
        /// validation, trimming or change notification.
        /// </summary>
        public int lInvLocId
        {
            get { return m_lInvLocId; }
            set { m_lInvLocId = value; }
        }

        public string sGrpCode
        {
            get { return m_sGrpCode; }
            set { m_sGrpCode = value; }
        }

        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string sPartCode
        {
            get { return m_sPartCode; }
            set { m_sPartCode = value; }
        }

        public bool bService
        {
            get { return m_bService; }
            set { m_bService = value; }
        }

        public bool bServAct
        {
            get { return m_bServAct; }
            set { m_bServAct = value; }
        }

        public bool bInactive
        {
            get { return m_bInactive; }
            set { m_bInactive = value; }
        }

        public bool bIntServ
        {
            get { return m_bIntServ; }
            set { m_bIntServ = value; }
        }

        public double dCostStk
        {
            get { return m_dCostStk; }
            set { m_dCostStk = value; }
        }

        public double dInStock
        {
            get { return m_dInStock; }
            set { m_dInStock = value; }
        }

        public double dAvg
        {
            get { return m_dAvg; }
            set { m_dAvg = value; }
        }

        public int lInvCatId
        {
            get { return m_lInvCatId; }
            set { m_lInvCatId = value; }
        }

        public string sCatName
        {
            get { return m_sCatName; }
            set { m_sCatName = value; }
        }

        public string sUsrDfnd1
        {
            get { return m_sUsrDfnd1; }
            set { m_sUsrDfnd1 = value; }
        }

        public string sUsrDfnd2
        {
            get { return m_sUsrDfnd2; }
            set { m_sUsrDfnd2 = value; }
        }

        public string sUsrDfnd3
        {
            get { return m_sUsrDfnd3; }
            set { m_sUsrDfnd3 = value; }
        }

        public string sUsrDfnd4
        {
            get { return m_sUsrDfnd4; }
            set { m_sUsrDfnd4 = value; }
        }

        public string sUsrDfnd5
        {
            get { return m_sUsrDfnd5; }
            set { m_sUsrDfnd5 = value; }
        }

        public int lAcNAsset
        {
            get { return m_lAcNAsset; }
            set { m_lAcNAsset = value; }
        }

        public int lAcNExp
        {
            get { return m_lAcNExp; }
            set { m_lAcNExp = value; }
        }

        public int lAcNRev
        {
            get { return m_lAcNRev; }
            set { m_lAcNRev = value; }
        }

        public int lAcNVar
        {
            get { return m_lAcNVar; }
            set { m_lAcNVar = value; }
        }

        public int lDptAssId
        {
            get { return m_lDptAssId; }
            set { m_lDptAssId = value; }
        }

        public int lDptExpId
        {
            get { return m_lDptExpId; }
            set { m_lDptExpId = value; }
        }

        public int lDptRevId
        {
            get { return m_lDptRevId; }
            set { m_lDptRevId = value; }
        }

        public int lDptVarId
        {
            get { return m_lDptVarId; }
            set { m_lDptVarId = value; }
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

        public string sLongDesc
        {
            get { return m_sLongDesc; }
            set { m_sLongDesc = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Compares by value rather than by reference. Two instances with identical field contents
        /// are equal even though they are separate objects.
        /// </summary>
        public override bool Equals(object o)
        {
            // The null test runs first so that o.GetType() is never called on null.
            // ReferenceEquals only skips the type test, so fields are still compared when o is
            // this instance. GetType demands the exact same runtime type, so a subclass instance
            // with identical fields is not equal.
            if ((o == null) || (!ReferenceEquals(this, o) && (GetType() != o.GetType())))
            {
                return false;
            }
            // The cast cannot fail here, because the test above has already required the exact
            // same type.
            InvGrpListRptDataDHO dho = (InvGrpListRptDataDHO)o;

            // Uses || short-circuiting, so the first mismatching field ends the check. String !=
            // is ordinal and case-sensitive, so "ABC" and "abc" differ. Bools and ints compare
            // directly. When adding a field, add it here as well, or instances differing only in
            // that field will compare equal.
            if (m_lInvLocId != dho.m_lInvLocId ||
                m_sGrpCode != dho.m_sGrpCode ||
                m_lId != dho.m_lId ||
                m_sName != dho.m_sName ||
                m_sPartCode != dho.m_sPartCode ||
                m_bService != dho.m_bService ||
                m_bServAct != dho.m_bServAct ||
                m_bInactive != dho.m_bInactive ||
                m_bIntServ != dho.m_bIntServ ||
                
                m_dCostStk != dho.m_dCostStk ||
                m_dInStock != dho.m_dInStock ||
                m_dAvg != dho.m_dAvg ||
                
                m_lInvCatId != dho.m_lInvCatId ||
                m_sCatName != dho.m_sCatName ||
                m_sUsrDfnd1 != dho.m_sUsrDfnd1 ||
                m_sUsrDfnd2 != dho.m_sUsrDfnd2 ||
                m_sUsrDfnd3 != dho.m_sUsrDfnd3 ||
                m_sUsrDfnd4 != dho.m_sUsrDfnd4 ||
                m_sUsrDfnd5 != dho.m_sUsrDfnd5 ||
                
                m_lAcNAsset != dho.m_lAcNAsset ||
                m_lAcNExp != dho.m_lAcNExp ||
                m_lAcNRev != dho.m_lAcNRev ||
                m_lAcNVar != dho.m_lAcNVar ||
                m_lDptAssId != dho.m_lDptAssId ||
                m_lDptExpId != dho.m_lDptExpId ||
                m_lDptRevId != dho.m_lDptRevId ||
                m_lDptVarId != dho.m_lDptVarId ||
                
                m_sSellUnit != dho.m_sSellUnit ||
                m_sBuyUnit != dho.m_sBuyUnit ||
                m_sStockUnit != dho.m_sStockUnit ||
                m_sLongDesc != dho.m_sLongDesc)
            {
                return false;
            }

            // Reached only when all thirty-one fields matched.
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
