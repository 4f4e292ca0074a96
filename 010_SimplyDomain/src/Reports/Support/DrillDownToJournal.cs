/*
 * Holds what is needed to open one journal entry window from a report. That is the module, journal
 * type, transaction type, record ID, date, journal number, source and bank account. The shorter
 * constructor passes through to the full one with zero bank account and transaction type. DoDrill
 * hands every value to the window manager together with the report's window handle. CanAccess
 * first checks that the user can view the journal that matches the module, then defers to the base
 * checks.
 */
using System;
using System.Text;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
#region Using Directives

using Simply.Domain.Utility;

#endregion Using Directives

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// This class is used for drilling to a journal based on a Source
    /// </summary>
    [Serializable]
    public class DrillDownToJournal : DrillDownToBooks
    {
        /// <summary>
        /// Module and journal type are stored as ints; CanAccess turns the module back into MODULES
        /// through a short.
        /// </summary>
        int m_module;
        DateTime? m_jourDate;
        int m_journalNum;
        int m_journalType;
        int m_transType;
        string m_source;
        int m_bankAcctId;

        /// <summary>
        /// A drill to an entry of no bank account and no transaction type.
        /// </summary>
        public DrillDownToJournal(MODULES module, JOURNALTYPES jourType, int id, DateTime? journalDate, int journalNum, string source)
            : this(module, jourType, id, journalDate, journalNum, source, 0, 0)
        {
        }

        /// <summary>
        /// Always sets BookToOpen to NOBOOK, since this drill opens a journal rather than a book.
        /// </summary>
        public DrillDownToJournal(MODULES module, JOURNALTYPES jourType, int id, DateTime? journalDate, int journalNum, string source, int bankAcctId, int jourTransType)
        {
            Module = (int)module;
            BookToOpen = SIMPLY_BOOK_ID.NOBOOK;
            JournalType = (int)jourType;
            TransType = jourTransType;
            DrillToID = id;
            JournalDate = journalDate;
            JournalNum = journalNum;
            Source = source;
            BankAcctId = bankAcctId;
        }

        public int Module
        {
            get { return m_module; }
            set { m_module = value; }
        }

        public DateTime? JournalDate
        {
            get { return m_jourDate; }
            set { m_jourDate = value; }
        }

        public int JournalNum
        {
            get { return m_journalNum; }
            set { m_journalNum = value; }
        }

        public int JournalType
        {
            get { return m_journalType; }
            set { m_journalType = value; }
        }

        public int TransType
        {
            get { return m_transType; }
            set { m_transType = value; }
        }

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        public int BankAcctId
        {
            get { return m_bankAcctId; }
            set { m_bankAcctId = value; }
        }

        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_SOURCE"); }
        }

        public override void DoDrill(IntPtr reportHandle)
        {
            // A missing journal date is sent as the default DateTime value, because the window
            // manager call takes a non-nullable date.
            DateTime tempDate = JournalDate.HasValue ? JournalDate.Value : new DateTime();
            SAWindowManager.DrillToJournal(reportHandle, tempDate, JournalNum, Module, JournalType, Source, BankAcctId, DrillToID, TransType);
        }

        #region [Access Control]
        /// <summary>
        /// Vendor and customer entries with journal type 0 are checked against the payables or
        /// receivables journal. Any other type is checked against the purchase or sales invoice.
        /// Modules not listed skip the journal check and go straight to the base check.
        /// </summary>
        public override bool CanAccess()
        {
            switch ((MODULES)((short)this.Module))
            {
                case MODULES.GEN:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.LEDGER))
                        return false;
                    break;
                case MODULES.VEN:
                    if (!CheckViewJournal((JournalType == 0) ? SIMPLY_BOOK_ID.ACCTPAY : SIMPLY_BOOK_ID.PURCH_INVC))
                        return false;
                    break;
                case MODULES.CEN:
                    if (!CheckViewJournal((JournalType == 0) ? SIMPLY_BOOK_ID.ACCTREC : SIMPLY_BOOK_ID.SALE_INVC))
                        return false;
                    break;
                case MODULES.MEN:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.PR_CHECK))
                        return false;
                    break;
                case MODULES.INVENT:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.INV_TRANSFER))
                        return false;
                    break;
                case MODULES.JOURN:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.PO_PURCHASE_ORDER))
                        return false;
                    break;
                case MODULES.DSLIP:
                    if (!CheckViewJournal(SIMPLY_BOOK_ID.REG_DEPOSIT_SLIP))
                        return false;
                    break;
            }
            return base.CanAccess();
        }
        #endregion
    }
}
