/*
 * Holds the settings for the cash flow report. These are a fiscal date range, a notes checkbox
 * stored as option 132, a revalue choice stored in RadioBtn2, and exchange rates copied into a
 * dictionary keyed by currency ID. Both property setters skip unchanged values and always pair
 * PrePropertySet with PostPropertySet. Subclasses can override the title suffix, the footer
 * switch, exchange-rate validation and the end-date handler, which do nothing in this class.
 * ValidateOptions checks exchange rates only when the company uses multiple currencies and
 * revaluation is on.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    public class StatementCashFlowReportOptionsBase : ReportOptionsModel
    {
        #region member variables

        private CommonLanguageDate m_commonLanguage = null;

        private FiscalDateRange m_dateRange = null;
        private bool m_doExchRateUpdate = false;
        #endregion

        #region Constructors
        public StatementCashFlowReportOptionsBase()
        {
            m_dateRange = new FiscalDateRange(this);
            // The fiscal start is used as the earliest allowed date in the range.
            m_dateRange.UseFiscalStartAsMinDate = true;
            // The handler is empty here; subclasses override it to react to end-date edits.
            m_dateRange.EndDateUIChanged += new ReportDateUIChangedHandler(EndDateUIChanged);

            // Wraps the range created above; assigning DateRange later does not rebuild this
            // object.
            m_commonLanguage = new CommonLanguageDate(m_dateRange);

            // Starts true only for multi-currency companies; the report builder sets it false
            // after building data.
            m_doExchRateUpdate = CompOther.Instance.UseMultiCurr;
        }
        #endregion

        #region public properties

        public FiscalDateRange DateRange
        {
            get { return m_dateRange; }
            set { m_dateRange = value; }
        }

        public override CommonLanguageDate CommonLanguage
        { get { return m_commonLanguage; } }

        public bool ShowNotes
        {
            get { return this.ReportOptions.GetCheckBoxOption(132); }
            set
            {
                // Unchanged values raise no notifications, and the finally block makes
                // PostPropertySet run even if storing the option throws.
                if (this.ShowNotes != value)
                {
                    this.PrePropertySet("ShowNotes", this.ShowNotes, value);

                    try
                    { this.ReportOptions.SetCheckBoxOption(132, value); }
                    finally
                    { this.PostPropertySet("ShowNotes", value); }
                }
            }
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("ScfRep", "SCF_TITLE"); }
        }

        public bool RevalueCurrencies
        {
            // Only 1 means revalue; the setter writes 1 for true and 2 for false, and any other
            // stored value reads as false.
            get { return this.ReportOptions.RadioBtn2 == 1; }
            set
            {
                if (this.RevalueCurrencies != value)
                {
                    this.PrePropertySet("RevalueCurrencies", this.RevalueCurrencies, value);

                    try
                    { this.ReportOptions.RadioBtn2 = (short)(value == true ? 1 : 2); }
                    finally
                    { this.PostPropertySet("RevalueCurrencies", value); }
                }
            }
        }

        public bool DoExchRateUpdate
        {
            get { return m_doExchRateUpdate; }
            set { m_doExchRateUpdate = value; }
        }

        public virtual string ReportTitleRevalue
        { get { return ""; } }

        public virtual bool AddRevalueFooter
        { get { return false; } }

        public bool CanRevalueCurrencies
        { get { return CompOther.Instance.UseMultiCurr; } }

        public CurrencyInfo CurrencyUsed
        { get { return Currencies.Instance.GetForeignCurrency(); } }

        public Dictionary<int, double> ExchangeRates
        {
            get
            {
                // A new dictionary is built on every read; two entries with the same CurrId make
                // Add throw.
                Dictionary<int, double> rateDict =
                    new Dictionary<int, double>(this.ExchRates.Count);

                foreach (ReportOptionsExchRate opt in this.ExchRates)
                {
                    rateDict.Add(opt.CurrId, opt.ExchRate);
                }

                return rateDict;
            }
        }

        public override bool HasFooterCustomization
        {
            get
            {
                // Footer customization follows the accountant edition flag.
                return AccountantEdFactoryDomain.Instance.AccountantEdition;
            }
        }
        #endregion

        #region Overridden Methods
        protected override int CreateReportTypeID()
        {
            return 289;
        }
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new StatementCashFlowReportInfo(this);
        }
        /// <summary>
        /// Always passes here; subclasses can add real checks.
        /// </summary>
        protected virtual bool ValidateExchangeRates()
        {
            return true;
        }

        protected virtual void EndDateUIChanged(object sender, ReportDateUIChangedEventArgs e)
        {
        }
        #endregion

        #region Public methods

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // The default template starts with revaluation and notes off, and each goes through
            // its setter.
            this.RevalueCurrencies = false;
            this.ShowNotes = false;
        }

        public override bool ValidateOptions()
        {
            if (!base.ValidateOptions())
            { return false; }

            // The exchange-rate check runs only if both earlier conditions hold.
            if (CanRevalueCurrencies && this.RevalueCurrencies && !this.ValidateExchangeRates())
            { return false; }

            return true;
        }
        #endregion
    }
}
