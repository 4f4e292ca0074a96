/*
 * Project list options only install a ProjectListReportOptions model, so all settings come from
 * the inherited IncludeInactive and InactiveString. ProjectListReportSDK hands out a new instance.
 */
namespace SimplySDK.Reports.ListReports
{
    #region Options
    public class ProjectListReportOptionsSDK : ListReportOptionsSDK
    {
        #region Constructors
        public ProjectListReportOptionsSDK()
			: base()
		{

            SetReportOptionsModel(new Simply.Domain.Reports.GroupedListReports.ProjectListReportOptions());
		}

        #endregion
    }

	#endregion

	#region Report
	public class ProjectListReportSDK : Support.ReportSDK
	{
		protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
		{
			return new ProjectListReportOptionsSDK();
		}
	}

    #endregion
}
