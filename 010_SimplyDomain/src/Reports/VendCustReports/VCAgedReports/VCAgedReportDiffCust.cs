/*
 * Customer variant of the aged report differences. It supplies the customer aged summary and
 * detail factories and report info classes, the aged report type ID and title, and routes
 * drill-down to the aged detail info.
 */
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Reports.VendCustReports;

using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
	/// <summary>
	/// Summary description for VCAgedReportDiff.
	/// </summary>
	public class VCAgedReportDiffCust : VCAgedOverdueReportDiffCust
	{
		#region Overloaded

		public override VCRptSumFactory VCRptSumFactory
		{
			get
			{
				// A new factory instance is created on every read.
				return new CustAgedRptSumFactory();
			}
		}

		public override VCRptDetFactory VendCustRptDetFactory
		{
			get
			{
				return new CustAgedRptDetFactory();
			}
		}

		public override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo(VCOverdueReportOptions option)
		{
			return new CustomerAgedSumReportInfo(option);
		}

		public override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo(VCOverdueReportOptions option)
		{
			return new CustomerAgedDetReportInfo(option);
		}

		#endregion

		public override int GetReportTypeID()
		{
			return (int)REPORT_IDS.VC_AGEDREPORT_CUST;
		}

		public override string GetReportOptionsTitle()
		{
			return Utility.SimplyLanguage.Instance.GetString("Vencenag", "CENAGEREP");
		}

		protected override DrillDownInfo CreateDrillDownToDetailInfo()
		{
			// Drill-down reuses the aged detail info instead of building a separate object.
			return CreateDrillDownToAgedDetailInfo();
		}
	}
}
