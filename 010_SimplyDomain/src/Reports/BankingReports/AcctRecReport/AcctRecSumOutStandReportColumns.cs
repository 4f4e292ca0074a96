/*
 * Defines the column layout of the outstanding-items summary report: column ids, widths and
 * two-line localized headings. Ids run 0 to 4 for the text columns, then 7 for Amount and 9 for
 * Total. Each of those two money columns carries an attached three-character asterisk column, ids
 * 8 and 10. InitDefault looks up every heading string first and then adds the columns to
 * AllColumns.
 */
using System;
using System.Text;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    public class AcctRecSumOutStandReportColumns : Simply.Framework.Domain.Reports.ReportColumnsGeneric<AcctRecSumOutStandReportColumns>
    {
        /// <summary>
        /// These are readonly instance widths. The date and money widths come from the shared
        /// ReportColumns values, so they change whenever those shared widths change.
        /// </summary>
        protected readonly int BR_DEPNUMWIDTH = 15;
        protected readonly int BR_DATEWIDTH = Simply.Framework.Domain.Reports.ReportColumns.DateWidth;
        protected readonly int BR_TRANNUMWIDTH = 12;
        protected readonly int BR_SOURCEWIDTH = 18;
        protected readonly int BR_COMMENTWIDTH = 32;
        protected readonly int BR_AMOUNTWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;
        protected readonly int BR_TOTALWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;

        /// <summary>
        /// Each id is passed as both arguments of the column constructors below, so a column's id
        /// and position are the same number.
        /// </summary>
        public const int DepNum = 0;
        public const int Date = 1;
        public const int TranNum = 2;
        public const int Source = 3;
        public const int Comment = 4;
        public const int Amount = 7;
        public const int Asterisk1 = 8;
        public const int Total = 9;
        public const int Asterisk2 = 10;
        // the columns a section balance row writes into: its heading (the first column) and its asterisk
        public const int COLIDX_SECTION = DepNum;
        public const int COLIDX_ASTERISK = Asterisk1;


        public override void InitDefault()
        {
            //top row
            String depNum = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECOUTSTAND_NUM");
            String date = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECOUTSTAND_DATE");
            // The journal-number heading depends on the AcctTerms preference: true selects the JE
            // key and false selects the JOURNO key. The bottom-row heading at the line marked
            // below follows the same preference.
            String tranNum = SimplyLanguage.Instance.GetString("rpt_options", Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms ? "RPTCOL_ACCTRECOUTSTAND_JE" : "RPTCOL_REALGAINLOSS_JOURNO");
            String source = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECOUTSTAND_SRC");
            String comment = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECOUTSTAND_CMT");
            // The Amount and Total top headings use the same resource keys as their bottom
            // headings further down.
            String main = SimplyLanguage.Instance.GetString("brec", "BRAMOUNT");
            String amt = SimplyLanguage.Instance.GetString("brec", "BRBRTOTALAMT");

            //bottom row
            String btn = SimplyLanguage.Instance.GetString("brec", "BRDEPOSITNUM");
            String bdate = SimplyLanguage.Instance.GetString("brec", "BR_RPTDATE");
            // Uses the same AcctTerms switch as the top heading, so both heading lines change
            // together.
            String btran = SimplyLanguage.Instance.GetString("brec", Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms ? "BR_RPTJOURNUM" : "BR_RPTTRANSNUM");
            String bsrc = SimplyLanguage.Instance.GetString("brec", "BR_RPTSOURCE");
            String bcmt = SimplyLanguage.Instance.GetString("brec", "BRCOMMT");
            String bmain = SimplyLanguage.Instance.GetString("brec", "BRAMOUNT");
            String bamt = SimplyLanguage.Instance.GetString("brec", "BRBRTOTALAMT");

            // The asterisk columns have a width of 3, empty headings and left alignment. They are
            // not added to AllColumns themselves; they reach the report only by being attached to
            // Amount and Total below.
            Data.SimplyReportColumn trueDivideColumn
                = new Data.SimplyReportColumn(Asterisk1,
                                              Asterisk1, 3, "", "", HAlign.Left, HAlign.Left);
            Data.SimplyReportColumn trueDivideColumn2
                = new Data.SimplyReportColumn(Asterisk2,
                                              Asterisk2, 3, "", "", HAlign.Left, HAlign.Left);


            // Columns are added in id order: DepNum, Date, TranNum, Source, Comment, then the two
            // money columns.
            AllColumns.Add(new Data.SimplyReportColumn(DepNum,
                DepNum, BR_DEPNUMWIDTH, depNum, btn));

            AllColumns.Add(new Data.SimplyReportColumn(Date,
                Date, BR_DATEWIDTH, date, bdate));

            AllColumns.Add(new Data.SimplyReportColumn(TranNum,
                TranNum, BR_TRANNUMWIDTH, tranNum, btran));

            AllColumns.Add(new Data.SimplyReportColumn(Source,
                Source, BR_SOURCEWIDTH, source, bsrc));

            AllColumns.Add(new Data.SimplyReportColumn(Comment,
                Comment, BR_COMMENTWIDTH, comment, bcmt));

            // Amount is right-aligned on both heading lines and carries trueDivideColumn (id 8) as
            // its attached column.
            AllColumns.Add(new Data.SimplyReportColumnWithAttached(Amount,
                Amount, BR_AMOUNTWIDTH, main, bmain, HAlign.Right, HAlign.Right, trueDivideColumn));

            // Total carries the second asterisk column (id 10), so each money column has its own
            // marker cell.
            AllColumns.Add(new Data.SimplyReportColumnWithAttached(Total,
                Total, BR_TOTALWIDTH, amt, bamt, HAlign.Right, HAlign.Right, trueDivideColumn2));
        }
    }
}
