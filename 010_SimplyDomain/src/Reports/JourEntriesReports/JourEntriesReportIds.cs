using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.JourEntriesReports
{
    /// <summary>
    /// Report ids of the journal-entries reports (the day books of ReportTypeIDs).
    /// </summary>
    public enum RPTIDS
    {
        JOURENTRIESALL_RPTID = ReportTypeIDs.JourEntriesAll,
        JOURENTRIESGEN_RPTID = ReportTypeIDs.JourEntriesGeneral,
        JOURENTRIESBANKING_RPTID = ReportTypeIDs.JourEntriesAcctRec,
        JOURENTRIESDEPOSIT_RPTID = ReportTypeIDs.JourEntriesDepositSlip,
        JOURENTRIESPURCHASES_RPTID = ReportTypeIDs.JourEntriesPurchases,
        JOURENTRIESPURCHUNPD_RPTID = ReportTypeIDs.UnpaidPurchaseReport,
        JOURENTRIESPAYMENTS_RPTID = ReportTypeIDs.JourEntriesPayments,
        JOURENTRIESSALES_RPTID = ReportTypeIDs.JourEntriesSales,
        JOURENTRIESSALESUNPD_RPTID = ReportTypeIDs.UnpaidSalesReport,
        JOURENTRIESRECEIPTS_RPTID = ReportTypeIDs.JourEntriesReceipts,
        JOURENTRIESPAYROLL_RPTID = ReportTypeIDs.JourEntriesPayroll,
        JOURENTRIESITEM_RPTID = ReportTypeIDs.JourEntriesItemAssembly,
        JOURENTRIESADJUST_RPTID = ReportTypeIDs.JourEntriesInventAdj
    }

    /// <summary>
    /// The module (nModule) a journal-entries report selects; the values the journals write (MODULES).
    /// </summary>
    public enum JourRefs : short
    {
        MODGEN = MODULES.GEN,
        MODPURCH = MODULES.VEN,
        MODSALES = MODULES.CEN,
        MODINVT = MODULES.INVENT,
        MODDEPOSIT = MODULES.DSLIP
    }

    /// <summary>The entry type (nType) a journal-entries report selects within its module (JOURNALTYPES).</summary>
    public enum GLJourEntryType : short { GEN = JOURNALTYPES.GENERAL }
    public enum RECONJourEntryType : short { RECON = JOURNALTYPES.BRPOSTED }
    public enum DEPOSITJourEntryType : short { DEPOSIT = JOURNALTYPES.GENERAL }
    public enum PURCHJourEntryType : short { PURCH = JOURNALTYPES.INVOICE }
    public enum PMNTJourEntryType : short { SUPPLIER = JOURNALTYPES.PAYMENT }
    public enum SALESJourEntryType : short { SALES = JOURNALTYPES.INVOICE }
    public enum RECEIPTJourEntryType : short { RECEIPT = JOURNALTYPES.PAYMENT }
    public enum INVTJourEntryType : short { BUILD = JOURNALTYPES.TRANSFER, ADJ = JOURNALTYPES.ADJUST }

    /// <summary>
    /// The payment class (nPymtClass) of a payment entry line, as the journals write it (PMNT_CLASS).
    /// Credit-card, remittance and invoice-total correction have no PMNT_CLASS name: they are numbered
    /// after its last value.
    /// </summary>
    public enum PAYMENTCLASS
    {
        InvoicePayment = PMNT_CLASS.PMNT_PAID,
        OtherPayment = PMNT_CLASS.PMNT_OTHER,
        CreditCardPayment = PMNT_CLASS.PmntClassNone + 1,
        RemittancePayment = PMNT_CLASS.PmntClassNone + 2,
        InvTotalCorrection = PMNT_CLASS.PmntClassNone + 3
    }

    /// <summary>
    /// What a drill-down from a payroll bank-reconciliation line opens (the last argument of
    /// DrillDownToJournal, where -1 is none); numbered in the order the builder lists them.
    /// </summary>
    public enum SJPayrollBankRecTypes
    {
        None = -1,
        ChequeAmount = 1,
        RemittanceAmount = 2,
        JournalEntries = 3
    }

    /// <summary>
    /// Column ids of the journal-entries report (JourEntriesReportColumnsLite).
    /// </summary>
    public enum JourEntriesReportColumnId
    {
        JEAcctNum = JourEntriesReportColumnsLite.AcctNum,
        JEAcctDesc = JourEntriesReportColumnsLite.AcctDesc,
        ProjName = JourEntriesReportColumnsLite.ProjName,
        ForeignAmt = JourEntriesReportColumnsLite.ForeignAmt,
        ProjForeignAmt = JourEntriesReportColumnsLite.ProjForeignAmt,
        Debits = JourEntriesReportColumnsLite.Debits,
        Credits = JourEntriesReportColumnsLite.Credits,
        ProjAmt = JourEntriesReportColumnsLite.ProjAmt
    }

    /// <summary>
    /// The columns the journal-entries report hides by its options (JourEntriesReportColumnsLite ids).
    /// The class (project) allocation column is the project name column, hidden with the other
    /// allocation columns.
    /// </summary>
    public enum JourEntriesRptColIdxLite
    {
        AcctNumColIdx = JourEntriesReportColumnsLite.AcctNum,
        ForeignAmtColIdx = JourEntriesReportColumnsLite.ForeignAmt,
        PrjAllocForeignAmtColIdx = JourEntriesReportColumnsLite.ProjForeignAmt,
        PrjAllocAmtColIdx = JourEntriesReportColumnsLite.ProjAmt,
        ClassAllocAmtColIdx = JourEntriesReportColumnsLite.ProjName
    }

    /// <summary>Where a group label sits: its indent in the grouping.</summary>
    public enum LABEL_COLUMN
    {
        LEFT = 0
    }
}
