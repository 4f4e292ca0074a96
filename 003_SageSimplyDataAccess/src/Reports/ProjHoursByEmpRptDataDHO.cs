/*
 * Carries one row of the project hours by employee report as plain settable values: the project,
 * employee and journal ids, the journal date, an expense amount, regular and two overtime hour
 * totals, and twenty more hour totals from IncAHrs to IncTHrs. ProjHoursByEmpRptDataDLO creates
 * each instance in CreateDHO and sets its properties in FillDHOFromReader, one result column each,
 * in the same order the fields are declared here. Equals counts two rows as equal only when every
 * one of these values matches, and GetHashCode defers to TransientDHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// ProjHoursByEmpRptDataDHO
	/// </summary>
	[Serializable]
	public class ProjHoursByEmpRptDataDHO: TransientDHO 
    {
		#region MEMBER VARIABLES

        /// <summary>
        /// The three ids stay 0 until set; FillDHOFromReader passes 0 as the extra argument when
        /// reading them.
        /// </summary>
        private int           	m_nProjId;                   
        private int           	m_nEmpId;                   
        private int           	m_nJourId;                   
        /// <summary>
        /// Nullable, so a row can carry no journal date at all; it is exposed as JourDate rather
        /// than under a name matching the field.
        /// </summary>
        private DateTime?     	m_dtDate;                   
        /// <summary>
        /// Expense is read with an explicit 0 argument in FillDHOFromReader, unlike the hour totals
        /// below, which use the two-argument GetDouble.
        /// </summary>
        private double          m_dExpense;                   
        /// <summary>
        /// Regular hours and the two overtime tiers; like every double here, the value is kept
        /// exactly as read and compared exactly in Equals.
        /// </summary>
        private double          m_dRegHrs;
        private double          m_dOt1Hrs;
        private double          m_dOt2Hrs;
        /// <summary>
        /// Twenty further hour buckets, lettered A through T. Each has a matching property, a
        /// matching check in Equals and a matching column position in FillDHOFromReader, so adding
        /// or removing one means changing all four places together.
        /// </summary>
        private double          m_dIncAHrs;
        private double          m_dIncBHrs;
        private double          m_dIncCHrs;
        private double          m_dIncDHrs;
        private double          m_dIncEHrs;
        private double          m_dIncFHrs;
        private double          m_dIncGHrs;
        private double          m_dIncHHrs;
        private double          m_dIncIHrs;
        private double          m_dIncJHrs;
        private double          m_dIncKHrs;
        private double          m_dIncLHrs;
        private double          m_dIncMHrs;
        private double          m_dIncNHrs;
        private double          m_dIncOHrs;
        private double          m_dIncPHrs;
        private double          m_dIncQHrs;
        private double          m_dIncRHrs;
        private double          m_dIncSHrs;
        private double          m_dIncTHrs;

		#endregion 
				
        #region PROPERTIES

        /// <summary>
        /// Each property is a plain get and set over its field with no validation, so any value,
        /// including negative hours, is kept as given.
        /// </summary>
        public int ProjId
        {
            set { m_nProjId = value; }
            get { return m_nProjId; }
        }

        public int EmpId
        {
            set { m_nEmpId = value; }
            get { return m_nEmpId; }
        }
        public int JourId
        {
            set { m_nJourId = value; }
            get { return m_nJourId; }
        }

        /// <summary>
        /// Backed by m_dtDate; null means the row came without a date.
        /// </summary>
        public DateTime? JourDate
        {
            set { m_dtDate = value; }
            get { return m_dtDate; }
        }

        public double Expense
        {
            set { m_dExpense = value; }
            get { return m_dExpense; }
        }
        public double RegHrs
        {
            set { m_dRegHrs = value; }
            get { return m_dRegHrs; }
        }
        public double OT1Hrs
        {
            set { m_dOt1Hrs = value; }
            get { return m_dOt1Hrs; }
        }
        public double OT2Hrs
        {
            set { m_dOt2Hrs = value; }
            get { return m_dOt2Hrs; }
        }
        public double IncAHrs
        {
            set { m_dIncAHrs = value; }
            get { return m_dIncAHrs; }
        }
        public double IncBHrs
        {
            set { m_dIncBHrs = value; }
            get { return m_dIncBHrs; }
        }
        public double IncCHrs
        {
            set { m_dIncCHrs = value; }
            get { return m_dIncCHrs; }
        }
        public double IncDHrs
        {
            set { m_dIncDHrs = value; }
            get { return m_dIncDHrs; }
        }
        public double IncEHrs
        {
            set { m_dIncEHrs = value; }
            get { return m_dIncEHrs; }
        }
        public double IncFHrs
        {
            set { m_dIncFHrs = value; }
            get { return m_dIncFHrs; }
        }
        public double IncGHrs
        {
            set { m_dIncGHrs = value; }
            get { return m_dIncGHrs; }
        }
        public double IncHHrs
        {
            set { m_dIncHHrs = value; }
            get { return m_dIncHHrs; }
        }
        public double IncIHrs
        {
            set { m_dIncIHrs = value; }
            get { return m_dIncIHrs; }
        }
        public double IncJHrs
        {
            set { m_dIncJHrs = value; }
            get { return m_dIncJHrs; }
        }
        public double IncKHrs
        {
            set { m_dIncKHrs = value; }
            get { return m_dIncKHrs; }
        }
        public double IncLHrs
        {
            set { m_dIncLHrs = value; }
            get { return m_dIncLHrs; }
        }
        public double IncMHrs
        {
            set { m_dIncMHrs = value; }
            get { return m_dIncMHrs; }
        }
        public double IncNHrs
        {
            set { m_dIncNHrs = value; }
            get { return m_dIncNHrs; }
        }
        public double IncOHrs
        {
            set { m_dIncOHrs = value; }
            get { return m_dIncOHrs; }
        }
        public double IncPHrs
        {
            set { m_dIncPHrs = value; }
            get { return m_dIncPHrs; }
        }
        public double IncQHrs
        {
            set { m_dIncQHrs = value; }
            get { return m_dIncQHrs; }
        }
        public double IncRHrs
        {
            set { m_dIncRHrs = value; }
            get { return m_dIncRHrs; }
        }
        public double IncSHrs
        {
            set { m_dIncSHrs = value; }
            get { return m_dIncSHrs; }
        }
        public double IncTHrs
        {
            set { m_dIncTHrs = value; }
            get { return m_dIncTHrs; }
        }
        #endregion
		
        #region PUBLIC METHODS

        /// <summary>
        /// overriding standard Equals as a value based class.
        /// </summary>
        /// <param name="o">object</param>
        /// <returns>bool</returns>
        public override bool Equals(object o)
        {

            // Null case...
            if (o == null)
                return false;

            // Self equals case...
            if (Object.ReferenceEquals(this, o))
                return true;

            //types must match
            if (o.GetType() != this.GetType())
                return false;
            
            // Cast to class instance...
            ProjHoursByEmpRptDataDHO temp = (ProjHoursByEmpRptDataDHO)o;

            // Values are checked in declaration order and the first mismatch returns false, so the
            // remaining checks are skipped.
            if (ProjId != temp.ProjId)
                return false;

            if (EmpId != temp.EmpId)
                return false;

            if (JourId != temp.JourId)
                return false;

            // Nullable comparison: two nulls are equal, null against a date is unequal, and
            // otherwise the DateTime values are compared including their time part.
            if (JourDate != temp.JourDate)
                return false;

            // Doubles are compared exactly, so 1.0 and 0.9999999 differ, and a NaN value makes a
            // row unequal to every other instance, though the reference check above still makes it
            // equal to itself.
            if (Expense != temp.Expense)
                return false;

            if (RegHrs != temp.RegHrs)
                return false;

            if (OT1Hrs != temp.OT1Hrs)
                return false;

            if (OT2Hrs != temp.OT2Hrs)
                return false;

            if (IncAHrs != temp.IncAHrs)
                return false;

            if (IncBHrs != temp.IncBHrs)
                return false;

            if (IncCHrs != temp.IncCHrs)
                return false;

            if (IncDHrs != temp.IncDHrs)
                return false;

            if (IncEHrs != temp.IncEHrs)
                return false;

            if (IncFHrs != temp.IncFHrs)
                return false;

            if (IncGHrs != temp.IncGHrs)
                return false;

            if (IncHHrs != temp.IncHHrs)
                return false;

            if (IncIHrs != temp.IncIHrs)
                return false;

            if (IncJHrs != temp.IncJHrs)
                return false;

            if (IncKHrs != temp.IncKHrs)
                return false;

            if (IncLHrs != temp.IncLHrs)
                return false;

            if (IncMHrs != temp.IncMHrs)
                return false;

            if (IncNHrs != temp.IncNHrs)
                return false;

            if (IncOHrs != temp.IncOHrs)
                return false;

            if (IncPHrs != temp.IncPHrs)
                return false;

            if (IncQHrs != temp.IncQHrs)
                return false;

            if (IncRHrs != temp.IncRHrs)
                return false;

            if (IncSHrs != temp.IncSHrs)
                return false;

            if (IncTHrs != temp.IncTHrs)
                return false;

            // Reached only when all twenty-eight values match.
            return true;
        }


		// overriding standard GetHashCode for correct storage in a hash value container
		public override int GetHashCode()
		{
			// Returns TransientDHO's hash code; none of the fields compared in Equals feed into it
			// here.
			return base.GetHashCode();
        }
        #endregion // Public methods
    }
}
