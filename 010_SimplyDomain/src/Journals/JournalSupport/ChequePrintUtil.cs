/*
 * Checks cheque numbers against each bank account's stored next number for cheque printing, then
 * advances that number. It uses the numbering settings of SharedNumberUtility. One shared instance
 * carries state between calls: IsChequeNumberValid or IsCheckNumValid4NegAmt reads the account's
 * next number and leaves the outcome in UpdateNextChqNum, OrigNextChqNum and NewChequeNum.
 * UpdateNextChequeNum then locks the account, rereads its number and writes the advanced value.
 * Payroll cheques use a separate counter unless the account shares one for payments and payroll.
 * It also keeps the last printed number per cheque journal type.
 */
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
    public class ChequePrintUtil : SharedNumberUtility
    {
        /// <summary>
        /// Set by the validation methods; tells the caller whether the stored next number should
        /// move once the cheque is used.
        /// </summary>
        private bool m_updateChqNum;
        /// <summary>
        /// Next cheque number as read from the account at validation time.
        /// </summary>
        private int m_orgNextChqNum;
        /// <summary>
        /// Backs NextAvailNumber; set from the account on each validation call rather than read
        /// from company data.
        /// </summary>
        private int m_nextAvailable;
        private int m_newChqNum;
        private static ChequePrintUtil m_instance;
        /// <summary>
        /// Last printed number per cheque journal type; types never set read back as 0.
        /// </summary>
        private Dictionary<CHQJOURTYPE, int> m_lastPrintedChqNum = new Dictionary<CHQJOURTYPE, int>();

        private ChequePrintUtil()
        {
        }

        /// <summary>
        /// Created on first access and reused afterwards, so the validation state above is shared
        /// by every caller.
        /// </summary>
        public static ChequePrintUtil Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new ChequePrintUtil();
                }
                return m_instance;
            }
        }

        public bool UpdateNextChqNum
        {
            get { return m_updateChqNum; }
            set { m_updateChqNum = value; }
        }

        public int OrigNextChqNum
        {
            get { return m_orgNextChqNum; }
            set { m_orgNextChqNum = value; }
        }

        public int NewChequeNum
        {
            get { return m_newChqNum; }
            set { m_newChqNum = value; }
        }

        protected override bool UseNextNumber
        {
            get { return CompVC.Instance.UseNextAvailNumCheque; }
        }

        protected override bool VerifySequence
        {
            get { return CompVC.Instance.VerifySeqCheque; }
        }

        protected override int NextAvailNumber
        {
            get { return m_nextAvailable; }
            set { m_nextAvailable = value; }
        }

        protected override string NumberTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Chqprnt", "CHQPRNTCDCHQ"); }
        }

        public int GetLastPrintedChqNum(CHQJOURTYPE type)
        {
            int lastNum;
            if (m_lastPrintedChqNum.TryGetValue(type, out lastNum))
            {
                return lastNum;
            }
            return 0;
        }

        public void SetLastPrintedChqNum(CHQJOURTYPE type, int num)
        {
            m_lastPrintedChqNum[type] = num;
        }

        /// <summary>
        /// Decides whether curChqNum may be used and whether the account's counter should move. It
        /// returns false only when the user cancels the out-of-sequence prompt. Example: the stored
        /// number is 105, 100 is entered, sequence checking and next-number use are on, and the
        /// call is not adjusting. There is no prompt; NewChequeNum becomes 105 and UpdateNextChqNum
        /// is true.
        /// </summary>
        public bool IsChequeNumberValid(int curChqNum, IAcctNum acctNum, bool isPayroll, bool isAdjusting)
        {
            UpdateNextChqNum = false;
            OrigNextChqNum = GetNextAvailChqNum(acctNum, isPayroll);
            // An account with no stored next number accepts any entry and nothing is advanced.
            if (OrigNextChqNum == 0)
            {
                UpdateNextChqNum = false;
                return true;
            }

            NextAvailNumber = OrigNextChqNum;
            NewChequeNum = curChqNum;
            // Zero or negative entries are accepted as entered, with no update.
            if (curChqNum <= 0)
            {
                return true;
            }

            string message;
            if (curChqNum < NextAvailNumber && CompVC.Instance.VerifySeqCheque && NextAvailNumber > 0)
            {
                AlertResult answer;
                // When adjusting or when next-number use is off, the user is asked Yes/No/Cancel;
                // otherwise Yes is assumed without asking.
                if (isAdjusting || !UseNextNumber)
                {
                    message = SimplyLanguage.Instance.GetString("Chqprnt", "CHQPRNTSRCNUM");
                    message = string.Format(message, NumberTypeString);
                    answer = SimplySystem.Instance.AlertInstance.YNCAlert(new SimplyMessage(SimplyMessageId.None, message));
                }
                else
                {
                    answer = AlertResult.Yes;
                }

                if (answer == AlertResult.Cancel)
                {
                    return false;
                }

                // Yes switches to the stored next number; No keeps the entered number and
                // UpdateNextChqNum stays false.
                if (answer == AlertResult.Yes)
                {
                    UpdateNextChqNum = true;
                    if (!isAdjusting && UseNextNumber)
                    {
                        DisplayNumUpdateMsg(NumberTypeString, NextAvailNumber.ToString());
                    }
                    NewChequeNum = OrigNextChqNum;
                }
            }
            else if (curChqNum > NextAvailNumber && VerifySequence && NextAvailNumber > 0)
            {
                // An entry above the stored number with sequence checking on: the user decides
                // whether the counter should follow it.
                message = SimplyLanguage.Instance.GetString("Alert", "ALRTNEXTNUM");
                message = string.Format(message, NumberTypeString, NumberTypeString, NumberTypeString);
                UpdateNextChqNum = SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, message)) == AlertResult.Yes;
            }
            else if (NextAvailNumber == 0)
            {
                UpdateNextChqNum = true;
            }
            else
            {
                // Advance only when the entry equals the stored number, for example 105 and 105. A
                // lower or higher entry with checking off leaves the counter alone.
                UpdateNextChqNum = curChqNum == NextAvailNumber;
            }
            return true;
        }

        /// <summary>
        /// Validation for a cheque with a negative amount; note the parameter order is isAdjusting
        /// then isPayroll, unlike IsChequeNumberValid. When not adjusting, the user must first
        /// confirm, and No rejects the cheque. When adjusting and reusing exactly the stored number
        /// with sequence checking on, a second confirmation is needed, after which the counter
        /// advances.
        /// </summary>
        public bool IsCheckNumValid4NegAmt(int curChqNum, IAcctNum acctNum, bool isAdjusting, bool isPayroll)
        {
            NewChequeNum = curChqNum;
            NextAvailNumber = OrigNextChqNum = GetNextAvailChqNum(acctNum, isPayroll);
            UpdateNextChqNum = false;

            string message;
            if (!isAdjusting)
            {
                message = SimplyLanguage.Instance.GetString("Journal", "NEGUSINGNEXT");
                message = string.Format(message, NumberTypeString);
                if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, message)) == AlertResult.No)
                {
                    return false;
                }
            }

            if (NextAvailNumber > 0 && curChqNum > 0 && curChqNum == NextAvailNumber && CompVC.Instance.VerifySeqCheque && isAdjusting)
            {
                message = SimplyLanguage.Instance.GetString("Journal", "ADJUSINGNEXT");
                message = string.Format(message, NumberTypeString);
                if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, message)) == AlertResult.No)
                {
                    return false;
                }
                UpdateNextChqNum = true;
            }
            else if (NextAvailNumber == 0)
            {
                // No stored next number: there is nothing to advance.
                UpdateNextChqNum = false;
            }
            else
            {
                UpdateNextChqNum = curChqNum == NextAvailNumber;
            }
            return true;
        }

        /// <summary>
        /// Writes the chosen number back to the account and returns false only if the lock fails.
        /// chqNumUsed is normally curChqNum. If the stored number has grown past orgNextChqNo since
        /// validation, for example validated at 105 but now 107, the cheque takes 107 and the user
        /// may be told.
        /// </summary>
        public bool UpdateNextChequeNum(IAcctNum acctNum, int orgNextChqNo, int curChqNum, bool isPayroll, ref int chqNumUsed)
        {
            Account account = new Account();
            int accountId = 0;
            AccountListRecMgr.Instance.FindAcctIdByAcctNum(acctNum, ref accountId);
            account.ID = accountId;
            if (!account.Lock())
            {
                return false;
            }

            // Snapshot before changes, passed to UpdateLedgerAndList together with the edited
            // account.
            Account original = account.Clone() as Account;
            int nextNum = GetNextAvailChqNum(account, isPayroll);
            chqNumUsed = curChqNum;
            // A zero or negative stored number means nothing is written and the entered number is
            // reported as used.
            if (nextNum <= 0)
            {
                return true;
            }

            if (nextNum > orgNextChqNo)
            {
                chqNumUsed = nextNum;
                if (UserPreference2.Instance.bShowNextAvailNumMessage)
                {
                    SharedNumVersionDiff versionDiff = VersionFactoryDomain.Instance.CreateSharedNumVersionDiff();
                    string message = string.Format(versionDiff.UpdateCheNumString, NumberTypeString);
                    versionDiff.PostUpdateNumberMessage(message);
                }
            }
            else
            {
                nextNum = curChqNum;
            }

            // The value stored is derived by SharedNumVersionDiff.NextAvailableNumber from the
            // number just used: the newer stored number or curChqNum.
            nextNum = SharedNumVersionDiff.NextAvailableNumber(nextNum);
            // Same counter choice as GetNextAvailChqNum, so reading and writing use the same
            // field.
            if (account.SamePmtPrlCheque || !isPayroll)
            {
                account.NextChequeNum = nextNum;
            }
            else
            {
                account.NxtPrlChk = nextNum;
            }

            account.UpdateLedgerAndList(original);
            return true;
        }

        private int GetNextAvailChqNum(Account account, bool isPayroll)
        {
            if (account.SamePmtPrlCheque || !isPayroll)
            {
                return account.NextChequeNum;
            }
            return account.NxtPrlChk;
        }

        /// <summary>
        /// Loads a new Account by number on every call, so the result reflects what is stored at
        /// that moment.
        /// </summary>
        private int GetNextAvailChqNum(IAcctNum acctNum, bool isPayroll)
        {
            Account account = new Account();
            account.Load(new AcctNum(acctNum));
            return GetNextAvailChqNum(account, isPayroll);
        }

        /// <summary>
        /// Keys for the last-printed map, one per cheque-producing journal.
        /// </summary>
        public enum CHQJOURTYPE
        {
            PURCHQ = 0,
            PAYCHQ = 1,
            MISCCHQ = 2,
            PAYRLCHQ = 3,
        }
    }
}
