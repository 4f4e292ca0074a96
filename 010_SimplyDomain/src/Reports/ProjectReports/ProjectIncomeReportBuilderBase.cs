/*
 * Base for project income report builders. GetReportData calls GetProjectData, which loads
 * start-balance data for the selected projects and records the account numbers and fiscal year
 * indexes that subclasses read through the protected properties. For each project in load order,
 * it then asks the subclass for balance-forward lines, account lines and change-to-balance-forward
 * lines, appending them to one list. The department list is loaded once in the constructor and
 * reused for name lookups. ProjectIndex tells the subclass hooks the position of the current
 * project.
 */
namespace Simply.Domain.Reports.ProjectReports
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataAccess;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.DataAccess.TransientObjects.Reports;
    using Simply.Domain.Reports.Support;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.AllaZo;

	public abstract class ProjectIncomeReportBuilderBase : ReportBuilderDrillToReport
	{
        /// <summary>
        /// Set by GetProjectData; both year indexes stay 0 until it runs.
        /// </summary>
        private int m_startYearIndex;
        private int m_endYearIndex;
        private DepartmentDataList m_deptList;
        /// <summary>
        /// Account numbers, not record ids, of the selected accounts; null until GetProjectData
        /// runs.
        /// </summary>
        private IList m_selectedAcctNumList;
        private int m_projectIndex;

        public ProjectIncomeReportBuilderBase() : base()
        {
            // Loaded only here, so every lookup during this builder's life uses this snapshot.
            m_deptList = new DepartmentDataList();
            m_deptList.Load();
        }

        protected ProjectIncomeReportOptionsBase Options
        {
            get { return this.Report.OptionsModel as ProjectIncomeReportOptionsBase; }
        }

        protected override int DetailIndent
        {
            get { return 10; }
        }

        protected int StartYearIndex
        {
            get { return m_startYearIndex; }
        }

        protected int EndYearIndex
        {
            get { return m_endYearIndex; }
        }

        protected DepartmentDataList DeptList
        {
            get { return m_deptList; }
        }

        protected IList SelectedAcctNumList
        {
            get { return m_selectedAcctNumList; }
        }

        protected int ProjectIndex
        {
            get { return m_projectIndex; }
            set { m_projectIndex = value; }
        }

        /// <summary>
        /// The result is added without a null check, unlike the two balance-forward hooks, which
        /// may return null to add nothing.
        /// </summary>
        abstract protected IList BuildAccountLines(ProjectStartBalanceData projectData);
        abstract protected IList BuildBalanceForwardLines(ProjectStartBalanceData projectData);
        abstract protected IList BuildChangeToBalanceForwardLines(ProjectStartBalanceData projectData);

        protected IBasicList GetReportData()
        {
            BasicList<ProjectIncomeRptLineBase> allData = new BasicList<ProjectIncomeRptLineBase>();
            // With no project or no account selected, an empty list is returned and no data is
            // loaded.
            if (Options.ProjectCategory.SelectedItemIdList.Count <= 0 || Options.RevExpAcctCategory.SelectedItemIdList.Count <= 0)
                return allData;

            IList rptLines;
            ProjectStartBalanceDataList projectDataList = GetProjectData();
            // Progress starts at zero, and the record count is the number of projects loaded.
            base.UpdateProgress(0);
            base.RecCount = projectDataList.Count;
            ProjectIndex = 0;
            // Line order per project is balance forward, accounts, then change to balance forward.
            // With two projects and balance forward on, this makes six hook calls, project by
            // project.
            foreach (ProjectStartBalanceData projectData in projectDataList)
            {
                if (Options.BalanceForward)
                {
                    rptLines = BuildBalanceForwardLines(projectData);
                    if (rptLines != null)
                        allData.AddRange(rptLines);
                }

                rptLines = BuildAccountLines(projectData);
                allData.AddRange(rptLines);

                if (Options.BalanceForward)
                {
                    rptLines = BuildChangeToBalanceForwardLines(projectData);
                    if (rptLines != null)
                        allData.AddRange(rptLines);
                }
                // Incremented only after all three hooks, so every hook for the first project sees
                // 0.
                ProjectIndex++;
            }
            return allData;
        }

        protected ProjectStartBalanceDataList GetProjectData()
        {
            m_selectedAcctNumList = Options.SelectedAccountNumList;
            ReportYearUtil yearUtil = new ReportYearUtil(Options.DateRange.StartDate, Options.DateRange.EndDate);
            m_startYearIndex = yearUtil.StartYearIndex;
            m_endYearIndex = yearUtil.EndYearIndex;

            ProjectStartBalanceDataList projectDataList = new ProjectStartBalanceDataList();
            projectDataList.Load(Options.ProjectCategory.SelectedItemIdList, Options.BalanceForward, StartYearIndex, EndYearIndex);
            return projectDataList;
        }

        /// <summary>
        /// Scans the whole list without stopping, so an unknown id gives an empty string. For
        /// example, code 100 named Sales gives "100 Sales" with showDeptCode and "Sales" without
        /// it.
        /// </summary>
        protected string GetDepartmentNameByID(int deptID, bool showDeptCode)
        {
            string deptName = string.Empty;

            foreach (DepartmentData deptData in m_deptList)
            {
                if (deptData.DeptId == deptID)
                {
                    if (showDeptCode)
                        deptName = deptData.DeptCode + " " + deptData.NameInCurrentLang;
                    else
                        deptName = deptData.NameInCurrentLang;
                }
            }

            return deptName;
        }
        
    }
}
