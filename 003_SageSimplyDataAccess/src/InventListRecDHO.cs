/*
 * Holds one row of the inventory list as plain properties over private fields, with no logic
 * beyond value equality. InventListRecDLO creates and fills instances. Equals treats two instances
 * as equal only when they are the same runtime type and every one of the sixteen fields matches,
 * strings by value and doubles exactly.
 */
namespace Sage.Simply.DataAccess
{
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Flat DHO for Invent List report. No business methods or validateors.
    /// </summary>
    /// This report requires both English and French descriptions. Always return both and
    /// use the report to decide which is used.
    public class InventListRecDHO : TransientDHO
    {
        
        private int m_lId;
        /// <summary>
        /// Both name fields and the part code start as empty strings, not null, so an instance has
        /// text values before it is filled.
        /// </summary>
        private string m_sName = string.Empty;
        private string m_sNameF = string.Empty;
        private string m_sPartCode = string.Empty;
        private bool m_bInactive;
        private bool m_bService;
        private double m_dInStock;
        private double m_dCostStk;
        private int m_lAcNAsset;
        private int m_lDptAssId;
        private double m_dBldQty;
        private bool m_bIntServ;
        private bool m_bServAct;
        /// <summary>
        /// Backs the lCategoryID property, so the field and property names differ.
        /// </summary>
        private int m_catID;
        /// <summary>
        /// The two as-at values are filled from the last two columns of the inventory query, after
        /// the category ID.
        /// </summary>
        private double m_dInStockAsAt;
        private double m_dCostStkAsAt;
        
        public int lId
        {
            get {return m_lId;}
            set {m_lId = value;}
        }

        public string sName
        {
            get {return m_sName;}
            set {m_sName = value;}
        }

        public string sNameF
        {
            get {return m_sNameF;}
            set {m_sNameF = value;}
        }

        public string sPartCode
        {
            get {return m_sPartCode;}
            set {m_sPartCode = value;}
        }

        public bool bInactive
        {
            get {return m_bInactive;}
            set {m_bInactive = value;}
        }

        public bool bService
        {
            get {return m_bService;}
            set {m_bService = value;}
        }

        public double dInStock
        {
            get {return m_dInStock;}
            set {m_dInStock = value;}
        }

        public double dCostStk
        {
            get {return m_dCostStk;}
            set {m_dCostStk = value;}
        }

        public int lAcNAsset
        {
            get {return m_lAcNAsset;}
            set {m_lAcNAsset = value;}
        }

        public int lDptAssId
        {
            get {return m_lDptAssId;}
            set {m_lDptAssId = value;}
        }

        public double dBldQty
        {
            get {return m_dBldQty;}
            set {m_dBldQty = value;}
        }

        public bool bIntServ
        {
            get {return m_bIntServ;}
            set {m_bIntServ = value;}
        }

        public bool bServAct
        {
            get {return m_bServAct;}
            set {m_bServAct = value;}
        }

        public double dInStockAsAt
        {
            get {return m_dInStockAsAt;}
            set {m_dInStockAsAt = value;}
        }

        /// <summary>
        /// Reads and writes m_catID, which Equals compares under that field name.
        /// </summary>
        public int lCategoryID
        {
            get {return m_catID;}
            set {m_catID = value;}
        }

        public double dCostStkAsAt
        {
            get { return m_dCostStkAsAt; }
            set { m_dCostStkAsAt = value; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/>
        /// is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="o">A hashable instance that may or may
        /// not equal the current instance.</param>
        /// <returns>True if this <see cref="object"/> matches the 
        /// supplied one.
        /// </returns>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            // The same instance returns true here, which matters because a NaN double would fail
            // its own == comparison below.
            if (object.ReferenceEquals(this, o)) return true;

            // An exact type match is required, so an instance of a derived type never equals an
            // InventListRecDHO, even with identical fields.
            if (this.GetType() != o.GetType())return false;

            // The cast cannot fail after the type check above.
            InventListRecDHO inventListRecDHO = (InventListRecDHO)o;

            // Doubles are compared with ==, so 0.1 + 0.2 and 0.3 count as different; strings use
            // ordinal, case-sensitive comparison, so "a" and "A" differ.
            if (this.m_lId == inventListRecDHO.m_lId
                && this.m_sName == inventListRecDHO.m_sName
                && this.m_sNameF == inventListRecDHO.m_sNameF
                && this.m_sPartCode == inventListRecDHO.m_sPartCode
                && this.m_bInactive == inventListRecDHO.m_bInactive
                && this.m_bService == inventListRecDHO.m_bService
                && this.m_dInStock == inventListRecDHO.m_dInStock
                && this.m_dCostStk == inventListRecDHO.m_dCostStk
                && this.m_lAcNAsset == inventListRecDHO.m_lAcNAsset
                && this.m_lDptAssId == inventListRecDHO.m_lDptAssId
                && this.m_dBldQty == inventListRecDHO.m_dBldQty
                && this.m_bIntServ == inventListRecDHO.m_bIntServ
                && this.m_bServAct == inventListRecDHO.m_bServAct
                && this.m_dInStockAsAt == inventListRecDHO.m_dInStockAsAt
                && this.m_catID == inventListRecDHO.m_catID
                && this.m_dCostStkAsAt == inventListRecDHO.m_dCostStkAsAt)
                return true;

            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
