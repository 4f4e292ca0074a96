/*
 * Customer side of the vendor/customer sales report: it supplies the customer ID type, the CEN
 * module and its ready flag, customer strings and list records, and the summary and detail report
 * infos.
 */
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
	/// <summary>
	/// Customer version of Vendor/Customer sales report information
	/// </summary>
	public class VCSaleReportDiffCust : VCSaleReportDiff
	{		
		public override ReportOptionsIDType VendCustIDType
		{
			get
			{
				return ReportOptionsIDType.CUSTOMER;
			}
		}
		public override
			ReportInfo
			CreateSummaryReportInfo(VCSaleReportOptions option)
		{
			return new CustomerSaleReportInfoSummary(option);
		}
		public override
			ReportInfo
			CreateDetailReportInfo(VCSaleReportOptions option)
		{
            // Unlike the summary info, which is constructed directly, the detail info is obtained
            // from the VersionFactoryDomain singleton.
            return VersionFactoryDomain.Instance.CreateCustSaleReportInfoDetail(option);
		}

		public override string VendsCustsString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Misc", "MISCCUST3");
			}
		}

		public override APARListRec CreateVendCustListRec()
		{
			return new CustomerListRec();
		}

		public override MODULES GetModuleID
		{
			get { return MODULES.CEN; }
		}

		public override bool IsReady
		{
			get { return Company.Instance.ReadyCEN; }
		}

		public override int GetReportTypeID()
		{
            return 254;
		}

		public override string GetReportOptionsTitle() 
  		{
			// The MISCOPTIONS resource is used as a format template, with the customer sales
			// report name inserted into it.
			return 
				string.Format(
				SimplyLanguage.Instance.GetString("Misc", "MISCOPTIONS"),
				SimplyLanguage.Instance.GetString("Custsale", "CSCUSTSALREP"));
	   }

		public override APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, 
			int inactiveCheckBoxID)
		{
			// Builds a CustomerCategory for the options and checkbox ID, with the two fixed flags
			// true and false.
			return new CustomerCategory(opt, inactiveCheckBoxID, true, false);
		}
	}
}
