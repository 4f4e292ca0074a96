/*
 * Holds the PIER report's options in the generic report option slots: ComboBox1 for the job
 * category, ComboBox2 for the year, check box 2 for the deficiency filter and MiscOpt1 for its
 * threshold. The employee selection depends on the job category and is cleared whenever the
 * category changes. Validation checks payroll availability and keeps the threshold between 0 and
 * 99.99 with two decimals before the base checks. The default template sets landscape layout, all
 * categories, last year when a last-year calendar exists, no filter and a threshold of 1.
 */
using System.Text;

using ReportOptionsModel = Simply.Framework.Domain.Reports.ReportOptionsModel;
using ReportInfo = Simply.Framework.Domain.Reports.ReportInfo;
using ReportTypes = Sage.Simply.Domain.Paperless.PaperlessService.ReferenceList;

using ListItemCollection = Sage.Simply.Common.ListItemCollection;
using IJobCategorySelection = Simply.Domain.Reports.Support.IJobCategorySelection;
using EmployeeMultiSelect = Simply.Domain.Reports.PayrollReports.EmployeeReports.EmployeeMultiSelect;
using EmployeeList = Sage.Simply.Domain.Entities.Collections.EmployeeList;
using DependsOn = Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes.DependsOnAttribute;
using EmployeeReportOptions = Simply.Domain.Reports.PayrollReports.EmployeeReports.EmployeeReportOptions;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.PayrollReports.PIERReport
{
	public class PIERReportOptions : ReportOptionsModel, IJobCategorySelection
	{
		/// <summary>
		/// Check box ID handed to the employee selector, kept apart from the deficiency filter's
		/// check box ID.
		/// </summary>
		private const int EMPLOYEE_INACTIVE_CHKBOX_ID = 1;
		private const int APPLY_DEFICIENCY_FILTER_CHKBOX_ID = 2;

		private EmployeeMultiSelect m_employeeCategory;

		[DependsOn("JobCategoryID")]
		public EmployeeMultiSelect EmployeeCategory
		{
			get
			{
				if (m_employeeCategory == null)
				{
					// Created on first access so it can take this options model as its owner.
					m_employeeCategory = new EmployeeMultiSelect(this, EMPLOYEE_INACTIVE_CHKBOX_ID);
				}
				return m_employeeCategory;
			}
		}

		public int JobCategoryID
		{
			get
			{
				// A stored 0 reads back as -1, so both 0 and -1 mean the same category value to
				// callers.
				if (base.ReportOptions.ComboBox1 != 0)
				{
					return base.ReportOptions.ComboBox1;
				}
				return -1;
			}

			set
			{
				// Change notification and clearing happen only on a real change; the finally block
				// makes PostPropertySet run even if clearing the selection throws.
				if (JobCategoryID != value)
				{
					this.PrePropertySet("JobCategoryID", JobCategoryID, value);
					try
					{
						base.ReportOptions.ComboBox1 = value;
						// The previous selection may hold employees outside the new category, so
						// it is emptied.
						this.EmployeeCategory.SelectedItemIdList.Clear();
					}
					finally
					{
						this.PostPropertySet("JobCategoryID", value);
					}
				}
			}
		}

		public bool IsThisYear
		{
			get
			{
				// Any stored year other than ThisYear, including values never set, reads as last
				// year.
				return CalendarYear == (int)PIERReportCalendarYears.ThisYear;
			}
			set
			{
				CalendarYear = value ? (int)PIERReportCalendarYears.ThisYear : (int)PIERReportCalendarYears.LastYear;
			}
		}

		public int CalendarYear
		{
			get
			{
				return base.ReportOptions.ComboBox2;
			}
			set
			{
				base.ReportOptions.ComboBox2 = value;
			}
		}

		public int CalendarYear4Digit
		{
			get
			{
				// Turns the this-year/last-year choice into the actual four-digit year used for
				// the cheque count date range.
				return this.IsThisYear ? Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear
															: Sage.Simply.Domain.Entities.CompOther.Instance.LastCalendarYear;
			}
		}

		public bool CanSelectYear
		{
			get
			{
				return Sage.Simply.Domain.Entities.CompOther.Instance.HaveLYCalendar;
			}
		}

		public bool ApplyDeficiencyFilter
		{
			get
			{
				return base.ReportOptions.GetCheckBoxOption(APPLY_DEFICIENCY_FILTER_CHKBOX_ID);
			}
			set
			{
				if (ApplyDeficiencyFilter != value)
				{
					this.PrePropertySet("ApplyDeficiencyFilter", ApplyDeficiencyFilter, value);
					try
					{
						base.ReportOptions.SetCheckBoxOption(APPLY_DEFICIENCY_FILTER_CHKBOX_ID, value);
					}
					finally
					{
						this.PostPropertySet("ApplyDeficiencyFilter", value);
					}
				}
			}
		}

		public double DeficiencyThresholdValue
		{
			get
			{
				return base.ReportOptions.MiscOpt1;
			}
			set
			{
				base.ReportOptions.MiscOpt1 = value;
			}
		}

		public override string ReportOptionsTitle
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_RPTOPTTITLE");
			}
		}

		public override bool EnableOKButton
		{
			get
			{
				return (this.EmployeeCategory.SelectedItemIdList.Count > 0);
			}
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			SetLandScapeAsDefault();
			this.JobCategoryID = -1;
			// Defaults to last year when a last-year calendar exists, otherwise to this year.
			this.IsThisYear = !Sage.Simply.Domain.Entities.CompOther.Instance.HaveLYCalendar;
																
			this.EmployeeCategory.Initialize();
			this.ApplyDeficiencyFilter = false;
			// Default threshold of 1 within the 0 to 99.99 range enforced by ValidateOptions.
			this.DeficiencyThresholdValue = 1;
		}

		public ListItemCollection GetJobCategoryList()
		{
			return EmployeeReportOptions.CreateJobCatList();
		}

		public override bool CanDisplayReportOptions()
		{
            // Options are always shown when company settings load from the database; otherwise
            // payroll must be hidden-unlocked or enabled.
            if (CompanySetting.LoadFromDatabase)
			{
				return true;
			}

			return (SalesCodeVersionFactory.Instance.HideUnlockPayroll || SAMisc.CanEnablePayrollFeatures());
		}

		public override bool ValidateOptions()
		{
			if (this.CanDisplayReportOptions() == false)
			{
				return false;
			}

			// Rejects thresholds outside 0 to 99.99 or with more than two decimals, reporting
			// through the PIER_DIFFAMT_STAT message before base validation runs.
			if (!SmpMisc.CheckFltBounds(this.DeficiencyThresholdValue, 0, 99.99, 2,
										"PIER_DIFFAMT_STAT", "NET_PIERRpt"))
			{
				return false;
			}

			return base.ValidateOptions();
		}

		protected override int CreateReportTypeID()
		{
			return (int)ReportTypes.PIERReport;
		}

		protected override ReportInfo CreateDefaultReportInfo()
		{
			// Ties these options to PIERReportBuilder and PIERReportColumns, with localized file
			// and title keys.
			return new ReportInfoConcreteGeneric<PIERReportBuilder, PIERReportColumns>(this, "NET_Expfiles", "PIER_FILE", "NET_PIERRpt", "PIER_RPTTITLE",
																						(int)ReportTypes.PIERReport);
		}
		
		protected override bool HaveDataOnFile()
		{
			return ReportMiscUtil.HaveEmployeeOnFile();
		}
	}
}
