/*
 * Options for the project hours by employee report: the date range, the project and employee
 * selections, and the builder and column set for the summary and detail variants. The OK button is
 * enabled only while both selections are non-empty. The date range is created as a
 * ProjectDateRange on first access.
 */
using System.Text;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    public class ProjHoursByEmpReportOptions : OptionsModelSummaryDetail
    {
        private ReportDateRange m_dateRange = null;
        private ProjectCategory m_projCategory;
        private EmployeeCategory m_empCategory;
        
        public ProjHoursByEmpReportOptions()
        {
            m_projCategory = new ProjectCategory(this, 1);
            m_empCategory = new EmployeeCategory(this, 2);
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("NET_ProjectHours", "PROJHRS_RPT_OPTTITLE"); }
        }

        public override bool EnableOKButton
        {
            get { return ProjectCategory.SelectedItemIdList.Count > 0 && EmployeeCategory.SelectedItemIdList.Count > 0; }
        }

        /// <summary>
        /// Created lazily, so any reader, including InitAsDefaultTemplate, gets a non-null range.
        /// </summary>
        public ReportDateRange DateRange 
        {
            get
            {
                if (null == m_dateRange)
                {
                    InitDateRange();
                }
                return m_dateRange;
            }
        }

        public ProjectCategory ProjectCategory
        {
            get { return m_projCategory; }
        }

        public EmployeeCategory EmployeeCategory
        {
            get { return m_empCategory; }
        }

        /// <summary>
        /// Resets both selections and the date range after the base template setup.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            ProjectCategory.Initialize();
            EmployeeCategory.Initialize();
            DateRange.InitAsDefaultTemplate();
        }

        /// <summary>
        /// Pairs the summary builder with its column set; the number 444 here matches what
        /// CreateReportTypeID returns.
        /// </summary>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new ReportInfoConcreteGeneric<ProjHoursByEmpSummaryReportBuilder, ProjHoursByEmpSummaryReportColumns>(this,
                "Expfiles", "PROJHOURSBYEMPSUM_FILE",
                "NET_ProjectHours", "PROJHRS_RPT_SUMMARY", 444);
        }

        /// <summary>
        /// Pairs the detail builder with its column set and passes 445 in the same position as the
        /// summary's 444.
        /// </summary>
        protected override ReportInfo CreateDetailReportInfo()
        {
            return new ReportInfoConcreteGeneric<ProjHoursByEmpDetailReportBuilder, ProjHoursByEmpDetailReportColumns>(this,
                "Expfiles", "PROJHOURSBYEMPDET_FILE",
                "NET_ProjectHours", "PROJHRS_RPT_DETAIL", 445);
        }

        protected override int CreateReportTypeID()
        {
            return 444;
        }

        private void InitDateRange()
        {
            m_dateRange = new ProjectDateRange(this);
        }
   }
}
