using Simply.Domain.HomeWindows;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.HomeWindows.Tasks
{
	/// <summary>
	/// Task info containing data for employee detail report
	/// </summary>
	public class EmployeeDetailReportTaskInfo : SimplyReportTaskInfo
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public EmployeeDetailReportTaskInfo() : base() {}

		/// <summary>
		/// Constructor requiring the file name, id, report id, language id
		/// </summary>
		public EmployeeDetailReportTaskInfo(string fileName, string strId, int reportId, int lId) : base(fileName, strId, reportId, lId)
		{}

		/// <summary>
		/// Init the report options model
		/// </summary>
		public override void InitializeReportOptionsModel(ReportOptionsModel model)
		{
			// The template is applied first. Its selection is then replaced by the single
			// employee.
			model.InitAsReportCenterTemplate(this.ReportId);
			// BUG 5740, if the employee to be reported is inactive, the include inactive check box must be checked
			if(EmployeeListRecMgr.Instance.GetRecById(RecordID).Inactive)
				((EmployeeReportOptions)model).EmployeeSelect.IncludeInactive = true;

			// This writes straight into the model's employee ID list, so that employee alone is
			// reported.
			IBasicList selectedID = model.IDLists[(short)ReportOptionsIDType.Employee] as IBasicList;
			selectedID.Clear();
			selectedID.Add(RecordID);
		}
	}
}
