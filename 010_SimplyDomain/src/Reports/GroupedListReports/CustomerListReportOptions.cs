/*
 * Options for the customer list report. They add a ship-to-address checkbox to the base list
 * options, stored as checkbox option 3, and tie the options to report type 223.
 */
#region Using directives


using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;

#endregion // Using directives

namespace Simply.Domain.Reports.GroupedListReports
{
	public class CustomerListReportOptions : Simply.Domain.Reports.ListReports.ListReportOptions
	{
		public bool IncludeShipToAddress
		{
			get { return ReportOptions.GetCheckBoxOption(3); }
			set { ReportOptions.SetCheckBoxOption(3, value); }
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			// This runs after the base defaults, so a default template starts with ship-to
			// addresses excluded.
			IncludeShipToAddress = false;
		}

		protected override int CreateReportTypeID()
		{
			return 223;
		}

		protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
		{
			return VersionFactoryDomain.Instance.CreateCustomerListReportInfo(this);
		}
	}
}
