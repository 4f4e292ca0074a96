/*
 * Options model for the account reconciliation transactions report, type 245. It holds the
 * selected account, the date range and ten checkbox options kept in ReportOptions slots 1 to 10,
 * with a text option for the deposit number source. IncludeResolved drives seven of the inclusion
 * flags together, and AddSource decides whether deposit numbers are shown. FillBrDateList builds
 * the date bounds and choice lists from the account's reconciliation dates and company dates. It
 * runs both when the account date range is set and when a template is loaded, and only the
 * non-template path resets the start and end dates. OK is enabled only for a valid listed account
 * with at least one inclusion flag on.
 */
using System;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport
{
    public class AcctRecTransOptionsModel : BrAcctWithDatesReportOptions
    {
        public AcctRecTransOptionsModel()
        {
            AccountDateRange.FiscalYear = 1000; //ALL fiscal years
        }

        public override bool EnableOKButton
        {
            get
            {
                // True only when three things hold: the account number is valid, the selected id
                // is found in the list model, and at least one of the eight inclusion flags is
                // set. IncludeResolved is not among them because it only sets the seven
                // resolved-kind flags.
                return Account.IsValid() 
                    && AccountDateRange.ListModel.FindById(AccountInternalID) != null
                    && (IncludeCleared || IncludeNSF || IncludeDepositError 
                    || IncludePaymentError || IncludeVoid || IncludeAdjustment 
                    || IncludeReversal || IncludeOutstanding);
            }
        }

        public AccountListModel ListModel
        {
            get
            {
                return AccountDateRange.ListModel;
            }
        }

        public AcctNum Account
        {
            get
            {
                // Looks up the list record by AccountInternalID and casts its IAcctNum to AcctNum.
                var acct = AccountListRecMgr.Instance.GetRecById(AccountInternalID) as AccountListRec;
                return (AcctNum)acct.IAcctNum;
            }
        }

        /// <summary>
        /// The DependsOn attributes name the two properties this value is computed from.
        /// </summary>
        [DependsOn("IncludeResolved")]
        [DependsOn("AccountInternalID")]
        public bool IsEnabled
        {
            get 
            {
                // Non-short-circuit AND of the two booleans. For example, a non-asset account
                // gives false even when IncludeResolved is on.
                return IsAsset & IncludeResolved;
            }
        }
        [DependsOn("AccountInternalID")]
        public bool IsAsset
        {
            get 
            { 
                // An id of 0 means no account is selected. It counts as an asset, so IsEnabled
                // then follows IncludeResolved alone.
                if(AccountInternalID == 0)
                {
                    return true;
                }
                var acct = AccountListRecMgr.Instance.GetRecById(AccountInternalID) as AccountListRec;
                return AccountRanges.Instance.IsAssetAcct(acct.IAcctNum);
            }
            // Stores nothing, because the getter always derives the value from the account. The
            // setter only raises the pre and post notifications with the given value.
            set
            {
                try
                {
                    PrePropertySet("IsAsset", IsAsset, value);
                }
                finally
                {
                    PostPropertySet("IsAsset", value);
                }
            }
        }

        //TFS Bugs 1164 as of 30th Oct, 2007 
        #region Resolved

        public bool AddSource
        {
            get
            {
                // Checkbox slot 1. The getter reads the slot directly, so no backing field can go
                // stale.
                return ReportOptions.GetCheckBoxOption(1);
            }
            set
            {
                // The equality guard keeps an unchanged assignment from raising notifications or
                // touching IncludeDepositNum and DepositNumberSource.
                if (!Equals(AddSource, value))
                {
                    try
                    {
                        PrePropertySet("AddSource", AddSource, value);

                        ReportOptions.SetCheckBoxOption(1, value);
                        // AddSource and IncludeDepositNum are opposites: IncludeDepositNum's
                        // getter returns !AddSource. The assignments below only raise its
                        // notifications. Turning AddSource on also empties DepositNumberSource.
                        if (value)
                        {
                            IncludeDepositNum = !value;
                            //PMSBugId 176 - clear out the deposit source when
                            //deposit # is selected
                            DepositNumberSource = "";
                        }
                        else
                        {
                            IncludeDepositNum = value;
                        }
                    }
                    finally
                    {
                        PostPropertySet("AddSource", value);
                    }
                }
            }
        }

        public bool IncludeDepositNum
        {
            get
            {
                // Derived from AddSource, and the setter ignores its value apart from
                // notifications. For example, InitAsDefaultTemplate sets AddSource true and then
                // IncludeDepositNum true, and IncludeDepositNum still reads false.
                return !AddSource;
            }
            set
            {
                try
                {
                    PrePropertySet("IncludeDepositNum", IncludeDepositNum, value);
                }
                finally
                {
                    PostPropertySet("IncludeDepositNum", value);
                }
            }
        }

        public string DepositNumberSource
        {
            get
            {
                // Kept in ReportOptions.Text1 rather than a checkbox slot.
                return ReportOptions.Text1;
            }
            set
            {
                if (!Equals(ReportOptions.Text1, value))
                {
                    // PrePropertySet runs before the try. If it throws, neither the new text nor
                    // PostPropertySet follows.
                    PrePropertySet("DepositNumberSource", DepositNumberSource, value);
                    try
                    {
                        ReportOptions.Text1 = value;
                    }
                    finally
                    {
                        PostPropertySet("DepositNumberSource", value);
                    }
                }
            }
        }

        public bool IncludeResolved
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(2);
            }
            set
            {
                // Only a real change sets slot 2 and passes the same value to the seven resolved
                // kinds. Those are cleared, NSF, deposit error, payment error, void, adjustment
                // and reversal. Each of them raises its own notifications during this call, and
                // IncludeOutstanding is not touched.
                if (!Equals(IncludeResolved, value))
                {
                    try
                    {
                        PrePropertySet("IncludeResolved", IncludeResolved, value);
                        ReportOptions.SetCheckBoxOption(2, value);
                        IncludeCleared = value;
                        IncludeNSF = value;
                        IncludeDepositError = value;
                        IncludePaymentError = value;
                        IncludeVoid = value;
                        IncludeAdjustment = value;
                        IncludeReversal = value;
                    }
                    finally
                    {
                        PostPropertySet("IncludeResolved", value);
                    }
                }
            }
        }

        public bool IncludeCleared
        {
            get
            {
                // Slot layout: cleared 3, NSF 4, deposit error 5, payment error 6, outstanding 7,
                // void 8, adjustment 9, reversal 10.
                return ReportOptions.GetCheckBoxOption(3);
            }
            set
            {
                if (!Equals(IncludeCleared, value))
                {
                    try
                    {
                        PrePropertySet("IncludeCleared", IncludeCleared, value);

                        ReportOptions.SetCheckBoxOption(3, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeCleared", value);
                    }
                }
            }
        }

        public bool IncludeNSF
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(4);
            }
            set
            {
                if (!Equals(IncludeNSF, value))
                {
                    try
                    {
                        PrePropertySet("IncludeNSF", IncludeNSF, value);

                        ReportOptions.SetCheckBoxOption(4, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeNSF", value);
                    }
                }
            }
        }

        public bool IncludeDepositError
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(5);
            }
            set
            {
                if (!Equals(IncludeDepositError, value))
                {
                    try
                    {
                        PrePropertySet("IncludeDepositError", IncludeDepositError, value);

                        ReportOptions.SetCheckBoxOption(5, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeDepositError", value);
                    }
                }
            }
        }

        public bool IncludePaymentError
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(6);
            }
            set
            {
                if (!Equals(IncludePaymentError, value))
                {
                    try
                    {
                        PrePropertySet("IncludePaymentError", IncludePaymentError, value);

                        ReportOptions.SetCheckBoxOption(6, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludePaymentError", value);
                    }
                }
            }
        }

        public bool IncludeOutstanding
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(7);
            }
            set
            {
                // Unlike the other flags, this writes slot 7 with no equality check and no pre or
                // post notification.
                ReportOptions.SetCheckBoxOption(7, value);
            }
        }

        public bool IncludeVoid
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(8);
            }
            set
            {
                if (!Equals(IncludeVoid, value))
                {
                    try
                    {
                        PrePropertySet("IncludeVoid", IncludeVoid, value);

                        ReportOptions.SetCheckBoxOption(8, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeVoid", value);
                    }
                }
            }
        }

        public bool IncludeAdjustment
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(9);
            }
            set
            {
                if (!Equals(IncludeAdjustment, value))
                {
                    try
                    {
                        PrePropertySet("IncludeAdjustment", IncludeAdjustment, value);

                        ReportOptions.SetCheckBoxOption(9, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeAdjustment", value);
                    }
                }
            }
        }

        public bool IncludeReversal
        {
            get
            {
                return ReportOptions.GetCheckBoxOption(10);
            }
            set
            {
                if (!Equals(IncludeReversal, value))
                {
                    try
                    {
                        PrePropertySet("IncludeReversal", IncludeReversal, value);

                        ReportOptions.SetCheckBoxOption(10, value);
                    }
                    finally
                    {
                        PostPropertySet("IncludeReversal", value);
                    }
                }
            }
        }

        #endregion Resolved
        public override string ReportOptionsTitle
        {
            get
            {
                // The title comes from the NET_ReportType resource group, not from the Brec group
                // used in CreateDefaultReportInfo.
                return SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_BRD");
            }
        }

        public override void InitAsDefaultTemplate()
        {
            // The base defaults are applied first, so the fiscal-year value set next overrides
            // whatever the base set.
            base.InitAsDefaultTemplate();
            AccountDateRange.FiscalYear = 1000; //ALL fiscal years

            // Picks the account with the smallest AcctNumAsID, starting from the first entry. Ids
            // 1060, 1020 and 1080 give 1020. The comparison is strict, so on a tie the earlier
            // account is kept. An empty list leaves no account selected (id 0).
            if (AccountDateRange.ListModel.ListCollection.Count > 0)
            {
                AccountListRec acctListRec = (AccountListRec)AccountDateRange.ListModel.ListCollection[0];

                foreach (AccountListRec listRec in AccountDateRange.ListModel.ListCollection)
                {
                    AcctNum acctNum = listRec.AcctNum;

                    if (acctNum.AcctNumAsID < acctListRec.AcctNum.AcctNumAsID)
                    {
                        acctListRec = listRec;
                    }
                }

                AccountInternalID = acctListRec.ID;
            }
            else
            {
                AccountInternalID = 0;
            }
            // Only raises IsAsset notifications; the value still comes from the chosen account.
            IsAsset = true;

            // The cascade sets the seven resolved flags only if IncludeResolved actually changed.
            // The explicit assignments below also cover the case where it was already true. They
            // also set IncludeOutstanding, which the cascade never touches.
            IncludeResolved = true;
            // If AddSource changes to true, DepositNumberSource is cleared. The next line only
            // notifies, since IncludeDepositNum stays !AddSource.
            AddSource = true;
            IncludeDepositNum = true;



            IncludeAdjustment = true;
            IncludeCleared = true;
            IncludeDepositError = true;
            IncludeNSF = true;
            IncludeOutstanding = true;
            IncludePaymentError = true;
            IncludeReversal = true;
            IncludeVoid = true;
        }


        //TFS 590
        public override void SetAccountDateRange()
        {
            // Passing false lets FillBrDateList reset the start and end dates to defaults, unless
            // the user has already edited them.
            FillBrDateList(AccountDateRange, false);
        }

        /// <summary>
        /// Static so it can be reused for any AccountDateRange. It sets MinDate and MaxDate and
        /// rebuilds both date lists from company and session dates and the account's reconciliation
        /// dates. The templateChanged flag decides whether StartDate and EndDate are reset.
        /// </summary>
        public static void FillBrDateList(Support.AccountDateRange acctDateRange, bool templateChanged)
        {
            AccountDataService accountDataService = new AccountDataService();
            // Both reconciliation dates start as NEWBDATE and stay that way when no account is
            // found.
            DateTime? currentBrec = SimplyBaseDate.NEWBDATE;
            DateTime? latestBrec = SimplyBaseDate.NEWBDATE;

            AccountListRec decacct = AccountListRecMgr.Instance.GetRecById(acctDateRange.AccountInternalID) as AccountListRec;

            // When the account id does not resolve, currentBrec keeps NEWBDATE. It still takes
            // part in the comparisons and the MaxOf below.
            if (decacct != null)
                accountDataService.GetCurrentAcctRecDateForAcct(decacct.IAcctNum, ref currentBrec);

            // MinDate is always NEWBDATE. MaxDate starts there and is only raised afterwards.
            acctDateRange.MinDate = SimplyBaseDate.NEWBDATE;
            acctDateRange.MaxDate = SimplyBaseDate.NEWBDATE;

            // In shared mode the upper bound is the fiscal end, and the account's reconciliation
            // dates are not consulted for it.
            if (SimplySystem.Instance.SharedMode)
            {
                acctDateRange.MaxDate = Company.Instance.FiscalEnd;
            }
            else if (decacct != null)
            {
                // Outside shared mode, the max is raised to the current reconciliation date if
                // that is after the session date. It is then raised to the latest reconciliation
                // date if that is later still.
                if (currentBrec > CompShared.Instance.SessionDate)
                    acctDateRange.MaxDate = currentBrec;

                accountDataService.GetLatestAcctRecDateForAcct(decacct.IAcctNum, ref latestBrec);
                if (acctDateRange.MaxDate < latestBrec)
                    acctDateRange.MaxDate = latestBrec;
            }

            //setting default max date as session date or date of lastest transaction for all account
            acctDateRange.MaxDate = SimplyBaseDate.MaxOf(SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate), acctDateRange.MaxDate);

            // Now set the datesLists
            acctDateRange.StartDatesList.Clear();
            // Both lists are rebuilt from scratch on every call, so entries from an earlier
            // account or template do not remain.
            acctDateRange.EndDatesList.Clear();

            // Every list starts with the same three entries in this order: NEWBDATE, fiscal start
            // and session date. The start and end lists therefore always hold the same entries.
            acctDateRange.StartDatesList.Add(SimplyBaseDate.NEWBDATE); // "None"
            acctDateRange.EndDatesList.Add(SimplyBaseDate.NEWBDATE);

            acctDateRange.StartDatesList.Add(Company.Instance.FiscalStart);
            acctDateRange.EndDatesList.Add(Company.Instance.FiscalStart);

            // session date is always in list
            acctDateRange.StartDatesList.Add(CompShared.Instance.SessionDate);
            acctDateRange.EndDatesList.Add(CompShared.Instance.SessionDate);

            if (decacct != null)
            {
                // The current reconciliation date is offered only when it is later than the
                // session date.
                if (currentBrec > CompShared.Instance.SessionDate)
                {
                    //Add current-active BR-Rec dates:
                    acctDateRange.StartDatesList.Add(currentBrec);
                    acctDateRange.EndDatesList.Add(currentBrec);
                }
            }

            // The latest transaction date is added only when it is after both the session date and
            // currentBrec. Without an account, currentBrec is NEWBDATE, so only the session date
            // test matters.
            if (CompShared.Instance.DateLatestTrans > CompShared.Instance.SessionDate)
            {
                if (CompShared.Instance.DateLatestTrans > currentBrec)
                {
                    // If latest date is greater than current session date, add it to the list
                    acctDateRange.StartDatesList.Add(CompShared.Instance.DateLatestTrans);
                    acctDateRange.EndDatesList.Add(CompShared.Instance.DateLatestTrans);
                }
            }

            if (SimplySystem.Instance.SharedMode)
            {
                // In shared mode the fiscal end is appended last, matching the MaxDate chosen
                // above.
                acctDateRange.StartDatesList.Add(Company.Instance.FiscalEnd);
                acctDateRange.EndDatesList.Add(Company.Instance.FiscalEnd);
            }

            //if template loaded then reset the start date and end date to default value.
            if (acctDateRange.IsDateEditedFromUI == false && (templateChanged == false))
            {
                // The dates are reset only when the user has not edited them and no template is
                // loading. Start becomes the fiscal start, and end becomes the later of the
                // session date and the current reconciliation date. For example, a session date on
                // day 10 and a reconciliation date on day 15 give an end on day 15.
                acctDateRange.StartDate = Company.Instance.FiscalStart;
                acctDateRange.EndDate = SimplyBaseDate.MaxOf(CompShared.Instance.SessionDate, currentBrec);
                acctDateRange.ClearDatePickerString();
            }
            if (templateChanged)
            {
                // On template load the template's own start and end dates are kept; only the date
                // picker text is cleared.
                acctDateRange.ClearDatePickerString();
            }
        }

        protected override void UpdateDatesListOnTemplateChange(object sender, EventArgs e)
        {
            // Handles the TemplateLoaded event from the base class. Passing true rebuilds the
            // lists but keeps the dates the template brought.
            FillBrDateList(AccountDateRange, true);
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo() 
        {          

            // Binds the builder and column types to this model, with the export file and title
            // resource keys. The 245 here is the same id that CreateReportTypeID returns.
            return new ReportInfoConcreteGeneric<AcctRecTransReportBuilder, 
                AcctRecTransReportColumns>(this, "Expfiles", "BRECDET_FILE", "Brec", 
                    "BRDETLREP", 245);
        }

        protected override int CreateReportTypeID()
        {
            return 245;
        }
    }

}
