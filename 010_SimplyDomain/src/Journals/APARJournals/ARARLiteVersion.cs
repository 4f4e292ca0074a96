/*
 * Supplies _LITE resource strings and ids in place of the ones in APARVersionDiff. The account
 * column header and the no-purchase-entry message are looked up in SimplyLanguage, while the three
 * missing-account messages are returned as ids.
 */
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals
{
    public class ARARLiteVersion : APARVersionDiff
    {
        public override string AccountColumnHeader
        {
            get { return SimplyLanguage.Instance.GetString("Containr", "CNTACCT_LITE"); }
        }

        public override string JournalLineNoAcctMsgID
        {
            get { return "JOURNOACCT_LITE"; }
        }

        public override string JourNoAcctHiddenMsgID
        {
            get { return "JOURNOACCTHIDN_LITE"; }
        }
        public override string JourNoItemAcctMsgID
        {
            get { return "JOURNOITEMACCT_LITE"; }
        }

        /// <summary>
        /// Always false when adjustFlag is set; otherwise the base check decides.
        /// </summary>
        public override bool CheckLastYearDate(bool adjustFlag)
        {
            return !adjustFlag && base.CheckLastYearDate(adjustFlag);
        }

        public override string GetNoPurchaseJourEntMessage()
        {
            return SimplyLanguage.Instance.GetString("Error", "NOPURENT_LITE");
        }
    }
}
