using Simply.Domain.Reports.BankingReports.BankAcctTransReport;
using SimplySDK.Reports.Support;

namespace SimplySDK.Reports.Banking.BankAcctTrans
{
    /// <summary>
	/// Receives calls from the User Interface and calls the necessary model.
	/// </summary>
	public class BankAcctTransReportSDK : ReportSDK
    {
        /// <summary>
		/// Creates the reports options.
		/// </summary>
		/// <returns>the report options</returns>
        protected override ReportOptionsSDK CreateReportOptionsSDK()
		{
            // Each call produces a new options object, with its own options model and its own
            // selection state.
            return new BankAcctTransReportOptionsSDK();  
		}
	}
}
