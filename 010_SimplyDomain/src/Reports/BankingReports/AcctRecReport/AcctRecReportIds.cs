using Sage.Simply.DataAccess.Reports;
using Simply.Domain.Reports.BankingReports.AcctRecReport;

namespace Simply.Domain.Reports.BankingReports
{
    /// <summary>
    /// Session status of a reconciliation transaction (nSessStat) under the names the reports use;
    /// the values are the stored codes (BankRecStatusType). Outstanding is the unresolved code.
    /// </summary>
    public enum SessionStatus : short
    {
        BK_CLEARED = BankRecStatusType.bsCleared,
        BK_NSF = BankRecStatusType.bsNSF,
        BK_DEP_ERR = BankRecStatusType.bsDepositError,
        BK_PMT_ERR = BankRecStatusType.bsPaymentError,
        BK_VOID = BankRecStatusType.bsVoided,
        BK_ADJMT = BankRecStatusType.bsAdjustment,
        BK_REV_ERR = BankRecStatusType.bsReversed,
        BK_OUTSTD = BankRecStatusType.bsUnresolved
    }

    /// <summary>The same session status codes under the transaction report's names.</summary>
    public enum AcctRecSessStatTypes : short
    {
        BRSESSSTAT_CLEAN = BankRecStatusType.bsCleared,
        BRSESSSTAT_POSTED_NSF = BankRecStatusType.bsNSF,
        BRSESSSTAT_DEPOSIT_POSTED_IN_ERROR = BankRecStatusType.bsDepositError,
        BRSESSSTAT_PAYMENT_POSTED_IN_ERROR = BankRecStatusType.bsPaymentError,
        BRSESSSTAT_VOID = BankRecStatusType.bsVoided,
        BRSESSSTAT_ADJUSTING = BankRecStatusType.bsAdjustment,
        BRSESSSTAT_POSTED_TO_GL_REVERSED = BankRecStatusType.bsReversed
    }

    /// <summary>Status (nStatus, nSessStat) of a cleared reconciliation transaction.</summary>
    public enum TranStatus : short
    {
        Cleared = BankRecStatusType.bsCleared
    }

    /// <summary>Not-voided state of a journal entry a reconciliation line drills to (DrillDownToJournal).</summary>
    public enum JEVOIDSTATUS
    {
        T_JENOTVOIDED = 0
    }

    /// <summary>
    /// The side of a reconciliation report row (AcctType): the bank statement (0) or the book, i.e.
    /// the ledger account (1), as the report builders write them.
    /// </summary>
    public enum AcctRecAcctTypes : short
    {
        BRACCT_STAT = 0,
        BRACCT_BOOK = 1
    }

    /// <summary>
    /// The same sides as the detail report names them: statement rows are worded as deposits and
    /// withdrawals of an asset, book rows as debits and credits.
    /// </summary>
    public enum Account_Type : short
    {
        ASSET = AcctRecAcctTypes.BRACCT_STAT,
        LIABILITY = AcctRecAcctTypes.BRACCT_BOOK
    }

    /// <summary>
    /// Section of a detail/summary reconciliation row (SectionType), as the builders write them:
    /// recorded 0, outstanding before the statement end 1, outstanding after it 2, converted old GL 3.
    /// </summary>
    public enum BR_SectionType : short
    {
        RECORDED = 0,
        OSTD_BEFORE_END_OF_STMT = 1,
        OSTD_AFTER_END_OF_STMT = 2,
        Y2K_OLD_GL = 3
    }

    /// <summary>
    /// Entry type of a detail/summary reconciliation row (EntryType), as the builders write them:
    /// cheque-book transactions 0, deposits (the GL heading) 1, bank journal entries 2, adjustments 3.
    /// </summary>
    public enum BR_EntryType : short
    {
        CHKBK_PMT = 0,
        DEPOSIT = 1,
        REG_JOUR_ENTY = 2,
        ADJMENT = 3
    }

    /// <summary>Amount type of a reconciliation row (AmtType): debits/income 0, credits/expense 1.</summary>
    public enum BR_AmtType : short
    {
        INCOME = 0,
        EXPENSE = 1
    }

    /// <summary>
    /// Heading of a summary section (SectionType of a summary row, by side): the statement's
    /// beginning (section 0), ending (1) and adjusted (2) balances; the book's beginning (0),
    /// adjusted (2) and old-GL (3) balances. In the outstanding summary the adjusted bank balance
    /// is its current section (3).
    /// </summary>
    public enum AcctRecTransTypes : short
    {
        BRTRANS_TYPE_STMT_BEGINNING = BR_SectionType.RECORDED,
        BRTRANS_TYPE_BOOK_BEGINNING = BR_SectionType.RECORDED,
        BRTRANS_TYPE_STMT_ENDING = BR_SectionType.OSTD_BEFORE_END_OF_STMT,
        BRTRANS_TYPE_ADJUSTED_STMT_BAL = BR_SectionType.OSTD_AFTER_END_OF_STMT,
        BRTRANS_TYPE_BOOKBAL = BR_SectionType.Y2K_OLD_GL,
        BRTRANS_TYPE_ADJBANKBAL = 3  // Sect_Current
    }

    /// <summary>
    /// Entry type of a summary row as its heading tests it: outstanding cheque-book transactions
    /// (0) and the credit transfer carried into the book section (1).
    /// </summary>
    public enum AcctRecEntryType : short
    {
        BRENT_OUTSTD = BR_EntryType.CHKBK_PMT,
        BRENT_CR_TRANSFER = BR_EntryType.DEPOSIT
    }

    /// <summary>
    /// Sections of the summary-with-outstanding report: the section codes of its record
    /// (AcctRecSumOutStandReportRecord.Sect_*), named in the comments.
    /// </summary>
    public enum AccRecSumSectionTypes : short
    {
        T_NO_TRANSACTIONS = 0,  // Sect_PriorStart
        T_AS_AT_DATE = 1,  // Sect_PriorStartGL
        T_DIFFERENCE = 2,  // Sect_Discrepancy
        T_DURING_TRANSACTIONS = 3,  // Sect_Current
        T_AS_AT_MOS = 4,  // Sect_CurrentGL
        T_BANK_TRANSACTIONS = 5,  // Sect_CurrentGLAdj
        T_AS_AT_STMT_END = 6,  // Sect_OldCurrent
        T_LASTREC = 7,  // Sect_OldGL
        T_DURING_DISCREPANCY = 8,  // Sect_Adj
        T_PERIOD_TRANSACTIONS = 9,  // Sect_AfterEnd
        T_PERIOD_CHECKS_DEPS = 10,  // Sect_AfterEndGL
        T_OUTSTANDING_TRANS = 11  // Sect_Trans
    }

    /// <summary>
    /// Entry types of the reconciliation's journal entries (GetSumJEByType: debits 0, credits 1,
    /// commented adjustments 2), which are also the outstanding summary's deposit/withdrawal types.
    /// </summary>
    public enum AccRecEntryTypes : short
    {
        T_DEBIT = 0,  // Entry_Deposit
        T_CREDIT = 1,  // Entry_Withdrawal
        T_CENTER = 2
    }

    /// <summary>Columns of the outstanding summary that drill down (AcctRecSumOutStandReportColumns ids).</summary>
    public static class AccRecColumnTypes
    {
        public const int JGENID = AcctRecSumOutStandReportColumns.TranNum;
        public const int SOURCE = AcctRecSumOutStandReportColumns.Source;
        public const int COMMENT = AcctRecSumOutStandReportColumns.Comment;
    }

    /// <summary>Column ids of the reconciliation transactions report, in AcctRecTransReportColumns order.</summary>
    public class AcctRecTransRptColumnStorage
    {
        public enum eID
        {
            JourDate = 0,
            JournalNum = 1,
            Comment = 2,
            Source = 3,
            DepositMoney = 4,
            WithdrawalMoney = 5,
            DepositSlipString = 6,
            ClearedString = 7,
            Status = 8
        }
    }

    /// <summary>
    /// Report id of the outstanding reconciliation transactions report: the number before the
    /// resolved transactions report's (404).
    /// </summary>
    public enum ReportIDs
    {
        BRRPTID_BROSTDIN = 403
    }
}

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    /// <summary>The detail report's amount columns (AcctRecDetailReportColumns ids).</summary>
    public enum Columns
    {
        Amount = AcctRecDetailReportColumns.Amount,
        BlankZeroCol = AcctRecDetailReportColumns.SubTotal
    }
}
