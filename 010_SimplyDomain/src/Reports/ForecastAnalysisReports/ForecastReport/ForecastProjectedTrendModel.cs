/*
 * Builds the editable list of trend percentages for a forecast report by comparing this fiscal
 * year's balances with last year's. ForecastProjectedTrendModel.CalculateTrendPercentages runs a
 * report data builder once for each year and merges the results. It sorts the report lines by
 * income statement group and then picks one of four fill methods from the summary and department
 * options. Each fill method walks the sorted lines, emits a header row for every group from
 * GM_REVENUE through GM_LOSS (the farm revenue group only when a line belongs to it), and adds
 * ForecastTrendData rows whose current and projected trends start equal. ForecastTrendData turns
 * its ids into indented display text, and the grid handlers blank and lock header rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Domain.General;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    /// <summary>
    /// One row of the trend grid: either a header row (IsHeader true, not editable) or a data row;
    /// ComponentName picks the row's display text from whichever of DepartmentId, AccountId and
    /// Component is set.
    /// </summary>
    public class ForecastTrendData : ICloneable
    {
        #region Constants

        /// <summary>
        /// The model stores only these negative ids for the two pseudo departments, so every
        /// department row has a nonzero DepartmentId and ComponentName shows it as a department.
        /// </summary>
        private const int NO_DEPT_NO_ASSIGNED_ID = -1;
        private const int OTHER_DEPT_ID = -2;

        #endregion

        #region Members

        private int m_deptId;
        private int m_acctId;
        private double m_currTrend;
        private double m_projTrend;
        private bool m_header;
        /// <summary>
        /// Starts at -1, which matches no case in GetHeaderDescription, so a row whose Component is
        /// never set gets an empty group caption.
        /// </summary>
        private Int16 m_component = -1;

        #endregion

        #region Constructors
        public ForecastTrendData()
        {

        }
        #endregion

        #region Properties
        public short Component
        {
            get { return m_component; }
            set { m_component = value; }
        }
        public string ComponentName
        {
            get { return GetComponentName(); }
        }
        public int DepartmentId
        {
            get { return m_deptId; }
            set { m_deptId = value; }
        }
        public int AccountId
        {
            get { return m_acctId; }
            set { m_acctId = value; }
        }
        public double CurrentTrend
        {
            get { return m_currTrend; }
            set { m_currTrend = value; }
        }
        public double ProjectedTrend
        {
            get { return m_projTrend; }
            set { m_projTrend = value; }
        }
        public bool IsHeader
        { 
            get { return m_header; }
            set{m_header = value;}
        }

        #endregion


        #region Methods

        #region Implementation of ICloneable

        /// <summary>
        /// Every field is a value type, so the new object shares nothing with the source and can be
        /// edited on its own.
        /// </summary>
        public object Clone()
        {
            return new ForecastTrendData{Component = this.Component, DepartmentId =this.DepartmentId, AccountId =this.AccountId, CurrentTrend =this.CurrentTrend, ProjectedTrend =this.ProjectedTrend, IsHeader =this.IsHeader};
        }

        #endregion


        /// <summary>
        /// The order of the tests decides the text. DepartmentId wins over AccountId, so a
        /// department row that also carries its account number shows the department. Only rows with
        /// both ids zero fall back to the group caption from Component.
        /// </summary>
        private string GetComponentName()
        {
            string names = string.Empty;

            if (DepartmentId != 0)
            {
                names = GetDepartmentDescription();
            }
            else if (AccountId != 0)
            {
                names = GetAccountDescription();
            }
            else
            {
                names = GetHeaderDescription();
            }

            return names;
        }

        /// <summary>
        /// Maps component values 1 to 10 to group captions from the "Income" string table; any
        /// other value, including the -1 default, yields an empty string.
        /// </summary>
        private string GetHeaderDescription()
        {
            var name = string.Empty;
            switch (Component)
            {
                case 1:
                    name = SimplyLanguage.Instance.GetString("Income", "GMREV_COL");
                    break;
                case 2:
                    name = SimplyLanguage.Instance.GetString("Income", "GMFARMREV_COL");
                    break;
                case 7:
                    name = SimplyLanguage.Instance.GetString("Income", "GMOTHREV_COL");
                    break;
                case 8:
                    name = SimplyLanguage.Instance.GetString("Income", "GMGAINS_COL");
                    break;
                case 3:
                    name = SimplyLanguage.Instance.GetString("Income", "GMCOSTGOOD_COL");
                    break;
                case 4:
                    name = SimplyLanguage.Instance.GetString("Income", "GMEXP_COL");
                    break;
                case 6:
                    name = SimplyLanguage.Instance.GetString("Income", "GMGENADMIN_COL");
                    break;
                case 5:
                    name = SimplyLanguage.Instance.GetString("Income", "GMPAYROLL_COL");
                    break;
                case 9:
                    name = SimplyLanguage.Instance.GetString("Income", "GMOTHEXP_COL");
                    break;
                case 10:
                    name = SimplyLanguage.Instance.GetString("Income", "GMLOSS_COL");
                    break;
            }
            return name;
        }

        /// <summary>
        /// Three leading spaces indent accounts under their group caption; AccountId is wrapped as
        /// an account number to find the account record.
        /// </summary>
        private string GetAccountDescription()
        {
            return "   " + AccountListRecMgr.Instance.GetRecByAcctNum(new AcctNum(AccountId)).GetAcctNumAndDesc(false);
        }

        /// <summary>
        /// Six leading spaces indent departments one level deeper than accounts. The ids -1 and -2
        /// get fixed captions from the "Balance" string table, and any other id is looked up in
        /// Departments.
        /// </summary>
        private string GetDepartmentDescription()
        {
            string name = "      ";

            switch (DepartmentId)
            {
                default:
                    name += Departments.Instance.GetDeptDispStrById(DepartmentId, true);
                    break;

                case NO_DEPT_NO_ASSIGNED_ID:        // "No Department" -- Unassigned to any Departments 
                    name += SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
                    break;

                case OTHER_DEPT_ID:                 // "Multiple Departments" -- Assigned to multiple Departments
                    name += SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
                    break;

            }

            return name;
        }

        #endregion

    }
    /// <summary>
    /// Dialog model that fills TrendList from this year's and last year's balances and answers
    /// lookups into it by account, group and department.
    /// </summary>
    public class ForecastProjectedTrendModel : GenericDialogModel
    {
        #region Constants

        /// <summary>
        /// Raw department ids from report lines are remapped before they are stored: 0 becomes -1,
        /// -1 becomes -2, and other ids are kept as they are.
        /// </summary>
        private const int DEPT_DEFAULT_ID = 0;
        private const int NO_DEPT_NO_ASSIGNED_ID = -1;
        private const int OTHER_DEPT_ID = -2;
        /// <summary>
        /// Indexes into each line's Balances list: position 0 holds this year's amount and position
        /// 1 holds last year's.
        /// </summary>
        private const int TY_BALANCE = 0;
        private const int LY_BALANCE = 1;
        private const int FINANCIAL_STATEMENT_IS_REPORT = 2;
        /// <summary>
        /// CalcTrends keeps this many decimals of the ratio before scaling it to a percent, so the
        /// percent carries at most two decimals.
        /// </summary>
        private const short MAX_DISPLAYABLE_DEC_PLACES = 4;

        #endregion

        #region Members

        private ForecastReportOptionsModel m_reportOptions;

        private BasicList<ForecastTrendData> m_currTrendList;

        #endregion

        #region Constructors

        public ForecastProjectedTrendModel(ReportOptionsModel reportOptions)
        {
            // The as cast leaves ReportOptions null when another options type is passed, and
            // CalculateTrendPercentages reads ReportOptions throughout, so it needs a
            // ForecastReportOptionsModel.
            this.m_reportOptions = reportOptions as ForecastReportOptionsModel;
        }

        #endregion


        #region Properties

        public override bool EnableOKButton
        {
            get { return true; }
        }
        public ForecastReportOptionsModel ReportOptions
        {
            get { return this.m_reportOptions; }
        }

        /// <summary>
        /// Created on first read, so callers never get null; CalculateTrendPercentages clears and
        /// refills this same instance, so a reference taken earlier sees the new rows.
        /// </summary>
        public BasicList<ForecastTrendData> TrendList
        {
            get
            {
                if (this.m_currTrendList == null)
                {
                    this.m_currTrendList = new BasicList<ForecastTrendData>();
                }
                return this.m_currTrendList;
            }
        }

        #endregion


        #region Methods


        /// <summary>
        /// Header rows show blank in every column wired to this handler, so their zero trend values
        /// never appear.
        /// </summary>
        public void CommonColumn_Formatting(object sender, GridEventArgs args)
        {
            ForecastTrendData obj = args.SelectedLine as ForecastTrendData;

            if (obj != null && obj.IsHeader)
            {
                args.CurrentItem = string.Empty;
            }
        }
        /// <summary>
        /// Setting Valid to false on header rows stops editing there, which leaves only the data
        /// rows' trends open to change.
        /// </summary>
        public void ProjectedColumn_Editable(object sender,GridValidEventArgs args)
        {
            ForecastTrendData obj = args.SelectedLine as ForecastTrendData;

            if (obj != null && obj.IsHeader)
            {
                args.Valid = false;
            }
        }

        /// <summary>Calculates the trend percentages for all rows/accts.</summary>
        /// <returns>True if reports ready to be printed.</returns>
        public bool CalculateTrendPercentages()
        {
            // The builder is initialized once with this year's options and then fills one set of
            // balances per year. BuildCommonBalances runs after both passes and before
            // ReportDataLines is read.
            var dataUtil = new ForecastReportDataBuilderUtil();

            var builder = new ForecastReportDataBuilder(dataUtil, FINANCIAL_STATEMENT_IS_REPORT);
            // Both passes get the same department selection and CanShowDepartments flag, so both
            // years cover the same departments.
            var options = new FinancialStateDataBuilderOptions(0, 1000, this.StartDateThisYear, this.EndDateThisYear, this.ReportOptions.CanShowDepartments, this.ReportOptions.SelectDepts.SelectedItemIdList);
            options.CalcAccountTotals = true;
            builder.Initialize(options, null);

            builder.BuildOneSetOfBalances(options);

            // The last-year pass runs from last year's fiscal start to a date exactly one year
            // before this year's end, so the two periods span matching dates.
            options = new FinancialStateDataBuilderOptions(1, 1001, this.StartDateLastYear, this.EndDateLastYear, this.ReportOptions.CanShowDepartments, this.ReportOptions.SelectDepts.SelectedItemIdList);
            options.CalcAccountTotals = true;

            builder.BuildOneSetOfBalances(options);

            builder.BuildCommonBalances();

            var reportLines = builder.ReportDataLines;
            // Clearing here means a repeated call replaces the earlier rows instead of appending
            // to them.
            this.TrendList.Clear();

            // The fill methods detect group changes by comparing consecutive lines, so lines must
            // be grouped and ordered by group before they run.
            reportLines = ForecastReportDataUtil.SortFinancialStateRptLineByGroups(reportLines, true);

            // Four layouts: summary rows per group or detail rows per account, each of them
            // optionally split by department.
            if (ReportOptions.IsSummary)
            {
                if (ReportOptions.ShowDepartments)
                {
                    CalculateSummaryDeptPercentage(reportLines);
                }
                else
                {
                    CalculateSummaryWODeptPercentage(reportLines);
                }
            }
            else
            {
                if (ReportOptions.ShowDepartments)
                {
                    CalculateDetailDeptPercentage(reportLines);
                }
                else
                {
                    CalculateDetailWODeptPercentage(reportLines);
                }
            }

            // Always true; no path reports a failure.
            return true;
        }
        /// <summary>
        /// Finds the trend data by acct num and dept id.
        /// </summary>
        /// <param name="acctNum">The acct num.</param>
        /// <param name="deptId">The dept id.</param>
        /// <returns></returns>
        public ForecastTrendData FindTrendDataByAcctNumAndDeptId(int acctNum, int deptId)
        {
            // A deptId of 0 matches any department, so the first matching row in list order wins.
            // In the detail-by-department layout that is the account's header row, which is added
            // before its department rows.
            var isDept = (deptId != 0);
            ForecastTrendData item = null;
            foreach (var obj in this.TrendList)
            {
                if (obj.AccountId == acctNum)
                {
                    if (!isDept || obj.DepartmentId == deptId)
                    {
                        item = obj;
                        break;
                    }
                }
            }

            return item;
        }
        /// <summary>
        /// Finds the trend data by component id and dept id.
        /// </summary>
        /// <param name="compId">The comp id.</param>
        /// <param name="deptId">The dept id.</param>
        /// <returns></returns>
        public ForecastTrendData FindTrendDataByComponentIdAndDeptId(int compId, int deptId)
        {
            // Same matching as the account lookup. With deptId 0 the group's first row is
            // returned. That is its header row in every layout except summary without departments,
            // where a group that has lines gets a data row and no header.
            bool isDept = (deptId != 0);
            ForecastTrendData item = null;
            foreach(var obj in this.TrendList)
            {
                if(obj.Component == compId)
                {
                    if(!isDept || obj.DepartmentId == deptId)
                    {
                        item = obj;
                        break;
                    }
                }
            }

            return item;
        }
        /// <summary>
        /// Finds the trend data by component id and dept id.
        /// </summary>
        /// <param name="compId">The comp id.</param>
        /// <param name="deptId">The dept id.</param>
        /// <returns></returns>
        public ForecastTrendData FindTrendDataByComponentIdAndDeptId(GMISGroupsEnum compId,int deptId)
        {
            // Casts the enum to its numeric value, which is what Component stores.
            return this.FindTrendDataByComponentIdAndDeptId((int) compId, deptId);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the  start date for the current year.
        /// </summary>
        private DateTime? StartDateThisYear
        {
            get { return Company.Instance.FiscalStart; }
        }

        /// <summary>
        /// Gets the  end date for the current year.
        /// </summary>
        private DateTime? EndDateThisYear
        {
            // EndDateLastYear calls .Value on this result, so an as-of trend date must be set
            // before trends are calculated.
            get { return ReportOptions.AsOfTrendDate.AsAtDate; }
        }

        /// <summary>
        /// Gets the  start date for the previous year.
        /// </summary>
        private DateTime? StartDateLastYear
        {
            get { return Company.Instance.FiscalStartLY; }
        }

        /// <summary>
        /// Gets the  end date for the previous year.
        /// </summary>
        private DateTime? EndDateLastYear
        {
            get
            { // this one gets tricky since I need to always back it up 1 year, otherwise if its 
                //  Feb 29 and backing up it'll get +3 (cause 365*4 doesn't work out) days won't count
                DateTime? lastYearEndDate = new DateTime?(this.EndDateThisYear.Value.AddYears(-1));
                // Calling .Value throws when EndDateThisYear has no value; AddYears keeps the
                // month and day wherever that date exists in the earlier year.
                return lastYearEndDate;
            }
        }

        #endregion



        #region Private Methods

        /// <summary>
        /// Returns an accumulator for one department that copies the parent's id and name and holds
        /// a zero-filled balance list of the same length. Sums go into the copy, so the source
        /// line's balances stay untouched.
        /// </summary>
        private FinancialStateRptDeptLine CreateReportDeptLine(FinancialStateRptDeptLine parent)
        {
            var obj = new FinancialStateRptDeptLine();
            obj.DeptID = parent.DeptID;
            obj.DeptName = parent.DeptName;
            obj.Balances = new List<double>();

            //create NEW balance list..
            foreach (var d in parent.Balances)
            {
                obj.Balances.Add(0);
            }

            return obj;
        }
        /// <summary>
        /// Header rows always carry DepartmentId 0 and zero trends. With acctId 0 they show the
        /// group caption; with an account number they show the account.
        /// </summary>
        private ForecastTrendData CreateTrendHeader(short component, int acctId)
        {
            var obj = new ForecastTrendData();
            obj.IsHeader = true;
            obj.Component = component;
            obj.AccountId = acctId;
            obj.DepartmentId = 0;
            obj.CurrentTrend = obj.ProjectedTrend = 0;

            return obj;
        }
        /// <summary>
        /// amtTrend is already a percent from CalcTrends. It is cut to two decimals and stored in
        /// both trends, so the projected value starts equal to the current one.
        /// </summary>
        private ForecastTrendData CreateTrendData(short component, int acctId, int deptId, double amtTrend)
        {
            var obj = new ForecastTrendData();
            obj.IsHeader = false;
            obj.Component = component;
            obj.AccountId = acctId;
            obj.DepartmentId = deptId;
            var dTrend = (MiscDll.DiscardDecs(amtTrend, 2));
            obj.CurrentTrend = dTrend;
            obj.ProjectedTrend = dTrend;

            return obj;
        }

        /// <summary>
        /// Summary with departments: each group that has lines gets a header row and then one data
        /// row per department, holding that department's trend over the group's summed balances.
        /// Department totals live in tmpDeptList, which is flushed at each group change and once
        /// more after the loop.
        /// </summary>
        private void CalculateSummaryDeptPercentage(List<FinancialStateRptLine> rawList)
        {
            var count = rawList.Count;
            var isEmpty = true;
            ForecastTrendData obj = null;
            var current = GMISGroupsEnum.UNKNOWN_BUFFER;
            var next = GMISGroupsEnum.UNKNOWN_BUFFER;
            var tmpDeptList = new List<FinancialStateRptDeptLine>();

            foreach (var o in rawList)
            {
                // Suppressed lines are skipped before group detection, so they neither start a
                // group nor add to the totals.
                if (o.Suppress)
                {
                    isEmpty = false;
                    continue;
                }

                next = ForecastReportDataUtil.FindGMISGroup(o);
                if (current != next)
                {
                    // Flushes the finished group's department totals under remapped ids. isEmpty
                    // turns false after any earlier line, suppressed ones included, but while
                    // current is still UNKNOWN_BUFFER tmpDeptList is empty, so nothing is added.
                    if (!isEmpty)
                    {
                        //grab last one's data and finish up
                        foreach (var d in tmpDeptList)
                        {
                            var id = 0;
                            switch (d.DeptID)
                            {
                                default:
                                    id = d.DeptID;
                                    break;
                                case DEPT_DEFAULT_ID:
                                    id = NO_DEPT_NO_ASSIGNED_ID;
                                    break;
                                case NO_DEPT_NO_ASSIGNED_ID:
                                    id = OTHER_DEPT_ID;
                                    break;
                            }

                            obj = CreateTrendData((short)current, 0, id, CalcTrends(d.Balances[TY_BALANCE], d.Balances[LY_BALANCE]));
                            TrendList.Add(obj);
                        }
                    }

                    //if first, need to get everything before it added
                    if (current == GMISGroupsEnum.UNKNOWN_BUFFER)
                    {
                        current = GMISGroupsEnum.GM_REVENUE;
                    }
                    else
                    {
                        current++;
                    }

                    // Fills in the groups between the last one and the new one, which have no
                    // lines, with header rows only. The farm revenue group is skipped here but
                    // still gets a header when a line belongs to it. Example: after one group
                    // finishes and next lies two groups further on, current++ moves past the
                    // finished group, one header is added for the group in between, and the loop
                    // stops with current equal to next.
                    while (current < next)
                    {
                        //skip farms but create revenue
                        if (current != GMISGroupsEnum.GM_FARM_REV)
                        {
                            obj = CreateTrendHeader((short)current++, 0);
                            TrendList.Add(obj);
                        }
                        else
                        {
                            current++;
                        }
                    }

                    //create new header
                    obj = CreateTrendHeader((short)next, 0);
                    TrendList.Add(obj);
                    // Clearing after the flush starts the new group's department totals at zero.
                    tmpDeptList.Clear();
                }

                foreach (var d in o.Departments)
                {
                    // Each department gets a single accumulator per group, created the first time
                    // that department appears, so rows come out in first-seen order. The second
                    // Find after Add returns the object just added.
                    var data = tmpDeptList.Find(ForecastReportDataUtil.FinancialStateRptDeptLineByDeptId(d.DeptID));

                    if (data == null)
                    {
                        var tmpObj = CreateReportDeptLine(d);
                        tmpDeptList.Add(tmpObj);

                        //I think I need to switch this on to find it, incase we didnt store in the list directly
                        data = tmpDeptList.Find(ForecastReportDataUtil.FinancialStateRptDeptLineByDeptId(d.DeptID));
                    }

                    // Only the two year balances are summed; any further positions in Balances
                    // stay zero.
                    data.Balances[TY_BALANCE] += d.Balances[TY_BALANCE];
                    data.Balances[LY_BALANCE] += d.Balances[LY_BALANCE];
                }

                isEmpty = false;
            } // end of rawlist loop..

            // The last group's totals are still in tmpDeptList after the loop. They are flushed
            // here under current, which by then equals the last group seen.
            if (count > 0)
            {
                foreach (var d in tmpDeptList)
                {
                    int id = 0;
                    switch (d.DeptID)
                    {
                        default:
                            id = d.DeptID;
                            break;
                        case DEPT_DEFAULT_ID:
                            id = NO_DEPT_NO_ASSIGNED_ID;
                            break;
                        case NO_DEPT_NO_ASSIGNED_ID:
                            id = OTHER_DEPT_ID;
                            break;
                    }

                    obj = CreateTrendData((short) current, 0, id, CalcTrends(d.Balances[TY_BALANCE], d.Balances[LY_BALANCE]));
                    TrendList.Add(obj);
                }
            }
            //to make sure the last ones get here..
            current++;
            // Moving one past the last group and adding headers for every remaining group through
            // GM_LOSS (farm revenue excepted) makes the list end with the full set of groups.
            while (current <= GMISGroupsEnum.GM_LOSS)
            {
                //skip farms but create revenue.. I know its backwards from above but I like this better :)
                if (current != GMISGroupsEnum.GM_FARM_REV)
                {
                    obj = CreateTrendHeader((short)current++, 0);
                    TrendList.Add(obj);
                }
                else
                {
                    current++;
                }
            }
        }
        /// <summary>
        /// Summary without departments: each group that has lines gets one data row for its summed
        /// balances, with AccountId and DepartmentId 0, so it shows the group caption. Groups
        /// without lines get header rows, and no header row comes before a group that has lines.
        /// </summary>
        private void CalculateSummaryWODeptPercentage(List<FinancialStateRptLine> rawList)
        {
            var count = rawList.Count;
            var isEmpty = true;
            ForecastTrendData obj = null;
            var current = GMISGroupsEnum.UNKNOWN_BUFFER;
            var next = GMISGroupsEnum.UNKNOWN_BUFFER;
            double ty = 0;
            double ly = 0;

            foreach (var o in rawList)
            {
                if (o.Suppress)
                {
                    isEmpty = false;
                    continue;
                }

                next = ForecastReportDataUtil.FindGMISGroup(o);
                //Is name of section empty (ie-Revenue, Cost of Goods)?
                if (current != next)
                {
                    //skip BS
                    if (!isEmpty && current != GMISGroupsEnum.UNKNOWN_BUFFER)
                    {
                        //grab last one and finish up
                        obj = CreateTrendData((short)current, 0, 0, CalcTrends(ty, ly));
                        TrendList.Add(obj);
                    }

                    //reset totals
                    ty = ly = 0;
                    //if first, need to get everything before it added
                    if (current == GMISGroupsEnum.UNKNOWN_BUFFER)
                    {
                        current = GMISGroupsEnum.GM_REVENUE;
                    }
                    else
                    {
                        current++;
                    }

                    while (current < next)
                    {
                        //skip farms but create revenue
                        if (current != GMISGroupsEnum.GM_FARM_REV)
                        {
                            obj = CreateTrendHeader((short)current++, 0);
                            TrendList.Add(obj);
                        }
                        else
                        {
                            current++;
                        }
                    }
                }

                // Totals restart at each group change. Example: two lines of 600 and 400 this year
                // and 800 and 200 last year give ty 1000 and ly 1000, which is a trend of 0.
                ty += o.Balances[TY_BALANCE];
                ly += o.Balances[LY_BALANCE];
                isEmpty = false;
            }

            // The UNKNOWN_BUFFER test keeps a list made only of suppressed lines from producing a
            // data row.
            if (count > 0 && current != GMISGroupsEnum.UNKNOWN_BUFFER)
            {
                //grab last one and finish up
                obj = CreateTrendData((short)current, 0, 0, CalcTrends(ty, ly));
                TrendList.Add(obj);
            }

            //to make sure the last ones get here..
            current++;
            while (current <= GMISGroupsEnum.GM_LOSS)
            {
                //skip farms but create revenue.. I know its backwards from above but I like this better :)
                if (current != GMISGroupsEnum.GM_FARM_REV)
                {
                    obj = CreateTrendHeader((short)current++, 0);
                    TrendList.Add(obj);
                }
                else
                {
                    current++;
                }
            }
        }
        /// <summary>
        /// Detail with departments: each group gets a header. Each unsuppressed account then gets a
        /// header row with its account number, followed by one data row per department on that
        /// line, each trend computed from that department's own balances.
        /// </summary>
        private void CalculateDetailDeptPercentage(List<FinancialStateRptLine> rawList)
        {
            ForecastTrendData obj = null;
            var current = GMISGroupsEnum.UNKNOWN_BUFFER;
            var next = GMISGroupsEnum.UNKNOWN_BUFFER;

            foreach (FinancialStateRptLine o in rawList)
            {
                // Group detection runs before the Suppress test, so a group whose lines are all
                // suppressed still gets its header, only without account rows.
                next = ForecastReportDataUtil.FindGMISGroup(o);
                if (current != next)
                {
                    //need to get sections before it ..
                    if (current == GMISGroupsEnum.UNKNOWN_BUFFER)
                    {
                        current = GMISGroupsEnum.GM_REVENUE;
                    }
                    else
                    {
                        current++;
                    }

                    while (current < next)
                    {
                        //skip farms but create revenue
                        if (current != GMISGroupsEnum.GM_FARM_REV)
                        {
                            obj = CreateTrendHeader((short)current++, 0);
                            TrendList.Add(obj);
                        }
                        else
                        {
                            current++;
                        }
                    }

                    //Add section name (ie-Revenue, Cost of Goods)..
                    obj = CreateTrendHeader((short)current, 0);
                    TrendList.Add(obj);
                }
                //BS  - no AS all zeros
                if (!o.Suppress)
                {
                    //Add account..
                    obj = CreateTrendHeader((short)next, o.AccountNum);
                    TrendList.Add(obj);
                    foreach (var d in o.Departments)
                    {
                        // The remap stores raw 0 as -1 and raw -1 as -2, so no department row gets
                        // DepartmentId 0, which ComponentName would treat as having no department.
                        switch (d.DeptID)
                        {
                            default:
                                obj = CreateTrendData((short) next, o.AccountNum, d.DeptID,
                                                      CalcTrends(d.Balances[TY_BALANCE], d.Balances[LY_BALANCE]));
                                break;
                            case DEPT_DEFAULT_ID:
                                obj = CreateTrendData((short)next, o.AccountNum, NO_DEPT_NO_ASSIGNED_ID,
                                                      CalcTrends(d.Balances[TY_BALANCE], d.Balances[LY_BALANCE]));
                                break;
                            case NO_DEPT_NO_ASSIGNED_ID:
                                obj = CreateTrendData((short)next, o.AccountNum, OTHER_DEPT_ID,
                                                      CalcTrends(d.Balances[TY_BALANCE], d.Balances[LY_BALANCE]));
                                break;
                        }
                        TrendList.Add(obj);
                    }
                }
            }

            //to make sure the last ones get here..
            current++;
            while (current <= GMISGroupsEnum.GM_LOSS)
            {
                //skip farms but create revenue.. I know its backwards from above but I like this better :)
                if (current != GMISGroupsEnum.GM_FARM_REV)
                {
                    obj = CreateTrendHeader((short)current++, 0);
                    TrendList.Add(obj);
                }
                else
                {
                    current++;
                }
            }
        }
        /// <summary>
        /// Detail without departments: each group gets a header, then one data row per unsuppressed
        /// account with DepartmentId 0, so ComponentName shows the account.
        /// </summary>
        private void CalculateDetailWODeptPercentage(List<FinancialStateRptLine> rawList)
        {
            ForecastTrendData obj = null;
            var current = GMISGroupsEnum.UNKNOWN_BUFFER;
            var next = GMISGroupsEnum.UNKNOWN_BUFFER;

            foreach (var o in rawList)
            {
                next = ForecastReportDataUtil.FindGMISGroup(o);
                if (current != next)
                {
                    //need to get sections before it ..
                    if (current == GMISGroupsEnum.UNKNOWN_BUFFER)
                    {
                        current = GMISGroupsEnum.GM_REVENUE;
                    }
                    else
                    {
                        current++;
                    }

                    while (current < next)
                    {
                        //skip farms but create revenue
                        if (current != GMISGroupsEnum.GM_FARM_REV)
                        {
                            obj = CreateTrendHeader((short)current++, 0);
                            TrendList.Add(obj);
                        }
                        else
                        {
                            current++;
                        }
                    }

                    //Add section name (ie-Revenue, Cost of Goods)..
                    obj = CreateTrendHeader((short) current, 0);
                    TrendList.Add(obj);
                }

                // Suppressed accounts still drive the group headers above but get no row of their
                // own.
                if (!o.Suppress)
                {
                    //Add account..
                    obj = CreateTrendData((short) next, o.AccountNum, 0, CalcTrends(o.Balances[TY_BALANCE], o.Balances[LY_BALANCE]));
                    TrendList.Add(obj);
                }
            }

            //to make sure the last ones get here..
            current++;
            while (current <= GMISGroupsEnum.GM_LOSS)
            {
                //skip farms but create revenue.. I know its backwards from above but I like this better :)
                if (current != GMISGroupsEnum.GM_FARM_REV)
                {
                    obj = CreateTrendHeader((short) current++, 0);
                    TrendList.Add(obj);
                }
                else
                {
                    current++;
                }
            }
        }

        /// <summary>
        /// Returns last year's change as a percent: the difference over last year's amount, limited
        /// to four decimals, then multiplied by 100. For 1200 this year and 1000 last year, (1200 -
        /// 1000) / 1000 = 0.2, which gives 20. A zero amount last year returns 0 instead of
        /// dividing by zero.
        /// </summary>
        private double CalcTrends(double amtTY, double amtLY)
        {
            double trend = 0;

            if (amtLY == 0)
            {
                trend = 0;
            }
            else
            {
                trend = (amtTY - amtLY) / amtLY;
                trend = MiscDll.DiscardDecs(trend, MAX_DISPLAYABLE_DEC_PLACES);
                trend = trend * 100;
            }
            return trend;
        }

        #endregion

    }

}
