using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.TimeBilling.TBReports.Payroll
{
	/// <summary>
	/// Provides access to the Payroll Incomes Report.
	/// <br /><see cref="TBPayrollIncReportOptionsSDK" /> for further report options information.
	/// </summary>
	public class TBPayrollIncReportSDK : ReportSDK
	{
		/// <summary>
		/// Each report gets a new payroll income options wrapper set to its defaults.
		/// </summary>
		protected override ReportOptionsSDK CreateReportOptionsSDK()
		{
			return new TBPayrollIncReportOptionsSDK();
		}
	}
}
