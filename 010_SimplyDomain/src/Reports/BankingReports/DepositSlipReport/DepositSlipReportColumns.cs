/*
 * Defines the two column layouts for deposit slip reports. The summary layout has number, date,
 * comment, cheque, cash and total columns. The detail layout has date, cheque number, description,
 * currency code, and foreign, exchange and home amount columns. Each class exposes its column IDs
 * as integer constants and takes widths from the shared ReportColumns widths. In InitDefault each
 * adds one SimplyReportColumn per constant, with localized header and field text.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.DepositSlipReport
{
    public class DepositSlipSummaryReportColumns : ReportColumnsGeneric<DepositSlipSummaryReportColumns>
    {
        /// <summary>
        /// Widths reuse the shared constants. The number column borrows StatusWidth, and
        /// DS_COMWIDTH is CompNameWidth less 15, so the comment column is always 15 narrower than a
        /// company-name column.
        /// </summary>
        protected readonly int DS_NUMWIDTH = ReportColumns.StatusWidth;
        protected readonly int DS_DATEWIDTH = ReportColumns.DateWidth;
        protected readonly int DS_COMWIDTH = ReportColumns.CompNameWidth - 15;
        protected readonly int DS_CHQWIDTH = ReportColumns.BigMoneyWidth;
        protected readonly int DS_CASHWIDTH = ReportColumns.BigMoneyWidth;
        protected readonly int DS_TOTWIDTH = ReportColumns.BigMoneyWidth;

        /// <summary>
        /// Column IDs run from 0 to 5 in the order the columns are added. Each ID is passed as both
        /// the first and second SimplyReportColumn argument.
        /// </summary>
        public const  int DepositNum = 0;
        public const int Date = 1;
        public const int Comment = 2;
        public const int Cheque = 3;
        public const int Cash = 4;
        public const int Total = 5;

        public override void InitDefault()
        {
            // Each string serves as both the header and the field text of its column.
            string sDSNum = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_DS_DSNUM);
            string sDSDate = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_DS_DATE);
            string sDSComment = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_DS_COMMENT);
            string sDSChq = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_DS_CHQAMT);
            string sDSCash = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_DS_CASHAMT);
            string sDSTotal = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_DS_TOTALAMT);

            // Text columns are left-aligned and the Cheque, Cash and Total amount columns
            // right-aligned, in both alignment arguments.
            AllColumns.Add(new SimplyReportColumn(DepositNum,
                                        DepositNum, DS_NUMWIDTH, sDSNum, sDSNum,
                                        HAlign.Left,
                                        HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Date, Date,
                                        DS_DATEWIDTH, sDSDate, sDSDate, HAlign.Left,
                                        HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(Comment, Comment, DS_COMWIDTH, sDSComment,
                                        sDSComment, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(Cheque, Cheque, DS_CHQWIDTH,
                sDSChq, sDSChq, HAlign.Right,
                HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(Cash, Cash,
                                        DS_CASHWIDTH, sDSCash, sDSCash,
                                        HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(Total, Total,
                                        DS_TOTWIDTH, sDSTotal, sDSTotal,
                                        HAlign.Right, HAlign.Right));
        }
    }

    /// <summary>
    /// Detail layout. Its constants and widths are separate from the summary layout's even where
    /// the names match, such as Date, which is 1 there and 0 here.
    /// </summary>
    public class DepositSlipDetailReportColumns : ReportColumnsGeneric<DepositSlipDetailReportColumns>
    {
        protected readonly int DS_DATEWIDTH = ReportColumns.DateWidth;
        /// <summary>
        /// The cheque number width is a fixed 18 rather than a shared width. The currency code uses
        /// NumTransWidth, and the three amount columns use BigMoneyWidth.
        /// </summary>
        protected readonly int DS_CHQNUMWIDTH = 18;
        protected readonly int DS_DESCWIDTH = ReportColumns.StatusWidth;
        protected readonly int DS_CURRWIDTH = ReportColumns.NumTransWidth;
        protected readonly int DS_HOMEAMTWIDTH = ReportColumns.BigMoneyWidth;
        protected readonly int DS_FORAMTWIDTH = ReportColumns.BigMoneyWidth;
        protected readonly int DS_EXCHAMTWIDTH = ReportColumns.BigMoneyWidth;

        /// <summary>
        /// IDs run 0 to 6 in add order; ExchangeAmt sits between ForeignAmt and HomeAmt in both.
        /// </summary>
        public const int Date = 0;
        public const int ChequeNum = 1;
        public const int Description = 2;
        public const int CurrCode = 3; 
        public const int ForeignAmt = 4;
        public const int ExchangeAmt = 5;
        public const int HomeAmt = 6;

        public override void InitDefault()
        {
            // Header and field strings are looked up with the same keys, so each pair holds the
            // same text but is kept and passed separately.
            string sDateHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_DATE);
            string sChqNumHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_CHQNO);
            string sDescriptorHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_DESC);
            string sCurrCodeHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_CURR);
            string sHomeAmtHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_HOMEAMT);
            string sForgnAmtHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_FORGNAMT);
            string sExAmtRptHead = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DSDETRPTEXGAMT);

            string sDateField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_DATE);
            string sChqNumField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_CHQNO);
            string sDescriptorField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_DESC);
            string sCurrCodeField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_CURR);
            string sHomeAmtField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_HOMEAMT);
            string sForgnAmtField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DS_SRTBY_FORGNAMT);
            string sExAmtRptField = SimplyLanguage.Instance.GetString(eStrFileHandles.depositslip, eStrKeyId.DSDETRPTEXGAMT);

            AllColumns.Add(new SimplyReportColumn(Date, Date, DS_DATEWIDTH, sDateHead, sDateField,
                                        HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(ChequeNum, ChequeNum, DS_CHQNUMWIDTH, sChqNumHead, sChqNumField,
                                        HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Description, Description, DS_DESCWIDTH, sDescriptorHead,
                                        sDescriptorField, HAlign.Left, HAlign.Left));
            // The currency code column is right-aligned like the amount columns, unlike the other
            // text columns.
            AllColumns.Add(new SimplyReportColumn(CurrCode, CurrCode, DS_CURRWIDTH, sCurrCodeHead, 
                                        sCurrCodeField, HAlign.Right,
                                        HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(ForeignAmt, ForeignAmt, DS_FORAMTWIDTH, sForgnAmtHead,
                                        sForgnAmtField, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(ExchangeAmt, ExchangeAmt, DS_EXCHAMTWIDTH, sExAmtRptHead,
                                        sExAmtRptField, HAlign.Right,
                                        HAlign.Right));
            // HomeAmt is added last. With ID 6, every column's ID matches the order in which it
            // was added.
            AllColumns.Add(new SimplyReportColumn(HomeAmt, HomeAmt, DS_HOMEAMTWIDTH, sHomeAmtHead,
                                        sHomeAmtField, HAlign.Right, HAlign.Right));
        }
    }
}
