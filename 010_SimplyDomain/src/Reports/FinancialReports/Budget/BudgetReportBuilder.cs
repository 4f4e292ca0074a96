using System.Collections;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.Budget
{
    /// <summary>
    /// This builder is for the budget report.
    /// </summary>
    public class BudgetReportBuilder : ReportBuilderWithDynamicColumns
    {
        #region member variables
        /// <summary>
        /// A list of the period columns that are part of this report.
        /// </summary>
        private List<TableColumn> m_periodColumns;
        #endregion

        #region override properties
        /// <summary>
        /// The budget report options.
        /// </summary>
        protected BudgetReportOptionsModel BudgetOptions
        {
            get { return OptionsModel as BudgetReportOptionsModel; }
        }

        /// <summary>
        /// Overrides to adjust the indent of the details when we
        /// are horizontalized.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                if (BudgetOptions.ShowDepartments)
                    return 80;

                return base.DetailIndent;
            }
        }

        /// <summary>
        /// Overrides to set the details to the right when we are horizontalized.
        /// </summary>
        protected override bool DetailIndentOnHorizontalPage
        {
            get { return true; }
        }
        #endregion

        #region public/protected methods
        /// <summary>
        /// Creates the entire descriptor based on whether or not we want to show the
        /// grouped departments.
        /// </summary>
        /// <returns>A descriptor that encapsulates the report viewer leveraged by the main reports manager to show this report.</returns>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Reset on every build so period columns from an earlier run are not summed again.
            m_periodColumns = new List<TableColumn>();

            // The base call builds the period columns through CreateHiddenDynamicColumnForID,
            // which fills m_periodColumns, so the summaries created below must come after it or
            // they would sum nothing.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;   

            if (BudgetOptions.ShowDepartments == true)
            {
                // if we are to show departments, we add the grouping
                descriptor.Groupings = this.CreateGroups();
            }

            // The totals for the budget period columns will sum everything and be at the report level.
            // NOTE: the account report will convert debits to be negative when it subtracts. This report
            // just adds everything. The one thing this means is that revenue will be negative where expense
            // is positive, since that is the way they are stored.
            ReportSummary totals = CreateSummary();
            // The report-level totals always sum every period column; revenue stays negative and
            // expense positive, as stored, because nothing is subtracted.
            totals.BlankRowBefore = true;
            descriptor.AddReportSummary(totals);

            return descriptor;
        }

        /// <summary>
        /// Creates and returns the actual data as a ListData (i.e IList).
        /// </summary>
        /// <returns>The actual data as a ListData.</returns>
        protected override RawData CreateRawData()
        {
            IBasicList list = GetReportData();
            ListData data = new ListData(list);

            // if this is a dept report, we sort by dept id so it groups correctly.
            if (BudgetOptions.ShowDepartments)
                data.Sort.Add(new DataSort(new PropertySort("DeptID")));

            return data;
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Create the text based columns for the specified id.
        /// </summary>
        /// <param name="col">The id and other properties for the column.</param>
        /// <returns>The new column.</returns>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn c = null;

            switch (col.ID)
            {
                case (int)BudgetReportColumns.ColumnID.AcctNumber:
                    c = ConvertToTextColumn(col, "AccountNumStr");
                    break;
                case (int)BudgetReportColumns.ColumnID.AcctName:
                    c = ConvertToTextColumn(col, "AccountName");
                    break;
                case (int)BudgetReportColumns.ColumnID.DeptName:
                    c = ConvertToTextColumn(col, "DeptName");
                    break;
            }

            // we can repeat the header at the top of the page...
            if (c != null)
            {
                // Text columns are fixed and repeat on each horizontal page so every page of a
                // wide period range still shows which account a row belongs to.
                c.Reorderable = false;
                c.RepeatHorizontal = true;
            }

            return c;
        }

        /// <summary>
        /// Create the dynamic columns for the specified id.
        /// Handles the dynamic period columns in our case.
        /// </summary>
        /// <param name="col">The id and other properties for the column.</param>
        /// <returns>The new column.</returns>
        protected override TableColumn CreateHiddenDynamicColumnForID(SimplyReportColumn col)
        {
            TableColumn c = null;
            // Any ID at or above DynamicPeriod is a period column; these all read the Balances
            // list, indexed by the column's ArrayIndex.
            if (col.ID >= (int)BudgetReportColumns.ColumnID.DynamicPeriod)
            {
                c = ConvertToDynamicDoubleColumn(col as SimplyDynamicReportColumn, "Balances");

                // Recorded so CreateSummary can add one sum per period column.
                m_periodColumns.Add(c);
            }
            else
            {
                c = base.CreateHiddenDynamicColumnForID(col);
            }

            return c;
        }

        /// <summary>
        /// Override to return drill down for a row.
        /// </summary>
        /// <param name="e">The event args.</param>
        /// <returns>An object that specifies the drill down, if we are not showing the total row, null otherwise.</returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                // With departments on, a group of -1 is taken as a row outside any account group,
                // which falls through to the base drill-down.
                if (BudgetOptions.ShowDepartments && e.Group != -1)
                {
                    // we are either diggin a department group level or a normal row...for both, we drill
                    // to the account.
                    BudgetRptLine line = e.Data as BudgetRptLine;
                    return new DrillDownToAccount(line.AccountNum);
                }
                else if (!BudgetOptions.ShowDepartments)
                {
                    BudgetRptLine line = e.Data as BudgetRptLine;
                    return new DrillDownToAccount(line.AccountNum);
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }
        #endregion

        #region private methods
        /// <summary>
        /// This function gets the report Data based on the corespoding bool from ui
        /// </summary>
        /// <returns>IList that contains the report data</returns>
        private IBasicList GetReportData()
        {
            BasicList<BudgetRptLine> list = new BasicList<BudgetRptLine>();

            IList accountNumList = BudgetOptions.SelectedAccountNumList;

            // No budget in use, or a range of 0 to 0, means no period columns exist, so an empty
            // list is returned to match AddDynamicColumns.
            if (CompOther.Instance.BudgetGL == false
                || (BudgetOptions.BudgetPeriodRange.StartPeriod == 0 && BudgetOptions.BudgetPeriodRange.EndPeriod == 0))
                return list;

            if (accountNumList.Count == 0)
                return list;

            if (!BudgetOptions.ShowDepartments)
            {
                // if we are just checking the account numbers, then simply query for those accounts...
                // this is for the single level account lines case only
                // in this case, we simply query for each account number
                BudgetReportDataList acctBalanceList = new BudgetReportDataList();
                acctBalanceList.LoadAcctBudgetData(BudgetOptions.BudgetPeriodRange.IsCurrentYear, accountNumList);
                // RecCount sets the progress total, so it is the account count, not the final line
                // count, which grows with departments.
                this.RecCount = acctBalanceList.Count;

                foreach(BudgetReportData data in acctBalanceList)
                {
                    this.CalculateAndUpdateProgress();

                    BudgetRptLine line = ConstructBudgetRptLine(data);
                    ConstructBudgetRptLineBalance(line, data);
                    list.Add(line);
                }
            }
            else
            {
                // if we have a group case, we grab the deptInfo and grab the depts as we loop through the accounts
                bool isCurrentPeriod = BudgetOptions.BudgetPeriodRange.IsCurrentYear;

                // first get the totals...
                BudgetReportDataList acctBalanceList = new BudgetReportDataList();
                acctBalanceList.LoadAcctBudgetData(isCurrentPeriod, accountNumList);

                // get the list for all the departments.     
                BudgetReportDataList deptTotalList = new BudgetReportDataList();
                deptTotalList.LoadAllDeptBudgetData(isCurrentPeriod, accountNumList);

                this.RecCount = acctBalanceList.Count;
                for (int i = 0; i < acctBalanceList.Count; i++)
                {
                    this.CalculateAndUpdateProgress();

                    // always show the totals...
                    BudgetRptLine line = ConstructBudgetRptLine(acctBalanceList[i]);
                    // The first line of each account is the part not assigned to any department,
                    // shown with DeptID 0 so it sorts first.
                    line.DeptName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");

                    line.DeptID = 0;
                    line.Balances = new List<double>();
                    int startPeriod = BudgetOptions.BudgetPeriodRange.StartPeriod;
                    int endPeriod = BudgetOptions.BudgetPeriodRange.EndPeriod;
                    BudgetReportData deptData = FindDeptTotal(deptTotalList, acctBalanceList[i].AcctNum);

                    // SPECIAL CASE: so we can tell what is not assigned to departments, we go through
                    // and print the total minus department total in that period.
                    for (int per = startPeriod; per <= endPeriod; per++)
                    {
                        double balance = acctBalanceList[i].GetPeriod(per);
                        if (deptData != null)
                            balance = balance - deptData.GetPeriod(per);

                        line.Balances.Add(balance);
                    }

                    list.Add(line);

                    // Kept so department lines show the account name from the account line, even
                    // when their own data carries another name.
                    string acctName = line.AccountName;

                    // now for each department we have selected, we add the entry for that
                    // department...
                    BudgetReportDataList deptList = new BudgetReportDataList();
                    foreach (int deptID in BudgetOptions.SelectDepts.SelectedItemIdList)
                    {
                        // Reloaded for each department; only the first row returned is used, and a
                        // department with no budget for the account gets no line.
                        deptList.LoadDeptBudgetData(isCurrentPeriod, line.AccountNum, deptID);

                        if (deptList.Count > 0)
                        {
                            line = ConstructBudgetRptLine(deptList[0]);
                            line.DeptID = deptID;
                            ConstructBudgetRptLineBalance(line, deptList[0]);
                            line.AccountName = acctName;

                            list.Add(line);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Adds the total grouped by departments in our case.
        /// </summary>
        /// <returns>The groupings as a list.</returns>
        private List<DataGrouping> CreateGroups()
        {
            // One grouping on account number, so each account's not-assigned and department lines
            // get a header and a subtotal.
            List<DataGrouping> groups = new List<DataGrouping>();

            // add a new grouping. Subtotal and set header on department group
            TabularReportGrouping deptGroup = new TabularReportGrouping("AccountNum", "AccountNumStr", 0);
            deptGroup.GroupColumns = new List<TableColumn>();
            deptGroup.GroupColumns.Add(new TextColumn(-1, "", "AccountNumStr", 50));
            deptGroup.GroupColumns.Add(new TextColumn(-1, "", "AccountName", 150));

            deptGroup.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
            deptGroup.RepeatHorizontal = true;

            deptGroup.Direction = DataSort.SORT_DIRECTION.ASCENDING;

            // Create the summary...which will be the sum of all of our balance columns...
            ReportSummary deptSummary = CreateSummary();

            deptGroup.AddSummary(deptSummary);

            groups.Add(deptGroup);

            return groups;
        }

        /// <summary>
        /// Creates the summary that sums every period column.
        /// </summary>
        /// <returns>The summary with a sum for every period column.</returns>
        private ReportSummary CreateSummary()
        {
            // create a sum column for every period...
            // without using the DoubleColumn style, we can get floating point rounding errors, even though
            // we are storing the data as double in the data set...you have to pass the DoubleColumn object to the converter
            // so it knows it should use a double summary for the SumSummary object.
            List<ColSummary> summaries = new List<ColSummary>();

            ColSummary acctSummary = null;
            foreach (DoubleColumn dc in m_periodColumns)
            {
                acctSummary = new SumSummary(dc.ID, dc);

                summaries.Add(acctSummary);
            }

            ReportSummary totals = new ReportSummary(string.Empty, summaries);

            return totals;
        }

        /// <summary>
        /// This function looks up a department total given the specified account number.
        /// </summary>
        /// <param name="deptTotalList">The departmental total list to look through.</param>
        /// <param name="acctNum">The account number to look for.</param>
        /// <returns>The departmental total, null if not found.</returns>
        private BudgetReportData FindDeptTotal(BudgetReportDataList deptTotalList, int acctNum)
        {
            // Linear search, so the cost grows with accounts times department totals; the first
            // match wins if an account appears twice.
            if (deptTotalList == null)
                return null;

            for (int i = 0; i < deptTotalList.Count; i++)
            {
                if (deptTotalList[i].AcctNum == acctNum)
                    return deptTotalList[i];
            }

            return null;
        }

        /// <summary>
        /// Constructs a budget report line from the specified data.
        /// </summary>
        /// <param name="data">The report data.</param>
        /// <returns>The new report line.</returns>
        private BudgetRptLine ConstructBudgetRptLine(BudgetReportData data)
        {
            BudgetRptLine line = new BudgetRptLine();

            line.AccountNum = data.AcctNum;
            // Names come from the alternate-language fields unless the program runs in English;
            // the department name is code, a space, then description.
            if (SimplyLanguage.Instance.LanguageCode() == SimplyLanguage.LANGUAGE.ENGLISH)
            {
                line.AccountName = data.AcctName;
                line.DeptName = data.DeptCode + " " + data.DeptDesc;
            }
            else
            {
                line.AccountName = data.AcctNameAlt;
                line.DeptName = data.DeptCode + " " + data.DeptDescAlt;
            }

            return line;
        }

        /// <summary>
        /// Copies the budgeted balance data to the report line.
        /// </summary>
        /// <param name="line">The report line to copy to.</param>
        /// <param name="data">The budgeted balances from the DB.</param>
        private void ConstructBudgetRptLineBalance(BudgetRptLine line, BudgetReportData data)
        {
            // Index 0 holds StartPeriod, matching the ArrayIndex given to each period column, so
            // Balances must cover the range exactly in order.
            line.Balances = new List<double>();
            int startPeriod = BudgetOptions.BudgetPeriodRange.StartPeriod;
            int endPeriod = BudgetOptions.BudgetPeriodRange.EndPeriod;
            for (int i = startPeriod; i <= endPeriod; i++)
                line.Balances.Add(data.GetPeriod(i));
        }
        #endregion
    }
}
