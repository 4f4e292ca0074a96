/*
 * Builds a report that revalues foreign-currency balances at an exchange rate and shows the
 * resulting gain or loss. The options model stores one rate for the foreign currency. The column
 * set defines six report columns. The builder pulls foreign-only trial-balance lines and turns
 * each into a report line with a revalued amount and a gain/loss. It then groups the lines by
 * account (and by department when enabled) and adds group totals and a grand total. GetReportData
 * sets the shared m_groupID and m_groupName before each Construct call, which stamps them on every
 * line. CreateSummary reads the column fields that CreateColumnForID assigns, so the columns must
 * exist before summaries are built.
 */
using System;
using HAlign = Sage.Simply.DataTypes.HAlign;
using System.Collections.Generic;
using System.Text;

using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;
using Simply.Domain.CurrencyUtils;
using Simply.Domain.Reports.FinancialReports.REGL;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.FinancialReports.UREGL
{
    #region UREGLReportOptionsModel

    /// <summary>
    /// defines the options for the report description.
    /// </summary>
    public class UREGLReportOptionsModelBasic : UREGLReportOptionsModel, IExchangeRateModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UREGLReportOptionsModelBasic"/> class.
        /// </summary>
        public UREGLReportOptionsModelBasic()
            : base()
        {
        }

        #region Test properties

        /// <summary>
        /// Gets the currency USED.
        /// </summary>
        /// <value>The currency USED.</value>
        public CurrencyInfo CurrencyUsed
        {
            get
            {
                // Queried from the currency list on every access rather than cached. The result
                // may be null: the ExchangeRate getter and InitAsDefaultTemplate guard against
                // that, but the ExchangeRate setter, RevalueGroupName and InitializeExchangeRate
                // dereference it directly, so they require a foreign currency to exist.
                return Currencies.Instance.GetForeignCurrency();
            }
        }

        /// <summary>
        /// Gets and sets the exchange rate.
        /// </summary>
        /// <value>.</value>
        public double ExchangeRate
        {
            get
            {
                if (CurrencyUsed != null)
                {
                    // Returns whatever rate the options hold for this currency's ID, so the getter
                    // always reflects the stored ExchRates entry rather than a local field.
                    return GetCurrencyRateById(CurrencyUsed.ID);
                }

                // Zero with no foreign currency, which ValidateExchangeRates then treats as a
                // missing rate.
                return 0;
            } 

            set
            {
                // Compares against the current getter value, so assigning the same rate raises
                // neither the pre- nor the post-set notification and leaves ExchRates untouched.
                if (ExchangeRate != value)
                {
                    // Notifies with the old and new value before the stored entry changes;
                    // PostPropertySet is paired with it in the finally block.
                    PrePropertySet("ExchangeRate", ExchangeRate, value);

                    // The try/finally guarantees PostPropertySet runs even if finding or adding
                    // the rate entry throws, so the pre/post notifications always come in pairs.
                    try
                    {
                        // Looks for an existing entry for this currency, so at most one ExchRates
                        // entry per currency is kept rather than a duplicate added on each set.
                        ReportOptionsExchRate roExchRate = FindReportOptionsExchRate(ExchRates, CurrencyUsed.ID);

                        if (roExchRate == null)
                        {
                            // No entry yet: a new one is keyed by the options' ReportOptionsID and
                            // the currency ID, given the rate, then appended.
                            roExchRate = new ReportOptionsExchRate(ReportOptions.ReportOptionsID, CurrencyUsed.ID);

                            roExchRate.ExchRate = value;

                            ExchRates.Add(roExchRate);
                        }
                        else
                        {
                            roExchRate.ExchRate = value;
                        }
                    }
                    finally
                    {
                        PostPropertySet("ExchangeRate", value);
                    }
                }
            }
        }

        public string RevalueGroupName
        {
            get
            {
                // The localized text is used as a format string with the currency description as
                // its only argument.
                string str = SimplyLanguage.Instance.GetString("regl", "UREGLREVDUAL");

                str = String.Format(str, CurrencyUsed.Description);

                return str;
            }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Initializes the defaults.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            // Base defaults run first; the rate is then rebuilt only when a foreign currency
            // exists, since InitializeExchangeRate dereferences CurrencyUsed.
            base.InitAsDefaultTemplate();

            if (CurrencyUsed != null)
            {
                InitializeExchangeRate();
            }
        }

        #endregion
        #region Protected methods

        protected void InitializeExchangeRate()
        {
            // Clearing first leaves exactly one rate entry afterwards, for the foreign currency,
            // whatever was stored before.
            ExchRates.Clear();

            ReportOptionsExchRate exchRate = new ReportOptionsExchRate(ReportOptions.ReportOptionsID, CurrencyUsed.ID);

            // Uses the stored rate record closest to the as-at date; when there is none the rate
            // falls back to 0 on the next line.
            ExchangeRate ex = Currencies.GetClosestExchRateRec(CurrencyUsed, AsAtDate.AsAtDate);

            // A rate of 0 here later stops the report in ValidateExchangeRates unless it is shown
            // from the report center.
            exchRate.ExchRate = ex == null ? 0 : ex.ExchRate;

            ExchRates.Add(exchRate);
        }

        protected override bool ValidateExchangeRates()
        {
            if (ShowingFromReportCenter)
            {
                // An exchange rate must be entered before running...however, if printing from the Report Center
                //  the customer is just previewing a report, so we don't want to alert or not show the report
                //  if this value is zero
                return true;
            }

            // Zero or negative rates both count as missing: the user gets a stop alert and false
            // blocks the run.
            if (ExchangeRate <= 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VALUEREQUIRED, "Currency", "CURRNORATE"));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the event when the the user changes the value of as at date in the UI.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Simply.Framework.Domain.Reports.ReportDateUIChangedEventArgs"/> instance containing the event data.</param>
        protected override void AsAtDate_AsAtDateUIChanged(object sender, ReportDateUIChangedEventArgs e)
        {
            // Only as-at date changes react; other change types keep the current rate.
            if (e.Type == ReportDateUIChangedEventArgs.ChangeType.AsAtDate)
            {
                bool isValiDate = default(bool);
                // isValiDate is filled by reference; uiDate is only used when it is true, so
                // unparsable input leaves the rate unchanged.
                DateTime? uiDate = DateFormat.IsValidDate(AsAtDate.AsAtDateUI.DateString, ref isValiDate);
                if (isValiDate)
                {
                    double closestExchangeRate = Currencies.GetClosestExchRate(CurrencyUsed, uiDate);
                    // Assigns through the property setter, so notifications fire and the stored
                    // entry is updated. A new valid date therefore replaces any rate the user
                    // typed earlier with the rate closest to that date.
                    ExchangeRate = closestExchangeRate;
                }
            }
        }

        #endregion
    }

    #endregion

    #region UREGLReportColumns

    /// <summary>
    /// Class holds the columns config (headers, widths, HotCaps, and AlignType).
    /// Of the selected columns.
    /// </summary>
    public class UREGLReportColumns : ReportColumns
	{
        #region Class enumeration

        /// <summary>
        /// Each value is passed as both of the first two SimplyReportColumn arguments and cast back
        /// from col.ID in the builder's CreateColumnForID, so adding or reordering members must be
        /// matched in that switch.
        /// </summary>
        public enum ColumnID
        {
            Name,
            ForeignAmount,
            RevalueExchRate,
            RevalueAmount,
            OriginalAmount,
            GainLoss
        }

        #endregion

        /// <summary>
        /// The name column has a fixed width while every other column is sized from
        /// ReportColumns.MoneyWidth.
        /// </summary>
        readonly int UREGLNAMWIDTH = 31;

        /// <summary>
        /// Initializes a new instance of the <see cref="UREGLReportColumns"/> class.
        /// </summary>
        public UREGLReportColumns()
            : base()
        {
        }

        /// <summary>
        /// Initializes the default.
        /// </summary>
        public override void InitDefault()
        {
            string cHdr = "";
            string cHC = "";

            string forAmt = "";
            string revRate = "";
            string revHomeAmt = "";
            string orgHomeAmt = "";
            string gl = "";

            // Widths are relative to MoneyWidth: with a money width of W, the foreign and revalued
            // amounts get W+1, the rate and original amount W+2, and gain/loss W.
            int nWidth = ReportColumns.MoneyWidth;

            // Assign the Name column
            cHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_REALGAINLOSS_NAME");
            cHC = cHdr;
            // Only the name column is left aligned; all numeric columns below align right in both
            // alignment arguments.
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.Name, (int)ColumnID.Name, UREGLNAMWIDTH, cHdr, cHC, HAlign.Left, HAlign.Left));

            forAmt = SimplyLanguage.Instance.GetString("Genledre", "GLMULTICURRAMT");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.ForeignAmount, (int)ColumnID.ForeignAmount, nWidth + 1, forAmt, forAmt, HAlign.Right, HAlign.Right));

            revRate = SimplyLanguage.Instance.GetString("regl", "UREGLREVRATE");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.RevalueExchRate, (int)ColumnID.RevalueExchRate, ReportColumns.MoneyWidth + 2, revRate, revRate, HAlign.Right, HAlign.Right));

            revHomeAmt = SimplyLanguage.Instance.GetString("regl", "UREGLREVAMT");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.RevalueAmount, (int)ColumnID.RevalueAmount, nWidth + 1, revHomeAmt, revHomeAmt, HAlign.Right, HAlign.Right));

            orgHomeAmt = SimplyLanguage.Instance.GetString("regl", "UREGLORIRATE");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.OriginalAmount, (int)ColumnID.OriginalAmount, nWidth + 2, orgHomeAmt, orgHomeAmt, HAlign.Right, HAlign.Right));

            gl = SimplyLanguage.Instance.GetString("regl", "UREGLGAIN");
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.GainLoss, (int)ColumnID.GainLoss, nWidth, gl, gl, HAlign.Right, HAlign.Right));
        }

        #region Clone methods

        /// <summary>
        ///Clone this object.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // No state beyond the base column lists is held here, so a fresh instance plus the
            // base CopyTo is a full copy.
            UREGLReportColumns reportColumn = new UREGLReportColumns();

            CopyTo(reportColumn);

            return reportColumn;
        }

        /// <summary>
        /// Equalses the specified o.
        /// </summary>
        /// <param name="o">The o.</param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Exact runtime type comparison, so an instance of a derived class is never equal to
            // one of this class.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            UREGLReportColumns other = (UREGLReportColumns)o;

            // Equality reduces to the base comparison, and GetHashCode below also defers to the
            // base, keeping the two consistent.
            if (!base.Equals(o))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the hash code for this object.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copy this object to the specified target.
        /// </summary>
        /// <param name="obj">The obj.</param>
        protected override void CopyTo(object obj)
        {
            base.CopyTo(obj);
        }

        #endregion
    }
    #endregion

    public class UREGLReportBuilder : ReportBuilderDrillToReport
    {
        #region Class enumeration

        // MUST be greater than any actual id's
        // The AR and AP detail lines will have the same ID as their group
        public const int CUSTOMERGROUPID = 1000000;
        /// <summary>
        /// One above CUSTOMERGROUPID; GetReportData sets each of these as the group ID of the AR or
        /// AP lines. Both constants must stay above the sequential IDs given to foreign accounts,
        /// which start at 0.
        /// </summary>
        public const int VENDORGROUPID = 1000001;

        /// <summary>
        /// GetDrillDownInfoForArgs compares e.Group against these values, which are 0, 1 and 2 in
        /// declaration order.
        /// </summary>
        private enum GroupType
        {
            ForeignAccount,
            AccountReceivable,
            AccountPayable
        }

        #endregion

        #region Member variables

        #region Columns

        /// <summary>
        /// These column fields are assigned in CreateColumnForID and read by CreateSummary; they
        /// stay null until that column has been created.
        /// </summary>
        DoubleColumn m_foreignAmountColumn;

        DoubleColumn m_revalueAmountColumn;

        DoubleColumn m_originalAmountColumn;

        DoubleColumn m_gainLossColumn;

        #endregion

        /// <summary>
        /// Current group state, set by GetReportData and copied onto each line by
        /// ConstructOneUREGLRptLine, so it must be set before lines for a group are built.
        /// </summary>
        int m_groupID;

        string m_groupName;

        #endregion

        protected UREGLReportOptionsModel UREGLOptions
        {
            get
            {
                // An as-cast, so this is null if the options model is of another type; most
                // builder methods dereference it without a check.
                return OptionsModel as UREGLReportOptionsModel;
            }
        }

        protected override int DetailIndent
        {
            get
            {
                return 26;
            }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The viewer gets the same options model, so it sees the options' exchange rates and
            // department setting.
            UREGLReportViewer viewer = new UREGLReportViewer(data, descriptor, UREGLOptions);

            return viewer;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableColumn = null;
            // col.ID is cast back to the ColumnID values that UREGLReportColumns assigned.
            switch ((UREGLReportColumns.ColumnID)col.ID)
            {
                case UREGLReportColumns.ColumnID.Name:
                    tableColumn = ConvertToTextColumn(col, "Name");
                    break;

                case UREGLReportColumns.ColumnID.ForeignAmount:
                    // Each numeric column is given "-" as its zero string. The foreign amount is a
                    // money column set to show only the foreign part.
                    m_foreignAmountColumn = ConvertToMoneyColumn(col, "ForeignAmount", "-");
                    (m_foreignAmountColumn as MoneyColumn).ShowOnlyForeign = true;
                    tableColumn = m_foreignAmountColumn;
                    break;

                case UREGLReportColumns.ColumnID.RevalueExchRate:
                    // Uses the nested UREGLDoubleColumn so home-currency rows get no rate cell;
                    // the rate is then formatted with seven decimals.
                    tableColumn = ConvertToUREGLDoubleColumn(col, "RevalueExchRate", "-");
                    (tableColumn as DoubleColumn).DecFormat.NumDecs = 7;
                    break;

                case UREGLReportColumns.ColumnID.RevalueAmount:
                    // Kept in a field because CreateSummary adds a group sum for it.
                    m_revalueAmountColumn = ConvertToDoubleColumn(col, "RevalueAmount", "-");
                    tableColumn = m_revalueAmountColumn;
                    break;

                case UREGLReportColumns.ColumnID.OriginalAmount:
                    m_originalAmountColumn = ConvertToDoubleColumn(col, "OriginalAmount", "-");
                    tableColumn = m_originalAmountColumn;
                    break;

                case UREGLReportColumns.ColumnID.GainLoss:
                    // Gain/loss is the only column summed in the grand total, so its total format
                    // is set explicitly.
                    m_gainLossColumn = ConvertToDoubleColumn(col, "GainLoss", "-");
                    // set the home currency dec format for the GainLoss column (since it doesn't have any foreign amounts)
                    m_gainLossColumn.TotalDecFormat = CreateHomeCurrencyDecFormat(m_gainLossColumn.DecFormat, null);
                    tableColumn = m_gainLossColumn;
                    break;

                // Unknown IDs return null.
                default:
                    break;
            }

            return tableColumn;
        }

        protected DoubleColumn ConvertToUREGLDoubleColumn(SimplyReportColumn col, string propertyName, string zeroString)
        {
            // Builds the custom column with the standard width calculation, then applies the same
            // extra double-column setup used elsewhere in this builder.
            UREGLDoubleColumn colInfo = new UREGLDoubleColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));
            AddAdditionalDoubleInfo(col, colInfo, zeroString);
            return colInfo;
        }

        protected override RawData CreateRawData()
        {
            IBasicList reportData = GetReportData();

            ListData data = new ListData(reportData);

            // Sorts on CurrIDForSort, which puts home-currency lines (key int.MaxValue) after all
            // foreign-currency lines; e.g. currency IDs 3 and 5 sort before a home line.
            data.Sort.Add(new DataSort(new PropertySort("CurrIDForSort")));

            return data;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // Relies on the base descriptor being a TabularDescriptor; with any other type
            // baseDesc is null and the next line throws.
            TabularDescriptor baseDesc = base.CreateDescriptor() as TabularDescriptor;

            // Groupings are built after the base descriptor, which must already have run
            // CreateColumnForID, because CreateGroups calls CreateSummary and that reads the
            // column fields.
            baseDesc.Groupings = CreateGroups(baseDesc);

            // The grand total sums only gain/loss, with a blank row before it.
            ReportSummary grandTotal = CreateSummary(true);
            grandTotal.BlankRowBefore = true;

            baseDesc.AddReportSummary(grandTotal);

            return baseDesc;
        }

        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Row -1 and null data fall through to the base drill-down.
            if (e.Row != -1 && e.Data != null)
            {
                UREGLRptLine rptLine = e.Data as UREGLRptLine;

                // Only the ForeignAccount and AccountReceivable values drill to the line's
                // account; AccountPayable and any other group value use the base behaviour.
                if (e.Group == (int)GroupType.ForeignAccount || e.Group == (int)GroupType.AccountReceivable)
                {
                    return new DrillDownToAccount(rptLine.AcctNum);
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        #region Private Methods

        private List<DataGrouping> CreateGroups(TabularDescriptor descriptor)
        {
            List<DataGrouping> groups = new List<DataGrouping>();

            // Top level groups by the GroupID property and labels each group with GroupName. These
            // are the values GetReportData stamps on each line.
            TabularReportGrouping grp = new TabularReportGrouping("GroupID", "GroupName", 0);
            grp.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
            grp.RepeatHorizontal = true;
            grp.Direction = DataSort.SORT_DIRECTION.ASCENDING;
            ReportSummary grpSummary = CreateSummary(false);
            grp.AddSummary(grpSummary);
            groups.Add(grp);

            // If we show departments then add a second level group for them
            if (UREGLOptions.CanShowDepartments)
            {
                // The second level groups by DeptID, labelled by AcctDeptName and indented under
                // the account group. Each group level gets its own summary.
                grp = new TabularReportGrouping("DeptID", "AcctDeptName", 0);
                grp.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
                grp.RepeatHorizontal = true;
                grp.Direction = DataSort.SORT_DIRECTION.ASCENDING;
                grp.Indent = 10;
                grpSummary = CreateSummary(false);
                grp.AddSummary(grpSummary);
                groups.Add(grp);
            }

            return groups;
        }

        private ReportSummary CreateSummary(bool grandTotal)
        {
            List<ColSummary> summaries = new List<ColSummary>();

            // Group summaries total the foreign, revalued and original amounts. The grand total
            // leaves them out and sums gain/loss alone.
            if (!grandTotal)
            {
                // Reading the column IDs throws if CreateColumnForID has not yet assigned these
                // fields.
                summaries.Add(new MoneySummary(m_foreignAmountColumn.ID, m_foreignAmountColumn));
                summaries.Add(new SumSummary(m_revalueAmountColumn.ID, m_revalueAmountColumn));
                summaries.Add(new SumSummary(m_originalAmountColumn.ID, m_originalAmountColumn));
            }
            summaries.Add(new SumSummary(m_gainLossColumn.ID, m_gainLossColumn));

            ReportSummary rptSummary = new ReportSummary(String.Empty, summaries);

            // Don't show the summary for a group that only has one item.
            // This is applicable for the groups where there needs to be 
            // two groups (AR &  AP account), but only one balance (and
            // hence only one line) is expected.
            rptSummary.SuppressForSingleItem = !grandTotal;

            // Both group and grand summaries get a blank row after. Only the grand total gets its
            // label, label style and the double line below.
            rptSummary.BlankRowAfter = true;

            if (grandTotal)
            {
                rptSummary.SummaryText = SimplyLanguage.Instance.GetString("regl", "UREGLTOTSTR");
                rptSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.LabelRow);
                rptSummary.DoubleLineAfter = true;
                rptSummary.SingleLineBefore = false;
            }

            return rptSummary;
        }

        #endregion

        #region Get the raw data

        #region Private methods

        List<FinancialStateRptLine> BuildTrialBalanceData()
        {
            FinancialStateDataBuilderUtil reportTypeUtil = new FinancialStateDataBuilderUtil();
            // The builder is asked for one balance, which is why lines are later read at index [0]
            // of each balance array.
            UREGLDataBuilder builder = new UREGLDataBuilder(reportTypeUtil, 1);

            // Passed as the options' start account number, with the base date as last closed
            // period and the chosen as-at date as the balance date.
            int startAcctNum = 1000;
            DateTime? lastClosedPeriod = SimplyBaseDate.NEWBDATE;
            DateTime? dBalanceAtDate = UREGLOptions.AsAtDate.AsAtDate;
            bool canShowDepartments = UREGLOptions.CanShowDepartments;
            // The list is empty unless departments are shown; otherwise it holds every active
            // department.
            List<int> successfulDeptIDList = GetDeptIDList();
            // Requests foreign balances only.
            bool isForeignOnly = true;

            TrialBalanceDataBuilderOptions options = new TrialBalanceDataBuilderOptions(
                0,
                startAcctNum,
                lastClosedPeriod,
                dBalanceAtDate,
                canShowDepartments,
                successfulDeptIDList,
                isForeignOnly);

            // Fills builder.ReportDataLines, which is returned as the raw trial-balance lines.
            builder.BuildSingleSetOfBalances(options, ProgressManager);

            return builder.ReportDataLines;
        }

        IBasicList GetReportData()
        {
            BasicList<UREGLRptLine> reportData = new BasicList<UREGLRptLine>();

            // build up the data of the trial balance report that has the foreign balances
            List<FinancialStateRptLine> trialBalanceLines = BuildTrialBalanceData();

            // Restart numbering on every build. The first foreign account becomes group 0, the
            // next group 1, and so on, while AR and AP use their fixed constants.
            m_groupID = 0;
            int homeCurrID = Currencies.Instance.GetHomeCurrency().ID;

            // Every element must be a TrialBalanceRptLine, or the foreach cast throws.
            foreach (TrialBalanceRptLine trialLine in trialBalanceLines)
            {
                // Standard foreign Gen Ledger accounts
                if (trialLine.CurrencyID != homeCurrID)
                {
                    m_groupName = REGLReportBuilder.GetAccountName(new Sage.Simply.Domain.Entities.AcctNum(trialLine.AccountNum), 0);

                    List<UREGLRptLine> forLines = ConstructForeignAcctLines(trialLine);

                    reportData.AddRange(forLines);

                    ++m_groupID;
                }
                else if (trialLine.AccountNum == LinkedAccounts.Instance.AccountReceivable.AcctNumAsID) // AR account
                {
                    // The AR account gets the fixed customer group ID, then one line per foreign
                    // currency from ConstructAPARAcctLines.
                    m_groupID = CUSTOMERGROUPID;
                    m_groupName = REGLReportBuilder.GetAccountName(new Sage.Simply.Domain.Entities.AcctNum(trialLine.AccountNum), 0);

                    List<UREGLRptLine> arLines = ConstructAPARAcctLines(trialLine);

                    reportData.AddRange(arLines);

                    ++m_groupID;
                }
                else if (trialLine.AccountNum == LinkedAccounts.Instance.AccountPayable.AcctNumAsID) // AP account
                {
                    m_groupID = VENDORGROUPID;
                    m_groupName = REGLReportBuilder.GetAccountName(new Sage.Simply.Domain.Entities.AcctNum(trialLine.AccountNum), 0);

                    List<UREGLRptLine> arLines = ConstructAPARAcctLines(trialLine);

                    reportData.AddRange(arLines);

                    ++m_groupID;
                }
            }

            return reportData;
        }

        List<int> GetDeptIDList()
        {
            List<int> deptIDList = new List<int>();
            if (UREGLOptions.CanShowDepartments)
            {
                IBasicList allDepts = Departments.Instance.DeptCollection;

                foreach (AccountDept dept in allDepts)
                {
                    // Inactive departments are left out of the list passed to the trial-balance
                    // builder.
                    if (dept.Active)
                    {
                        deptIDList.Add(dept.ID);
                    }
                }
            }

            return deptIDList;
        }

        /// <summary>
        /// Create a line for each department, with the foreign amount for each department, etc
        /// </summary>
        /// <param name="trialLine"></param>
        /// <returns></returns>
        List<UREGLRptLine> ConstructForeignAcctLines(TrialBalanceRptLine trialLine)
        {
            List<UREGLRptLine> forLines = new List<UREGLRptLine>();
            // Any department entries mean the first line comes from Departments[0]. Otherwise it
            // comes from the account's own balances.
            bool hasMultipleDepartments = trialLine.Departments != null && trialLine.Departments.Count > 0;

            Money amount;
            double original;

            if (hasMultipleDepartments)
            {
                TrialBalanceRptDeptLine trialDeptLine = trialLine.Departments[0] as TrialBalanceRptDeptLine;
                amount = trialDeptLine.ForeignBalances[0];
                original = trialDeptLine.Balances[0];
            }
            else
            {
                amount = trialLine.ForeignBalances[0];
                original = trialLine.Balances[0];
            }

            // The key 0 labels the first line with the localized not-assigned department text. The
            // key -1 gives it an empty department name (see ConstructOneUREGLRptLine).
            int deptIDKey = hasMultipleDepartments ? 0 : -1;

            // The first line will be either the totals over all departments for this account
            // or just the single balance
            UREGLRptLine forLine = ConstructOneUREGLRptLine(
                trialLine.CurrencyID,
                trialLine.AccountNum,
                deptIDKey,
                string.Empty,
                amount,
                original);

            forLines.Add(forLine);

            if (UREGLOptions.CanShowDepartments)
            {
                if (hasMultipleDepartments)
                {
                    // Index 0 was already used for the first line, so department lines start at 1.
                    // Entries with DeptID -1 are skipped.
                    for (int i = 1; i < trialLine.Departments.Count; ++i)
                    {
                        TrialBalanceRptDeptLine trialDeptLine = trialLine.Departments[i] as TrialBalanceRptDeptLine;
                        if (trialDeptLine.DeptID == -1)
                        {
                            continue;
                        }
                        forLine = ConstructOneUREGLRptLine(
                            trialLine.CurrencyID,
                            trialLine.AccountNum,
                            trialDeptLine.DeptID,
                            string.Empty,
                            trialDeptLine.ForeignBalances[0],
                            trialDeptLine.Balances[0]);

                        forLines.Add(forLine);
                    }
                }
            }

            return forLines;
        }

        List<UREGLRptLine> ConstructAPARAcctLines(TrialBalanceRptLine trialLine)
        {
            List<UREGLRptLine> arLines = new List<UREGLRptLine>();

            //only construct line when the foreign list is not empty.
            // this is to solve the problem when AP/AR account has no balance, but will have an empty gain/loss line.
            if (trialLine.ForeignLines != null && trialLine.ForeignLines.Count > 0)
            {
                int homeCurrID = Currencies.Instance.GetHomeCurrency().ID;

                //build departments with null values up to the the department with the greatest amount of departments
                int maxNumOfDepartments = 0;

                // Loop thru all the candidate currencies/balances for this account
                foreach (TrialBalanceForeignLine foreignLine in trialLine.ForeignLines)
                {
                    // Loop thru all the department balances for candidate currency/balances
                    // Attempt to reconcile departments between all balances (Note: currency conversion by department
                    // not possible so final conversions will most likely be wrong depending on department balances)

                    if (foreignLine.Departments != null && foreignLine.Departments.Count > 0)
                    {
                        // Assigned rather than compared, so after the loop this holds the
                        // department count of the last foreign line that has departments.
                        maxNumOfDepartments = foreignLine.Departments.Count;

                        TrialBalanceForeignDeptLine deptLine = foreignLine.Departments[0];

                        // Each currency's first line uses department index 0 with deptID 0. A
                        // currency without departments uses its own balances, also with deptID 0.
                        UREGLRptLine earLine = ConstructOneUREGLRptLine(
                            foreignLine.CurrencyID,
                            trialLine.AccountNum,
                            0,
                            foreignLine.Description,
                            deptLine.ForeignBalances[0],
                            deptLine.Balances[0]);
                        arLines.Add(earLine);
                    }
                    else
                    {
                        UREGLRptLine arLine = ConstructOneUREGLRptLine(
                            foreignLine.CurrencyID,
                            trialLine.AccountNum,
                            0,
                            foreignLine.Description,
                            foreignLine.ForeignBalances[0],
                            foreignLine.Balances[0]);

                        arLines.Add(arLine);
                    }
                }

                if (UREGLOptions.CanShowDepartments)
                {
                    // this is for the all zero lines that do not have actual department balances,
                    // but how to make use of the all zero balances from the balance table?
                    for (int j = 1; j < maxNumOfDepartments; ++j)
                    {
                        foreach (TrialBalanceForeignLine foreignLine in trialLine.ForeignLines)
                        {
                            if (foreignLine.Departments != null && foreignLine.Departments.Count >= maxNumOfDepartments)
                            {
                                TrialBalanceForeignDeptLine deptLine = foreignLine.Departments[j];
                                if (deptLine.DeptID == -1)
                                {
                                    // A DeptID of -1 stops the scan of the remaining currencies
                                    // for this index j only; the next j still runs.
                                    break;
                                }
                                Money amount = deptLine.ForeignBalances[0];
                                double original = deptLine.Balances[0];

                                UREGLRptLine arLine = ConstructOneUREGLRptLine(
                                    foreignLine.CurrencyID,
                                    trialLine.AccountNum,
                                    deptLine.DeptID,
                                    foreignLine.Description,
                                    amount,
                                    original);
                                arLines.Add(arLine);
                            }
                        }
                    }
                }
            }

            return arLines;
        }

        UREGLRptLine ConstructOneUREGLRptLine(
            int currencyID,
            int acctNum,
            int deptID,
            string currencyName,
            Money foreignBalance,
            double originalBalance)
        {
            // GroupID and GroupName come from the builder's current group state, so they must be
            // set before this call.
            int homeCurrencyID = Currencies.Instance.GetHomeCurrency().ID;

            UREGLRptLine rptLine = new UREGLRptLine();

            rptLine.GroupID = m_groupID;
            rptLine.GroupName = m_groupName;

            rptLine.AcctNum = acctNum;
            rptLine.DeptID = deptID;

            // A deptID of -1 gives an empty name, 0 gives the localized not-assigned label, and
            // any other ID gives the account-department name.
            rptLine.AcctDeptName = (deptID == -1) ? string.Empty :
                (deptID == 0) ? SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT") :
                REGLReportBuilder.GetAccountName(new Sage.Simply.Domain.Entities.AcctNum(acctNum), deptID);

            rptLine.Name = currencyName;

            rptLine.OriginalAmount = new Money(originalBalance).Amount;

            // Home-currency lines keep their original amount as the revalued amount, a zero
            // foreign amount, and no rate or gain/loss.
            if (currencyID == homeCurrencyID)
            {
                rptLine.RevalueAmount = rptLine.OriginalAmount;
                rptLine.ForeignAmount = new Money(0);
            }
            else
            {
                rptLine.ForeignAmount = foreignBalance;

                // The options' rate table must contain this currency ID.
                rptLine.RevalueExchRate = UREGLOptions.ExchangeRates[currencyID];

                // Example: foreign 1000 at rate 1.25 revalues to 1250. Against an original 1200
                // that is a gain of 50, and the sign is reversed below for accounts that are not
                // debit type.
                double revalueAmt = rptLine.ForeignAmount.Amount * rptLine.RevalueExchRate;

                rptLine.RevalueAmount = new Money(revalueAmt).Amount;

                rptLine.GainLoss = rptLine.RevalueAmount - rptLine.OriginalAmount;

                AccountRanges acctRanges = AccountRanges.Instance;
                bool isDebitType = acctRanges.IsDebitType(new AcctNum(acctNum));
                if (!isDebitType)
                {
                    // This seems based on maintaining consistency in positive values in the
                    // GL Reval and UR reports (per bug 27897)
                    rptLine.GainLoss *= -1;
                }
            }

            // Home-currency lines get int.MaxValue so the CurrIDForSort sort in CreateRawData
            // places them last.
            rptLine.CurrIDForSort = (currencyID == homeCurrencyID) ? int.MaxValue : currencyID;

            return rptLine;
        }
        #endregion

        private class UREGLDataBuilder : TrialBalanceDataBuilder
        {
            public UREGLDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
                : base(reportTypeUtil, numOfBalances)
            {
            }

            protected override bool CanBuildForeignBalancesAP
            {
                // Returning true turns on the base builder's AP and AR foreign-balance option for
                // this report, and GetReportData reads the AP/AR foreign lines that result.
                get { return true; }
            }

            protected override bool CanBuildForeignBalancesAR
            {
                get { return true; }
            }
        }

        #endregion

        #region Inner classes



        private class UREGLDoubleColumn : DoubleColumn
        {
            public UREGLDoubleColumn(int id, string header, string property, int width)
                : base (id, header, property, width)
            {
            }

            public override CellComponent CreateCell(object obj)
            {
                // Anything other than a UREGLRptLine gets no cell.
                UREGLRptLine rptLine = obj as UREGLRptLine;
                if (rptLine == null)
                {
                    return null;
                }

                // if the currency is the home currency, we won't create the cell
                if (rptLine.ForeignAmount.Currency.ID == Currencies.Instance.GetHomeCurrency().ID)
                {
                    return null;
                }

                return base.CreateCell(obj);
            }
        }

        #endregion
    }
}
