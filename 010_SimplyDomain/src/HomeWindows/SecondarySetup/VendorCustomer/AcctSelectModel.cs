using System;
using Simply.Domain.Utility;
using Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer;
using Simply.Domain.LedgersUtil;
using Simply.Domain.General;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer
{
    /// <summary>
    /// Dialog model for choosing a general ledger account. Result becomes OK only after OK passes
    /// the account checks.
    /// </summary>
    public class AcctSelectModel : GenericDialogModel
    {
        private AccountListModel m_accountListModel;
        private int m_accountInternalID;
        private AlertResult m_alertResult = AlertResult.Cancel;
        private bool m_hasText;       

        public AcctSelectModel()
        {
        }
        #region Properties
        /// <summary>
        /// IsDirty
        /// </summary>
        [DependsOn("AccountInternalID")]
        public override bool IsDirty
        {
            // Always dirty, so derived OK handlers always act on the selection. The setter ignores
            // assigned values.
            get
            {
                return true;
            }

            set { }
        }

        /// <summary>
        /// AccountInternalID
        /// </summary>
        public int AccountInternalID
        {
            get
            {
                return m_accountInternalID;
            }

            set
            {
                // Setting the same value returns early, so no property-change notifications fire.
                if (AccountInternalID == value)
                {
                    return;
                }

                // PostPropertySet runs even when PrePropertySet throws, so the pre and post calls
                // stay paired.
                try
                {
                    PrePropertySet("AccountInternalID", AccountInternalID, value);
                    m_accountInternalID = value;
                }
                finally
                {
                    PostPropertySet("AccountInternalID", value);
                }
            }
        }

        /// <summary>
        /// Whether to show the Cancel button.
        /// </summary>
        public virtual bool ShowCancel
        {
            get
            {
                return true;
            }
        }

        public bool HasText
        {
            get
            {
                return m_hasText;
            }

            set
            {
                m_hasText = value;
            }
        }

        /// <summary>
        /// list model holding account list
        /// </summary>
        public AccountListModel ListModel
        {
            get
            {
                if (m_accountListModel == null)
                {
                    m_accountListModel = new AccountListModel(this.CreateAcctListFilter());
                }

                return m_accountListModel;
            }

            set
            {
                m_accountListModel = value;
            }
        }

        /// <summary>
        /// Selected account number.
        /// </summary>
        public IAcctNum SelectedAcctNum
        {
            get
            {
                // Expects AccountInternalID to name an existing account record. OnOKClicked
                // rejects 0 before derived handlers read this.
                ListRec currAcct = AccountListRecMgr.Instance.GetRecById(AccountInternalID);
                AccountListRec lisRec = currAcct as AcctListRec;
                return lisRec.AcctNum;
            }
        }

        /// <summary>
        /// Result of the presentation of this model.
        /// </summary>
        public AlertResult Result
        {
            get
            {
                return m_alertResult;
            }

            set
            {
                m_alertResult = value;
            }
        }
        #endregion //Properties
		
        /// <summary>
        /// Obtain the adjusted value to put into the receiving GL account.
        /// For debit balance accounts we want to add to debits, otherwise add to credits.
        /// </summary>
        /// <param name="diff"></param>
        /// <param name="currAcct"></param>
        /// <returns></returns>
        public static double GetDiffValueBasedOnGroup(double diff, Account currAcct)
        {
            // The magnitude is kept positive unless the sign rule below flips it. With diff = 50,
            // a group 1 account gets -50 and a group 2 account gets +50. With diff = -50, a group
            // 2 account gets -50 and a group 1 account gets +50.
            double AcctBalDiff = Math.Abs(diff);

            //Get the difference in the value
            short groupNum = (AccountRanges.Instance.GetAccountGroup(currAcct.AcctNum).AccountGroupNum());
            if (((diff < 0) && ((groupNum == 2) || (groupNum == 3) || (groupNum == 4)))
                || ((diff > 0) && (groupNum == 1 || groupNum == 5)))
            {
                // Only the negated branch is rounded to the account's currency decimals.
                AcctBalDiff = MiscDll.DiscardDecs((AcctBalDiff * -1), currAcct.Currency.DecPlace);
            }

            return AcctBalDiff;
        }

        /// <summary>
        /// Derived models should override this method to include a message that 
        /// identifies the application of the difference (if any).
        /// </summary>
        /// <returns>Default to be empty string</returns>
        public virtual string CreateIntroMessage()
        {
            return "";
        }

        /// <summary>
        /// The click of OK should return an error if the user has typed in an invalid account.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">cancel event args</param>
        public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A zero ID with typed text means the text matched no account. Zero with no text means
            // nothing was chosen. Both keep the dialog open and leave Result unchanged.
            if (AccountInternalID == 0 && HasText)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AlertMsg, new SimplyString("Ledgwind", "LEDGENNOTEXIST")));
                e.Cancel = true;

                return;
            }
            else if (AccountInternalID == 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoAccountMsg, new SimplyString("Brec", "BRNOACCT")));
                e.Cancel = true;
                return;
            }

            // This is the only place Result becomes OK.
            m_alertResult = AlertResult.OK;   
        }

        public override void OnCancelClicked()
        {
            base.OnCancelClicked();
            m_alertResult = AlertResult.Cancel;
        }

        /// <summary>
        /// A factory method to create the filter for this graph view.
        /// </summary>
        /// <returns></returns>
        protected virtual AcctListRecFilter CreateAcctListFilter()
        {
            // Only general ledger detail accounts are offered.
            return new AcctEnterListFilter(AcctEnterListFilter.qPOSTABLE);
        }
    }
}
