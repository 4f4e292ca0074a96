using Simply.Domain.HomeWindows;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.HomeWindows.Tasks
{
	/// <summary>
	/// Task info containing data for project income report
	/// </summary>
	public class ProjectIncomeReportTaskInfo : SimplyReportTaskInfo
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ProjectIncomeReportTaskInfo() : base() {}

		/// <summary>
		/// Constructor requiring the file name, id, report id, language id
		/// </summary>
		public ProjectIncomeReportTaskInfo(string fileName, string strId, int reportId, int lId) : base(fileName, strId, reportId, lId)
		{}

		/// <summary>
		/// Init the report options model
		/// </summary>
		public override void InitializeReportOptionsModel(ReportOptionsModel model)
		{
			// This only applies the report center template for this report id. No record-specific
			// selection is set.
			model.InitAsReportCenterTemplate(this.ReportId);

		}

	}
}
