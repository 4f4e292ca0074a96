/*
 * Builds the general ledger report: for each selected postable account it emits a header row with
 * the balance forward, then one row per journal entry line with debit, credit and running balance,
 * and hands these rows to a tabular viewer grouped by account. CreateRawData drives the work. It
 * fills the shared ReportRows list through AddAcctHeaderRow, AddRowsForAcct and
 * AddJournalEntryRowCells, and it records AE flags that AddReportFooter reads later, so raw data
 * must be built before the footer. CreateDescriptor defines one account grouping with debit and
 * credit totals, and CreateColumnForID maps each configured column to a property of
 * GeneralLedgerRptData. Multicurrency options decide per account whether amounts appear in home or
 * account currency, and GetDrillDownInfoForArgs turns a clicked cell into a drill-down target.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Framework.Domain.ReportsForms;

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    public class GeneralLedgerReportBuilder : Simply.Domain.Reports.Support.ReportBuilderDrillToReport
    {
        /// <summary>
        /// Localized debit and credit labels, looked up once per builder instance. GetBalanceType
        /// returns one of them for every header and entry row, so the label, not the sign of the
        /// shown amount, tells which side a balance is on.
        /// </summary>
        private readonly string DEBITSTRING = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Genledre", "GLRDR");
        private readonly string CREDITSTRING = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Genledre", "GLRCR");

        #region Constructors

        public GeneralLedgerReportBuilder()
        { }

        #endregion
        #region GeneralLedgerReportDataViewer class

        /// <summary>
        /// Tabular viewer that can break pages after each account. While rows are generated it
        /// records the last generated row index of each account, and when BreakOnAccount is set it
        /// feeds those indices to the base page-break calculation. The currOnSecondColumn flag
        /// turns on extra handling for a header-only row that follows a group's first data row.
        /// </summary>
        public class GeneralLedgerReportDataViewer : SimplyTabularReportViewer
        {
            /// <summary>
            /// Both flags come from the caller; CreateReportDataViewerInstance below passes false
            /// for currOnSecondColumn and the options' BreakOnPageBreak for breakOnAccount.
            /// </summary>
            public GeneralLedgerReportDataViewer(bool currOnSecondColumn, bool breakOnAccount, RawData rawData, DataViewerDescriptor descriptor) : base(rawData, descriptor)
            {
                m_currOnSecondColumn = currOnSecondColumn;
                this.m_breakOnAccount = breakOnAccount;
                // Starts empty and grows only through AddDetailRowInfo; each recorded index stays
                // a candidate break point for the life of the viewer.
                m_accountLastRows = new List<int>();
                CreateEmptyCells = true;
            }

            public bool BreakOnAccount
            {
                get { return m_breakOnAccount; }
                set
                {
                    this.m_breakOnAccount = value;
                    // Setting the flag recomputes page breaks at once, so a toggle after layout
                    // takes effect. The null argument does not matter, because the override below
                    // picks its own list.
                    CalculateHorizontalPageBreaks(null);
                }
            }

            protected bool CurrOnSecondColumn
            {
                get { return m_currOnSecondColumn;}
                set { m_currOnSecondColumn = value; }
            }

            /// <summary>
            /// The incoming list is ignored. With account breaks on, the recorded account end rows
            /// are used; otherwise null is passed and the base class applies its default breaking.
            /// </summary>
            protected override void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
            {
                if (this.m_breakOnAccount)
                {
                    base.CalculateHorizontalPageBreaks(m_accountLastRows);
                }
                else
                    base.CalculateHorizontalPageBreaks(null);
            }

            /// <summary>
            /// Called once per block of detail rows. GeneratedRowInfos.Count - 1 is the index of
            /// the last row generated so far, so from the second account on it marks where the
            /// previous account ended. With one or no rows generated nothing is recorded, so no
            /// break is placed before the first account. Example: if 12 row infos exist when the
            /// next account begins, index 11 is stored.
            /// </summary>
            protected override int AddDetailRowInfo(int startIdx, int count)
            {
                // If we are on a new Account, add the last row from the previous Account
                if (GeneratedRowInfos.Count > 1)
                    m_accountLastRows.Add(GeneratedRowInfos.Count -1);

                // Only with the second-column option and a block of more than one row: if the data
                // row right after startIdx is header-only, it is emitted as its own group row
                // before the normal detail rows. Its height is Groupings.Count - 1, which is 0
                // with the single account grouping that CreateDescriptor builds.
                if (CurrOnSecondColumn && count > 1)
                {
                    // check the first row to see if it is a group header
                    var rowData = RawData.GetData(startIdx + 1) as IReportRow;
                    if (rowData != null)
                    {
                        if (rowData.IsGroupHeaderOnly)
                        {
                            var height = Descriptor.Groupings.Count - 1;
                            var rowInfo = new GroupTableRowInfo(startIdx + 1, height, (short)height, this);
                            AddGeneratedRowInfo(rowInfo);
                        }
                    }
                }
                return base.AddDetailRowInfo(startIdx, count);
            }

            /// <summary>
            /// The group total is suppressed in two cases. The first is a group of one data row,
            /// which is an account with only its header row and no entries. The second applies with
            /// the second-column option: a two-row group at the innermost grouping whose second row
            /// is also header-only, so there is no entry to total. Every other group gets the base
            /// summary row.
            /// </summary>
            protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID,
                                                      int subItems)
            {
                // Don't give us a summary row for group ones.
                if (count == 1)
                    return;

                if (CurrOnSecondColumn && count == 2 && groupIdx == (Descriptor.Groupings.Count - 1))
                {
                    // check the first row to see if it is a group header
                    var rowData = RawData.GetData(startDataId + 1) as IReportRow;
                    if (rowData != null)
                    {
                        if (rowData.IsGroupHeaderOnly)
                        {
                            return;
                        }
                    }
                }
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            }

            private bool m_currOnSecondColumn;
            private List<int> m_accountLastRows;
            /// <summary>
            /// Defaults to true, but the constructor always overwrites it with its argument.
            /// </summary>
            private bool m_breakOnAccount = true;
        }
        #endregion

        #region GeneralLedgerRptData class

        /// <summary>
        /// Row model shared by account header rows and journal entry rows. The builder methods set
        /// IsGroupHeaderOnly and GroupHeaderLine to tell them apart: 0 for the account header, 1
        /// for the optional currency line, 2 for entries. String fields start empty rather than
        /// null.
        /// </summary>
        [Serializable]
        protected class GeneralLedgerRptData : IReportRow, IPropValLookup
        {
            /// <summary>
            /// Defaults to true, so a row from CreateReportRow counts as a header until a caller
            /// clears it; AddJournalEntryRowCells sets it to false for entry rows.
            /// </summary>
            private bool m_isGroupHeaderOnly = true;
            private int m_groupHeaderLine;
            private int m_acctNumID;
            private string m_acctNumStr = "";
            private string m_acctDescStr = "";
            private string m_currDesc = "";
            private string m_currCode = "";
            private MODULES m_module;
            private JOURNALTYPES m_journalType;
            private int m_jourEntRecId;
            private int m_jourEntId;
            private int m_lineNumber;
            private short m_pymtClass;
            private DateTime? m_jourDate;
            private string m_tranComment = "";
            private string m_source = "";
            private string m_jourNumber = "";
            private Money m_foreignAmount;
            private Money m_debits;
            private Money m_credits;
            private Money m_balance;
            private String m_balanceType = "";

            public GeneralLedgerRptData()
            { }

            #region IReportRow Members and IPropValLookup Members and Other properties

            public bool IsGroupHeaderOnly
            {
                get { return m_isGroupHeaderOnly; }
                set { m_isGroupHeaderOnly = value; }
            }
            public bool IsGroupHeaderOnlyIncludeTotals
            {
                // Always false, so header-only rows of this report never claim to include totals.
                get { return false; }
            }
            public int GroupHeaderLine
            {
                get { return m_groupHeaderLine; }
                set { m_groupHeaderLine = value; }
            }
            public int AcctNumId
            {
                get { return m_acctNumID; }
                set { m_acctNumID = value; }
            }
            public string AcctNumStr
            {
                get { return m_acctNumStr; }
                set { m_acctNumStr = value; }
            }
            public string AcctDescStr
            {
                get { return m_acctDescStr; }
                set { m_acctDescStr = value; }
            }
            public string CurrDesc
            {
                get { return m_currDesc; }
                set { m_currDesc = value; }
            }
            public string CurrCode
            {
                get { return m_currCode; }
                set { m_currCode = value; }
            }
            public MODULES Module
            {
                get { return m_module; }
                set { m_module = value; }
            }
            public JOURNALTYPES JournalType
            {
                get { return m_journalType; }
                set { m_journalType = value; }
            }
            public int JourEntRecId
            {
                get { return m_jourEntRecId; }
                set { m_jourEntRecId = value; }
            }
            public int JourEntId
            {
                get { return m_jourEntId; }
                set { m_jourEntId = value; }
            }
            public int LineNumber
            {
                get { return m_lineNumber; }
                set { m_lineNumber = value; }
            }
            public short PymtClass
            {
                get { return m_pymtClass; }
                set { m_pymtClass = value; }
            }
            public DateTime? JourDate
            {
                get { return m_jourDate; }
                set { m_jourDate = value; }
            }
            public string TranComment
            {
                get { return m_tranComment; }
                set { m_tranComment = value; }
            }
            public string Source
            {
                get { return m_source; }
                set { m_source = value; }
            }
            public string JourNumber
            {
                get { return m_jourNumber; }
                set { m_jourNumber = value; }
            }
            public Money ForeignAmount
            {
                get { return m_foreignAmount; }
                set { m_foreignAmount = value; }
            }
            public Money Debits
            {
                get { return m_debits; }
                set { m_debits = value; }
            }
            public Money Credits
            {
                get { return m_credits; }
                set { m_credits = value; }
            }

            public Money Balance
            {
                get { return m_balance; }
                set { m_balance = value; }
            }

            public string BalanceType
            {
                get { return m_balanceType; }
                set { m_balanceType = value; }
            }
            #region IPropValLookup Members

            /// <summary>
            /// Returns a property's value by name, for names such as those the descriptor and sorts
            /// refer to ("AcctNumId", "GroupHeaderLine", "JourDate"). The names listed are answered
            /// directly by the case-sensitive string switch; any other name goes to the reflection
            /// helper. A derived row type that adds properties gets them through that fallback
            /// unless it overrides this method.
            /// </summary>
            public virtual object GetPropertyValue(string property)
            {
                switch (property)
                {
                    case "IsGroupHeaderOnly":
                        return IsGroupHeaderOnly;
                    case "GroupHeaderLine":
                        return GroupHeaderLine;
                    case "AcctNumId":
                        return AcctNumId;
                    case "AcctNumStr":
                        return AcctNumStr;
                    case "AcctDescStr":
                        return AcctDescStr;
                    case "CurrDesc":
                        return CurrDesc;
                    case "CurrCode":
                        return CurrCode;
                    case "Module":
                        return Module;
                    case "JournalType":
                        return JournalType;
                    case "JourEntRecId":
                        return JourEntRecId;
                    case "JourEntId":
                        return JourEntId;
                    case "LineNumber":
                        return LineNumber;
                    case "PymtClass":
                        return PymtClass;
                    case "JourDate":
                        return JourDate;
                    case "TranComment":
                        return TranComment;
                    case "Source":
                        return Source;
                    case "JourNumber":
                        return JourNumber;
                    case "ForeignAmount":
                        return ForeignAmount;
                    case "Debits":
                        return Debits;
                    case "Credits":
                        return Credits;
                    case "Balance":
                        return Balance;
                    case "BalanceType":
                        return BalanceType;
                    default:
                        return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
                }
            }

            #endregion

            #endregion
        }
        #endregion

        #region GLCurrCodeColumn class

        /// <summary>
        /// Currency-code column that draws nothing on detail rows and shows a code only on the
        /// total line. CreateCell keeps the display value of the latest row it is given and returns
        /// null. CreateSummaryCell then writes that value into the summary text cell with the label
        /// style. The total is right only if CreateCell has seen the group's rows before its
        /// summary is built.
        /// </summary>
        protected class GLCurrCodeColumn : TextColumn, ISummaryValue
        {
            private TextualStyle m_style;
            /// <summary>
            /// Currency code of the most recent row. Entry rows carry the account currency code
            /// only when they are shown in account currency, and an empty string otherwise, so the
            /// total shows a code only for such accounts.
            /// </summary>
            private string m_lastRowCurrCode = "";

            #region Constructors

            public GLCurrCodeColumn(int id, string header, string property, int width, TextualStyle style) : 
                base(id, header, property, width)
            {
                m_style = style;
            }
            #endregion

            #region Overide and interface members
            public override CellComponent CreateCell(object obj)
            {
                // A null display value is stored as an empty string, which also clears a code left
                // over from an earlier group.
                var txt = "";
                object propVal = DataValue.DisplayValue(obj);
                if (propVal != null)
                    txt = propVal.ToString();
                m_lastRowCurrCode = txt;
                return null;
            }
            public override CellComponent CreateSummaryCell(object value)
            {
                var cell = base.CreateSummaryCell(value);
                // If the base creates no cell, null is passed through; a cell of any other type
                // than TextCell is returned unchanged and gets no code.
                if (cell == null)
                    return cell;
                var textCell = (cell as TextCell);
                if (textCell != null)
                {
                    textCell.Text = m_lastRowCurrCode;
                    textCell.Style = m_style;
                    return textCell;
                }
                return cell;
            }
            public double GetValue(object obj)
            {
                throw new Exception("The method or operation is not implemented.");
            }
            #endregion

        }
        #endregion
        #region DepositSum class
        /// <summary>
        /// Collapses the lines of one JOURN-module journal entry into a single report row when
        /// deposit slip details are hidden. AddRowsForAcct starts a new group whenever the entry id
        /// changes and writes the previous group first. Only JOURN lines add to the totals, and a
        /// group is written only if its first line is from that module. FirstLineInRep holds off
        /// the first write, when no group is stored yet.
        /// </summary>
        protected class DepositSum
        {
            private JourEntryAndAcctRecRptData m_depositSlipLine;
            private Money m_transAmt;
            private Money m_balance;
            private Money m_forTransAmt;
            private Money m_forBalance;
            private bool m_firstLineinRep;

            public DepositSum()
            {
            }

            public JourEntryAndAcctRecRptData DepositSlipLine
            {
                get { return m_depositSlipLine; }
            }

            public bool FirstLineInRep
            {
                get { return m_firstLineinRep; }
                set { m_firstLineinRep = value; }
            }

            /// <summary>
            /// Returns -1 while no group is stored, so the first entry of an account always starts
            /// a new group as long as entry ids differ from -1.
            /// </summary>
            public int GetDepositSlipJourId()
            {
                if (DepositSlipLine != null)
                    return m_depositSlipLine.JEntId;
                return -1;
            }

            /// <summary>
            /// Resets the group. Home amounts become zero in the default Money currency, and
            /// foreign amounts become zero in the given currency so that later foreign additions
            /// match it. FirstLineInRep is also cleared, which lets the next WriteDepositSlipLine
            /// write.
            /// </summary>
            public void Clean(CurrencyInfo currency)
            {
                m_depositSlipLine = null;
                m_transAmt = new Money(0.0);
                m_balance = new Money(0.0);
                m_forTransAmt = new Money(0.0,currency);
                m_forBalance = new Money(0.0,currency);
                m_firstLineinRep = false;
            }

            /// <summary>
            /// Lines from other modules leave the totals untouched. A JOURN line's home amount goes
            /// into both the group total and the running balance. Foreign amounts are added only
            /// when the foreign balance is not in the home currency. An amount in a different
            /// currency is relabeled with the accumulator's currency and its number is added as-is,
            /// without conversion. Example: 40 in another currency ID adds 40 to the
            /// account-currency totals.
            /// </summary>
            public void Add(Int16 module, Money amt, Money forAmt)
            {
                if (module == (Int16) MODULES.JOURN)
                {
                    m_transAmt += amt;
                    m_balance += amt;
                    if (m_forBalance.Currency.ID != Currencies.Instance.GetHomeCurrency().ID)
                    {
                        if (m_forTransAmt.Currency.ID == forAmt.Currency.ID)
                            m_forTransAmt += forAmt;
                        else
                            m_forTransAmt += new Money(forAmt.Amount,m_forTransAmt.Currency);
                        if (m_forBalance.Currency.ID == forAmt.Currency.ID)
                            m_forBalance += forAmt;
                        else
                            m_forBalance += new Money(forAmt.Amount,m_forBalance.Currency);
                    }
                }
            }

            /// <summary>
            /// Writes the stored group as one entry row through the builder. The group total is the
            /// transaction amount, the balance is the one after the group, and the entry type is 0.
            /// The line counter is then increased. Nothing is written before the first group
            /// exists, or when the group began with a non-JOURN line, because such lines are
            /// written individually.
            /// </summary>
            public void WriteDepositSlipLine(GeneralLedgerReportBuilder builder, GLAccountRptData acctData, JourEntryAndAcctRecRptData rowData, ref Int16 nNumDataLines)
            {
                if (!m_firstLineinRep && (m_depositSlipLine.Module == (Int16) MODULES.JOURN))
                {
                    builder.AddJournalEntryRowCells(m_depositSlipLine, acctData, m_transAmt, m_balance, m_forTransAmt, m_forBalance, 0);
                    nNumDataLines =(Int16)(nNumDataLines + 1);
                }
            }

            /// <summary>
            /// Starts a new group at this line. The balances passed in are the running balances
            /// before this line's amount is added, and Add then adds each line of the group, so at
            /// write time m_balance is the balance after the whole group. Clean runs first, with
            /// the foreign balance's currency, so the foreign zeros match it.
            /// </summary>
            public void SetNewDepositSlipLine(JourEntryAndAcctRecRptData depositSlipLine, Money newBalance, Money newForBalance)
            {
                Clean(newForBalance.Currency);
                this.m_depositSlipLine = depositSlipLine;
                m_balance = newBalance;
                m_forBalance = newForBalance;
            }
        }
        #endregion

        #region protected const, Properties and methods
        /// <summary>
        /// Indent for detail rows, returned through DetailIndent.
        /// </summary>
        private const int AcctIndent = 8;
        private GeneralLedgerReportBuilderUtil m_buildUtil;
        private GeneralLedgerOptionsModel m_options;
        /// <summary>
        /// Set at the end of CreateRawData and read by AddReportFooter to decide which AE footnotes
        /// to print.
        /// </summary>
        private bool m_hasAEPosted;
        private bool m_hasAEImported;
        #region Properties

        /// <summary>
        /// Casts OptionsModel on first use and caches the result; while the cast yields null, it is
        /// retried on the next access. The methods below dereference the result directly, so the
        /// options must be a GeneralLedgerOptionsModel.
        /// </summary>
        protected GeneralLedgerOptionsModel GLReportOptions
        {
            get
            {
                if(m_options == null)
                    m_options = OptionsModel as GeneralLedgerOptionsModel;
                return m_options;
            }
        }

        /// <summary>
        /// Created once from the options on first use and then reused for the whole build.
        /// </summary>
        protected GeneralLedgerReportBuilderUtil BuildUtil
        {
            get
            {
                if (m_buildUtil == null)
                    m_buildUtil = GeneralLedgerReportBuilderUtil.CreateInstance(GLReportOptions);
                return m_buildUtil;
            }
        }

        protected override int DetailIndent
        {
            get { return AcctIndent; }
        }
        /// <summary>
        /// The list the row-adding methods append to. CreateRawData sets it while building and
        /// resets it to null afterwards. AddJournalEntryRowCells checks for null, but
        /// AddSectionHeaderRow and AddCurrencyHeaderRow do not, so those two may run only during
        /// CreateRawData.
        /// </summary>
        protected List<object> ReportRows
        {
            get;
            set;
        }
        protected bool HasAEPosted
        {
            get { return m_hasAEPosted; }
            set { m_hasAEPosted = value; }
        }
        protected bool HasAEImported
        {
            get { return m_hasAEImported; }
            set { m_hasAEImported = value; }
        }
        protected  override int ColumnGap
        {
            get { return 1; }
        }
        #endregion

        #region Create Code for Abstract methods on Report Viewer, Descriptor and Data.

        /// <summary>
        /// currOnSecondColumn is false, so the viewer's handling of header-only rows is off; page
        /// breaks per account follow the BreakOnPageBreak option.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new GeneralLedgerReportDataViewer(false,
                                                     (OptionsModel as GeneralLedgerOptionsModel).BreakOnPageBreak,
                                                     data, descriptor);
        }

        /// <summary>
        /// Builds one grouping keyed on AcctNumId and displayed through AcctNumStr. Its header
        /// columns are the account number (when the company shows account numbers in reports), the
        /// description at width 500, and the Balance and BalanceType columns taken from the base
        /// descriptor. The Debits, Credits and CurrencyCode columns feed the group total instead.
        /// Other configured columns are not added to the group header.
        /// </summary>
        protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewerDescriptor CreateDescriptor()
        {
            var descriptor = base.CreateDescriptor() as TabularDescriptor;
            descriptor.Groupings = new List<DataGrouping>(1);

            // Create the Group (or detail section)
            var rep = new TabularReportGrouping("AcctNumId");
            rep.DisplayProperty = "AcctNumStr";

            rep.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
            // Add the Columns in the order they are to be seen.
            var cols = new List<TableColumn>();

            // check to see if we need to show the account column
            // and it depends on the accountnumber length and the settings
            if (Sage.Simply.Domain.Entities.CompOther.Instance.AcctInRpt)
            {
                // Add account number
                int numLen = CompOther.Instance.AcctNumLen;
                if (GLReportOptions.ShowDepartments)
                {
                    numLen += 7; // Special operation condition. Add 7.
                }
                numLen += 4;
                // Example: an account number length of 4 with departments shown gives 4 + 7 + 4 =
                // 15 average characters, which are converted to points in the label style; without
                // departments it is 8.
                int width = ConvertAvgCharsToPoints(numLen, rep.Style);
                cols.Add(new TextColumn(-1, "", "AcctNumStr", width));
            }
            cols.Add(new TextColumn(-1, "", "AcctDescStr", 500));
          
            // add columns
            var summaries = new List<ColSummary>();

            // The column ID decides each column's role. The casts match what CreateColumnForID
            // builds: MoneyColumn for debits and credits, and GLCurrCodeColumn for the currency
            // code.
            foreach (TableColumn col in descriptor.Columns)
            {
                if (col.ID == (int) GeneralLedgerReportColumns.ColumnID.Debits || col.ID == (int) GeneralLedgerReportColumns.ColumnID.Credits)
                {
                    var column = col as MoneyColumn;
                    summaries.Add(new MoneySummary(column.ID, column));
                }
                else if (col.ID == (int) GeneralLedgerReportColumns.ColumnID.CurrencyCode)
                {
                    // This is a total column

                    var curCol = col as GLCurrCodeColumn;
                    // The currency total is a text summary, whose cell
                    // GLCurrCodeColumn.CreateSummaryCell fills with the last row's code.
                    summaries.Add(new SimpleTextSummary(curCol.ID, -1));
                }
                else if (col.ID == (int) GeneralLedgerReportColumns.ColumnID.Balance) 
                {
                    cols.Add(col);
                }
                else if (col.ID == (int) GeneralLedgerReportColumns.ColumnID.BalanceType)
                {
                    cols.Add(col);
                }
            }

            // create summary
            var summary = new ReportSummary("", summaries);
            // With SuppressForSingleItem no total is drawn for a one-item group, in line with the
            // viewer's AddSummaryRowInfo, which also returns early for a count of 1.
            summary.SuppressForSingleItem = true;

            // by default the single line gets added after, so we just need to add before here
            summary.SingleLineBefore = true;
            rep.AddSummary(summary);

            rep.GroupColumns = cols;
            descriptor.Groupings.Add(rep);

            return descriptor;
        }

        /// <summary>
        /// Walks the account list, updating progress per account; an abort stops the loop and
        /// returns what was built so far. It skips non-postable accounts, accounts missing from the
        /// options' AccountList unless that list contains -1 (which admits every account), and
        /// inactive accounts unless IncludeInactive is set. For each kept account it computes the
        /// balance forward, adds the header row, then adds the entry rows into ReportRows.
        /// </summary>
        protected override RawData CreateRawData()
        {
            // Create the nodes and add the groupings (each generated from a group) and data.
            var rows = new List<object>();
            ReportRows = rows;

            var totalAcctBalance = new Money(0);
            var totalAcctBalanceFor = new Money(0);
            var hasAEPosted = false;
            var hasAEImported = false;

            ListData data;

            var t = (IColumns)OptionsModel.ReportColumnsColl[0];
            var aData = new GLAccountRptData();
            // The account range bounds are passed to the selection as given.
            var acctCol = BuildUtil.SelectAcctDataForReport(aData, 10000000, 99999999);

            var fInclInactiveAccts = GLReportOptions.IncludeInactive;
            RecCount = acctCol.Count;
            foreach (GLAccountRptData acctData in acctCol)
            {
                CalculateAndUpdateProgress();
                if (IsAborted)
                    break;

                // don't set or export if not a Postable acctType
                if (!acctData.AccountType.IsPostable())
                    continue; 
                // filter unneeded account
                if (!GLReportOptions.AccountList.Contains(acctData.IntrnalId) &&
                    !GLReportOptions.AccountList.Contains(-1))
                    continue;

                //We need this AccountListRec to determine whether the account is Inactive of not.
                var accountListRec = BuildUtil.GetAcctRecByAcctNum(acctData.AcctNum);
                if (!fInclInactiveAccts && accountListRec.Inactive)
                    continue;
                
                var entry = false;
                totalAcctBalanceFor.Currency = acctData.Currency;
                // GetAcctBalForward replaces both ref values for every account, so the totals
                // declared before the loop carry nothing from one account to the next.
                GetAcctBalForward(acctData, ref totalAcctBalance, ref totalAcctBalanceFor);

                AddAcctHeaderRow(acctData, totalAcctBalance, totalAcctBalanceFor);

                AddRowsForAcct(acctData, ref entry, totalAcctBalance, totalAcctBalanceFor, ref hasAEPosted, ref hasAEImported);

            }
            // The flags are copied to the properties only after the loop, and this also happens
            // after an abort.
            HasAEPosted = hasAEPosted;
            HasAEImported = hasAEImported;
            // Cleared so that later calls to AddJournalEntryRowCells no longer append; the local
            // rows list still holds every row for ListData.
            ReportRows = null;

            data = new ListData(rows);
            // Sort keys are added in this order: GroupHeaderLine, then from AddDataSort an
            // optional JourDate, JourEntId and LineNumber. Header rows carry GroupHeaderLine 0 (1
            // for a currency line) and entries carry 2.
            data.Sort.Add(new DataSort(new PropertySort("GroupHeaderLine")));
            AddDataSort(data);

            return data;
        }

        /// <summary>
        /// Virtual so derived reports can change the ordering; a date sort puts JourDate ahead of
        /// the entry id and line number.
        /// </summary>
        protected virtual void AddDataSort(ListData listData)
        {
            if (GLReportOptions.SortBy == (int) GeneralLedgerOptionsModel.SortByType.DATE)
                listData.Sort.Add(new DataSort(new PropertySort("JourDate")));
            listData.Sort.Add(new DataSort(new PropertySort("JourEntId"))); // SortALL time
            listData.Sort.Add(new DataSort(new PropertySort("LineNumber")));
        }
        /// <summary>
        /// Maps a configured column ID to a column bound to a GeneralLedgerRptData property.
        /// Debits, Credits and Balance become money columns without a currency symbol and not
        /// limited to foreign amounts. CurrencyCode becomes the GLCurrCodeColumn. An unlisted ID
        /// returns null and its sortable flag is left alone.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            MoneyColumn tmpCol = null;
            TableColumn retCol = null;
            switch ((GeneralLedgerReportColumns.ColumnID)col.ID)
            {
                case GeneralLedgerReportColumns.ColumnID.Date:
                    retCol = ConvertToDateColumn(col, "JourDate");
                    break;
                case GeneralLedgerReportColumns.ColumnID.Comment:
                    retCol = ConvertToTextColumn(col, "TranComment");
                    break;
                case GeneralLedgerReportColumns.ColumnID.SourceNum:
                    retCol = ConvertToTextColumn(col, "Source");
                    break;
                case GeneralLedgerReportColumns.ColumnID.JournalNumber:
                    retCol = ConvertToTextColumn(col, "JourNumber");
                    break;
                case GeneralLedgerReportColumns.ColumnID.ForeignAmount:
                    retCol = ConvertToMoneyColumn(col, "ForeignAmount", null);
                    break;
                case GeneralLedgerReportColumns.ColumnID.Debits:
                    tmpCol = ConvertToMoneyColumn(col, "Debits", "-");
                    tmpCol.ShowOnlyForeign = false;
                    tmpCol.ShowSymbol = false;
                    retCol = tmpCol;
                    break;
                case GeneralLedgerReportColumns.ColumnID.Credits:
                    tmpCol = ConvertToMoneyColumn(col, "Credits", "-");
                    tmpCol.ShowOnlyForeign = false;
                    tmpCol.ShowSymbol = false;
                    retCol = tmpCol;
                    break;
                case GeneralLedgerReportColumns.ColumnID.Balance:
                    tmpCol = ConvertToMoneyColumn(col, "Balance", "-");
                    tmpCol.ShowOnlyForeign = false;
                    tmpCol.ShowSymbol = false;
                    retCol = tmpCol;
                    break;
                case GeneralLedgerReportColumns.ColumnID.BalanceType:
                    retCol = ConvertToTextColumn(col, "BalanceType");
                    break;
                case GeneralLedgerReportColumns.ColumnID.CurrencyCode:
                    retCol = ConvertToGLCurrCodeColumn(col, "CurrCode");
                    break;
            }

            // set sortable only if it exists in the sort filter
            if (retCol != null)
                retCol.Sortable = (OptionsModel.ReportSortFilter != null && OptionsModel.ReportSortFilter.FindSortFilterByColId(col.ID) != null);


            return retCol;
        }
        /// <summary>
        /// Width comes from the configured column, and the label row style makes the total line's
        /// code look like label text; extra header information is copied as for the other columns.
        /// </summary>
        private TextColumn ConvertToGLCurrCodeColumn(SimplyReportColumn col, string propertyName)
        {
            int width = CalcColWidthInPts(col);
            var newCol = new GLCurrCodeColumn(col.ID, col.Header, propertyName, width,
                                              OptionsModel.CreateTextualStyle(RowType.LabelRow));
            AddAdditionalHeaderInfo(col, newCol);
            return newCol;
        }

        /// <summary>
        /// After the standard footer, adds a blank row if any AE footnote applies, then one legend
        /// per flag: the posted legend from the terminology bridge and the imported legend from the
        /// language resources. The flags are true only after CreateRawData has found such entries.
        /// </summary>
        protected override void AddReportFooter(ReportDataViewer viewer)
        {
            OptionsModel.CreateTextualStyle(RowType.DetailRow);

            // add the standard footer
            base.AddReportFooter(viewer);

            if (HasAEPosted || HasAEImported)
                Viewer.AddReportRow("");

            if (HasAEPosted)
            {
                var legend = TerminologyBridge.Create().GeneralLegerReportAEFooter;
                Viewer.AddReportRow(legend);
            }
            if (HasAEImported)
            {
                var legend = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Curjent", "IMPORTEDAEFOOT");
                Viewer.AddReportRow(legend);

            }
        }
        /// <summary>
        /// Formats the localized template with a sort label: the date label for date sorting, and
        /// the transaction number label for any other SortBy value.
        /// </summary>
        protected override string BuildReportSubTitle()
        {
            var sortSubTitle = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Genledre", "GLSORTBYPRNT");
            // get sort by so we can build the string
            string sortBy;
            if (GLReportOptions.SortBy == (int) GeneralLedgerOptionsModel.SortByType.DATE)
                sortBy = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Genledre", "GLDATE");
            else
                sortBy = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Genledre", "GLTRANSNUMBER");

            sortSubTitle = string.Format(sortSubTitle, sortBy);
            return sortSubTitle;
        }

        /// <summary>
        /// The balance forward is BuildUtil's balance forward plus the sum of entries from
        /// SimplyBaseDate.NEWBDATE up to the day before the report start. Example: a stored forward
        /// of 1000 and earlier entries summing to -150 give 850. StartDate must have a value, since
        /// reading Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        protected virtual void GetAcctBalForward(GLAccountRptData acctData,
           ref Money balForward, ref Money forBalForward)
        {
            var acctRec = BuildUtil.GetAcctRecByAcctNum(acctData.AcctNum);
            balForward = GetBalanceForward(acctData);
            forBalForward = new Money(0.0, acctData.Currency);
            // The foreign forward starts at zero in the account currency and is replaced by
            // BuildUtil's foreign forward only for this ShowForeign value.
            if (GLReportOptions.ShowForeign == 2)
                forBalForward = GetForBalanceForward(acctData);

            // Accumulate totals from earliest date to FromDate -1
            var dAmtTemp = 0.0;
            var dAmtForTemp = 0.0;
            var fromDate = Sage.Simply.Domain.Entities.Support.SimplyBaseDate.NEWBDATE;
            var toDate = (GLReportOptions.DateRange.StartDate.Value).AddDays(-1);
            GetAcctRunningTotal(acctData, fromDate, toDate, ref dAmtTemp, ref dAmtForTemp);
            
            // The home balance gets the same addition in both branches; only the foreign addition
            // depends on multicurrency and on foreign amounts being shown.
            if (CompOther.Instance.UseMultiCurr)
            {
                balForward = balForward + dAmtTemp;
                if (GLReportOptions.ShowForeign != (int) GeneralLedgerOptionsModel.ShowForeignType.DontShow)
                    forBalForward = forBalForward + dAmtForTemp;
            }
            else
            {
                balForward = balForward + dAmtTemp;
            }
        }

        /// <summary>
        /// Sums the account's entry amounts between the two dates into home and foreign totals.
        /// Element 0 is read, so the summed list must hold at least one entry.
        /// </summary>
        protected virtual void GetAcctRunningTotal(GLAccountRptData acctData, DateTime? startDate, DateTime? endDate,ref double dAmtTemp, ref double dAmtForTemp)
        {
            var totAcctData = new JourEntryBalForwardRptDataList();

            totAcctData.SumJourEntryAmountsByIdDate(
             BuildUtil.GetJourEntTBName(),
             BuildUtil.GetJourEntAcctTBName(),
             acctData.AcctNum,
             startDate,
             endDate);

            dAmtTemp = totAcctData[0].Amt;
            dAmtForTemp = totAcctData[0].AmtFor;
        } 

        /// <summary>
        /// Virtual hook over BuildUtil so derived reports can supply a different opening balance;
        /// GetForBalanceForward below does the same for the foreign balance.
        /// </summary>
        protected virtual Money GetBalanceForward(GLAccountRptData acctData)
        {
            return BuildUtil.GetBalanceForward(acctData);
        }

        protected virtual Money GetForBalanceForward(GLAccountRptData acctData)
        {
            return BuildUtil.GetForBalanceForward(acctData);
        }

        /// <summary>
        /// False is passed, so any currency description goes into the header's description, and
        /// AddCurrencyHeaderRow adds no separate line and returns null.
        /// </summary>
        protected virtual void AddAcctHeaderRow(GLAccountRptData rowData, Money balForward, Money forBalForward)
        {
            // setting the group header
            AddSectionHeaderRow(rowData, balForward, forBalForward, false);
            AddCurrencyHeaderRow(rowData, false);

        }
        /// <summary>
        /// For one account, walks the entries in query order and emits rows. It keeps a home
        /// running balance and, for accounts shown with foreign totals, a running balance in
        /// account currency. When deposit slip details are hidden, JOURN lines are summed per entry
        /// id by DepositSum instead of being written one by one, while other modules still get one
        /// row each. entry becomes true once any line passes AllowAdd.
        /// </summary>
        protected virtual void AddRowsForAcct(GLAccountRptData acctData, ref bool entry,
          Money balance, Money forBalance, ref bool hasAEPosted, ref bool hasAEImported)
        {
            short currRowData = 0;
            var transAmt = new Money(0.0);
            // Stays this zero in account currency unless multicurrency with foreign amounts shown
            // replaces it with each entry's foreign amount.
            var forTransAmt = new Money(0.0,acctData.Currency);
            var depositSum = new DepositSum();

            var isAddingCommentsToJournRecs = (GLReportOptions.CommentType == (int) GeneralLedgerOptionsModel.CommentTypes.ENTRYLINE);

            // True holds off the first WriteDepositSlipLine while nothing is stored; it stays true
            // when deposit slip details are shown, so the final write after the loop also does
            // nothing.
            depositSum.FirstLineInRep = true;
            var jourEntList = GetJournalEntries(acctData);
            foreach (JourEntryAndAcctRecRptData jourEntry in jourEntList)
            {
                if (AllowAdd(jourEntry))
                {
                    if (!GLReportOptions.ShowDepositSlipDetails)
                    {
                        // Example with an opening balance of 1000 and three lines: A (JOURN, id 5,
                        // +100), B (JOURN, id 5, +50) and C (VEN, id 6, -30). A starts a group at
                        // 1000, and Add makes it 100 and 1100. B raises it to 150 and 1150 and is
                        // not written itself. C's new id writes one row for id 5 with 150 and
                        // 1150, then starts its own group, which adds nothing. C is written
                        // individually with balance 1120.
                        if (jourEntry.JEntId != depositSum.GetDepositSlipJourId())
                        {
                            depositSum.WriteDepositSlipLine(this, acctData, jourEntry, ref currRowData);
                            depositSum.SetNewDepositSlipLine(jourEntry, balance, forBalance);
                        }

                        // Called for every allowed line while details are hidden, but only JOURN
                        // lines change the group totals.
                        depositSum.Add(jourEntry.Module, jourEntry.Amount, jourEntry.AmountFor);
                    }

                    transAmt = jourEntry.Amount;
                    // The home running balance grows for every allowed line, whether or not its
                    // row is written, so later rows and grouped rows include lines that are not
                    // shown.
                    balance += transAmt;

                    if (CompOther.Instance.UseMultiCurr)
                    {
                        if (GLReportOptions.ShowForeign != (int)GeneralLedgerOptionsModel.ShowForeignType.DontShow)
                            forTransAmt = jourEntry.AmountFor;
                        // The foreign running balance grows only for non-home accounts shown with
                        // totals; an amount in another currency is relabeled without conversion.
                        if (GLReportOptions.ShowForeign == (int)GeneralLedgerOptionsModel.ShowForeignType.ShowWithTotals &&
                            (acctData.Currency.ID != CompOther.Instance.HomeCurrencyID))
                        {
                            if (forBalance.Currency.ID == forTransAmt.Currency.ID)
                                forBalance += forTransAmt;
                            else
                                forBalance += new Money(forTransAmt.Amount, forBalance.Currency);
                        }
                    }

                    // Lines get their own row when details are shown; otherwise only non-JOURN
                    // lines do.
                    if (GLReportOptions.ShowDepositSlipDetails || jourEntry.Module != (int)MODULES.JOURN)
                    {
                        // The entry type is computed only for written lines, so the AE footnote
                        // flags reflect those lines alone.
                        var entryType = SetAEFootnoteFlags(jourEntry, ref hasAEPosted, ref hasAEImported);

                        // We need to change the layout's comment to include the line comments, and then format the line.
                        if (isAddingCommentsToJournRecs && (jourEntry.LineComment.Length != 0))
                            jourEntry.TranComment = jourEntry.LineComment;

                        // The row's amounts are this line's amount and the balances after it.
                        AddJournalEntryRowCells(jourEntry, acctData, transAmt, balance, forTransAmt, forBalance, entryType);
                    }
                    entry = true;
                }
            }
            if (entry)
                depositSum.WriteDepositSlipLine(this, acctData, jourEntList[jourEntList.Count - 1], ref currRowData);
        }

        /// <summary>
        /// Selects the account's entries between the report start and end dates. The date-sort flag
        /// and ShowCorrections come from the options, and the remaining numeric arguments are
        /// passed as given.
        /// </summary>
        protected virtual JourEntryAndAcctRecRptDataList GetJournalEntries(GLAccountRptData acctData)
        {
            var jourEntList = new JourEntryAndAcctRecRptDataList();
            jourEntList.SelectJourEntRecAndJourEntAcctByDate(
              BuildUtil.GetJourEntTBName(),
              BuildUtil.GetJourEntAcctTBName(),
              acctData.AcctNum,
              GLReportOptions.DateRange.StartDate,
              GLReportOptions.DateRange.EndDate,
              GLReportOptions.SortBy == (int) GeneralLedgerOptionsModel.SortByType.DATE,
              GLReportOptions.ShowCorrections,
              32,
              64,
              1);
            return jourEntList;

        }

        /// <summary>
        /// Factory hook: a derived builder can return a subclass with extra properties and override
        /// GetPropertyValue to expose them.
        /// </summary>
        protected virtual GeneralLedgerReportBuilder.GeneralLedgerRptData CreateReportRow()
        {
            return new GeneralLedgerReportBuilder.GeneralLedgerRptData();
        }

        /// <summary>
        /// Builds one entry row. The row is shown in account currency only under four conditions:
        /// multicurrency, ShowWithTotals, a non-home account, and a foreign amount not in home
        /// currency. In that case the debit and credit split uses the foreign amount, the balance
        /// comes from forBalance, and the code is the account's. Otherwise everything is in home
        /// currency. The row is appended only while ReportRows is set, and is returned in either
        /// case.
        /// </summary>
        protected virtual GeneralLedgerRptData AddJournalEntryRowCells(JourEntryAndAcctRecRptData jourEntry, GLAccountRptData acctData, Money transAmt, Money balance, Money forTransAmt, Money forBalance, int entryType)
        {
            var fMultiCurr = CompOther.Instance.UseMultiCurr;
            var bHomeCurrTrans = (CompOther.Instance.HomeCurrencyID == forTransAmt.Currency.ID);
            var bAcctCurrTotals = (fMultiCurr &&
                                  (GLReportOptions.ShowForeign == (int) GeneralLedgerOptionsModel.ShowForeignType.ShowWithTotals) &&
                                  (acctData.Currency.ID != CompOther.Instance.HomeCurrencyID));

            // Example: a non-home account with totals on and a foreign amount in that account's
            // currency gives the account currency ID; if the same line's foreign amount were in
            // home currency, the home ID is used.
            var currID = ((bAcctCurrTotals && !bHomeCurrTrans) ? acctData.Currency.ID : CompOther.Instance.HomeCurrencyID);

            var newRow = CreateReportRow();
            var jourNum = ReportJourEntryUtil.GetJourNumDisplayString(jourEntry.ID, jourEntry.Module, entryType);
            
            double debits = 0.0;
            double credits = 0.0;
            // Debits and credits are both zero before this call; AccountRanges fills them from the
            // signed amount and the account number.
            if (bAcctCurrTotals && !bHomeCurrTrans)
                AccountRanges.Instance.AccumulateCreditDebit(
                   acctData.AcctNum,
                    forTransAmt.Amount,
                    ref debits,
                    ref credits);
            else
            AccountRanges.Instance.AccumulateCreditDebit(
              acctData.AcctNum,
              transAmt.Amount,
              ref debits,
              ref credits);

            // The displayed comment is formatted by FormatRecordName from these entry fields, not
            // copied straight from TranComment.
            var jourEntAll = new JourEntAllRptData();
            jourEntAll.Comment = jourEntry.TranComment;
            jourEntAll.Type = jourEntry.Type;
            jourEntAll.Module = jourEntry.Module;
            jourEntAll.PymtClass = jourEntry.PymtClass;
            jourEntAll.RecId = jourEntry.RecId;
            newRow.TranComment = ReportJourEntryUtil.FormatRecordName(jourEntAll);
            newRow.IsGroupHeaderOnly = false;
            // Value 2 places entry rows after the header rows (0 and 1) when sorting on
            // GroupHeaderLine.
            newRow.GroupHeaderLine = 2;
            newRow.AcctNumId = acctData.AcctNum.AcctNumAsID;
            newRow.JourDate = jourEntry.JourDate;
            newRow.Source = jourEntry.Source;
            newRow.JourNumber = jourNum;
            newRow.ForeignAmount = forTransAmt;
            newRow.Debits = new Money(debits,currID);
            newRow.Credits = new Money(credits,currID);
            newRow.Module = (MODULES)jourEntry.Module;
            newRow.JournalType = (JOURNALTYPES) jourEntry.Type;
            newRow.JourEntRecId = jourEntry.RecId;
            newRow.JourEntId = jourEntry.JEntId;
            newRow.LineNumber = jourEntry.LineNum;
            newRow.PymtClass = jourEntry.PymtClass;
            if (bAcctCurrTotals && !bHomeCurrTrans)
            {
                newRow.CurrCode = acctData.Currency.CurrCode;
                // The balance is shown as an absolute value and the sign goes into BalanceType.
                // Example: a debit-type account with balance -250 shows 250 with the credit label.
                newRow.Balance = new Money(Math.Abs(forBalance.Amount), currID);
                newRow.BalanceType = GetBalanceType(acctData.AcctNum, forBalance);
            }
            else
            {
                newRow.CurrCode = "";
                newRow.Balance = new Money(Math.Abs(balance.Amount), currID);
                newRow.BalanceType = GetBalanceType(acctData.AcctNum, balance);
            }

            if (ReportRows != null)
                ReportRows.Add(newRow);
            return newRow;
        }

        /// <summary>
        /// Hook that returns true here; a derived report can drop lines, and a dropped line changes
        /// neither balance, nor DepositSum, nor entry.
        /// </summary>
        protected virtual bool AllowAdd(JourEntryAndAcctRecRptData jourEntry)
        {
            return true;
        }

        /// <summary>
        /// The flags are only ever set, never cleared, so a single AE line anywhere in the report
        /// turns its footnote on. The returned type also feeds the journal number display.
        /// </summary>
        protected virtual int SetAEFootnoteFlags(JourEntryAndAcctRecRptData jourEntry, ref bool hasAEPosted, ref bool hasAEImported)
        {
            var retVal = BuildUtil.GetJourEntEntryType(jourEntry.ID, jourEntry.Module, jourEntry.AEImport);
            if (retVal == (int) GeneralLedgerOptionsModel.GLJourEntryTypes.AEPOSTED)
                hasAEPosted = true;
            if (retVal == (int) GeneralLedgerOptionsModel.GLJourEntryTypes.AEIMPORT)
                hasAEImported = true;
            return retVal;
        }

        /// <summary>
        /// Header row with the balance forward and GroupHeaderLine 0. The balance is in account
        /// currency when multicurrency, ShowWithTotals and a non-home account all hold, and in home
        /// currency otherwise. The currency description is appended to the account description
        /// unless currDescOnSecondRow asks for a separate line.
        /// </summary>
        protected virtual GeneralLedgerRptData AddSectionHeaderRow(GLAccountRptData acctData, Money balForward, Money forBalForward, bool currDescOnSecondRow)
        {

            Money balance;
            if (CompOther.Instance.UseMultiCurr &&
               GLReportOptions.ShowForeign == (int) GeneralLedgerOptionsModel.ShowForeignType.ShowWithTotals&&
               (acctData.Currency.ID != CompOther.Instance.HomeCurrencyID))
                balance = forBalForward;
            else
                balance = balForward;

            var bHomeCurrTrans = (CompOther.Instance.HomeCurrencyID == acctData.Currency.ID);
            var bAcctCurrTotals = (CompOther.Instance.UseMultiCurr &&
                                  (GLReportOptions.ShowForeign == (int) GeneralLedgerOptionsModel.ShowForeignType.ShowWithTotals));
            // The currency ID follows the same condition as the balance choice, so the amount and
            // its currency agree.
            var currID = ((bAcctCurrTotals && !bHomeCurrTrans) ? acctData.Currency.ID : CompOther.Instance.HomeCurrencyID);
            var acctNumStr = GetNumberString(acctData.AcctNum);
            var acctDescStr = GetDescString(acctData);
            var currDesc = "";
            if ((bAcctCurrTotals) && (bHomeCurrTrans == false))
            {
                // Starting from an empty string leaves currDesc as just the currency text.
                currDesc = ReportMiscUtil.ConcatNameWithCurrencyDesc(currDesc, acctData.Currency.ID);
            }

            // in not included when we are on a second line and writing anyway, add to first one now
            if ((bAcctCurrTotals) && (bHomeCurrTrans == false))
            {
                if (!currDescOnSecondRow)
                {
                    acctDescStr += currDesc;
                }
            }

            var newRow = CreateReportRow();
            newRow.IsGroupHeaderOnly = true;
            newRow.GroupHeaderLine = 0;
            newRow.AcctNumId = acctData.AcctNum.AcctNumAsID;
            newRow.AcctNumStr = acctNumStr;
            newRow.AcctDescStr = acctDescStr;
            newRow.CurrDesc = currDesc;
            newRow.Balance = new Money(Math.Abs(balance.Amount), currID);
            newRow.BalanceType = GetBalanceType(acctData.AcctNum, balance);
            ReportRows.Add(newRow);

            return newRow;
        

        }

        /// <summary>
        /// Adds the separate currency line (GroupHeaderLine 1, no account number) only when
        /// currDescOnSecondRow is true and the account is non-home with foreign totals; otherwise
        /// it adds nothing and returns null.
        /// </summary>
        protected virtual GeneralLedgerRptData AddCurrencyHeaderRow(GLAccountRptData acctData, bool currDescOnSecondRow)
        {
            var bHomeCurrTrans = (CompOther.Instance.HomeCurrencyID == acctData.Currency.ID);
            var bAcctCurrTotals = (CompOther.Instance.UseMultiCurr &&
                                  (GLReportOptions.ShowForeign == (int) GeneralLedgerOptionsModel.ShowForeignType.ShowWithTotals));
            var acctNumStr = GetNumberString(acctData.AcctNum);
            var acctDescStr = GetDescString(acctData);
            var currDesc = "";
            if ((bAcctCurrTotals) && (bHomeCurrTrans == false))
            {
                currDesc = ReportMiscUtil.ConcatNameWithCurrencyDesc(currDesc, acctData.Currency.ID);
            }

            // Add additional line for the currency
            if ((bAcctCurrTotals) && (bHomeCurrTrans == false) && (currDescOnSecondRow))
            {
                var newRow = CreateReportRow();
                newRow.IsGroupHeaderOnly = true;
                newRow.GroupHeaderLine = 1;
                newRow.AcctNumId = acctData.AcctNum.AcctNumAsID;
                newRow.AcctNumStr = "";
                newRow.AcctDescStr = currDesc;
                newRow.BalanceType = "";
                ReportRows.Add(newRow);

                return newRow;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Resolves a click into a drill-down target, for data rows only (Row not -1, Data
        /// present); anything else goes to the base class. A group header opens the account. The
        /// Comment column opens the module's aged detail when the module has one. The source column
        /// opens the journal. Every other column opens the journal entries report for that single
        /// entry.
        /// </summary>
        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                var row = e.Data as GeneralLedgerRptData;
                // Flag bits are stripped from the stored type before it is compared with journal
                // types.
                var journalType =
                    (JOURNALTYPES)
                    ReportJourEntryUtil.StripJETypeFlags((short) row.JournalType);
                // Any click within a group header row opens the account, whatever the column.
                if (e.Group != -1)
                {

                    return new DrillDownToAccount(row.AcctNumId);
                }
                else if (e.Column == (int) GeneralLedgerReportColumns.ColumnID.Comment)
                {
                    var ddData = ModuleDrillDown.Create(row.Module).GetAgedDetailReportDrillDown();
                    // A null result means the module offers no such drill, and control falls
                    // through to the journal entries report at the end.
                    if (ddData != null)
                    {
                        ddData.DrillToID = row.JourEntRecId;
                        ddData.ColumnIDs.Add((int) GeneralLedgerReportColumns.ColumnID.Comment);
                        var drillDownVCDetail = ddData as DrillDownVCDetail;
                        if (drillDownVCDetail != null)
                            drillDownVCDetail.AsAtDate = row.JourDate;
                        var drillDownEmployeeAgedDetail = ddData as DrillDownEmployeeAgedDetail;
                        if (drillDownEmployeeAgedDetail != null)
                            drillDownEmployeeAgedDetail.IsCurrentYear = ((OptionsModel as GeneralLedgerOptionsModel).DateRange.IsCurrentYear);
                        return ddData;
                    }
                }
                else if (e.Column == (int) GeneralLedgerReportColumns.ColumnID.SourceNum)
                {
                    int detailLevel;
                    // Document entries with cheque or EFT payment classes are opened as expected
                    // journals, with the detail levels passed as given. Other VEN or CEN entries
                    // give no drill-down on this column.
                    if (journalType == JOURNALTYPES.DOCUMENT && row.PymtClass == (int) ReportJourEntryUtil.GLPymtClass.CHEQUE)
                    {
                        journalType = JOURNALTYPES.EXPECTED;
                        detailLevel = 3;
                    }
                    else if (journalType == JOURNALTYPES.DOCUMENT &&
                             row.PymtClass == (int) ReportJourEntryUtil.GLPymtClass.EFT)
                    {
                        journalType = JOURNALTYPES.EXPECTED;
                        detailLevel = 6;
                    }
                    else
                        // PX-8351: Drill down issues on Batch Num Column in Voucher based Journal entries report
                    {
                        var isModuleAP = (row.Module == MODULES.VEN);
                        var isModuleAR = (row.Module == MODULES.CEN);
                        if (isModuleAP || isModuleAR)
                            return null;
                        detailLevel = -1;
                    }
                    var ddReport = new DrillDownToJournal(row.Module, journalType, row.JourEntRecId, row.JourDate,
                                                          row.JourEntId, row.Source, 0, detailLevel);
                    if (ddReport != null)
                        ddReport.ColumnIDs.Add(e.Column);

                    return ddReport;
                }

                // assume the other columns just go to the detail
                return new Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports(row.Module,
                                                                                             journalType,
                                                                                             row.JourEntId,
                                                                                             row.JourEntId,
                                                                                             ((OptionsModel as GeneralLedgerOptionsModel).DateRange.FiscalYear))
                                                                                             {
                                                                                                 // Foreign amounts are shown in the target report
                                                                                                 // unless the options say DontShow; the entry id is
                                                                                                 // used as both ends of the range.
                                                                                                 ShowForeign =
                                                                                                     (((OptionsModel as GeneralLedgerOptionsModel).ShowForeign ==
                                                                                                      (int)GeneralLedgerOptionsModel.ShowForeignType.DontShow)
                                                                                                          ? false
                                                                                                          : true)
                                                                                             };


            }
            return base.GetDrillDownInfoForArgs(e);
        }
   
        /// <summary>
        /// Virtual so derived reports can format account numbers differently.
        /// </summary>
        protected virtual string GetNumberString(IAcctNum acctNum)
        {
            return acctNum.GetNumberString();
        }

        protected virtual string GetDescString(GLAccountRptData acctData)
        {
            // English mode shows the account name, and any other language shows the alternate
            // name.
            if (Simply.Domain.Utility.SimplyLanguage.Instance.UseEnglish())
                return acctData.Name;
            else
                return acctData.NameAlt;
        }

        /// <summary>
        /// For debit-type accounts, zero or positive means debit; for all other accounts the
        /// meaning is reversed. Example: a credit-type account at 300 gets the credit label, and at
        /// -300 the debit label; a zero balance reads as debit or credit according to the account
        /// type.
        /// </summary>
        private string GetBalanceType(IAcctNum acct, Money balance)
        {
            if (AccountRanges.Instance.IsDebitType(acct))
            {
                return (balance.Amount >= 0 ? DEBITSTRING : CREDITSTRING);
            }
            return (balance.Amount >= 0 ? CREDITSTRING : DEBITSTRING);
        }
     
        private void GetRunningTotal(GLAccountRptData acctData, DateTime? startDate, DateTime? endDate, ref double dAmtTemp, ref double dAmtForTemp)
        {
            var totAcctData = new JourEntryBalForwardRptDataList();

            totAcctData.SumJourEntryAmountsByIdDate(
             BuildUtil.GetJourEntTBName(),
             BuildUtil.GetJourEntAcctTBName(),
             acctData.AcctNum,
             startDate,
             endDate);

            dAmtTemp = totAcctData[0].Amt;
            dAmtForTemp = totAcctData[0].AmtFor;
        }
        #endregion
    }
}
