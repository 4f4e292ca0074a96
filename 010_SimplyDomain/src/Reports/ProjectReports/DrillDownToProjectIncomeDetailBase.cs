/*
 * Holds the project, account, balance-forward and department choices captured from a project
 * income report line, and applies them to the options of the detail report being opened. The
 * constructor only stores the values. InitializeDrillToWithDrillFrom forces detail mode and
 * narrows the project and account selections to the one line. Only when the source options are
 * also project income options does it go further: it syncs the date range, copies the source
 * account selection for account 0, and copies the department settings.
 */
namespace Simply.Domain.Reports.ProjectReports
{
    using System;
    using System.Collections.Generic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Framework.Domain.Reports;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.WebService;
    using Simply.Domain.Reports.Support;

    [Serializable]
    public abstract class DrillDownToProjectIncomeDetailBase : DrillDownToDetail
    {
        private int m_projId;
        private int m_acctId;
        private bool m_balForward;
        private bool m_showDepts;
        /// <summary>
        /// Department ids to select in the target; used only when m_showDepts is true.
        /// </summary>
        private IBasicList m_deptList;
        private bool m_includeNoneDept;
        private bool m_includeOtherDept;

        public DrillDownToProjectIncomeDetailBase(int projId, int acctId, bool balForward, bool showDepts, IBasicList depts, bool includeNoneDept, bool includeOtherDept)
        {
            m_projId = projId;
            m_acctId = acctId;
            m_balForward = balForward;
            m_showDepts = showDepts;
            m_deptList = depts;
            m_includeNoneDept = includeNoneDept;
            m_includeOtherDept = includeOtherDept;
        }

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // The target must be project income options, because the lines below use opts without
            // a null check.
            ProjectIncomeReportOptionsBase opts = drillTo as ProjectIncomeReportOptionsBase;
            opts.IsSummary = false;
            // Set this report to show the selected category/account.
            opts.ProjectCategory.SelectedItemIdList.Clear();
            // The selection is replaced rather than added to, so the target shows exactly this
            // project.
            opts.ProjectCategory.SelectedItemIdList.Add(m_projId);
            opts.RevExpAcctCategory.SelectedItemIdList.Clear();
            opts.RevExpAcctCategory.SelectedItemIdList.Add(m_acctId);

            opts.BalanceForward = m_balForward;
            if (drillFrom is ProjectIncomeReportOptionsBase)
            {
                ProjectIncomeReportOptionsBase optsFrom = drillFrom as ProjectIncomeReportOptionsBase;
                // Sync the date range.
                opts.DateRange.StartDate = optsFrom.DateRange.StartDate;
                opts.DateRange.EndDate = optsFrom.DateRange.EndDate;
                // Copy the acct_category if this report is for no acct.
                if (m_acctId == 0)
                {
                    opts.RevExpAcctCategory.SelectedItemIdList.Clear();
                    opts.RevExpAcctCategory.SelectedItemIdList.AddRange(optsFrom.RevExpAcctCategory.SelectedItemIdList);
                }
                // Copy the department  category.
                opts.ShowDepartments = m_showDepts;
                // When departments are off, the target's department selection is left as it was.
                if (m_showDepts)
                {
                    opts.SelectDepts.SelectedItemIdList.Clear();
                    opts.SelectDepts.SelectedItemIdList.AddRange(m_deptList);
                    opts.SelectDepts.IncludeNoDepts = m_includeNoneDept;
                    opts.SelectDepts.IncludeOtherDepts = m_includeOtherDept;
                }
            }
        }
    }
}
