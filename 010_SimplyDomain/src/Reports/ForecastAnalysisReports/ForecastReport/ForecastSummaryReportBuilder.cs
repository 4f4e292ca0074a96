/*
 * Builds the forecast summary report by folding detail account lines into one row per GMIS group.
 * PostProcessForecastData starts from CreateFinancialStateGroupedList, a template with one row per
 * group, adds each unsuppressed line's balances and, when departments are shown, its department
 * balances into the matching row. It then drops the revenue adjustment row when nothing landed
 * there and renumbers each row's group into the financial statement groups that the summary viewer
 * tests. Trend lookups are keyed by the same GMIS group, and the view comes from
 * ForecastSummaryReportViewBuilder.
 */
using System.Collections.Generic;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Sage.Simply.Domain.Entities.Support;

using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastSummaryReportBuilder : ForecastReportBuilder
    {
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new ForecastSummaryReportViewBuilder();
        }

        /// <summary>
        /// Worked example: two unsuppressed lines in the revenue group with balances [100, 50] and
        /// [20, 30] leave that group's row at [120, 80]; a suppressed line adds nothing.
        /// </summary>
        protected override List<FinancialStateRptLine> PostProcessForecastData(List<FinancialStateRptLine> origList)
        {
            List<FinancialStateRptLine> newList = CreateFinancialStateGroupedList();

            bool blSalesFound = false;
            // Read once and used both as the number of balances summed per line and as the size of
            // each seeded department balance list.
            int numberOfBalances = NumberOfBalancesPerRow;

            foreach (FinancialStateRptLine data in origList)
            {
                if (data.Suppress) continue;

                // The line's GMIS group selects its template row through Find, which returns the
                // first row whose AccountGroup equals that group.
                int AcctGroup = (int)ForecastReportDataUtil.FindGMISGroup(data);

                //
                // find the account in the list
                //
                FinancialStateRptLine newData = newList.Find(ForecastReportDataUtil.FinancialStateRptLineByAcctGroup(AcctGroup));

                // A line whose group has no template row is left out of the summary.
                if (newData != null)
                {
                    // Only a line that actually lands in the revenue adjustment row sets this
                    // flag, which decides below whether that row is kept.
                    if ((int)GMISGroupsEnum.GM_REVENUEADJ == newData.AccountGroup)
                        blSalesFound = true;

                    for (int j = 0; j < numberOfBalances; j++)
                    {
                        newData.Balances[j] += data.Balances[j];

                        // Department balances are summed inside the balance loop, so each period
                        // index j is added for every department of the line.
                        if (ForecastReportOptions.ShowDepartments && data.Departments != null)
                        {
                            // The first line with departments seeds the row's department list,
                            // copying each id and name and giving each department numberOfBalances
                            // zero balances; later lines add into that list.
                            if (newData.Departments == null)
                            {
                                newData.Departments = new List<FinancialStateRptDeptLine>();
                                for (int i = 0; i < data.Departments.Count; i++)
                                {
                                    FinancialStateRptDeptLine newDeptData = new FinancialStateRptDeptLine();
                                    newDeptData.DeptID = data.Departments[i].DeptID;
                                    newDeptData.DeptName = data.Departments[i].DeptName;
                                    newDeptData.Balances = new List<double>();
                                    for (int x = 0; x < numberOfBalances; x++)
                                    {
                                        newDeptData.Balances.Add(0);
                                    }
                                    newData.Departments.Add(newDeptData);
                                }
                            }

                            // Departments are matched by position, not by DeptID, so lines feeding
                            // one row must list departments in the same order, and none may list
                            // more departments than the seeded list holds.
                            int nIdx = 0;
                            foreach (FinancialStateRptDeptLine deptData in data.Departments)
                            {
                                newData.Departments[nIdx].Balances[j] += deptData.Balances[j];
                                nIdx++;
                            }
                        }
                    }
                }
            }
            {
                // When no line reached the revenue adjustment group, its empty row is removed so
                // it is not shown; FindIndex returning -1 leaves the list unchanged.
                if (!blSalesFound)
                {
                    int newIndex = newList.FindIndex(ForecastReportDataUtil.FinancialStateRptLineByAcctGroup((int)GMISGroupsEnum.GM_REVENUEADJ));
                    if (newIndex >= 0)
                    {
                        newList.RemoveAt(newIndex);
                    }
                }

                // Renumbers GMIS groups into financial statement groups: both revenue groups
                // become sales, goods sold becomes COGS, the labour and materials groups become
                // expenses, the two adjustment groups become adjustments and the two variance
                // groups become variances; any other value is left as it is. The summary viewer
                // relies on GROUP_COGS set here.
                foreach (FinancialStateRptLine data in newList)
                {
                    switch (data.AccountGroup)
                    {
                        case (int)GMISGroupsEnum.GM_REVENUE:    // 1 - sales           
                        case (int)GMISGroupsEnum.GM_REVENUEADJ: // 2 - recognition adjustment
                            {
                                data.AccountGroup = (int)FinStmtAccountGroup.GROUP_SALES;   // 0
                            } break;
                        case (int)GMISGroupsEnum.GM_GOODS_SOLD: //3 - cost of goods sold
                            {
                                data.AccountGroup = (int)FinStmtAccountGroup.GROUP_COGS;    // 1
                            } break;
                        case (int)GMISGroupsEnum.GM_DIRECTLABOR:// 4 - expenses
                        case (int)GMISGroupsEnum.GM_DIRECTMATERIALS:// 5 - expenses
                        case (int)GMISGroupsEnum.GM_INDIRECTLABOR:  // 6- expenses
                            {
                                data.AccountGroup = (int)FinStmtAccountGroup.GROUP_EXPENSE; // 2
                            } break;
                        case (int)GMISGroupsEnum.GM_INTERNALMATERIALSADJ:   // 7 - internal materials adj
                        case (int)GMISGroupsEnum.GM_NONINVENTORYADJ:    // 8 - non inventory adj
                            {
                                data.AccountGroup = (int)FinStmtAccountGroup.GROUP_ADJ; // 3
                            } break;
                        case (int)GMISGroupsEnum.GM_NONINVENTORYVAR:    // 9 - non inventory variances
                        case (int)GMISGroupsEnum.GM_INTERNALMATERIALSVAR:   // 10 - internal materials variances
                            {
                                data.AccountGroup = (int)FinStmtAccountGroup.GROUP_VARIANCE;
                            } break;
                        default:
                            break;
                    }
                }

                // Progress is reported once, after all rows are summed and renumbered.
                UpdateProgress(ReportProgress.CurrentProgress);

                return newList;
            }
        }

        /// <summary>
        /// Looks up the trend using the line's GMIS group as the component id together with the
        /// given department id, matching the group-keyed rows this builder produces.
        /// </summary>
        protected override ForecastTrendData FindTrendDataByIds(FinancialStateRptLine data, int deptId) 
        {
            GMISGroupsEnum gmisGrp = ForecastReportDataUtil.FindGMISGroup(data);
            ForecastTrendData trendData = ForecastReportOptions.ProjectedTrendModel.FindTrendDataByComponentIdAndDeptId((int)gmisGrp, deptId);
            return trendData;
        }

        /// <summary>
        /// Produces one template row per value from GM_REVENUE to GM_INTERNALMATERIALSVAR
        /// inclusive, in enum order, each with NumberOfBalancesPerRow balances and the group name,
        /// type and account name from ForecastReportDataUtil.
        /// </summary>
        protected List<FinancialStateRptLine> CreateFinancialStateGroupedList()
        {
            List<FinancialStateRptLine> newList = new List<FinancialStateRptLine>();
                int numberOfBalances = NumberOfBalancesPerRow;
                // Incrementing the enum visits every integer value between the two bounds, so each
                // one gets a row whether or not it is a named member.
                for (GMISGroupsEnum AcctGroup = GMISGroupsEnum.GM_REVENUE; AcctGroup <= GMISGroupsEnum.GM_INTERNALMATERIALSVAR; ++AcctGroup)
                {
                    int group = (int)AcctGroup;
                    string AcctGroupName = ForecastReportDataUtil.GetAcctGroupNameByAcctGroup(AcctGroup);
                    string AcctType = ForecastReportDataUtil.GetAcctTypeByAcctGroup(AcctGroup);
                    string AcctName = ForecastReportDataUtil.GetAcctNameByAcctGroup(AcctGroup);

                    FinancialStateRptLine newData = ForecastReportDataUtil.CreateFinanicalStateRptLine(group, AcctGroupName, AcctType, AcctName, numberOfBalances);
                    newList.Add(newData);
                }
                return newList;
        }
    }
}
