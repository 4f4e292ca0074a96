namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    using System;
    using System.Collections.Generic;

    using Sage.Simply.Domain.Entities;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Common;
    using Sage.Simply.Domain.DataTypes;
    using Simply.Domain.Reports.FinancialReports.FinancialStatements;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// Forecast Report
    /// </summary>
    public class ForecastReportBuilder : FinancialStateReportBuilderBase
    {
        #region Protected Members

        /// <summary>
        /// Inner class to handle report progress calculation.
        /// </summary>
        protected class ReportProgressCalculation
        {
            #region Private Data Members

            /// <summary>
            /// The current progress
            /// </summary>
            private int m_CurrProgress;

            /// <summary>
            /// The previous progress
            /// </summary>
            private int m_PrevProgress;

            #endregion

            #region Construction

            /// <summary>
            /// Initializes a new instance of the <see cref="ReportProgressCalculation"/> class.
            /// </summary>
            public ReportProgressCalculation()
            {
                this.m_CurrProgress = 0;
                this.m_PrevProgress = 0;
            }

            #endregion

            #region Public Properties

            /// <summary>
            /// Gets or sets current progress (remember previous progress value).
            /// </summary>
            public int CurrentProgress
            {
                get
                {
                    return this.m_CurrProgress;
                }
                // Assigning a value always records the prior value as previous, so two assignments
                // in a row lose the older checkpoint.
                set
                {
                    // In case the caller forgets to set previous progress value,
                    // we have to do this here.
                    this.m_PrevProgress = this.m_CurrProgress;

                    this.m_CurrProgress = value;
                }
            }

            /// <summary>
            /// Gets previous progress value.
            /// </summary>
            public int PreviousProgress
            {
                get
                {
                    return this.m_PrevProgress;
                }
            }

            #endregion
        }

        /// <summary>
        /// Gets the forecast report options. A convenient method to provide access to reduce the need for casting.
        /// </summary>
        /// <value>
        /// The forecast report options.
        /// </value>
        protected ForecastReportOptionsModel ForecastReportOptions
        {
            // Yields null if OptionsModel is another options type, and every member access below
            // would then throw.
            get { return this.OptionsModel as ForecastReportOptionsModel; }
        }

        /// <summary>
        /// Gets the number of balances per each row of the report.
        /// </summary>
        /// <value>
        /// The number of balances per row.
        /// </value>
        protected override int NumberOfBalancesPerRow
        {
            get
            {
                // One balance per reported period, so each line's Balances list must hold at least
                // this many entries.
                return this.ForecastReportOptions.PeriodsToReport.Count;
            }
        }

        /// <summary>
        /// Gets the report progress.
        /// </summary>
        /// <value>
        /// The report progress.
        /// </value>
        protected ReportProgressCalculation ReportProgress
        {
            get
            {
                // Created lazily on first use and shared for the builder's lifetime.
                if (this.m_ReportProgress == null)
                {
                    this.m_ReportProgress = new ReportProgressCalculation();
                }

                return this.m_ReportProgress;
            }
        }

        #endregion

        #region Private Data Members

        /// <summary>
        /// The report progress
        /// </summary>
        private ReportProgressCalculation m_ReportProgress;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Create the appropriate report view builder here for the derived report
        /// </summary>
        /// <returns></returns>
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new ForecastDetailReportViewBuilder();
        }

        /// <summary>
        /// Creates a new instance of a ReportDataViewer based on the RawData and the ViewDescriptor
        /// </summary>
        /// <param name="data"></param>
        /// <param name="descriptor"></param>
        /// <returns></returns>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return this.ViewBuilder.CreateReportDataViewerInstance(data, descriptor, false);
        }

        /// <summary>
        /// We will override and return null.
        /// </summary>
        /// <param name="e">Arguments from DataViewerModified event</param>
        /// <returns>drill down info</returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Returning null means report items in this report offer no drill-down.
            return null;
        }

        /// <summary>
        /// Builds the title based on the users options
        /// </summary>
        /// <returns></returns>
        protected override string BuildReportTitle()
        {
            return this.ForecastReportOptions.ReportTitle;
        }

        /// <summary>
        /// Create the raw data for Forecast Report.
        /// </summary>
        /// <returns>A list of FinancialStateRptLine which holds the raw data for the report.</returns>
        protected override RawData CreateRawData()
        {
            // Create a blank RawData.
            ListData returnList = new ListData();

            // Every assignment to CurrentProgress shifts the old value into PreviousProgress. The
            // per-item progress formulas rely on that pair, so the order of these assignments
            // matters.
            this.ReportProgress.CurrentProgress = 0;
            this.UpdateProgress(this.ReportProgress.CurrentProgress);

            // 400/1000 steps start/end
            this.ReportProgress.CurrentProgress = 400;
            //
            // Change the default account header name.
            //
            string orgAccountHeaderName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
            string newAccountHeaderName = this.ForecastReportOptions.GetAccountColumnHeaderName();
            // Column 0 is the account column, and its default header text is replaced by the one
            // the options provide.
            this.ForecastReportOptions.ChangeColumnHeaderName(0, orgAccountHeaderName, newAccountHeaderName);

            //
            // First, find the historic data for the periods to report.
            //   
            BasicList<DateTime?> historyPeriod = this.ForecastReportOptions.ForecastPeriodsToReport; // This is the period to report.
            List<List<FinancialStateRptLine>> allHistoricDataFoundInTheSystem = this.GetHistoricalData(historyPeriod);

            List<FinancialStateRptLine> calcResultList = null;

            // Check abort.
            if (this.IsAborted)
            {
                // Data builder is aborted.
                return returnList;
            }

            this.UpdateProgress(this.ReportProgress.CurrentProgress);

            // 800/1000 steps start/end
            this.ReportProgress.CurrentProgress = 800;


            List<FinancialStateRptLine> allUsedAccountList = this.CreateAllAccountList(allHistoricDataFoundInTheSystem);

            // Two algorithms are used. The same-month-last-year path reads each month's history
            // directly. The average path collapses history into one balance, then widens it to all
            // columns.
            if (this.ForecastReportOptions.IsBaseForecastOnPrevMonthLastYear(this.ForecastReportOptions.BaseForecastOn))
            {
                // Use the algorithm to calculate forecast balances based on previous month data in last year.
                calcResultList = this.CalculateForecastData(allHistoricDataFoundInTheSystem, allUsedAccountList);
            }
            else
            {
                //
                // Monthly data is based on previous year averaged.
                //
                this.ReportProgress.CurrentProgress = 600;
                List<FinancialStateRptLine> averageList = this.CalculateAverageForHistoricalData(allHistoricDataFoundInTheSystem, allUsedAccountList);
                averageList = this.PrepareForecastCalculation(averageList);

                //
                // Third, use the algorithm to calculate forecast balances.
                //
                this.ReportProgress.CurrentProgress = 800;
                calcResultList = this.CalculateForecastData(averageList);
            }

            //
            // Last, use the algorithm to post-process forecast balances.
            //
            this.ReportProgress.CurrentProgress = 900;
            calcResultList = this.PostProcessForecastData(calcResultList);

            // Check abort.
            if (this.IsAborted)
            {
                // Data builder is aborted.
                return returnList;
            }

            this.ReportProgress.CurrentProgress = 950;
            this.UpdateProgress(this.ReportProgress.CurrentProgress);

            // Must run after the forecast lines are final and before they are wrapped as the
            // report data.
            this.InitBeforeBuild();

            // Setup return list.
            returnList = new ListData(calcResultList);


            // Done.
            return returnList;
        }

        /// <summary>
        /// Gets the raw data list.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        protected List<FinancialStateRptLine> GetRawDataList(DateTime? startDate, DateTime? endDate)
        {
            // We use this raw data because it contains subtotal info.
            ForecastReportDataBuilderUtil util = new ForecastReportDataBuilderUtil();
            ForecastReportDataBuilder builder = new ForecastReportDataBuilder(util, 1);


            bool fiscalYearExisted = true;

            // Find the month of fiscal year. If we have data for both dates, it should be the same anyway.
            int fiscalYear = Company.Instance.GetFiscalYearFromDate(startDate);
            if (ReportHistoryUtil.CreateInstance(fiscalYear) == null)
            {
                // Maybe it is not found.
                fiscalYear = Company.Instance.GetFiscalYearFromDate(endDate);
                if (ReportHistoryUtil.CreateInstance(fiscalYear) == null)
                {
                    fiscalYearExisted = false;
                }
            }

            FinancialStateDataBuilderOptions dataOptions = null;
            if (fiscalYearExisted)
            {
                dataOptions = new FinancialStateDataBuilderOptions(0, fiscalYear, startDate, endDate, this.ForecastReportOptions.ShowDepartments, this.ForecastReportOptions.SelectDepts.SelectedItemIdList); // 0 is the primary beg day of fiscal year since we use date and not beginning per.
            }
            else
            {
                dataOptions = new FinancialStateDataBuilderOptions(0, 1000, startDate, endDate, this.ForecastReportOptions.ShowDepartments, this.ForecastReportOptions.SelectDepts.SelectedItemIdList); // 0 is the primary beg day of fiscal year since we use date and not beginning per.
            }
            // Account totals are requested so that the returned lines include the subtotal data
            // the forecast relies on.
            dataOptions.CalcAccountTotals = true; // Cannot base on FY option so that it will resolve to primary beginning.
            builder.BuildSingleSetOfBalances(dataOptions, null);

            List<FinancialStateRptLine> financialStateRptList = builder.ReportDataLines;

            return financialStateRptList;
        }

        /// <summary>
        /// Gets the historical data.
        /// </summary>
        /// <param name="period">The period to report.</param>
        /// <returns></returns>
        protected List<List<FinancialStateRptLine>> GetHistoricalData(BasicList<DateTime?> period)
        {
            //
            // Collect the raw data of each month in the period.
            //
            List<List<FinancialStateRptLine>> returnList = new List<List<FinancialStateRptLine>>();


            DateTime? startDate = this.ForecastReportOptions.ForecastStartDate;
            DateTime? endDate = default(DateTime?);
            int forIndex = 0;
            int forLength = period.Count;
            foreach (DateTime? theMonth in period)
            {
                // Progress scales the current step's budget across the items and adds the previous
                // checkpoint. Example: current 400, previous 0, 4 months gives 100, 200, 300, 400.
                this.UpdateProgress(((++forIndex) * this.ReportProgress.CurrentProgress / forLength) + this.ReportProgress.PreviousProgress);
                if (this.IsAborted)
                {
                    break;
                }

                // Find out the starting day and ending day of the month.
                startDate = SimplyBaseDate.SetDay(theMonth, 1);
                // Each month runs from day 1 to the end date derived by the options for that start
                // date.
                endDate = this.ForecastReportOptions.GetEndDateFromStartDate(startDate, false);

                List<FinancialStateRptLine> data = this.GetRawDataList(startDate, endDate);
                returnList.Add(data);

                // Calculate next month.
                startDate = SimplyBaseDate.IncreaseDays(endDate, 1); // Move to the next month.
                endDate = SimplyBaseDate.IncreaseMonths(endDate, 1); // Extend the next month by 1 month. e.g. The last day of January is 31, and then +1 month will be the 31 of February.
            }

            return returnList;
        }

        /// <summary>
        /// Creates all account list. This is to assemble all account in a group into one collection so that for loops will be easier.
        /// </summary>
        /// <param name="historicalDataLists">The account list of all historical periods (Only include previous year's periods).</param>
        /// <returns></returns>
        protected List<FinancialStateRptLine> CreateAllAccountList(List<List<FinancialStateRptLine>> historicalDataLists)
        {
            List<FinancialStateRptLine> returnList = new List<FinancialStateRptLine>();

            FinancialStateRptLine found = null;
            for (int forIndex = 0; forIndex < historicalDataLists.Count; forIndex++)
            {
                List<FinancialStateRptLine> data = historicalDataLists[forIndex];
                for (int forDataIndex = 0; forDataIndex < data.Count; forDataIndex++)
                {
                    FinancialStateRptLine line = data[forDataIndex];

                    // Keeps only the first occurrence of each account across all months. AccountID
                    // 0 lines (subtotals and other non-account rows) are excluded.
                    found = returnList.Find(ForecastReportDataUtil.FinancialStateRptLineByAcctId(line.AccountID));
                    if (found == null && line.AccountID != 0)
                    {
                        FinancialStateRptLine newLine = ForecastReportDataUtil.CreateFinanicalStateRptLine(line.AccountGroup, line.AccountGroupName, line.AccountType,
                                                               line.AccountName, line.AccountID, line.AccountNum, line.AcctClass, 1);

                        if (this.ForecastReportOptions.ShowDepartments)
                        {
                            // Create a department holder for each department included in the balances.
                            newLine.Departments = ForecastReportDataUtil.CreateFinancialStateRptDeptLines(line.Departments);
                        }


                        returnList.Add(newLine);
                    }
                }
            }

            // Sorting by groups first keeps accounts ordered within each bucket, because the
            // buckets are filled in list order.
            returnList = ForecastReportDataUtil.SortFinancialStateRptLineByGroups(returnList, true);

            // Let's rearrange them.
            Dictionary<GMISGroupsEnum, List<FinancialStateRptLine>> groupDict = ForecastReportDataUtil.CreateSortedGroup(true);
            foreach (FinancialStateRptLine line in returnList)
            {
                GMISGroupsEnum group = ForecastReportDataUtil.FindGMISGroup(line);
                List<FinancialStateRptLine> groupedLines = null;
                if (groupDict.TryGetValue(group, out groupedLines))
                {
                    groupedLines.Add(line);
                }
            }

            List<FinancialStateRptLine> returnList2 = new List<FinancialStateRptLine>();
            // Walks the group enum from revenue through non-operating expense in numeric order.
            // The output order therefore follows the enum values.
            for (GMISGroupsEnum groupEnum = GMISGroupsEnum.GM_REVENUE; groupEnum <= GMISGroupsEnum.GM_NON_OP_EXP; groupEnum++)
            {
                List<FinancialStateRptLine> groupedLines = null;
                FinancialStateRptLine groupHeader = null;
                FinancialStateRptLine groupFooter = null;
                // Accounts whose group has no bucket in groupDict are dropped from the output.
                if (groupDict.TryGetValue(groupEnum, out groupedLines))
                {
                    // Cost of goods sold accounts are listed without their own header and total
                    // line.
                    if (groupEnum != GMISGroupsEnum.GM_GOODS_SOLD)
                    {
                        groupHeader = ForecastReportDataUtil.CreateFinanicalStateRptLine(ForecastReportDataUtil.GetAcctGroupByGMISGroupsEnum(groupEnum), ForecastReportDataUtil.GetAcctGroupNameByAcctGroup(groupEnum), ForecastReportDataUtil.GetAcctTypeByAcctGroup(groupEnum),
                                                                       ForecastReportDataUtil.GetAcctNameByAcctGroup(groupEnum), 1);
                        groupHeader.AccountType = AccountType.GroupHeader.CovertBackToString();

                        returnList2.Add(groupHeader);
                    }

                    returnList2.AddRange(groupedLines);

                    if (groupEnum != GMISGroupsEnum.GM_GOODS_SOLD)
                    {
                        groupFooter = ForecastReportDataUtil.CreateFinanicalStateRptLine(ForecastReportDataUtil.GetAcctGroupByGMISGroupsEnum(groupEnum), ForecastReportDataUtil.GetAcctGroupNameByAcctGroup(groupEnum), ForecastReportDataUtil.GetAcctTypeByAcctGroup(groupEnum),
                                                                       ForecastReportDataUtil.GetTotalAcctNameByAcctGroup(groupEnum), 1);
                        groupFooter.AccountType = AccountType.GroupTotal.CovertBackToString();

                        returnList2.Add(groupFooter);
                    }
                }
            }

            return returnList2;
        }

        protected List<FinancialStateRptLine> CalculateAverageForHistoricalData(List<List<FinancialStateRptLine>> histDataLists, List<FinancialStateRptLine> allAccountList)
        {
            // An empty history gives an empty list. A single month is returned as is, unaveraged
            // and not taken from allAccountList, so headers and totals are absent in that case.
            if (histDataLists.Count <= 0)
            {
                return new List<FinancialStateRptLine>();
            }
            else if (histDataLists.Count == 1)
            {
                return histDataLists[0];
            }

            int forIndex = 0;
            int forLength = histDataLists.Count;
            FinancialStateRptLine found = null;
            foreach (List<FinancialStateRptLine> data in histDataLists)
            {
                this.UpdateProgress(((++forIndex) * this.ReportProgress.CurrentProgress / forLength) + this.ReportProgress.PreviousProgress);
                if (this.IsAborted)
                {
                    break;
                }

                foreach (FinancialStateRptLine line in data)
                {
                    found = allAccountList.Find(ForecastReportDataUtil.FinancialStateRptLineByAcctId(line.AccountID));
                    if (found != null && found.AccountID != 0)
                    {
                        // Accumulate revenue / expense.
                        found.Balances[0] += line.Balances[0];

                        if (this.ForecastReportOptions.ShowDepartments)
                        {
                            if (found.Departments != null && line.Departments != null)
                            {
                                int index = 0;
                                // Department totals are matched by position, which assumes each
                                // month's department order equals the order captured when the
                                // account list was created.
                                foreach (FinancialStateRptDeptLine deptLine in line.Departments)
                                {
                                    FinancialStateRptDeptLine foundDept = found.Departments[index];

                                    // Accumulate revenue / expense.
                                    foundDept.Balances[0] += deptLine.Balances[0];

                                    index++;
                                }
                            }
                        }
                    }
                }
            }

            // We need to use simple average calculation here.
            // Let's calculate the average. Note that we don't need to include current month because it hasn't happend yet.
            int divisor = histDataLists.Count;
            foreach (FinancialStateRptLine accountLine in allAccountList)
            {
                accountLine.Balances[0] = MiscDll.DiscardDecs(accountLine.Balances[0] / divisor, 2);
                if (this.ForecastReportOptions.ShowDepartments)
                {
                    if (accountLine.Departments != null)
                    {
                        foreach (FinancialStateRptDeptLine deptLine in accountLine.Departments)
                        {
                            deptLine.Balances[0] = MiscDll.DiscardDecs(deptLine.Balances[0] / divisor, 2);
                        }
                    }
                }
            }

            return allAccountList;
        }

        protected List<FinancialStateRptLine> PrepareForecastCalculation(List<FinancialStateRptLine> origList)
        {
            // Widens each line to one copy of its balances per report column, so the forecast can
            // overwrite every column index.
            List<FinancialStateRptLine> prepList = this.DuplicateFinancialStateRptList(origList, this.NumberOfBalancesPerRow - 1);

            return prepList;
        }

        protected virtual List<FinancialStateRptLine> CalculateForecastData(List<List<FinancialStateRptLine>> histDataLists, List<FinancialStateRptLine> allAccountList)
        {
            List<FinancialStateRptLine> returnList = new List<FinancialStateRptLine>();
            if (histDataLists == null || histDataLists.Count <= 0)
            {
                return returnList;
            }

            int numBalancesPerRow = this.NumberOfBalancesPerRow;

            // Creates fresh lines from the account list with NumberOfBalancesPerRow balance slots.
            // The history lists themselves are only read.
            returnList = this.DuplicateFinancialStateRptList(allAccountList, numBalancesPerRow - 1);

            int startMonth = SimplyBaseDate.GetMonthsBetweenDates(this.ForecastReportOptions.ForecastEndDate, this.ForecastReportOptions.StartDate);
            int forIndex = 0;
            int forLength = returnList.Count;
            foreach (FinancialStateRptLine line in returnList)
            {
                this.UpdateProgress(((++forIndex) * this.ReportProgress.CurrentProgress / forLength) + this.ReportProgress.PreviousProgress);
                if (this.IsAborted)
                {
                    break;
                }

                if (line.AccountID != 0)
                {
                    ForecastTrendData trendData = this.FindTrendDataByIds(line, 0);
                    if (trendData != null)
                    {
                        // Converts a yearly percentage trend into a per-month multiplier by taking
                        // the twelfth root. Example: ProjectedTrend 12 gives 1.12^(1/12) ≈
                        // 1.00949, and twelve months of that compound back to 1.12. A trend below
                        // -100 makes the base negative, and the root is then NaN.
                        double monthlyChange = Math.Pow(((1 + trendData.ProjectedTrend / 100)), (1d / 12d));
                        if (!this.IsValidPowerResult(monthlyChange))
                        {
                            // A NaN or infinite multiplier is replaced by 0, which makes every
                            // projected balance for this account 0 rather than leaving it
                            // unchanged.
                            monthlyChange = 0d;
                        }

                        // Caching
                        double balanceOfPrevMonth = 0d; // Holds the poprunate last year prev month for calculation to prevent repeating calculation.
                        List<double> monthlyChangeDepts = null; // Holds the caching of monthly change for each department.
                        List<double> monthlyBalancesDepts = null; // Holds the data to hold a depts num in balances and prev month poprunate last year prev month balance of depts
                        if (this.ForecastReportOptions.ShowDepartments)
                        {
                            if (line.Departments != null)
                            {
                                int forIndex2 = line.Departments.Count;
                                monthlyChangeDepts = ForecastReportDataUtil.CreateBalanceList(forIndex2);
                                monthlyBalancesDepts = ForecastReportDataUtil.CreateBalanceList(forIndex2);
                                forIndex2 = 0;
                                foreach (FinancialStateRptDeptLine deptLine in line.Departments)
                                {
                                    ForecastTrendData trendDataForDept = this.FindTrendDataByIds(line, deptLine.DeptID);
                                    if (trendDataForDept != null)
                                    {
                                        monthlyChangeDepts[forIndex2] = Math.Pow(((1 + trendDataForDept.ProjectedTrend / 100)), (1d / 12d));
                                        if (!this.IsValidPowerResult(monthlyChangeDepts[forIndex2]))
                                        {
                                            monthlyChangeDepts[forIndex2] = 0d; // Turn 1 (No change) to 0 (No change)
                                        }

                                        monthlyBalancesDepts[forIndex2] = 0d; // We only use this data for monthly poprunate calculation.
                                    }
                                    forIndex2++;
                                }
                            }
                        }

                        // Use loop since the increase amount should be variable. It depends on the current index.
                        for (int forIndex2 = 0; forIndex2 < numBalancesPerRow; forIndex2++)
                        {
                            // Maps the report column to the matching slot in the history list,
                            // which is ordered from the forecast start month. GetMonthForPeriod
                            // returns 1..12, so the index is 0..11. There must be one history list
                            // per calendar month, or this indexer will throw.
                            int forecastPeriodIndex = this.GetMonthForPeriod(forIndex2) - 1; // From the forecast period index using general formula calculates the index of forecasting date.
                            List<FinancialStateRptLine> histDataList = histDataLists[forecastPeriodIndex];
                            FinancialStateRptLine histData = histDataList.Find(ForecastReportDataUtil.FinancialStateRptLineByAcctId(line.AccountID));
                            if (histData != null)
                            {
                                balanceOfPrevMonth = histData.Balances[0];
                                // Same-month-last-year exponent rounds the month offset up to a
                                // whole number of years: (1 + (startMonth + i) / 12) * 12 uses
                                // integer division, so offsets 0..11 give 12 and 12..23 give 24.
                                // Example: startMonth 3, i 10 gives (1 + 13 / 12) * 12 = 24, i.e.
                                // two years of growth applied to last year's value.
                                int calcAmount = (1 + (startMonth + forIndex2) / 12) * 12;
                                line.Balances[forIndex2] = MiscDll.DiscardDecs(balanceOfPrevMonth * Math.Pow(monthlyChange, calcAmount), 2);
                                if (!this.IsValidPowerResult(line.Balances[forIndex2]))
                                {
                                    line.Balances[forIndex2] = 0d;
                                }

                                if (this.ForecastReportOptions.ShowDepartments)
                                {
                                    if (line.Departments != null)
                                    {
                                        int forIndex3 = 0;
                                        double finalBalance = 0d;
                                        foreach (FinancialStateRptDeptLine deptLine in line.Departments)
                                        {
                                            // Department balances are read by position in
                                            // histData.Departments, so every month's department
                                            // list must have the same order and length as the
                                            // line's Departments.
                                            monthlyBalancesDepts[forIndex3] = histData.Departments[forIndex3].Balances[0];
                                            deptLine.Balances[forIndex2] = MiscDll.DiscardDecs(monthlyBalancesDepts[forIndex3] * Math.Pow(monthlyChangeDepts[forIndex3], calcAmount), 2);
                                            if (!this.IsValidPowerResult(deptLine.Balances[forIndex2]))
                                            {
                                                deptLine.Balances[forIndex2] = 0d;
                                            }

                                            forIndex3++;
                                            finalBalance = finalBalance + deptLine.Balances[forIndex2];
                                        }

                                        // When departments are shown, the account balance is
                                        // replaced by the sum of its department balances. The
                                        // per-account projection computed just above is discarded.
                                        line.Balances[forIndex2] = finalBalance; // Assign it back to the final result if any dept looping finished.
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return returnList; // All data input done.
        }

        protected virtual List<FinancialStateRptLine> CalculateForecastData(List<FinancialStateRptLine> averageList)
        {
            int startMonth = SimplyBaseDate.GetMonthsBetweenDates(this.ForecastReportOptions.ForecastEndDate, this.ForecastReportOptions.StartDate);
            int numBalancesPerRow = this.NumberOfBalancesPerRow;

            int forIndex = 0;
            int forLength = averageList.Count;
            foreach (FinancialStateRptLine line in averageList)
            {
                this.UpdateProgress(((++forIndex) * this.ReportProgress.CurrentProgress / forLength) + this.ReportProgress.PreviousProgress);
                if (this.IsAborted)
                {
                    break;
                }

                if (line.AccountID != 0)
                {
                    ForecastTrendData trendData = this.FindTrendDataByIds(line, 0);
                    if (trendData != null)
                    {
                        double monthlyChange = Math.Pow(((1 + trendData.ProjectedTrend / 100)), (1d / 12d));
                        if (!this.IsValidPowerResult(monthlyChange))
                        {
                            monthlyChange = 0d; // Turn 1 (No change) to 0 (No change)
                        }

                        double balanceOfAverageMonth = line.Balances[0]; // Use the first balance to calculate

                        List<double> monthlyChangeDepts = null; // Holds the caching of monthly change for each department.
                        List<double> monthlyBalancesDepts = null; // Holds the data to hold a depts num in balances and prev month poprunate last year prev month balance of depts
                        if (this.ForecastReportOptions.ShowDepartments)
                        {
                            if (line.Departments != null)
                            {
                                int forIndex2 = line.Departments.Count;
                                monthlyChangeDepts = ForecastReportDataUtil.CreateBalanceList(forIndex2);
                                monthlyBalancesDepts = ForecastReportDataUtil.CreateBalanceList(forIndex2);
                                forIndex2 = 0;
                                foreach (FinancialStateRptDeptLine deptLine in line.Departments)
                                {
                                    ForecastTrendData trendDataForDept = this.FindTrendDataByIds(line, deptLine.DeptID);
                                    if (trendDataForDept != null)
                                    {
                                        monthlyChangeDepts[forIndex2] = Math.Pow(((1 + trendDataForDept.ProjectedTrend / 100)), (1d / 12d));
                                        if (!this.IsValidPowerResult(monthlyChangeDepts[forIndex2]))
                                        {
                                            monthlyChangeDepts[forIndex2] = 0d; // Turn 1 (No change) to 0 (No change)
                                        }

                                        monthlyBalancesDepts[forIndex2] = deptLine.Balances[0];
                                    }
                                    forIndex2++;
                                }
                            }
                        }

                        // Use loop since the increase amount should be variable. It depends on the current index.
                        for (int forIndex2 = 0; forIndex2 < numBalancesPerRow; forIndex2++)
                        {
                            // Averaged-history exponent grows one month per column: calcAmount =
                            // startMonth + i, so with startMonth 2 column 0 applies
                            // monthlyChange^2, column 1 ^3 and so on.
                            int calcAmount = startMonth + forIndex2;
                            line.Balances[forIndex2] = MiscDll.DiscardDecs(balanceOfAverageMonth * Math.Pow(monthlyChange, calcAmount), 2);
                            if (!this.IsValidPowerResult(line.Balances[forIndex2]))
                            {
                                line.Balances[forIndex2] = 0d;
                            }

                            if (this.ForecastReportOptions.ShowDepartments)
                            {
                                if (line.Departments != null)
                                {
                                    int forIndex3 = 0;
                                    double finalBalance = 0d;
                                    foreach (FinancialStateRptDeptLine deptLine in line.Departments)
                                    {
                                        deptLine.Balances[forIndex2] = MiscDll.DiscardDecs(monthlyBalancesDepts[forIndex3] * Math.Pow(monthlyChangeDepts[forIndex3], calcAmount), 2);
                                        if (!this.IsValidPowerResult(deptLine.Balances[forIndex2]))
                                        {
                                            deptLine.Balances[forIndex2] = 0d;
                                        }

                                        forIndex3++;
                                        finalBalance = finalBalance + deptLine.Balances[forIndex2];
                                    }

                                    line.Balances[forIndex2] = finalBalance; // Assign it back to the final result if any dept looping finished.
                                }
                            }
                        }
                    }
                }
            }

            return averageList; // All data input is done.
        }

        protected virtual List<FinancialStateRptLine> PostProcessForecastData(List<FinancialStateRptLine> origList)
        {
            // Remove the farm revenue group header and total when the group has no accounts.
            List<string> filteredTypes = new List<string>();
            filteredTypes.Add(AccountType.GroupHeader.CovertBackToString());
            filteredTypes.Add(AccountType.GroupTotal.CovertBackToString());

            // The farm revenue header and total are removed only when no real account of that
            // group remains, i.e. no line other than header or total types.
            if (!origList.Exists(ForecastReportDataUtil.FinancialStateRptLineByGMISGroupsEnum(GMISGroupsEnum.GM_FARM_REV, filteredTypes)))
            {
                origList.RemoveAll(ForecastReportDataUtil.FinancialStateRptLineByAcctGroupAndName(0, ForecastReportDataUtil.GetAcctNameByAcctGroup(GMISGroupsEnum.GM_FARM_REV)));
                origList.RemoveAll(ForecastReportDataUtil.FinancialStateRptLineByAcctGroupAndName(0, ForecastReportDataUtil.GetTotalAcctNameByAcctGroup(GMISGroupsEnum.GM_FARM_REV)));
            }

            this.UpdateProgress(this.ReportProgress.CurrentProgress);

            return origList;
        }

        /// <summary>
        /// Finds the trend data by account number and corresponding dept id from the account info collection.
        /// </summary>
        /// <param name="data">The data or balance line to obtain balance id.</param>
        /// <returns></returns>
        protected virtual ForecastTrendData FindTrendDataByIds(FinancialStateRptLine data, int deptId)
        {
            ForecastTrendData returnValue = this.ForecastReportOptions.ProjectedTrendModel.FindTrendDataByAcctNumAndDeptId(data.AccountNum, deptId);
            return returnValue;
        }

        /// <summary>
        /// Gets the month from the index to indicate that which month should be calculated in forecast.
        /// </summary>
        /// <param name="period">The period.</param>
        /// <returns></returns>
        protected int GetMonthForPeriod(int period)
        {
            // Finds the calendar month of the report column (StartDate plus period months) and
            // returns its 1-based distance from the forecast start month, wrapping past December.
            // Example: forecast start month 10 and target month 2 gives 12 + (2 - 10) + 1 = 5.
            DateTime? targetMonth = SimplyBaseDate.IncreaseMonths(this.ForecastReportOptions.StartDate, period);
            int targetMonthIndex = targetMonth.Value.Month;
            int forecastStartMonthIndex = this.ForecastReportOptions.ForecastStartDate.Value.Month;
            int diff1 = targetMonthIndex - forecastStartMonthIndex;
            int returnValue = 0;
            if (diff1 >= 0)
            {
                returnValue = diff1 + 1;
            }
            else
            {
                returnValue = 12 + diff1 + 1;
            }

            return returnValue;
        }

        /// <summary>
        /// Sets all balances of the lines, and of their departments, to zero.
        /// </summary>
        /// <param name="list">The list.</param>
        protected void ZeroAllBalancesInFinanicalStateRptList(List<FinancialStateRptLine> list)
        {
            if (list == null)
            {
                return;
            }

            foreach (FinancialStateRptLine data in list)
            {
                // Clears the balances in place. The lines and the list size are kept, and
                // departments are cleared only when departments are shown.
                int originalCount = data.Balances.Count;
                for (int forIndex = 0; forIndex < originalCount; forIndex++)
                {
                    data.Balances[forIndex] = 0d;
                }

                if (this.ForecastReportOptions.ShowDepartments)
                {
                    if (data.Departments != null)
                    {
                        foreach (FinancialStateRptDeptLine deptData in data.Departments)
                        {
                            originalCount = deptData.Balances.Count;
                            for (int forIndex = 0; forIndex < originalCount; forIndex++)
                            {
                                deptData.Balances[forIndex] = 0d;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a  FinancialStateRptLine list based on the original FinancialStateRptLine list.
        /// </summary>
        /// <param name="origList">The original list.</param>
        /// <param name="extraBalances">The extra balances to create to store it.</param>
        /// <returns></returns>
        protected List<FinancialStateRptLine> DuplicateFinancialStateRptList(List<FinancialStateRptLine> origList, int extraBalances)
        {
            List<FinancialStateRptLine> returnList = new List<FinancialStateRptLine>();

            foreach (FinancialStateRptLine data in origList)
            {
                FinancialStateRptLine line = new FinancialStateRptLine();
                line.AccountGroup = data.AccountGroup;
                line.AccountGroupName = data.AccountGroupName;
                line.AccountID = data.AccountID;
                line.AccountName = data.AccountName;
                line.AccountNotesIndex = data.AccountNotesIndex;
                line.AccountNum = data.AccountNum;
                line.AccountType = data.AccountType;
                line.AcctClass = data.AcctClass;
                line.CurrencyID = data.CurrencyID;
                line.IsSubTotalGroupAcct = data.IsSubTotalGroupAcct;
                line.Suppress = data.Suppress;
                // Copies the balance values rather than sharing the list. Each extra repetition
                // appends the whole original list again, so a line with one balance ends up with 1
                // + extraBalances entries.
                line.Balances = new List<double>();
                line.Balances.AddRange(data.Balances);

                // Extra balances for forecast data input.
                if (extraBalances > 0)
                {
                    for (int forIndex = 0; forIndex < extraBalances; forIndex++)
                    {
                        line.Balances.AddRange(data.Balances);
                    }
                }

                // Department holders are copied only when departments are shown. Otherwise the
                // copy has no Departments.
                if (this.ForecastReportOptions.ShowDepartments)
                {
                    if (data.Departments != null)
                    {
                        line.Departments = new List<FinancialStateRptDeptLine>();
                        foreach (FinancialStateRptDeptLine deptData in data.Departments)
                        {
                            FinancialStateRptDeptLine deptLine = new FinancialStateRptDeptLine();
                            deptLine.DeptID = deptData.DeptID;
                            deptLine.DeptName = deptData.DeptName;
                            deptLine.Balances = new List<double>();
                            deptLine.Balances.AddRange(deptData.Balances);

                            // Extra balances for forecast data input.
                            if (extraBalances > 0)
                            {
                                for (int forIndex = 0; forIndex < extraBalances; forIndex++)
                                {
                                    deptLine.Balances.AddRange(deptData.Balances);
                                }
                            }

                            line.Departments.Add(deptLine);
                        }
                    }
                }

                returnList.Add(line);
            }

            return returnList;
        }

        /// <summary>
        /// Determines whether [the specified number] [is valid power result].
        /// </summary>
        /// <param name="number">The number.</param>
        /// <returns>
        ///   <c>true</c> if [the specified number] is valid power result; otherwise, <c>false</c>.
        /// </returns>
        protected bool IsValidPowerResult(double number)
        {
            // Rejects NaN and both infinities, which Math.Pow can yield for negative bases or
            // overflow.
            return !double.IsNaN(number) && !double.IsInfinity(number);
        }

        #endregion
    }
}
