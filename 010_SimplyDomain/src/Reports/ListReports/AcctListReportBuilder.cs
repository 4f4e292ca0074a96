/*
 * Builds the account list report. GetAllReportRows loads account rows with the options' sort and
 * filter criteria, then fills in each row's balance, group number and type character, and adds
 * department and history-account text when the options ask for it. Balances for subtotal-type
 * accounts come from one pass of the financial statement data builder and are matched to rows by
 * internal ID. CreateColumnForID maps the column IDs from AcctListReportColumns to row properties.
 * The nested viewer turns the department and history lists into extra indented rows under each
 * account, and AcctListRowInfo draws them in the name column.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common.Interfaces;

using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;

using Sage.Simply.DataAccess.EntityFilters;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;

using Sage.Simply.DataTypes;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;

using System;
using System.Collections;
using System.Collections.Generic;

namespace Simply.Domain.Reports.ListReports
{
    /// <summary>
    /// get Account sort and filter list, get Accounts, and assign to report detail
    /// </summary>
    public class AcctListReportBuilder : ListReportBuilder
    {
        #region Properties/methods
        /// <summary>
        /// Return the string that the Record Count column should be prepended with
        /// </summary>
        protected override string RecordCountItemString
        {
            // Text placed before the record count, read from the language resources.
            get { return SimplyLanguage.Instance.GetString("Ledlists", "ACCTLIST"); }
        }

        /// <summary>
        /// Get the drill down info for these arguments.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // A row tied to a group (Group other than -1) never drills down; only plain detail
            // rows can.
            if (e.Group != -1)
            {
                return null;
            }

            if (e.Data != null)
            {
                AcctListRptData data = e.Data as AcctListRptData;
                // Only accounts whose function is L or R drill down to the General Ledger; a row
                // with Func "S", for example, returns null here.
                if (data.Func != "L" && data.Func != "R")
                {
                    return null;
                }

                // Drill down to a General Ledger report.
                return new DrillDownToGLReport(data.IntrnalId, Company.Instance.ConversionDate, CompShared.Instance.SessionDate);
            }

            // With no row data there is nothing to drill into.
            return null;
        }

        /// <summary>
        /// Create a list viewer
        /// </summary>
        /// <param name="data"></param>
        /// <param name="descriptor"></param>
        /// <returns></returns>
        protected override TabularReportViewer CreateListTabularViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // This viewer adds the history and department rows below each account.
            return new AcctListReportViewer(data, descriptor);
        }
        #endregion

        #region Protected members
        /// <summary>
        /// Get list item from db in date range and filter
        /// </summary>
        /// <returns></returns>
        protected override IBasicList GetAllReportRows()
        {
            // The sort and filter lists come from the account list options. FixFilterList widens
            // short account-number filter values before the rows are loaded.
            AcctListReportOptions options = this.OptionsModel as AcctListReportOptions;
            IBasicList sortList = options.GetSortCriteria();
            IBasicList filterList = FixFilterList(options.GetFilterCriteria());
            AcctListRptDataList data = new AcctListRptDataList();
            data.Load(sortList, filterList);

            // Balances for all accounts are built once, before the loop, so each row only needs a
            // lookup into ReportDataLines.
            FinancialStateDataBuilderUtil util = new FinancialStateDataBuilderUtil();
            FinancialStateDataBuilder builder = new FinancialStateDataBuilder(util, 1);

            // The as-at date defaults to the company's fiscal end; outside shared mode it is
            // replaced by the value of GetLatestOfTransOrSession.
            DateTime? asAtDate = Sage.Simply.Domain.Entities.Company.Instance.FiscalEnd;
            if(!SimplySystem.Instance.SharedMode)
            {
                asAtDate = CompShared.Instance.GetLatestOfTransOrSession();
            }

            FinancialStateDataBuilderOptions financialStateDataBuilderOptions =
                new FinancialStateDataBuilderOptions(0, 1000, SimplyBaseDate.NEWBDATE, asAtDate);
            // This is set on the options object before BuildSingleSetOfBalances, which takes these
            // options as its input.
            financialStateDataBuilderOptions.CalcAccountTotals = true;
            builder.BuildSingleSetOfBalances(financialStateDataBuilderOptions, null);

            var financialStateData = builder.ReportDataLines;

            // Each row gets its balance, its account group number (the value it is grouped by) and
            // a one-character type string made from the first character of Func.
            foreach (AcctListRptData item in data)
            {
                AcctNum acctNum = new AcctNum(item.Id);
                CalculateBalance(item, acctNum, financialStateData);

                AccountGroup acctGroup = AccountRanges.Instance.GetAccountGroup(acctNum);
                item.Group = acctGroup.AccountGroupNum();
                item.FuncStr = ReportMiscUtil.GetFuncChar(item.Func[0]).ToString();

                // Departments stays null when the option is off. The viewer skips the department
                // block when it is null and prints a single none row when it is empty.
                if (options.IncludeDepartments)
                {
                    item.Departments = new List<string>();
                    AccountDeptList accDeptList = new AccountDeptList();
                    accDeptList.SortAndFilter(new AccountDeptByInternalIdFilter(item.IntrnalId));
                    foreach (AccountDept dept in accDeptList)
                    {
                        item.Departments.Add(dept.DisplayString);
                    }
                }

                // The full history list is loaded, and only records whose ActIntId matches this
                // account's internal ID are kept. Each one is formatted as year description,
                // account number and account name.
                if (options.IncludeHistAccounts)
                {
                    item.HistAccts = new List<string>();
                    AcctHistDataList acctHistDataList = new AcctHistDataList();
                    acctHistDataList.Load();
                    foreach (AcctHistData acctHistData in acctHistDataList)
                    {
                        if (item.IntrnalId == acctHistData.ActIntId)
                        {
                            string histData = acctHistData.YearDesc + " - " + new AcctNum(acctHistData.ActNum).ToString() + " " + acctHistData.ActName;
                            item.HistAccts.Add(histData);
                        }
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Calculates balance per account num for subtotal and heading accounts
        /// </summary>
        /// <param name="item"></param>
        /// <param name="acctNum"></param>
        /// <param name="dataList"></param>
        protected virtual void CalculateBalance(AcctListRptData item, AcctNum acctNum, IList dataList)
        {
            // Only S, T and X accounts take their balance from the financial-state lines; every
            // other account keeps the Ytc loaded with the row. If several lines share the internal
            // ID, the last one wins. The consolidated builder overrides this method.
            if (item.Func == "S" ||
                item.Func == "T" ||
                item.Func == "X")
            {
                foreach (FinancialStateRptLine data in dataList)
                {
                    if (data.AccountID == item.IntrnalId)
                    {
                        item.Ytc = data.Balances[0];
                    }
                }
            }
        }

        /// <summary>
        /// Creates a column as appropriate for each type of column
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            // Maps a column ID to the row property it shows. An ID outside the fixed set and the
            // user-defined range gives null.
            switch (col.ID)
            {
                case AcctListReportColumns.Number: return ConvertToTextColumn(col, "AcctId");
                case AcctListReportColumns.Name: return ConvertToTextColumn(col, "Name");
                case AcctListReportColumns.Balance: return ConvertToDoubleColumn(col, "Ytc");
                case AcctListReportColumns.Type: return ConvertToTextColumn(col, "FuncStr");
                case AcctListReportColumns.AcctClass:
                    return ConvertToTextColumn(col, "AcctClassStr");
                case AcctListReportColumns.GifiCode: return ConvertToTextColumn(col, "GifiCode");
                default:
                    // The user-defined range runs from UserDefinedStart to UserDefinedStart plus
                    // the title count minus one; with 3 titles that is IDs 6 to 8.
                    if(col.ID >= AcctListReportColumns.UserDefinedStart &&
                        col.ID <= AcctListReportColumns.UserDefinedStart + CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).CustomerTitles.NumTitles - 1)
                    {
                        // The property suffix is 1-based: ID 6 maps to UsrDfnd1 and ID 8 to
                        // UsrDfnd3.
                        int udfIndex = col.ID - AcctListReportColumns.UserDefinedStart + 1;
                        return ConvertToTextColumn(col, string.Format("UsrDfnd{0}", udfIndex));
                    }
                    return null;
            }
        }
        #endregion

        #region Private members
        /// <summary>
        /// Expand Account Num from config to max number of char
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private IBasicList FixFilterList(IBasicList list)
        {
            // Only criteria with ID 1 and a non-empty value shorter than 8 characters are changed.
            // They are changed in place, so the list returned is the same list that was passed in.
            foreach (FilterCriteria fc in list)
            {
                if (fc.ID == 1 && fc.Value != "" && fc.Value.Length < 8)
                {
                    // For example, "1060" is parsed to 1060 and expanded by GetFullAcctNum to the
                    // company's AcctNumLen. Int32.Parse throws if the value is not numeric.
                    fc.Value = AcctNum.GetFullAcctNum(Int32.Parse(fc.Value), CompOther.Instance.AcctNumLen).ToString();
                }
            }
            return list;
        }
        #endregion

        #region AcctListReportViewer class

        /// <summary>
        /// Wrapper class to handle print mode for histories and departments
        /// </summary>
        protected class AcctListReportViewer : SimplyTabularReportViewer
        {
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="rawData"></param>
            /// <param name="descriptor"></param>
            public AcctListReportViewer(RawData rawData, DataViewerDescriptor descriptor)
                : base(rawData, descriptor)
            {
            }

            /// <summary>
            /// AddDetailRowInfo
            /// </summary>
            /// <param name="rawDataIdx"></param>
            protected override void AddDetailRowInfo(int rawDataIdx)
            {
                // Adds the main row from the database
                base.AddDetailRowInfo(rawDataIdx);

                // Generated rows are added after the base row and share its raw data index.
                AcctListRptData data = this.RawData.GetData(rawDataIdx) as AcctListRptData;

                string histLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_HISTACCT");
                string deptLabel = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_ACCTLIST_DEPARTMENT");

                // History rows come before department rows. A label row indented two spaces is
                // followed by entries indented four spaces, or by one none row when the list is
                // empty.
                if (data.HistAccts != null)
                {
                    this.AddGeneratedRowInfo(new AcctListRowInfo(rawDataIdx, this, "  " + histLabel + ":"));
                    
                    if(data.HistAccts.Count == 0)
                    {
                        this.AddGeneratedRowInfo(new AcctListRowInfo(rawDataIdx, this, "    " + SimplyLanguage.Instance.GetString("Misc", "MISC_NONE")));
                    }
                    else
                    {
                        foreach (string histAccount in data.HistAccts)
                        {
                            this.AddGeneratedRowInfo(new AcctListRowInfo(rawDataIdx, this, "    " + histAccount));
                        }
                    }
                }
                
                // Same layout as the history block. Null here means the department option was off.
                if (data.Departments != null)
                {
                    GeneratedRowInfos.Add(new AcctListRowInfo(rawDataIdx, this, "  " + deptLabel + ":"));
                    
                    if(data.Departments.Count == 0)
                    {
                        this.AddGeneratedRowInfo(new AcctListRowInfo(rawDataIdx, this, "    " + SimplyLanguage.Instance.GetString("Misc", "MISC_NONE")));
                    }
                    else
                    {
                        foreach (string department in data.Departments)
                        {
                            this.AddGeneratedRowInfo(new AcctListRowInfo(rawDataIdx, this, "    " + department));
                        }
                    }
                }
            }
        }
        #endregion
        #region AcctListRowInfo class

        /// <summary>
        /// Row info for Hist Acct and dept data rows
        /// </summary>
        protected class AcctListRowInfo : TableRowInfo
        {
            /// <summary>
            /// Text shown in the name column of this generated row.
            /// </summary>
            private string m_nameColumnStr = "";

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="origRowIdx"></param>
            /// <param name="viewer"></param>
            /// <param name="nameColumnStr"></param>
            public AcctListRowInfo(int origRowIdx, TabularReportViewer viewer, string nameColumnStr)
                : base(origRowIdx, viewer)
            {
                this.ExportIdStart = 0;

                // Uses the viewer's detail indent so generated rows line up with the account rows.
                this.Indent = viewer.DetailIndent;

                this.m_nameColumnStr = nameColumnStr;
            }

            /// <summary>
            /// CreateCellForColumn
            /// </summary>
            /// <param name="data"></param>
            /// <param name="col"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="displayInfo"></param>
            /// <returns></returns>
            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                // Only column ID 1 (AcctListReportColumns.Name) gets the stored text; every other
                // column gets a null cell in this row.
                if (col.ID == 1)
                {
                    TextCell text = new TextCell(this.m_nameColumnStr);
                    text.Bounds = new Bounds(x, y, col.Width, 0);
                    return text;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
    }
}
