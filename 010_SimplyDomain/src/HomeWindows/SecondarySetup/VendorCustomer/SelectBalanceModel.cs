using System.Text;
using Simply.Domain.Utility;
using Simply.Domain.General;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;

namespace Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer
{
    /// <summary>
    /// Asks how an AP/AR difference should be handled. Result becomes OK only when OK is clicked.
    /// </summary>
    public class SelectBalanceModel : GenericDialogModel
    {
        private string m_arapAcctName;
        private string m_arapLedgerName;

        private AlertResult m_alertResult = AlertResult.Cancel;
        
        public SelectBalanceModel(string arapAcctName, string ledgerName)
        {
            m_arapAcctName = arapAcctName;
            m_arapLedgerName = ledgerName;
        }
        #region GenericDialogModel members

        /// <summary>
        /// Is the OK button enabled.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                // Always enabled, because there is nothing in this dialog to validate.
                return true;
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

        #endregion // GenericDialogModel members

        /// <summary>
        /// Create the intro message.
        /// </summary>
        /// <returns>the string intro message for this presentation</returns>
        public string CreateIntroMessage()
        {
            string introText = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSBALANCETITLE");

            // The translated text takes the account name at placeholder {0}. A malformed brace in
            // the text makes string.Format throw FormatException.
            introText = string.Format(introText, m_arapAcctName);

            return introText;
        }
        
        /// <summary>
        /// Create the three radio options that go with the title text.
        /// </summary>
        /// <param name="opt1">output for the first radio entry</param>
        /// <param name="opt2">output for the second radio entry</param>
        /// <param name="opt3">output for the third radio entry</param>
        public void CreateOptionStrings(out string opt1, out string opt2, out string opt3)
        {
            opt1 = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSBALANCEOPT1");
            opt2 = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSBALANCEOPT2");
            opt3 = SimplyLanguage.Instance.GetString("NET_SecSetup", "SSBALANCEOPT3");

            // Only the first and third options take a placeholder: the first gets the ledger name
            // and the third the account name. The second is used as is.
            opt1 = string.Format(opt1, m_arapLedgerName);
            opt3 = string.Format(opt3, m_arapAcctName);
        }

        /// <summary>
        /// User clicked OK button. Mark intent to proceed.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // No validation is done; clicking OK is enough to record intent.
            m_alertResult = AlertResult.OK;
        }

        public override void OnCancelClicked()
        {
            base.OnCancelClicked();
            m_alertResult = AlertResult.Cancel;
        }
    }
}
