/*
 * Holds the options for the project actual-versus-budget report in generic slots of the shared
 * ReportOptions record. The report type goes in ComboBox1, the grand-total flag in check box 2 and
 * the summary flag in check box 4; the fiscal year and period range are stored through
 * ProjectBudgetPeriodRange. Setters act only on a real change, and they bracket it with
 * PrePropertySet and PostPropertySet; the post call runs in a finally block even if storing
 * throws. InitAsDefaultTemplate resets every option. OK is enabled only when at least one project
 * is selected, and the summary and detail report info objects are both built from this model.
 */
using System;
using System.Text;

using Simply;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess;
using Simply.Domain.Reports.Support;
using Simply.Domain.Security;

namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
    public class ProjectActualBudgetReportOptions : OptionsModelSummaryDetail
    {
        public ProjectActualBudgetReportOptions() : base()
        {
            m_periodRange = new ProjectBudgetPeriodRange(this);
            m_projectCategory = new Support.ProjectBudgetCategory(this, 1);
        }
        private ProjectBudgetPeriodRange m_periodRange;

        private Support.ProjectCategory m_projectCategory;

        /// <summary>
        /// The stored integer is cast to the enum without a range check; 0, 1 and 2 map to
        /// AmountsOnly, ShowPercent and ShowDifference.
        /// </summary>
        public ReportTypeEnum ReportType
        {
            get { return (ReportTypeEnum)ReportTypeValue; }
            set { ReportTypeValue = (Int32)value; }
        }

        public Int32 ReportTypeValue
        {
            get { return ReportOptions.ComboBox1; }
            set
            {
                if (ReportTypeValue != value)
                {
                    PrePropertySet("ReportTypeValue", ReportTypeValue, value);
                    try
                    {
                        ReportOptions.ComboBox1 = value;
                        // Columns are shown or hidden only after the new value is stored, so
                        // visibility follows the new report type.
                        ShowHideColumns();
                    }
                    finally
                    {
                        PostPropertySet("ReportTypeValue", value);
                    }
                }
            }
        }

        /// <summary>
        /// Because this returns false here, CreateYearListCollection offers no history years and
        /// never queries the history set. The property is virtual, so a subclass can change that.
        /// </summary>
        protected virtual bool HasHistory
        {
            get { return false; }
        }

        public ProjectBudgetPeriodRange PeriodRange
        {
            get { return m_periodRange; }
        }

        public bool IncludeGrandTotal
        {
            get { return ReportOptions.GetCheckBoxOption(2); }
            set { if (IncludeGrandTotal != value)
            {
                PrePropertySet("IncludeGrandTotal", IncludeGrandTotal, value);
                try
                {
                    ReportOptions.SetCheckBoxOption(2, value);
                }   finally
                {
                    PostPropertySet("IncludeGrandTotal", value);
                }
                }                    
            }
        }

        public Support.ProjectCategory ProjectCategory
        {
            get
            {
                return m_projectCategory;
            }
        }

        /// <summary>
        /// A project budget period setting of 1 makes ProjectBudgetPeriodRange leave its period
        /// lists empty, so there is nothing to choose between.
        /// </summary>
        public bool CanChangeBudgetPeriod
        {
            get { return CompOther.Instance.ProjectBudgetPeriod > 1; }
        }

        public bool IsDefaultProjectName
        {
            get
            {
                string defProjName = SimplyLanguage.Instance.GetString("Misc", "DEFPROJNAME");
                // Both strings are upper-cased, so the comparison ignores case.
                return (defProjName.ToUpper() == ProjectName.ToUpper());
            }
        }

        public string ProjectName
        {
            get
            {
                CompNames names = CompNames.Instance;
                return names.GetByLanguage(SimplyLanguage.Instance).ProjectName;
            }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                // The localized format receives the company's project term as its first argument.
                return String.Format(SimplyLanguage.Instance.GetString("Projrep", "PRJRBGTCOMPREP"), ProjectName);
            }
        }

        public override bool EnableOKButton
        {
            get
            {
                return (ProjectCategory.SelectedItemIdList.Count > 0) && base.EnableOKButton;
            }
        }
        public enum ReportTypeEnum
        {
            AmountsOnly,
            ShowPercent,
            ShowDifference
        }

        /// <summary>
        /// The summary-or-detail choice persists in check box 4 of the option record.
        /// </summary>
        protected override bool IsSummaryToSave
        {
            get { return (ReportOptions.GetCheckBoxOption(4)); }
            set { ReportOptions.SetCheckBoxOption(4, value); }
        }

        /// <summary>
        /// Defaults are amounts only, no grand total, inactive projects excluded and every listed
        /// project selected. The base reset runs first, so these values override anything it sets.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            ReportType = ReportTypeEnum.AmountsOnly;
            PeriodRange.InitAsDefaultTemplate();            
            IncludeGrandTotal = false;
            ProjectCategory.IncludeInactive = false;
            ProjectCategory.SelectAll();
        }

        /// <summary>
        /// Items appear in enum order, and each item's value is the enum's integer, so a selected
        /// value can be written straight to ReportTypeValue.
        /// </summary>
        public ListItemCollection CreateReportTypeCollection()
        {
            ListItemCollection rtnList = new ListItemCollection(); 
            rtnList.AddOneDataLine(SimplyLanguage.Instance.GetString("Budget", "BUDTYPE1"), 
                (int)ReportTypeEnum.AmountsOnly); 
            rtnList.AddOneDataLine(SimplyLanguage.Instance.GetString("Budget", "BUDTYPE2"), 
                (int)ReportTypeEnum.ShowPercent); 
            rtnList.AddOneDataLine(SimplyLanguage.Instance.GetString("Budget", "BUDTYPE3"),
                (int)ReportTypeEnum.ShowDifference); 
            return rtnList;
        }

        public ListItemCollection CreateYearListCollection()
        {
            // The latest history set is looked up only when HasHistory is true; otherwise 0 is
            // passed.
            int latestHistYear = HasHistory ? HistorySetDataService.GetLatestOtherHistSet() : 0;
            return FiscYearModel.GetSelectionList(HasHistory, latestHistYear);
        }

        protected override Int32 CreateReportTypeID()
        {
            return (Int32)ReportOptionsIDType.BudgetMaintReportOpts;
        }

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new ProjectActualBudgetReportInfo(this);
        }
        protected override ReportInfo CreateDetailReportInfo()
        {
            return new Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport.ProjectActualBudgetDetailReportInfo(this);
        }
    }
}
