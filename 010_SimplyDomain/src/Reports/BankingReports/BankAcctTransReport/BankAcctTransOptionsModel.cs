using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Domain;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

using Simply.Domain.Utility;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.BankAcctTransReport
{
    /// <summary>
    /// The general ledger options, restricted to bank accounts, with their own title, report ID and
    /// date choices.
    /// </summary>
    public class BankAcctTransOptionsModel :  GeneralLedgerOptionsModel
    {
        #region overrides of base
        protected override int AcctFilterQualifier
        {
            get
            {
                return AccountGroup.qBANKCASH;
            }
        }

        // here is a title, it is not displayed in Ledger, not used in Bank, used in GL report.
        public override string ReportOptionsTitle { get { return SimplyLanguage.Instance.GetString("Genledre", "BANKTRANSREPNAM"); } }  
        #endregion

        #region 

        /// <summary>
        /// Date range offered for the bank report. The current year (1000) runs from the fiscal
        /// start to the latest transaction; any other year runs from CDateLY to the last year's
        /// fiscal end.
        /// </summary>
        private class BankAcctDateRange : GLFiscalDateRange
        {
            public BankAcctDateRange(Simply.Framework.Domain.Reports.ReportOptionsModel option) :
                base(option)
            {

            }

            private Nullable<DateTime> m_twoMonthPriorTime = SimplyBaseDate.NEWBDATE;
            protected Nullable<DateTime> TwoMonthPriorTime
            {
                get { return m_twoMonthPriorTime; }
                set { m_twoMonthPriorTime = value; }
            }

            protected override void InitDateListsForFiscalYear()
            {
                // In shared mode the shared company data is reloaded first so the session and
                // latest-transaction dates are current.
                if (SimplySystem.Instance.SharedMode)
                    CompShared.Instance.Load();
                if (FiscalYear == 1000)    // this year
                {
                    MinDate = Company.Instance.FiscalStart;
                }
                else
                {
                    MinDate = Company.Instance.CDateLY;
                }

                TwoMonthPriorTime = SimplyBaseDate.ChangeMonths(false, CompShared.Instance.SessionDate, 2);

                if (FiscalYear == 1000)    // this year
                {
                    MaxDate = CompShared.Instance.DateLatestTrans;
                }
                else
                {
                    MaxDate = Company.Instance.FiscalEndLY;
                }

                FillDatesList(StartDatesList);
                FillDatesList(EndDatesList);
            }

            // The base takes the second date of the list as the end; here that is the date two
            // months back, so the range ends at the session date (this year) or the year's end.
            protected override void InitDatesForFiscalYear()
            {
                base.InitDatesForFiscalYear();
                EndDate = FiscalYear == 1000 ? CompShared.Instance.SessionDate : MaxDate;
            }

            // fills a list with the dates offered for the fiscal year,
            // used for both the start date list and the end date list
            private void FillDatesList(BasicList<Nullable<DateTime>> list)
            {
                list.Clear();
                list.Add(MinDate);
                // For the current year the choices are the minimum date, two months before the
                // session date (only if later than the minimum), the session date, and the latest
                // transaction date when it falls after both the minimum and the session date.
                // Otherwise MaxDate is reset to the session date.
                if (FiscalYear == 1000)  // this year
                {
                    if (SimplyBaseDate.IsGreaterThan(TwoMonthPriorTime, MinDate))
                    {
                        list.Add(TwoMonthPriorTime);
                    }
                    list.Add(CompShared.Instance.SessionDate);
                    if (SimplyBaseDate.IsLesserEqualTo(MaxDate, MinDate) == false &&
                        SimplyBaseDate.IsLesserEqualTo(MaxDate, CompShared.Instance.SessionDate) == false)
                    {
                        list.Add(MaxDate);
                    }
                    else
                    {
                        MaxDate = CompShared.Instance.SessionDate;
                    }
                }
                else
                {
                    list.Add(MaxDate);      // don't forget this one
                }
            }
        }

        // this changes the day range, a small thing
        protected override GLFiscalDateRange CreateDateRange()
        {
            return new BankAcctDateRange(this);

        }

        #endregion

        #region create report info
        protected override int CreateReportTypeID()
        {
            return ReportTypeIDs.BankAcctTransReport;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new BankAcctTransReportInfo(this);
        }
        #endregion

    }   // end class BankAcctTransOptionsModel
}
