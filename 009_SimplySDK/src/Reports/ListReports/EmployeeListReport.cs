/*
 * Employee list options only install an EmployeeListReportOptions model, leaving every setting to
 * the inherited IncludeInactive and InactiveString. EmployeeListReportSDK hands out a new
 * instance.
 */
namespace SimplySDK.Reports.ListReports
{
    #region Options

	public class EmployeeListReportOptionsSDK : ListReportOptionsSDK
	{
		#region Constructors
		public EmployeeListReportOptionsSDK()
			: base()
		{
			SetReportOptionsModel(new Simply.Domain.Reports.GroupedListReports.EmployeeListReportOptions());
		}


		#endregion
			
	}

	#endregion

	#region report

	public class EmployeeListReportSDK : Support.ReportSDK
	{
		protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
		{
			return new EmployeeListReportOptionsSDK();
		}
	}

	#endregion
}
