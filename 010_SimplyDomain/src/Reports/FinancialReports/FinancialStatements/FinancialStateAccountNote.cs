/*
 * Holds the text of a note for one account, together with that account's id and name. The
 * constructor sets all three values, and each property stays writable afterwards.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class FinancialStateAccountNote
    {
        /// <summary>
        /// No argument is checked, so a null name or note is stored as given.
        /// </summary>
        public FinancialStateAccountNote(int acctId, string accountName, string accountNote)
        {
            m_acctId = acctId;
            m_accountName = accountName;
            m_accountNote = accountNote;
        }

        public int AcctId
        {
            get { return m_acctId; }
            set { m_acctId = value; }
        }

        public string AccountName
        {
            get { return m_accountName; }
            set { m_accountName = value; }
        }

        public string AccountNote
        {
            get { return m_accountNote; }
            set { m_accountNote = value; }
        }

        private int m_acctId;
        private string m_accountName;
        private string m_accountNote;
    }
}
