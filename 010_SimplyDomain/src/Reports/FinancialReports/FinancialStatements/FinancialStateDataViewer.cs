/*
 * Builds the rows of a financial statement from a flat list of FinancialStateRptLine records.
 * CreateStructureInternal first records the visible balance columns and the name column index,
 * then runs the base build. The AddDetailRowInfo(startIdx, count) override walks the lines in raw
 * order. As it goes, it turns them into header, account, department, subtotal and total rows,
 * keeping running totals per balance column. Export row numbers from GetNextExportRow become the
 * ranges of the total formulas. The same walk builds a two-level tree of CollapseGroupNode
 * objects, which are collapsed afterwards according to the report options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public partial class FinancialStateDataViewer : SimplyDynamicTabularReportViewer
    {
        #region Fields

        /// <summary>
        /// The style for group header and total names. It comes from the first grouping, or is a
        /// bold copy of the default style.
        /// </summary>
        private TextualStyle m_groupStyle;
        /// <summary>
        /// In two-column layout, sub-accounts use the left balance columns. Other accounts,
        /// subtotal sums and totals use the right ones.
        /// </summary>
        private bool m_useTwoColumnsForBalance;
        /// <summary>
        /// Counted over all descriptor columns, hidden ones included. It is used as an index into
        /// GetDisplayedColumns().
        /// </summary>
        private int m_accountNameColumnIndex;
        /// <summary>
        /// Only balance columns that are not hidden. Rebuilt on each CreateStructureInternal.
        /// </summary>
        private List<AccountBalanceColumn> m_balanceColumns;
        /// <summary>
        /// Null when the three-argument constructor is used. CollapseGroups then does nothing.
        /// </summary>
        private ReportOptionsModel m_options;

        #endregion

        #region Constructors

        public FinancialStateDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns)
            : base(rawData, descriptor)
        {
            // The first grouping must be a TabularReportGrouping, otherwise reading Style
            // dereferences null.
            if (TabularDescriptor.Groupings != null && TabularDescriptor.Groupings.Count > 0)
            {
                m_groupStyle = (TabularDescriptor.Groupings[0] as TabularReportGrouping).Style;
            }
            else
            {
                // Cloned so that setting bold does not change DefaultStyle itself.
                m_groupStyle = DefaultStyle.Clone();
                m_groupStyle.IsBold = true;
            }

            m_useTwoColumnsForBalance = twoBalanceColumns;
        }

        public FinancialStateDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, ReportOptionsModel options)
            : this(rawData, descriptor, twoBalanceColumns)
        {
            m_options = options;
        }

        #endregion

        #region Properties

        public TextualStyle GroupStyle
        {
            get { return m_groupStyle; }
            set { m_groupStyle = value; }
        }

        public bool UseTwoColumnsForBalance
        {
            get { return m_useTwoColumnsForBalance; }
        }

        public List<AccountBalanceColumn> BalanceColumns
        {
            get { return m_balanceColumns; }
            protected set { m_balanceColumns = value; }
        }

        //This should eventually be some kind of mechanism that tells you the account column/index of any cell requested.
        protected int AccountNameColumnIndex
        {
            get { return m_accountNameColumnIndex; }
            set { m_accountNameColumnIndex = value; }
        }

        private ReportOptionsModel OptionsModel
        {
            get { return m_options; }
        }

        /// <summary>
        /// Always true, so CreateStructureInternal always applies the collapse settings.
        /// </summary>
        public override bool CollapseGroupsEnabled
        {
            get { return true; }
        }
        #endregion

        #region CreateStructure Methods

        /// <summary>
        /// BalanceColumns and AccountNameColumnIndex must be set before the base build, because the
        /// row-creation methods below read both.
        /// </summary>
        public override void CreateStructureInternal()
        {
            BalanceColumns = new List<AccountBalanceColumn>();
            if (TabularDescriptor.Columns != null)
            {
                int cnt = 0;
                foreach (TableColumn col in TabularDescriptor.Columns)
                {
                    AccountBalanceColumn balanceCol = col as AccountBalanceColumn;
                    if (balanceCol != null && !balanceCol.Hidden)
                    {
                        BalanceColumns.Add(balanceCol);
                    }
                    else if (col is AccountNameColumn)
                    {
                        // If several name columns exist, the last one wins. If there are none, the
                        // index stays at its previous value (0 at first).
                        AccountNameColumnIndex = cnt;
                    }
                    cnt++;
                }
            }

            base.CreateStructureInternal();
            
            // CollapseGroupNodes is filled during row generation, so collapsing can only happen
            // after the base build.
            if (CollapseGroupsEnabled)
                CollapseGroups(CollapseGroupNodes);
        }

        /// <summary>
        /// Blocks drilling, by setting Row to -1, on department rows and on account rows whose
        /// included columns lack the name column. The department summary rows from
        /// AddDepartmentSummary are such rows. Other hits pass through unchanged.
        /// </summary>
        public override ReportItemEventArgs HasDrill(int x, int y)
        {
            ReportItemEventArgs args = base.HasDrill(x, y);
            if (args == null)
                return args;

            // Guards against a hit outside the generated rows.
            if (args.Row >= 0 && args.Row <= GeneratedRowInfos.Count - 1)
            {
                RowInfo ri = GeneratedRowInfos[args.Row];
                if (ri is DeptAccountBalanceRowInfo)
                {
                    args.Row = -1;
                }
                else
                {
                    AccountBalanceRowInfo bri = ri as AccountBalanceRowInfo;
                    if (bri == null)
                        return args;

                    if (!bri.ColumnsToInclude.Contains(GetDisplayedColumns()[AccountNameColumnIndex].ID))
                    {
                        args.Row = -1;
                    }
                }
            }
            return args;
        }
        #endregion

        #region RowInfo Creation Methods

        /// <summary>
        /// The raw line must be a FinancialStateRptLine, otherwise this dereferences null.
        /// </summary>
        protected AccountType GetAccountTypeForRow(int rawDataIdx)
        {
            FinancialStateRptLine rptLine = RawData.GetData(rawDataIdx) as FinancialStateRptLine;
            return AccountType.CreateAccounType(rptLine.AccountType);
        }

        /// <summary>
        /// No sort is supplied. The walk in AddDetailRowInfo(int, int) reads the lines by raw
        /// index.
        /// </summary>
        protected override List<DataSort> CreateSort()
        {
            return null;
        }

        protected override int GetDetailStartExportColumn()
        {
            return 0;
        }

        /// <summary>
        /// A single-row add. Group headers show only their name.
        /// </summary>
        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            base.AddDetailRowInfo(rawDataIdx);
            AccountBalanceRowInfo info = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as AccountBalanceRowInfo;
            ExcludeAccountRowInfoColumns(info, info.AccountType.IsGroupHeader(), false);
        }

        /// <summary>
        /// Replaces the framework's default row for rawDataIdx with a total row. Its formulas are
        /// built first, and its indent and export start are copied from the default row. The total
        /// becomes its group's collapsed row and takes the line's own note. It then underlines
        /// balance columns according to whether the line is a total or a subtotal.
        /// </summary>
        protected void AddAccountTotalRowInfo(int rawDataIdx, Dictionary<int, double> totals, int startRow, int endRow, List<int> rows)
        {
            Dictionary<int, Formula> formulaLookup = CreateAccountTotalFormula(rawDataIdx, startRow, endRow, rows);

            base.AddDetailRowInfo(rawDataIdx);

            AccountBalanceRowInfo original = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as AccountBalanceRowInfo;
            AccountTotalBalanceRowInfo info = new AccountTotalBalanceRowInfo(rawDataIdx, this, totals);
            info.ExportIdStart = original.ExportIdStart;
            info.Indent = original.Indent;
            info.FormulaLookup = formulaLookup;
            ExcludeAccountRowInfoColumns(info, false, false);
            // The placeholder is removed before the real row is added, so the total takes one
            // export row, not two.
            GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
            AddGeneratedRowInfo(info);

            // When the current group collapses, this total is the row left showing.
            if (CurrentGroupNode != null)
                CurrentGroupNode.CollapsedRow = info;

            FinancialStateRptLine rptLine = RawData.GetData(rawDataIdx) as FinancialStateRptLine;
            if (rptLine.AccountNotesIndex != 0)
            {
                info.NoteIndex = rptLine.AccountNotesIndex;
            }

            // Walks back from the row before the total to the nearest table row that includes any
            // columns, skipping blank rows. For example, rows [account, blank, total] find the
            // account row.
            TableRowInfo lastDataRowInfo = null;
            int i = GeneratedRowInfos.Count - 2;
            while (lastDataRowInfo == null && i >= 0)
            {
                lastDataRowInfo = GeneratedRowInfos[i] as TableRowInfo; 
                if (lastDataRowInfo == null || lastDataRowInfo.ColumnsToInclude.Count == 0)
                {
                    i--;
                    lastDataRowInfo = null;
                }
            }

            // A total underlines every balance column on itself and on the preceding data row.
            // Both rows share the same list instance.
            if (info.AccountType.IsTotal())
            {
                info.ColsToUnderline = new List<int>(BalanceColumns.Count);
                foreach (AccountBalanceColumn col in BalanceColumns)
                {
                    info.ColsToUnderline.Add(col.ID);
                }
                info.SingleUnderline = true;

                //only the columns to display in the previous row
                if (lastDataRowInfo != null)
                {
                    lastDataRowInfo.ColsToUnderline = info.ColsToUnderline;
                    lastDataRowInfo.SingleUnderline = true;
                }
            }
            else if (info.AccountType.IsSubTotal() && lastDataRowInfo != null)
            {
                // A subtotal only underlines the preceding data row, across every balance column.
                lastDataRowInfo.ColsToUnderline = new List<int>(BalanceColumns.Count);
                foreach (AccountBalanceColumn col in BalanceColumns)
                {
                    lastDataRowInfo.ColsToUnderline.Add(col.ID);
                }
                lastDataRowInfo.SingleUnderline = true;
            }
        }

        /// <summary>
        /// Starts from the base detail formulas and adds sums for balance columns. In single-column
        /// layout, every column sums startRow..endRow. In two-column layout, a subtotal sums the
        /// listed sub-account rows from each left column, and stores that formula under the next
        /// column ID (col.ID + 1). A total sums the range in each right column. Dictionary.Add
        /// throws if that ID is already present.
        /// </summary>
        protected Dictionary<int, Formula> CreateAccountTotalFormula(int rawDataIdx, int startRow, int endRow, List<int> rows)
        {
            AccountType accountType = GetAccountTypeForRow(rawDataIdx);
            Dictionary<int, Formula> formulaLookup = CreateDetailRowFormula();

            foreach (AccountBalanceColumn col in BalanceColumns)
            {
                if (UseTwoColumnsForBalance)
                {
                    if (col.IsLeftColumn && accountType.IsSubTotal())
                    {
                        formulaLookup.Add(col.ID + 1, col.CreateFormula(rows, this));
                    }
                    else if (col.IsRightColumn && accountType.IsTotal())
                    {
                        formulaLookup.Add(col.ID, col.CreateFormula(startRow, endRow, this));
                    }
                }
                else
                    formulaLookup.Add(col.ID, col.CreateFormula(startRow, endRow, this));
            }

            return formulaLookup;
        }

        /// <summary>
        /// Adds a name-only row for the account, then one DeptAccountBalanceRowInfo per department.
        /// The department rows share the account row's indent and export start. Returns 1 + the
        /// number of departments, for example 4 for three departments. The caller has already
        /// checked that Departments is not null.
        /// </summary>
        protected int AddDepartmentRowInfos(int rawDataIdx)
        {
            FinancialStateRptLine rptLine = RawData.GetData(rawDataIdx) as FinancialStateRptLine;
            int rowInfosAdded = 0;

            base.AddDetailRowInfo(rawDataIdx);
            AccountBalanceRowInfo info = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as AccountBalanceRowInfo;
            ExcludeAccountRowInfoColumns(info, true, false);
            rowInfosAdded++;

            for (int i = 0; i < rptLine.Departments.Count; i++)
            {
                DeptAccountBalanceRowInfo data = CreateDeptAccountBalanceRowInfo(rawDataIdx);
                data.DeptIndex = i;
                data.Indent = info.Indent;
                data.ExportIdStart = info.ExportIdStart;
                data.FormulaLookup = CreateDetailRowFormula();
                ExcludeAccountRowInfoColumns(data, false, false);
                data.IsGroupRow = false;
                AddGeneratedRowInfo(data);
                rowInfosAdded++;
            }

            return rowInfosAdded;
        }

        /// <summary>
        /// Called right after AddDepartmentRowInfos. It underlines every balance column on the last
        /// department row. It then adds a row without the name that sums the department range,
        /// followed by a blank row, and always returns 2. The indent comes from that last
        /// department row.
        /// </summary>
        protected int AddDepartmentSummary(int rawDataIdx, int startRow, int endRow)
        {
             int rowInfosAdded = 0;
            AccountBalanceRowInfo bel = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as AccountBalanceRowInfo;
            AccountBalanceRowInfo info = CreateAccountBalanceRowInfo(rawDataIdx);
            info.Indent = bel.Indent;
            info.ExportIdStart = bel.ExportIdStart;
            info.FormulaLookup = CreateDepartmentFormula(rawDataIdx, startRow, endRow);
            ExcludeAccountRowInfoColumns(info, false, true);
            bel.ColsToUnderline = new List<int>(BalanceColumns.Count);
            foreach (AccountBalanceColumn col in BalanceColumns)
            {
                bel.ColsToUnderline.Add(col.ID);
            }
            bel.SingleUnderline = true;
            info.IsGroupRow = false;
            AddGeneratedRowInfo(info);
            rowInfosAdded++;

            BlankRowInfo br = new BlankRowInfo(DefaultStyle);
            br.IsGroupRow = false;
            AddGeneratedRowInfo(br);
            rowInfosAdded++;
            return rowInfosAdded;
        }

        /// <summary>
        /// In two-column layout, only left columns of sub-accounts and right columns of group or
        /// current-earnings accounts get a range sum. In single-column layout, every balance column
        /// gets one.
        /// </summary>
        protected Dictionary<int, Formula> CreateDepartmentFormula(int rawDataIdx, int startRow, int endRow)
        {
            AccountType accountType = GetAccountTypeForRow(rawDataIdx);
            Dictionary<int, Formula> formulaLookup = CreateDetailRowFormula();

            foreach (AccountBalanceColumn col in BalanceColumns)
            {
                if (UseTwoColumnsForBalance)
                {
                    if ((col.IsLeftColumn && accountType.IsSubAccount()) ||
                        (col.IsRightColumn && (accountType.IsGroupAccount() || accountType.IsCurrentEarningAccount())))
                    {
                        formulaLookup.Add(col.ID, col.CreateFormula(startRow, endRow, this));
                    }
                }
                else
                    formulaLookup.Add(col.ID, col.CreateFormula(startRow, endRow, this));
            }

            return formulaLookup;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sets which columns a row shows. With accountNameOnly, only the name column is shown. In
        /// two-column layout, non-balance columns are kept (the name too, unless excluded), left
        /// balance columns go to sub-accounts, and right ones to accounts that are neither headers
        /// nor sub-accounts. In single-column layout with excludeAccountName, every column but the
        /// name is kept. In any other case ColumnsToInclude is left as it is.
        /// </summary>
        protected virtual void ExcludeAccountRowInfoColumns(AccountBalanceRowInfo rowInfo, bool accountNameOnly, bool excludeAccountName)
        {
            if (accountNameOnly)
            {
                rowInfo.ColumnsToInclude = new List<int>();
                rowInfo.ColumnsToInclude.Add(GetDisplayedColumns()[AccountNameColumnIndex].ID);
            }
            else if (UseTwoColumnsForBalance)
            {
                rowInfo.ColumnsToInclude = new List<int>();
                foreach (TableColumn col in GetDisplayedColumns())
                {
                    AccountBalanceColumn acctBalCol = col as AccountBalanceColumn;
                    if (acctBalCol == null)
                    {
                        if (!(col is AccountNameColumn) || !excludeAccountName)
                            rowInfo.ColumnsToInclude.Add(col.ID);
                    }
                    else if (acctBalCol.IsLeftColumn && rowInfo.AccountType.IsSubAccount())
                        rowInfo.ColumnsToInclude.Add(col.ID);
                    else if (acctBalCol.IsRightColumn && !rowInfo.AccountType.IsGroupHeader() && !rowInfo.AccountType.IsSubAccount())
                        rowInfo.ColumnsToInclude.Add(col.ID);
                }
            }
            else if (excludeAccountName)
            {
                rowInfo.ColumnsToInclude = new List<int>();
                foreach (TableColumn col in GetDisplayedColumns())
                {
                    if (!(col is AccountNameColumn))
                        rowInfo.ColumnsToInclude.Add(col.ID);
                }
            }
        }

        /// <summary>
        /// Walks the lines in order, keeping grand totals and subtotals per balance column and the
        /// export row where each range starts. Sub-accounts append their export rows to a list for
        /// subtotal formulas. Note numbers are gathered for the next total. Header, subtotal and
        /// total lines build the collapse tree. Returns the number of rows added, not counting the
        /// opening blank row.
        /// </summary>
        protected override int AddDetailRowInfo(int startIdx, int count)
        {
            bool newGroup = true;
            List<int> noteIndexesOfSubItems = new List<int>();
            List<int> noteIndexesForGrandTotal = new List<int>();
            Dictionary<int, double> grandTotals = null;
            Dictionary<int, double> subTotals = null;

            // Both dictionaries need BalanceColumns, which CreateStructureInternal has already
            // set.
            InitializeAccountTotals(ref grandTotals);
            InitializeAccountTotals(ref subTotals);

            // Read before the blank row below is added, so the first ranges begin at that blank
            // row.
            int grandTotalsStartingRow = GetNextExportRow();
            int subTotalStartingRow = GetNextExportRow();

            //Track which export rows may need a sub-account summation
            List<int> potentialSubAccountEndingRows = new List<int>();

            // The previous block's last row is marked as a separator before this block starts.
            if (GeneratedRowInfos.Count > 0)
                GeneratedRowInfos[GeneratedRowInfos.Count - 1].IsSeperator = true;

            AddGeneratedRowInfo(new BlankRowInfo(DefaultStyle));

            //can probably reuse CurrentGroupNode for this, but when it collapses the group node, it will collapse too much, only want to collapse at its level
            CollapseGroupNode grandTotalGroupNode = null;
            CollapseGroupNode subTotalGroupNode = null;

            int added = 0;
            for (int dataIdx = startIdx; dataIdx < startIdx + count; dataIdx++)
            {
                //get the account type.
                FinancialStateRptLine rptLine = RawData.GetData(dataIdx) as FinancialStateRptLine;
                // Each line is handled as a total, a subtotal or anything else, tested in that
                // order.
                AccountType accountType = GetAccountTypeForRow(dataIdx);

                //deal with totals
                if (accountType.IsTotal())
                {
                    //Grand Total headers do not have dept lines, but the AccountBalanceRowInfo calls show them, so need
                    //to increment in here.
                    AddAccountTotalRowInfo(dataIdx, grandTotals, grandTotalsStartingRow, GetNextExportRow() - 1, potentialSubAccountEndingRows);
                    // New dictionaries rather than cleared ones, so the total row keeps its own.
                    // For example, accounts of 100 and 250 in a column give a total of 350, and
                    // then both sums restart at 0.
                    InitializeAccountTotals(ref grandTotals);
                    InitializeAccountTotals(ref subTotals);

                    //after we create the group total, the next accounts will begin again
                    grandTotalsStartingRow = GetNextExportRow();
                    subTotalStartingRow = GetNextExportRow();
                    potentialSubAccountEndingRows.Clear();

                    added++;

                    // A blank row separates groups, except after the last line of the block.
                    if (dataIdx != startIdx + count - 1)
                    {
                        GeneratedRowInfos.Add(new BlankRowInfo(DefaultStyle));
                        added++;
                    }
                    // Adds the group's node only if a group header came before this total.
                    if (grandTotalGroupNode != null)
                        CollapseGroupNodes.Add(grandTotalGroupNode);
                    // The next group header starts a new top-level node. A total without a
                    // preceding header adds no node.
                    grandTotalGroupNode = null;
                    CurrentGroupNode = null;

                    // Note numbers gathered since the previous total go to the total row just
                    // added.
                    RememberNoteIndexes(noteIndexesForGrandTotal);
                }
                else if (accountType.IsSubTotal())
                {
                    //Grand Total headers do not have dept lines, but the AccountBalanceRowInfo calls show them, so need
                    //to increment in here.
                    AddAccountTotalRowInfo(dataIdx, subTotals, subTotalStartingRow, GetNextExportRow() - 1, potentialSubAccountEndingRows);
                    // The subtotal row's range ends at the last row generated before it.
                    added++;

                    //after we create the subgroup total, the next accounts will begin again
                    InitializeAccountTotals(ref subTotals);
                    subTotalStartingRow = GetNextExportRow();
                    potentialSubAccountEndingRows.Clear();

                    // A subgroup joins its header's node when there is one.
                    if (grandTotalGroupNode != null)
                        grandTotalGroupNode.ChildNodes.Add(subTotalGroupNode);
                    // Relies on a sub-account having opened a subgroup node earlier in the walk.
                    subTotalGroupNode.DataID = rptLine.AccountID;
                    CurrentGroupNode = grandTotalGroupNode;

                    // The next sub-account opens a new subgroup node.
                    newGroup = true;

                    // The subtotal's own note counts toward the grand total. The notes of its
                    // sub-accounts go onto the subtotal row.
                    if (rptLine.AccountNotesIndex != 0)
                        noteIndexesForGrandTotal.Add(rptLine.AccountNotesIndex);
                    RememberNoteIndexes(noteIndexesOfSubItems);
                }
                else
                {
                    //deal with group headers
                    if (accountType.IsGroupHeader() && rptLine.AccountID != -1 && rptLine.AccountNum != -1)
                    {
                        // Only headers with a real ID and number open a level-0 node. Its DataID
                        // is what CollapseGroups compares against the selected groups.
                        grandTotalGroupNode = new CollapseGroupNode(rptLine.AccountName, 0);
                        grandTotalGroupNode.DataID = rptLine.AccountID;
                        CurrentGroupNode = grandTotalGroupNode;
                    }

                    //deal with sub accounts
                    if (accountType.IsSubAccount())
                    {
                        // Sub-accounts add to the subtotals here and to the grand totals below.
                        AccummulateAccountTotals(subTotals, rptLine);

                        if (rptLine.AccountNotesIndex != 0)
                        {
                            noteIndexesOfSubItems.Add(rptLine.AccountNotesIndex);
                        }

                        if (newGroup)
                        {
                            // The first sub-account after the start or after a subtotal opens a
                            // level-1 node named after itself.
                            subTotalGroupNode = new CollapseGroupNode(rptLine.AccountName, 1);
                            CurrentGroupNode = subTotalGroupNode;
                            newGroup = false;
                        }
                    }

                    if (rptLine.AccountNotesIndex != 0)
                    {
                        noteIndexesForGrandTotal.Add(rptLine.AccountNotesIndex);
                    }
                    // Every non-total line adds to the grand totals, headers included.
                    AccummulateAccountTotals(grandTotals, rptLine);

                    //deal with departments
                    if (rptLine.Departments == null)
                    {
                        // Records the export row this sub-account is about to take. For example,
                        // sub-accounts at rows 12 and 13 give [12, 13] for the left-column
                        // subtotal formula.
                        if (accountType.IsSubAccount())
                            potentialSubAccountEndingRows.Add(GetNextExportRow());
                        base.AddDetailRowInfo(dataIdx);
                        // The row's balance columns, as AddDetailRowInfo(int) sets them: a group header shows its name only.
                        ExcludeAccountRowInfoColumns(GeneratedRowInfos[GeneratedRowInfos.Count - 1] as AccountBalanceRowInfo, accountType.IsGroupHeader(), false);
                        added++;
                    }
                    else
                    {
                        // For example, with the name row at 30 and three departments at 31–33, the
                        // range is 30..33. The summary row at 34 is recorded for subtotals, and a
                        // blank row follows at 35.
                        int startGroupRow = GetNextExportRow();
                        added += AddDepartmentRowInfos(dataIdx);
                        int mainExportRow = GetNextExportRow() - 1; // Point to the "main" row for this account add the dept rows

                        if (accountType.IsSubAccount())
                            potentialSubAccountEndingRows.Add(GetNextExportRow());
                        added += AddDepartmentSummary(dataIdx, startGroupRow, mainExportRow);
                    }

                    // Any line that is not a sub-account pushes the subtotal start past itself, so
                    // the range begins at the next sub-account.
                    if (!accountType.IsSubAccount())
                        subTotalStartingRow = GetNextExportRow();
                }
            }

            return added;
        }

        /// <summary>
        /// A virtual hook so subclasses can supply their own row type.
        /// </summary>
        protected virtual AccountBalanceRowInfo CreateAccountBalanceRowInfo(int rawDataIdx)
        {
            return new AccountBalanceRowInfo(rawDataIdx, this);
        }

        protected virtual DeptAccountBalanceRowInfo CreateDeptAccountBalanceRowInfo(int rawDataIdx)
        {
            return new DeptAccountBalanceRowInfo(rawDataIdx, this);
        }

        /// <summary>
        /// Every default detail row is an AccountBalanceRowInfo. The methods above rely on this
        /// when they cast the last generated row.
        /// </summary>
        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            return CreateAccountBalanceRowInfo(rawDataIdx);
        }

        /// <summary>
        /// Group index -1 is the report-level summary, which is followed by a blank row.
        /// </summary>
        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            if (groupIdx == -1)
            {
                AddGrandTotalSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
                AddGeneratedRowInfo(new BlankRowInfo(DefaultStyle));
            }
            else
                AddAccountGroupSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
        }

        /// <summary>
        /// Accumulates each column summary over raw lines startDataId to startDataId + count - 1.
        /// The values go into data keyed by column ID. Calculated summaries contribute values but
        /// are left out of the included columns. Formulas are only made when subItems is non-zero,
        /// spanning groupStartRowID to the last generated row. Financial summary totals are
        /// accumulated against the export row this summary will take.
        /// </summary>
        protected void AddSingleSummary(ReportSummary reportSummary, int groupIdx, int startDataId, int count,
            int groupStartRowID, int subItems)
        {
            IFinancialReportSummary finSum = reportSummary as IFinancialReportSummary;

            // If a blank row precedes the summary, the summary lands one row further down.
            int exportRowIdx = GetNextExportRow(); // Add one for the blank row
            if (reportSummary.BlankRowBefore)
                exportRowIdx += 1;

            if (finSum != null && finSum.SummaryTotalToUse != null)
            {
                // BeginUsingTotals and FinishUsingTotals enclose all accumulation for this
                // summary.
                finSum.SummaryTotalToUse.BeginUsingTotals();
            }

            foreach (ColSummary colSum in reportSummary.Summaries)
            {
                colSum.PreAccumulate();
            }

            //Add them up
            for (int rawDataRowIdx = startDataId;
                rawDataRowIdx < startDataId + count;
                rawDataRowIdx++)
            {
                //Get the row data
                object rawRowData = RawData.GetData(rawDataRowIdx);

                foreach (ColSummary colSum in reportSummary.Summaries)
                {
                    colSum.Accumulate(rawRowData);
                }
            }

            //Get the totals
            Dictionary<int, object> data = new Dictionary<int, object>();
            Dictionary<int, Formula> formulaLookup = new Dictionary<int, Formula>();

            //Set up the formulas to sum the entire groups
            List<int> columnsToIncludeInSummary = new List<int>();
            foreach (ColSummary colSum in reportSummary.Summaries)
            {
                if (!(colSum is CalculatedSummary))
                    columnsToIncludeInSummary.Add(colSum.ColumnID);
                // Dictionary.Add throws if two summaries share a ColumnID.
                data.Add(colSum.ColumnID, colSum.PostAccumulate(reportSummary.Summaries));
                if (subItems != 0)
                {
                    Formula colFormula = colSum.CreateFormula(groupStartRowID, GetNextExportRow() - 1,
                        exportRowIdx, this);
                    if (colFormula != null)
                        formulaLookup.Add(colSum.ColumnID, colFormula);
                }
            }
            AddSummaryRowInfo(reportSummary, groupIdx, startDataId, GetDetailStartExportColumn(), data, formulaLookup, columnsToIncludeInSummary);

            //Accummulate Sub Report Data Once Its Added
            if (finSum != null)
            {
                foreach (FinancialSummaryTotal finTotal in finSum.AccumulateSummaryTotals)
                {
                    finTotal.AccumulateTotals(this, startDataId, exportRowIdx);
                }
            }

            if (finSum != null && finSum.SummaryTotalToUse != null)
            {
                finSum.SummaryTotalToUse.FinishUsingTotals(exportRowIdx);
            }
        }

        protected virtual void AddGrandTotalSummaryRowInfo(int groupIdx, int startDataId, int count,
            int groupStartRowID, int subItems)
        {
            // Only the first report summary is used. With none, nothing is added.
            if (TabularDescriptor.ReportSummmaries.Count > 0)
            {
                ReportSummary reportSummary = TabularDescriptor.ReportSummmaries[0];
                AddSingleSummary(reportSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            }
        }

        protected virtual void AddAccountGroupSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID,
            int subItems)
        {
            // Groupings[groupIdx] must exist, and a TabularReportGrouping must have at least one
            // summary.
            TabularReportGrouping tabGroup = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
            if (tabGroup != null)
            {
                ReportSummary reportSummary = tabGroup.Summaries[0];
                AddSingleSummary(reportSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            }
        }

        /// <summary>
        /// For example, 3 rows before the data and 10 generated rows give 13, the position of the
        /// next row to be added.
        /// </summary>
        protected int GetNextExportRow()
        {
            return RowsBeforeData() + GeneratedRowInfos.Count;
        }

        private void InitializeAccountTotals(ref Dictionary<int, double> totals)
        {
            // Replaces the caller's reference with a new dictionary, holding 0.0 for each balance
            // column.
            totals = new Dictionary<int, double>();
            foreach (AccountBalanceColumn col in BalanceColumns)
            {
                totals.Add(col.ID, 0.0);
            }
        }

        /// <summary>
        /// Adds each balance column's value from the line into that column's entry.
        /// </summary>
        private void AccummulateAccountTotals(Dictionary<int, double> totals, object rptData)
        {
            foreach (AccountBalanceColumn col in BalanceColumns)
            {
                totals[col.ID] += col.GetValue(rptData);
            }
        }

        private void RememberNoteIndexes(List<int> noteIndexes)
        {
            AccountTotalBalanceRowInfo total = null;
            // The for header does the work. It checks rows from the last one backwards and stops
            // at the most recent AccountTotalBalanceRowInfo.
            for (int i = GeneratedRowInfos.Count - 1; total == null && i >= 0; total = GeneratedRowInfos[i] as AccountTotalBalanceRowInfo, i--) ;
            if (noteIndexes.Count > 0 && total != null)
            {
                total.NoteIndexes.AddRange(noteIndexes);
            }
            // Cleared even when no total row was found, so those numbers are dropped.
            noteIndexes.Clear();
        }

        /// <summary>
        /// Collapses nodes whose DataID is among the selected groups. It recurses into the children
        /// of every node, collapsed or not.
        /// </summary>
        private void CollapseGroups(List<CollapseGroupNode> nodes)
        {
            if (OptionsModel == null)
                return;

            foreach(CollapseGroupNode node in nodes)
            {
                if(OptionsModel.CollapseGroupsModel.SelectedGroupsToCollapse.Contains(node.DataID))
                    node.Collapse();
                CollapseGroups(node.ChildNodes);
            }
        }
        #endregion
    }
}
