/*
 * Abstract contract that lets the sales report code run for either vendors or customers; each
 * subclass answers which module, ID type, strings, list record, selection category and report
 * infos apply.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
	public abstract class VCSaleReportDiff
	{
		public abstract ReportOptionsIDType VendCustIDType
		{
			get;
		}


		public abstract MODULES GetModuleID
		{
			get;
		}

		public abstract bool IsReady
		{
			get;
		}

		public abstract string VendsCustsString
		{
			get;
		}

		public abstract int GetReportTypeID();
		public abstract string GetReportOptionsTitle();
		public abstract APARListRec CreateVendCustListRec();
		public abstract ReportInfo CreateSummaryReportInfo(VCSaleReportOptions option);
		public abstract ReportInfo CreateDetailReportInfo(VCSaleReportOptions option);
		/// <summary>
		/// inactiveCheckBoxID is passed through to the category the subclass creates.
		/// </summary>
		public abstract APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID);
	}
}
