/*
 * Base class for aged and overdue vendor/customer report builders. It keeps the diff passed to the
 * constructor and exposes it to subclasses. It also supplies localized labels for the outstanding,
 * foreign outstanding and department total rows. A static helper sorts a transaction into an aging
 * bucket by how many days it lies from a start date.
 */
using System.Data;
using System;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
	/// <summary>
	/// Summary description for VCAgedReportBuilders
	/// </summary>
	public abstract class VCAgedOverdueReportBuilder : VCReportBuilderBase
	{
        /// <summary>
        /// Current, total-overdue and three aging amount columns, which are not assigned here and
        /// are left to derived builders.
        /// </summary>
        protected DoubleColumn m_currentCol;
        protected DoubleColumn m_TotalOverdueCol;
        protected DoubleColumn m_age1Col;
        protected DoubleColumn m_age2Col;
        protected DoubleColumn m_age3Col;
        private VCAgedOverdueReportDiff m_VCDiff;
        #region Properties
        public VCAgedOverdueReportBuilder(VCAgedOverdueReportDiff vcDiff)
            : base()
        {
            m_VCDiff = vcDiff;
        }

        protected VCAgedOverdueReportDiff VCDiff
        {
            get { return m_VCDiff; }
        }

        protected override string TotalRowLabel
        {
			get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENOUTSTAND1"); }
		}

		protected override string TotalForeignRowLabel
		{
			get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENOUTSTAND"); }
		}

		protected override string TotalDeptRowLabel
		{
			get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENDEPTOTAL"); }
		}
		#endregion
		#region Results
		/// <summary>
		/// Calculates the index for the aging period the VC Transaction 
		/// belongs in.
		/// </summary>
		/// <param name="transDate"></param>
		/// <param name="startDate"></param>
		/// <param name="AgePeriods"></param>
		/// <returns></returns>
		public static int GetAgeIndex(DateTime? transDate, DateTime? startDate, int[] AgePeriods)
        {
			int iIndex;
			int iRetValue = 4; //current is default

			// The absolute day count means a transaction before or after the start date ages the
			// same. Both dates must have values, and AgePeriods needs at least three limits, which
			// are checked in order. With limits 30, 60 and 90, 45 days returns 2 and 100 days
			// returns 4.
			iIndex = Math.Abs((startDate.Value - transDate.Value).Days);

            if (iIndex <= AgePeriods[0])
            {
                iRetValue = 1;
            }
            else if (iIndex <= AgePeriods[1])
            {
                iRetValue = 2;
            }
            else if (iIndex <= AgePeriods[2])
            {
                iRetValue = 3;
            }

            return iRetValue;
        }
		#endregion
	}
}
