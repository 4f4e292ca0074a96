/*
 * Holds the user's choices for the cash flow projection report. Each checkbox and the day count
 * are stored in the shared ReportOptions record, and the account choice lives in a nested ledger
 * category that keeps at most one account selected. Checkbox setters act only when the value
 * actually changes, and they wrap the write in PrePropertySet/PostPropertySet. The recurring
 * credit card sales option depends on two things: the recurring transactions option, and whether
 * the selected account is used by a credit card as an asset. The RecurTrans setter, account
 * selection changes and template loading each recompute its visibility, and hiding it clears the
 * option. The as-at date plus the day count gives EndDate, and the summary and detail reports are
 * built from different builders and column sets.
 */
#region

using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;
using Simply.Domain.LedgersUtil;
using FrameWork = Simply.Framework.Domain;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

#endregion

namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    /// <summary>
    /// Represents the user selected options for the Cash Flow Projection Report.
    /// </summary>
    public class CashFlowProjReportOptionsModel : FrameWork.Reports.OptionsModelSummaryDetail
    {
        /// <summary>
        /// Default projection window set by InitAsDefaultTemplate; it is stored in
        /// ReportOptions.Text1 as text.
        /// </summary>
        private const int NUMOFNEXTDAYS = 30;
        private FrameWork.Reports.ReportAsAtDate m_date;
        /// <summary>
        /// Nested category whose SelectAll selects only one cash account; AcctNum reads the first
        /// selected ID from it.
        /// </summary>
        private CashFlowProjAcctCategory m_cashFlowProjAcctCategory;

        /// <summary>
        /// Backing field for ShowRecurCreditCardSales, held only in memory rather than in
        /// ReportOptions, so it is recomputed after a template loads.
        /// </summary>
        private bool m_showCreditCardUI;

        public CashFlowProjReportOptionsModel()
        {
            // The include-inactive checkbox ID lets the category read that option from the same
            // report options.
            m_cashFlowProjAcctCategory = new CashFlowProjAcctCategory(this, (int)FinanceReportOpts.CheckboxSelection.eIncludeInactive);
            // Builds m_date before TemplateLoaded is hooked, since AsAtDate, EndDate and
            // InitAsDefaultTemplate all dereference it.
            InitAsAtDate();
            m_showCreditCardUI = false;
            // After a saved template loads, the credit card option's visibility is recomputed from
            // the restored account and recurring setting.
            base.TemplateLoaded += new EventHandler(CashFlowProjReportOptionsModel_TemplateLoaded);
        }

        public override bool EnableOKButton
        {
            get
            {
                // OK stays disabled until an account is selected; if the account list is empty,
                // SelectAll leaves nothing selected.
                return AcctCategory.SelectedItemIdList.Count > 0;
            }
        }

        public LedgerSelectCategory AcctCategory
        {
            get
            {
                return m_cashFlowProjAcctCategory;
            }
        }

        public FrameWork.Reports.ReportAsAtDate AsAtDate
        {
            get
            {
                return m_date;
            }
        }

        public int NumOfNextDays
        {
            get
            {
                // The count is stored as text, so anything int.Parse rejects (empty, non-numeric
                // or outside the int range) yields 0 instead of an exception.
                int numOfNextDays = 0;
                try
                {
                    numOfNextDays = int.Parse(this.ReportOptions.Text1);
                }
                catch (Exception)
                {

                }
                return numOfNextDays;
            }

            set
            {

                // Written straight to Text1 without the PrePropertySet/PostPropertySet pair that
                // the checkbox properties use.
                this.ReportOptions.Text1 = value.ToString();
            }

        }

        /// <summary>
        /// Returns "true" if the 'OverdueTrans' checkbox option should be selected, else "false".
        /// </summary>
        public bool OverdueTrans
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncOverdue);
            }

            set
            {

                // An assignment equal to the current value returns early, so no change
                // notifications fire.
                if (this.OverdueTrans != value)
                {
                    try
                    {
                        // The current value is read as the old value before the option is
                        // overwritten.
                        PrePropertySet("OverdueTrans", OverdueTrans, value);
                        ReportOptions.SetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncOverdue, value);
                    }
                    finally
                    {
                        // The finally block makes the post-notification follow the
                        // pre-notification even if setting the option throws.
                        PostPropertySet("OverdueTrans", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns "true" if the 'RecurTrans' checkbox option should be selected, else "false".
        /// </summary>
        public bool RecurTrans
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncRecurring);                
            }
            set
            {

                if (this.RecurTrans != value)
                {
                    try
                    {
                        PrePropertySet("RecurTrans", RecurTrans, value);
                        ReportOptions.SetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncRecurring, value);

                        // Recomputed after the checkbox is written because
                        // CanShowRecurCreditCardSales reads RecurTrans. Turning RecurTrans off
                        // hides the option, and the visibility setter then clears
                        // RecurCreditCardSales. Turning it on with a credit-card asset account
                        // shows the option.
                        ShowRecurCreditCardSales = CanShowRecurCreditCardSales();
                        if (ShowRecurCreditCardSales)
                        {
                            // Visibility requires RecurTrans to be true, so reaching this line
                            // always sets the credit card option on.
                            RecurCreditCardSales = RecurTrans;
                        }
                    }
                    finally
                    {
                        PostPropertySet("RecurTrans", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns "true" if the 'RecurCreditCardSales' checkbox option should be selected, else "false".
        /// </summary>
        public bool RecurCreditCardSales
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncRecurringCCSales);
            }
            set
            {

                if (this.RecurCreditCardSales != value)
                {
                    try
                    {
                        PrePropertySet("RecurCreditCardSales", RecurCreditCardSales, value);
                        ReportOptions.SetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncRecurringCCSales, value);
                    }
                    finally
                    {
                        PostPropertySet("RecurCreditCardSales", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns "true" if the 'PurchaseDiscounts' checkbox option should be selected, else "false".
        /// </summary>
        public bool PurchaseDiscounts
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncPurchaseDisc);                
            }
            set
            {

                if (this.PurchaseDiscounts != value)
                {
                    try
                    {
                        PrePropertySet("PurchaseDiscounts", PurchaseDiscounts, value);
                        ReportOptions.SetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncPurchaseDisc, value);
                    }
                    finally
                    {
                        PostPropertySet("PurchaseDiscounts", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns "true" if the 'SaleDiscounts' checkbox option should be selected, else "false".
        /// </summary>
        public bool SaleDiscounts
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncSaleDisc);
               
            }
            set
            {

                if (this.SaleDiscounts != value)
                {
                    try
                    {
                        PrePropertySet("SaleDiscounts", SaleDiscounts, value);
                        ReportOptions.SetCheckBoxOption((int)FinanceReportOpts.CheckboxSelection.eIncSaleDisc, value);
                    }
                    finally
                    {
                        PostPropertySet("SaleDiscounts", value);
                    }
                }
            }
        }

        public DateTime? EndDate
        {
            get
            {
                
                // Example: with NumOfNextDays 30 the end date is 30 days after the as-at date, and
                // an unparsable count gives 0, so the end date equals the as-at date. This needs
                // AsAtDate.AsAtDate to hold a value.
                DateTime dateWithPrefDay = AsAtDate.AsAtDate.Value.AddDays((double)this.NumOfNextDays);

                return dateWithPrefDay;
            }
        }

        public AcctNum AcctNum
        {
            get
            {
                // With nothing selected an AcctNum built from 0 is returned; otherwise only the
                // first selected ID is used.
                if (AcctCategory.SelectedItemIdList.Count == 0)
                {
                    return new AcctNum(0);
                }
                else
                {
                    int selectedAcctId = (int) AcctCategory.SelectedItemIdList[0];
                    // The ID is resolved through the category's list manager, and the account
                    // number is taken from the record's lId.
                    AccountListRec acctListRec = (AccountListRec) AcctCategory.ListRecManager.GetRecById(selectedAcctId);
                    AcctNum acctNum = new AcctNum(acctListRec.MyAccountListRecDHO.lId);

                    return acctNum;
                }                
            }
        }

        public bool ShowRecurCreditCardSales
        {
            get
            {
                return m_showCreditCardUI;
            }
            set
            {
                if (this.ShowRecurCreditCardSales != value)
                {
                    try
                    {
                        PrePropertySet("ShowRecurCreditCardSales", ShowRecurCreditCardSales, value);
                        // The field is updated before RecurCreditCardSales is cleared, so the
                        // checkbox change is raised while the option already reads as hidden.
                        m_showCreditCardUI = value;
                        if (!value)
                        {
                            //if we dont want to show credit card sales UI,
                            //then don't have it checked for the report generation.
                            RecurCreditCardSales = false;
                        }
                    }
                    finally
                    {
                        PostPropertySet("ShowRecurCreditCardSales", value);
                    }
                }
            }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Cashflow", "CASHFLOWNAME");
            }
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            AcctCategory.Initialize();
            OverdueTrans = true;
            // This setter may change visibility and the credit card option; the next line then
            // forces RecurCreditCardSales on even if the option ends up hidden.
            RecurTrans = true;
            RecurCreditCardSales = true;
            PurchaseDiscounts = true;
            SaleDiscounts = true;
            // Defaults to MaxDate, the later of the latest transaction date and the session date
            // as set in InitAsAtDate.
            AsAtDate.AsAtDate = m_date.MaxDate;
            NumOfNextDays = NUMOFNEXTDAYS;
        }

        /// <summary>
        /// Same re-evaluation as the RecurTrans setter, run when the chosen account changes because
        /// the credit card test depends on AcctNum.
        /// </summary>
        public virtual void OnAccountSelectionChanged(object sender, EventArgs e)
        {
            ShowRecurCreditCardSales = CanShowRecurCreditCardSales();
            if (ShowRecurCreditCardSales)
            {
                RecurCreditCardSales = RecurTrans;
            }
        }

        public virtual bool CanShowRecurCreditCardSales()
        {
            // Both conditions are required: the selected account (account 0 when none is selected)
            // must be used by a credit card as an asset, and recurring transactions must be
            // included.
            return CreditCards.Instance.UsedInCreditCardsAsAsset(this.AcctNum) && this.RecurTrans;
        }

        #region private methods & nested classes

        protected override int CreateReportTypeID()
        {
            // The same ID that CreateSummaryReportInfo passes to its report info.
            return 243;
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo()
        {
            // Summary and detail report infos differ in builder, column set, file key and final ID
            // (243 here, 415 for detail); both use the same title key.
            return new CashFlowProjReportInfoGeneric<CashFlowProjSummaryReportBuilder, CashFlowProjSummaryReportColumns>(
                this, "Expfiles", "CASHFLOW_FILE",
                "Cashflow", "CF_REPTITLE", 243);            
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo()
        {
            return new CashFlowProjReportInfoGeneric<CashFlowProjDetailReportBuilder, CashFlowProjDetailReportColumns>(
                this, "Expfiles", "CASHFLOWDET_FILE",
                "Cashflow", "CF_REPTITLE", 415);
        }

        private void CashFlowProjReportOptionsModel_TemplateLoaded(object sender, EventArgs e)
        {
            // Only visibility is updated here. Unlike the other two callers, this does not copy
            // RecurTrans into RecurCreditCardSales, although hiding the option still clears it.
            ShowRecurCreditCardSales = CanShowRecurCreditCardSales();
        }

        private void InitAsAtDate()
        {
            // MinDate is the conversion date; MaxDate is the later of the latest transaction date
            // and the session date.
            m_date = new CashFlowProjRptAsAtDate(this);
            m_date.MinDate = Company.Instance.ConversionDate;
            m_date.MaxDate = SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
            FillDateList(m_date.AsAtDatesList);

            // Falls back to MaxDate only when the new date object does not already hold a value.
            if (!m_date.AsAtDate.HasValue)
            {
                m_date.AsAtDate = m_date.MaxDate;
            }
        }

        private void FillDateList(Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<DateTime?> dates)
        {
            // The list holds the conversion date and the session date, plus the latest transaction
            // date only when it is later than the session date, so the last entry matches MaxDate.
            dates.Clear();
            dates.Add(Company.Instance.ConversionDate);
            dates.Add(CompShared.Instance.SessionDate);
            if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
            {
                dates.Add(CompShared.Instance.DateLatestTrans);
            }
        }

        private class CashFlowProjAcctCategory : LedgerSelectCategory
        {
            public CashFlowProjAcctCategory(FrameWork.Reports.ReportOptionsModel opts, int includeInactiveChkID)
                : base(opts, includeInactiveChkID)
            {

            }
            public override string InactiveString
            {
                get
                {
                    return SimplyLanguage.Instance.GetString("NET_Misc", "FROMDLG_[PRINT]_[CFACCTINACT]");
                }
            }
            public override string DisplayName
            {
                get
                {

                    return SimplyLanguage.Instance.GetString("NET_Cashflow", "CASHACCOUNT");
                }
            }

            public override string SelectString
            {
                get
                {
                    // An empty display name yields an empty prompt instead of being formatted into
                    // the template.
                    if (DisplayName == "")
                    {
                        return "";
                    }
                    string selectStmt = SimplyLanguage.Instance.GetString("NET_Cashflow", "SELECTCASHACCOUNT");
                    return System.String.Format(selectStmt, DisplayName);

                }
            }

            public override SIMPLY_BOOK_ID BookID
            {
                get
                {

                    return SIMPLY_BOOK_ID.MAIN_BOOK;
                }
            }

            public override ListRecMgr ListRecManager
            {
                get
                {

                    return AccountListRecMgr.Instance;
                }
            }

            public override ReportOptionsIDType ReportOptionsIDType
            {
                get
                {
                    return ReportOptionsIDType.CashFlow;
                }
            }

            public override ListItemCollection CreateList()
            {
                // The filter decides which accounts qualify for cash flow projection and whether
                // inactive ones are listed.
                IListRecFilter filter = VersionFactoryDomain.Instance.CreateCashFlowProjectionAcctFilter(IncludeInactive);
                AccountListModel alist = new AccountListModel(filter);
                // The list is sorted by display string only when CompOther.Instance.AcctInTrn is
                // false; otherwise the filter's order is kept.
                if (!CompOther.Instance.AcctInTrn)
                {
                    alist.SortByDisplayString();
                }

                return alist;
            }

            public override void SelectAll()
            {
                // Rebuilds the list and selects just its first account, so at most one account is
                // ever selected; an empty list leaves the selection empty.
                SelectedItemIdList.Clear();
                
                ListItemCollection alist = this.CreateList();

                if (alist.ListCollection.Count > 0)
                {
                    IListItem first = (IListItem)alist.ListCollection[0];
                    SelectedItemIdList.Add(first.ID);
                }
            }
        }

        private class CashFlowProjRptAsAtDate : FrameWork.Reports.ReportAsAtDate
        {
            public CashFlowProjRptAsAtDate(FrameWork.Reports.ReportOptionsModel rptOptions)
                : base(rptOptions)
            {

            }

            /// <summary>
            /// The title is returned without the date range that the base class would otherwise
            /// add.
            /// </summary>
            protected override string BuildReportTitleWithDates()
            {
                return GetReportTitle();
            }
        }
        #endregion

    }
}
