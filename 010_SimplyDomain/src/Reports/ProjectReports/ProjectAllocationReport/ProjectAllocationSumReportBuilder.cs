/*
 * Builds the project allocation summary report. For each project it totals allocated amounts per
 * account across every fiscal year in the report range, and can start from a balance forward. When
 * departments are shown, it splits each account total into selected departments, an 'other
 * departments' line and an unassigned remainder. Lines are sorted and grouped by project, and by
 * account when departments are shown, with summed Amount footers, then handed to a
 * ProjectAllocationSumReportViewer. CreateGroups depends on the Amount column that
 * CreateColumnForID records. The department lines change the account line that was created just
 * before them.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    public class ProjectAllocationSumReportBuilder : ProjectIncomeReportBuilderBase
    {
        /// <summary>
        /// Set only when CreateColumnForID builds the Amount column. CreateGroups reads it to sum
        /// that column, so the columns must be created before the groupings.
        /// </summary>
        DoubleColumn m_amountCol = null;
        private DoubleColumn AmountColumn
        {
            get { return m_amountCol; }
            set { m_amountCol = value; }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The footer text states whether a balance forward is included, following
            // Options.BalanceForward.
            string footerString = this.Options.BalanceForward
                ? SimplyLanguage.Instance.GetString("Misc", "MISCINCBALFWD")
                : SimplyLanguage.Instance.GetString("Misc", "MISCNOTINCBALFWD");
            ReportDataViewer dataViewer = new ProjectAllocationSumReportViewer(data, descriptor, footerString);
            return dataViewer;
        }

        protected override RawData CreateRawData()
        {
            IBasicList reportData = this.GetReportData();
            ListData rawData = new ListData(reportData);
            // Sort keys apply in the order added: balance forward index, then account number, then
            // department ID. The department key is added only when departments are shown, so
            // within one account the lines are ordered by department ID.
            rawData.Sort.Add(new DataSort(new PropertySort("BalanceForwardIndex")));
            rawData.Sort.Add(new DataSort(new PropertySort("AccountNum")));

            if (this.Options.ShowDepartments)
            {
                rawData.Sort.Add(new DataSort(new PropertySort("DeptID")));
            }

            return rawData;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn builtColumn = null;

            // Only the four column IDs below produce a column; any other ID returns null. The
            // Amount column is also kept in AmountColumn for the group footers.
            switch (col.ID)
            {
                case (int)RPTProjAllocTypes.ANum:
                    builtColumn = this.ConvertToTextColumn(col, "AccountNumStr");
                    break;

                case (int)RPTProjAllocTypes.AName:
                    builtColumn = this.ConvertToTextColumn(col, "AccountName");
                    break;

                case (int)RPTProjAllocTypes.DName:
                    builtColumn = this.ConvertToTextColumn(col, "DeptName");
                    break;

                case (int)RPTProjAllocTypes.Amount:
                    builtColumn = AmountColumn = this.ConvertToDoubleColumn(col, "Amount");
                    break;
            }
            return builtColumn;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Takes the base descriptor as a TabularDescriptor and attaches this report's
            // groupings to it.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            descriptor.Groupings = this.CreateGroups();
            return descriptor;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // summary
            if (e.Group == 0 && e.Data != null)
            {
                // A group 0 row opens the project's detail with 0 as the account ID. It carries
                // the same balance forward and department selection options.
                ProjectAllocationSumRptLine rptLine = e.Data as ProjectAllocationSumRptLine;
                if (rptLine != null)
                {
                    return new DrillDownToProjectAllocationDetail(rptLine.ProjectID, 0, Options.BalanceForward, Options.ShowDepartments,
                        Options.SelectDepts.SelectedItemIdList, Options.SelectDepts.IncludeNoDepts, Options.SelectDepts.IncludeOtherDepts);
                }
            }

            // detail - only when you don't show departments in report
            if (e.Row != -1 && e.Data != null && !Options.ShowDepartments)
            {
                // A detail row (Row other than -1) opens the detail for the line's own account.
                // When departments are shown, this step is skipped and the base class handles the
                // request.
                ProjectAllocationSumRptLine rptLine = e.Data as ProjectAllocationSumRptLine;
                if (rptLine != null)
                {
                    return new DrillDownToProjectAllocationDetail(rptLine.ProjectID, rptLine.AccountID, Options.BalanceForward, Options.ShowDepartments,
                        Options.SelectDepts.SelectedItemIdList, Options.SelectDepts.IncludeNoDepts, Options.SelectDepts.IncludeOtherDepts);
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        protected override IList BuildAccountLines(ProjectStartBalanceData projectData)
        {
            BasicList<ProjectAllocationSumRptLine> lines = new BasicList<ProjectAllocationSumRptLine>();

            // These are the merged per-account totals for this project over the whole report
            // range; see BuildAccountLinesHelper.
            ProjectSumAmountList projAcctNumList = this.BuildAccountLinesHelper(projectData.ProjectId);

            int index = 0;
            foreach (ProjectSumAmount projSumAmt in projAcctNumList)
            {
                // Progress is on a 0–1000 scale and uses integer division. For example, with
                // RecCount 4, ProjectIndex 1, 5 accounts and index 2, it is 1000/4 + 2*1000/4/5 =
                // 250 + 100 = 350. The loop only runs when the list has items, so Count is never
                // zero here.
                this.UpdateProgress((ProjectIndex * 1000 / this.RecCount) +
                    ((index * 1000 / this.RecCount / projAcctNumList.Count)));

                // Skip accounts with zero total
                if (projSumAmt.Total != 0)
                {
                    // When departments are shown, this account line becomes the
                    // unassigned-department line. BuildAccountDeptLines relabels it and subtracts
                    // department totals from its Amount after it is already in lines, so its final
                    // amount is the remainder.
                    ProjectAllocationSumRptLine newLine =
                        ConstructProjectAllocationSumRptLine(projectData, projSumAmt.ID, projSumAmt.AcctNum, projSumAmt.DeptID, projSumAmt.Total);
                    lines.Add(newLine);

                    if (this.Options.ShowDepartments)
                    {
                        List<ProjectAllocationSumRptLine> deptLines = BuildAccountDeptLines(projectData, newLine);
                        lines.AddRange(deptLines);
                    }
                }
                ++index;
            }
            return lines;
        }

        protected override IList BuildBalanceForwardLines(ProjectStartBalanceData projectData)
        {
            // This report adds no balance forward lines of its own. The balance forward is folded
            // into the account totals by BuildAccountLinesHelper.
            return null;
        }

        protected override IList BuildChangeToBalanceForwardLines(ProjectStartBalanceData projectData)
        {
            // No change-to-balance-forward lines are produced either; the method returns null.
            return null;
        }

        private List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();
            // The first grouping is by project name. Its summed Amount footer is hidden when a
            // project has only one item.
            TabularReportGrouping projectGroup = new TabularReportGrouping("ProjectName", "ProjectName", (int)RPTProjAllocTypes.Proj_Prip);
            projectGroup.Style = Options.CreateTextualStyle(RowType.LabelRow);
            projectGroup.RepeatHorizontal = true;

            List<ColSummary> summaryCols = new List<ColSummary>();
            // The same summaryCols list is used by the project footer and by the account footer
            // built below.
            summaryCols.Add(new SumSummary(AmountColumn.ID, AmountColumn));
            ReportSummary footer = new ReportSummary(string.Empty, summaryCols);
            footer.SuppressForSingleItem = true;

            projectGroup.AddSummary(footer);
            groups.Add(projectGroup);

            if (this.Options.ShowDepartments)
            {
                // When departments are shown, a second grouping by account number is added. It
                // labels each group by AccountNumStr or by AccountName, as
                // CompOther.Instance.AcctInRpt selects, and adds the number column only when that
                // flag is set.
                projectGroup = new TabularReportGrouping("AccountNum",
                    (CompOther.Instance.AcctInRpt) ? "AccountNumStr" : "AccountName",
                    (int)RPTProjAllocTypes.PrDAcct);
                projectGroup.Style = Options.CreateTextualStyle(RowType.LabelRow);
                projectGroup.GroupColumns = new List<TableColumn>();

                if (CompOther.Instance.AcctInRpt)
                {
                    int width1 = this.ConvertAvgCharsToPoints(ReportColumns.AcctNumWidth, projectGroup.Style);
                    projectGroup.GroupColumns.Add(new TextColumn(-1, "", "AccountNumStr", width1));
                }
                int width = this.ConvertAvgCharsToPoints(ReportColumns.AcctNameWidth, projectGroup.Style);
                projectGroup.GroupColumns.Add(new TextColumn(-1, "", "AccountName", width));

                projectGroup.RepeatHorizontal = true;
                footer = new ReportSummary(string.Empty, summaryCols);
                footer.SuppressForSingleItem = true;

                projectGroup.AddSummary(footer);
                groups.Add(projectGroup);
            }
            return groups;
        }

        ProjectSumAmountList BuildAccountLinesHelper(int projectID)
        {
            // Walks the report's fiscal years one at a time. If the range holds no years, the loop
            // never runs and an empty list is returned.
            ReportYearUtil yearUtil = new ReportYearUtil(Options.DateRange.StartDate, Options.DateRange.EndDate);
            bool hasMoreYears = yearUtil.NumYears > 0;

            // With BalanceForward, the first pass loads the current year's balance forward without
            // advancing. The next pass loads that same year from SimplyBaseDate.NEWBDATE rather
            // than from the year's start date. After that, each pass loads one year from its start
            // to its end date and then moves on.
            bool isFirstYear = Options.BalanceForward;
            bool isFirstYearBF = Options.BalanceForward;
            ProjectSumAmountList amountList = new ProjectSumAmountList();
            while (hasMoreYears)
            {
                ProjectSumAmountList tempList = new ProjectSumAmountList();
                if (isFirstYearBF)
                {
                    tempList.LoadAcctBalanceForward(yearUtil.CurrentYear, projectID, this.SelectedAcctNumList);
                    isFirstYearBF = false;
                }
                else
                {
                    DateTime? startDate = yearUtil.StartDate;
                    if (isFirstYear)
                    {
                        startDate = SimplyBaseDate.NEWBDATE;
                        isFirstYear = false;
                    }
                    tempList.LoadAcct(yearUtil.CurrentYear, projectID, startDate, yearUtil.EndDate, this.SelectedAcctNumList);
                    // The year only advances after a transaction load, and the loop ends when
                    // ProceedToNextYear returns false.
                    hasMoreYears = yearUtil.ProceedToNextYear();
                }

                // copy temp findings to total 'amount list'
                foreach (ProjectSumAmount tempAmt in tempList)
                {
                    // Totals are merged by account ID. A matching entry in amountList gets this
                    // total added; otherwise the loaded object itself is appended and later years
                    // add into it. For example, ID 12 with 40 in one year and 15 in the next ends
                    // as one entry of 55.
                    bool found = false;
                    for (int i = 0; i < amountList.Count; ++i)
                    {
                        if (tempAmt.ID == amountList[i].ID)
                        {
                            found = true;
                            amountList[i].Total += tempAmt.Total;
                        }
                    }

                    if (!found)
                    {
                        amountList.Add(tempAmt);
                    }
                }
            }
            return amountList;
        }

        List<ProjectAllocationSumRptLine> BuildAccountDeptLines(ProjectStartBalanceData projectData, ProjectAllocationSumRptLine notAssignedLine)
        {
            // The account line passed in is relabelled as the unassigned-department line. Its
            // Amount, which still holds the account total, is reduced below by every
            // department-specific total.
            notAssignedLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
            List<ProjectAllocationSumRptLine> lines = new List<ProjectAllocationSumRptLine>();
            
            ProjectAllocationSumRptLine newLine;
            // Each selected department gets a zero-amount line that the loop below fills.
            foreach (int dep in Options.SelectDepts.SelectedItemIdList)
            {
                newLine = ConstructProjectAllocationSumRptLine(projectData, notAssignedLine.AccountID, notAssignedLine.AccountNum, dep, 0);
                lines.Add(newLine);
            }

            // An 'other departments' line (dept ID int.MaxValue) is added only when fewer
            // departments are selected than DeptList holds. Otherwise otherDeptsLine stays a blank
            // line that is never returned.
            bool otherDeptsRequired = Options.SelectDepts.SelectedItemIdList.Count < DeptList.Count;
            ProjectAllocationSumRptLine otherDeptsLine = new ProjectAllocationSumRptLine();
            if (otherDeptsRequired)
            {
                otherDeptsLine = ConstructProjectAllocationSumRptLine(projectData, notAssignedLine.AccountID, notAssignedLine.AccountNum, int.MaxValue, 0);
                lines.Add(otherDeptsLine);
            }

            // Loads the per-department totals for this project and account over the report years,
            // already merged by department ID.
            ProjectSumAmountList amountList = BuildAccountDeptLinesHelper(notAssignedLine.ProjectID, notAssignedLine.AccountNum);

            foreach (ProjectSumAmount amt in amountList)
            {
                // Worked example: take an account total of 100, with dept 5 (selected) 30, dept 7
                // (not selected) 20 and dept 0 50. The unassigned line ends as 100 - 30 - 20 = 50,
                // the dept 5 line as 30 and the other line as 20.
                if (amt.DeptID != 0)
                {
                    notAssignedLine.Amount -= amt.Total;
                }

                if (Options.SelectDepts.SelectedItemIdList.Contains(amt.DeptID))
                {
                    // Add amounts for selected depts
                    for (int i = 0; i < lines.Count; ++i)
                    {
                        if (lines[i].DeptID == amt.DeptID)
                        {
                            lines[i].Amount += amt.Total;
                        }
                    }
                }
                else if (otherDeptsRequired)
                {
                    // Dept specific amounts to be added as 'Other Dept'
                    if (amt.DeptID != 0)
                    {
                        otherDeptsLine.Amount += amt.Total;
                    }
                }
            }
            // The returned lines exclude notAssignedLine, which the caller has already added ahead
            // of them.
            return lines;
        }

        ProjectSumAmountList BuildAccountDeptLinesHelper(int projID, int acctNum)
        {
            // Follows the same year walk as BuildAccountLinesHelper. It loads per-department
            // totals for one account, and with BalanceForward it starts with that account's
            // department balance forward.
            DateTime? startDate = Options.DateRange.StartDate;
            DateTime? endDate = Options.DateRange.EndDate;
            ReportYearUtil yearUtil = new ReportYearUtil(startDate, endDate);
            bool hasYearsData = yearUtil.NumYears > 0;

            bool isFirstYear = Options.BalanceForward;
            bool isFirstYearBF = Options.BalanceForward;
            ProjectSumAmountList amountList = new ProjectSumAmountList();
            while (hasYearsData)
            {
                ProjectSumAmountList tempList = new ProjectSumAmountList();
                if (isFirstYearBF)
                {
                    tempList.LoadDeptBalanceForward(yearUtil.CurrentYear, projID, acctNum);
                    isFirstYearBF = false;
                }
                else
                {
                    DateTime? tempStartDate = yearUtil.StartDate;
                    if (isFirstYear)
                    {
                        tempStartDate = SimplyBaseDate.NEWBDATE;
                        isFirstYear = false;
                    }
                    tempList.LoadDept(yearUtil.CurrentYear, projID, acctNum, tempStartDate, yearUtil.EndDate);
                    hasYearsData = yearUtil.ProceedToNextYear();
                }

                // copy temp findings to total 'amount list'
                foreach (ProjectSumAmount tempAmt in tempList)
                {
                    // A department ID already in amountList has this total added to it; a new one
                    // is appended.
                    bool found = false;
                    for (int i = 0; i < amountList.Count; ++i)
                    {
                        if (tempAmt.DeptID == amountList[i].DeptID)
                        {
                            found = true;
                            amountList[i].Total += tempAmt.Total;
                        }
                    }

                    if (!found)
                    {
                        amountList.Add(tempAmt);
                    }
                }
            }
            return amountList;
        }

        private ProjectAllocationSumRptLine ConstructProjectAllocationSumRptLine(ProjectStartBalanceData projectData,
            int acctID, int acctNum, int deptID, double total)
        {
            // DeptID and DeptName are only set when departments are shown, so otherwise the deptID
            // argument is ignored.
            ProjectAllocationSumRptLine newLine = new ProjectAllocationSumRptLine();

            newLine.ProjectID = projectData.ProjectId;
            // The project name is the English Name when the language is English, otherwise NameF.
            if (SimplyLanguage.Instance.UseEnglish())
            {
                newLine.ProjectName = projectData.Name;
            }
            else
            {
                newLine.ProjectName = projectData.NameF;
            }

            newLine.AccountID = acctID;
            newLine.AccountNum = acctNum;

            int acctIndex = 0;
            string acctName = string.Empty;
            // The account name is read by index, after the index is looked up from the account ID.
            AccountListRecMgr.Instance.FindNdxById(acctID, ref acctIndex);
            AccountListRecMgr.Instance.GetNameByNdx(acctIndex, ref acctName);
            newLine.AccountName = acctName;

            if (Options.ShowDepartments)
            {
                newLine.DeptID = deptID;
                // Dept ID 0 is labelled as not assigned and int.MaxValue as other departments. Any
                // other ID uses the department's name.
                if (deptID == 0)
                {
                    newLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
                }
                else if (deptID == int.MaxValue)
                {
                    newLine.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
                }
                else
                {
                    newLine.DeptName = GetDepartmentNameByID(deptID, CompOther.Instance.AcctInRpt);
                }
            }

            newLine.Amount = total;

            return newLine;
        }
    }
}
