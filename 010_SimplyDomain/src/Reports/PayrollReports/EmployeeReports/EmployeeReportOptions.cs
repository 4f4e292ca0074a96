using System.Collections.Generic;
using System.Collections;
using System.Text;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
	/// <summary>
	/// Employee Report's Options page model class.
	/// </summary>
	public class EmployeeReportOptions : EmployeeOptionBase, IJobCategorySelection
	{
		/// <summary>
		/// ALL_JOBS_ID is the "all jobs" entry. INVALID_JOBS_ID is returned when no job category is
		/// stored.
		/// </summary>
		public const int ALL_JOBS_ID = -1;
		private const int INVALID_JOBS_ID = -2;

        private EmployeeCategory m_employeeSelect;

		/// <summary>
		/// Constructor
		/// </summary>
		public EmployeeReportOptions() { }

		#region Properties
		/// <summary>
		/// Return Employee Selection Category info
		/// </summary>
		[DependsOn("JobCategoryID")]
		public EmployeeCategory EmployeeSelect
		{
			get
			{
     			if (m_employeeSelect == null)
    				m_employeeSelect = new EmployeeMultiSelect(this, (int)ChkIndex.EmpSelectIncludeInactive);
    			return m_employeeSelect;
			}
		}

		/// <summary>
		/// returns the current setting of JobCategory (as the selected item in the DDL).
		/// </summary>
		public int JobCategoryID
		{
			get
			{
				IBasicList idList = IDLists[(short)ReportOptionsIDType.JobCategory] as IBasicList;

				// An empty job list gives -2, so a first set to any real value always counts as a
				// change.
				if (idList.Count == 0)
					return INVALID_JOBS_ID;

				return (int)idList[0];
			}
			set
			{
				if (this.JobCategoryID != value)
				{
					this.PrePropertySet("JobCategoryID", this.JobCategoryID, value);
					try
					{
						IBasicList idList = IDLists[(short)ReportOptionsIDType.JobCategory] as IBasicList;
						
						idList.Clear();
						idList.Add( value );

						// reset employee selection...
                        this.EmployeeSelect.SelectedItemIdList.Clear();
					}
					finally
					{
						this.PostPropertySet("JobCategoryID", value);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// ReportOptionsTitle - title displayed on report window.
		/// </summary>
		public override string ReportOptionsTitle
		{
			get { return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMREPTITLE"); }
		}

		public bool ShowOnlyInUse
		{
			get { return ReportOptions.GetCheckBoxOption((int)ChkIndex.EmpOnlyInUse); }
			set { ReportOptions.SetCheckBoxOption((int)ChkIndex.EmpOnlyInUse, value); }
		}

		protected override IList SelectedItems
		{
			get{ return this.EmployeeSelect.SelectedItemIdList; }
		}
	
		/// <summary>
		/// Reset ReportOptions and sub controls to default status.
		/// </summary>
		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			SetLandScapeAsDefault();
			// The job category is set before EmployeeSelect.Initialize. Setting it clears the
			// employee selection, and Initialize then selects all.
			this.JobCategoryID = ALL_JOBS_ID;
			EmployeeSelect.Initialize();
		}

        public ListItemCollection GetJobCategoryList()
        {
            return CreateJobCatList();
        }

        /// <summary>
        /// Creates the list of active job categories, headed by an "all jobs" entry.
        /// </summary>
		public static ListItemCollection CreateJobCatList()
		{
			ListItemCollection result = new ListItemCollection();

			// JobCategoryId.None and inactive categories are left out.
			foreach(JobCategory jobCategory in JobCategories.Instance.Settings)
			{
				if ( jobCategory.ID != JobCategories.JOB_CATEGORY_NONE_ID && jobCategory.Active)
					result.AddOneDataLine(jobCategory.Name, jobCategory.ID);
			}
			// Sorting happens before "all jobs" is inserted, so that entry always stays first.
			result.SortByDisplayString();
			result.InsertOneDataLine(0, SimplyLanguage.Instance.GetString("Category", "JOB_ALL"), ALL_JOBS_ID);

			return result;
		}

        /// <summary>
        /// Whether any employee is on file.
        /// </summary>
		protected override bool HaveDataOnFile()
		{
			return ReportMiscUtil.HaveEmployeeOnFile();
		}

		/// <summary>
		/// return the enumerate value of local report id
		/// </summary>
		/// <returns>local report type id.</returns>
		protected override int CreateReportTypeID()
		{
			return ReportTypeIDs.CdnEmployee;
		}

		/// <summary>
		/// Create an EmployeeReportInfoSummary subclass as the ReportInfoSummary.
		/// </summary>
		protected override ReportInfo CreateSummaryReportInfo()
		{
			return new EmployeeReportInfoSummary(this);
		}

		/// <summary>
		/// Create an EmployeeReportInfoDetail as the ReportInfoDetail.
		/// </summary>
		protected override ReportInfo CreateDetailReportInfo()
		{
			return new EmployeeReportInfoDetail(this);
		}
	}
}
