namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Flat DHO for Project List report. No business methods or validateors.
    /// </summary>
    /// This report requires both English and French descriptions. Always return both and
    /// use the report to decide which is used.
    public class ProjectListRecDHO : TransientDHO
    {
        
        private int m_lId;
        private string m_sName = string.Empty;
        private string m_sNameF = string.Empty;
        private bool m_bInactive;
        /// <summary>
        /// The start and end dates are nullable, so a project with no date in the database keeps
        /// null here rather than a default DateTime.
        /// </summary>
        private DateTime? m_dtStart;
        private bool m_bBudget;
        private DateTime? m_dtEnd;
        private short m_nStatus;
        #region As At fields
        /// <summary>
        /// These totals are measured as at the end date passed to ProjectListRecDLO.Load.
        /// </summary>
        private double m_dTotalRevenueAsAt;
        private double m_dTotalExpenseAsAt;
        #endregion As At fields
        #region Properties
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

        public bool bInactive
        {
            get {return m_bInactive;}
            set {m_bInactive = value;}
        }

        public DateTime? dtStart
        {
            get {return m_dtStart;}
            set {m_dtStart = value;}
        }

        public bool bBudget
        {
            get {return m_bBudget;}
            set {m_bBudget = value;}
        }

        public DateTime? dtEnd
        {
            get {return m_dtEnd;}
            set {m_dtEnd = value;}
        }

        public short nStatus
        {
            get {return m_nStatus;}
            set {m_nStatus = value;}
        }
        #region As At fields
        public double dTotalRevenueAsAt
        {
            get { return m_dTotalRevenueAsAt; }
            set { m_dTotalRevenueAsAt = value; }
        }

        public double dTotalExpenseAsAt
        {
            get { return m_dTotalExpenseAsAt; }
            set { m_dTotalExpenseAsAt = value; }
        }
        #endregion As At fields
        #endregion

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
            // A null argument is never equal, and the same reference is always equal.
            if (o == null) return false;

            if (object.ReferenceEquals(this, o)) return true;

            // An exact type match is required, so a derived type never compares equal to this
            // type.
            if (this.GetType() != o.GetType())return false;

            ProjectListRecDHO projectListRecDHO = (ProjectListRecDHO)o;

            // The nullable dates compare equal when both are null, or when both hold the same
            // value. The amounts use exact double equality, so tiny rounding differences make two
            // rows unequal.
            if (this.m_lId == projectListRecDHO.m_lId
                && this.m_sName == projectListRecDHO.m_sName
                && this.m_bInactive == projectListRecDHO.m_bInactive
                && this.m_dtStart == projectListRecDHO.m_dtStart
                && this.m_bBudget == projectListRecDHO.m_bBudget
                && this.m_dtEnd == projectListRecDHO.m_dtEnd
                && this.m_nStatus == projectListRecDHO.m_nStatus
                && this.m_sNameF == projectListRecDHO.m_sNameF
                && this.m_dTotalRevenueAsAt == projectListRecDHO.m_dTotalRevenueAsAt
                && this.m_dTotalExpenseAsAt == projectListRecDHO.m_dTotalExpenseAsAt)
                return true;

            return false;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // This returns the base hash code instead of one built from the compared fields.
            return base.GetHashCode();
        }
    }
}
