/*
 * Holds the options for the project budget-by-period report: a project selection category, a
 * period range taken from the company's project budget settings, and a fixed current-year flag. OK
 * is enabled only when at least one project is chosen. The summary/detail choice is stored in
 * check box option 4, and the options object hands itself to separate summary and detail report
 * infos.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
	public class ProjectBudgetByPeriodReportOptions : OptionsModelSummaryDetail
	{
		private ProjectCategory m_projectCategory;

		public ProjectBudgetByPeriodReportOptions()
		{
			m_projectCategory = new ProjectBudgetCategory(this, 1);
		}

		public ProjectCategory ProjectCategory
		{
			get
			{
				return m_projectCategory;
			}
		}

		public int StartPeriod
		{
			get
			{
				// When project budgeting is off, both StartPeriod and EndPeriod are 0. When it is
				// on, periods run from 1 to CompOther.Instance.ProjectBudgetPeriod.
				if (CompOther.Instance.BudgetPrj)
					return 1;
				else
					return 0;
			}
		}

		public int EndPeriod
		{
			get
			{
				if (CompOther.Instance.BudgetPrj)
					return CompOther.Instance.ProjectBudgetPeriod;
				else
					return 0;
			}
		}

		public int FiscalYear
		{
			get
			{
				// Ignore the LY value as current data will be the only set used
				return 1000;
			}
		}

		public bool IsCurrentYear
		{
			get
			{
				// This is always true, because FiscalYear is fixed at 1000.
				return FiscalYear == 1000;
			}
		}
		public string ProjectName
		{
			get
			{
				return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
			}
		}

		public override string ReportOptionsTitle
		{
			get
			{
				return string.Format(SimplyLanguage.Instance.GetString("Projrep", "PRJRBGTPRDREP"), ProjectName);
			}
		}

		public override bool EnableOKButton
		{
			get
			{
				// An empty project list disables OK even when every base check passes.
				return (ProjectCategory.SelectedItemIdList.Count > 0) && base.EnableOKButton;
			}
		}

		protected override bool IsSummaryToSave
		{
			get
			{
				return ReportOptions.GetCheckBoxOption(4);
			}
			set
			{
				ReportOptions.SetCheckBoxOption(4, value);
			}
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			ProjectCategory.IncludeInactive = false;
			// The default template turns off inactive projects before selecting all, so a new
			// report starts with a selection and can satisfy EnableOKButton.
			ProjectCategory.SelectAll();
		}

		protected override int CreateReportTypeID()
		{
			return 409;
		}

		protected override ReportInfo CreateSummaryReportInfo()
		{
			return new ProjectBudgetByPeriodReportInfo(this);
		}

		protected override ReportInfo CreateDetailReportInfo()
		{
			return new ProjectBudgetByPeriodDetailReportInfo(this);
		}
	}
}
