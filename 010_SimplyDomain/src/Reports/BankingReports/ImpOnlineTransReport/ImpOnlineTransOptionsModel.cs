/*
 * Holds the options for the imported online transactions report, which are an account and a date
 * range. The account list is limited by OnlineBankingAcctFilter. InitAccountDateRange builds the
 * range with that filtered list model, and InitAsDefaultTemplate preselects the first listed
 * account whose number resolves to an internal id. The OK button stays disabled until the chosen
 * account is valid. CreateDefaultReportInfo links these options to ImpOnlineTransReportInfo, which
 * supplies the columns, the sort filter and the builder.
 */
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.BankingReports.ImpOnlineTransReport
{
    public class ImpOnlineTransOptionsModel : AcctWithDatesReportOptions
    {
        #region public properties

        public override bool EnableOKButton
        {
            get { return AccountDateRange.Account.IsValid(); }
        }

        /* get the first account with OLB set to true */
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            
            // Load default account ID if it's the first valid one in the AccountList
            if(base.AccountDateRange.ListModel.ListCollection.Count > 0)
            {
                int acctID = 0;
                // Walks the filtered list in order and stops at the first account whose number
                // resolves. If none resolves, AccountInternalID keeps the value left by the base
                // template.
                foreach (AccountListRec acct in base.AccountDateRange.ListModel.ListCollection)
                {
                    acctID = 0;
                    if(AccountListRecMgr.Instance.FindAcctIdByAcctNum(acct.AcctNum, ref acctID))
                    {
                        AccountInternalID = acctID;
                        break;
                    }
                }
            }
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("ofx", "OFXSDDETTITLE"); }
        }

        /* validate report options */
        public override bool ValidateOptions()
        {
            // Adds no checks of its own; the result always equals the base validation.
            if (!base.ValidateOptions())
                return false;

            return true;
        }
        #endregion public properties

        #region public methods
        public override void InitAccountDateRange()
        {
            m_acctDateRange = new AccountDateRange(this);
            // The list model is replaced right after the range is created, so the range lists only
            // accounts that OnlineBankingAcctFilter accepts.
            base.AccountDateRange.ListModel = new ReportAccountListModel(new OnlineBankingAcctFilter());
            SetAccountDateRange();
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new ImpOnlineTransReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            // The same number is passed to the base constructor in ImpOnlineTransReportInfo.
            return 246;
        }
        #endregion
    }
}
