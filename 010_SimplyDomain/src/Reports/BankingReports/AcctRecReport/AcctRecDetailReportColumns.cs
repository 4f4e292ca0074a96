/*
 * Defines the twelve column indices and the default column set for the account reconciliation
 * detail report. InitDefault looks up each column's title and format text from the language
 * tables, then adds nine columns to AllColumns in index order. The amount, subtotal and total
 * columns each carry a narrow asterisk column attached to them, and those asterisk columns are
 * never added to AllColumns on their own. The transaction-number column's title and format change
 * with the user's AcctTerms preference.
 */
using Simply.Domain.Data;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    public class AcctRecDetailReportColumns : Simply.Framework.Domain.Reports.ReportColumnsGeneric<AcctRecDetailReportColumns>
    {
        #region Columns

        /// <summary>
        /// Each asterisk index comes right after the money column it is attached to: 7 after
        /// Amount, 9 after SubTotal and 11 after Total.
        /// </summary>
        public const int DepNum = 0;
        public const int Date = 1;
        public const int TranNum = 2;
        public const int Source = 3;
        public const int Comment = 4;
        public const int Status = 5;
        public const int Amount = 6;
        public const int Asterisk1 = 7;
        public const int SubTotal = 8;
        public const int Asterisk2 = 9;
        public const int Total = 10;
        public const int Asterisk3 = 11;

        #endregion

        #region Initialization

        /// <summary>
        /// Character widths for the columns. C# runs instance field initializers before the base
        /// constructor, so these values are already set even if InitDefault is reached from a base
        /// constructor. Date and money widths come from the shared ReportColumns constants rather
        /// than fixed numbers.
        /// </summary>
        protected readonly int BR_DEPNUMWIDTH = 15;
        protected readonly int BR_DATEWIDTH = Simply.Framework.Domain.Reports.ReportColumns.DateWidth;
        protected readonly int BR_TRANNUMWIDTH = 12;
        protected readonly int BR_SOURCEWIDTH = 18;
        protected readonly int BR_COMMENTWIDTH = 32;
        protected readonly int BR_STATUSWIDTH = 22;
        protected readonly int BR_AMOUNTWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;
        protected readonly int BR_SUBTOTWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;
        protected readonly int BR_TOTALWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;

        /// <summary>
        /// Builds the default layout in three passes. It looks up the titles from the "rpt_options"
        /// table, then the format text, mostly from the "brec" table, then creates the asterisk
        /// columns that must exist before the money columns that take them as attachments.
        /// </summary>
        public override void InitDefault()
        {
            string dnum = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_NUM");
            string date = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_DATE");

            // With AcctTerms set, the title comes from the journal-entry key; otherwise it comes
            // from a key shared with the realized gain/loss report. The format lookup below
            // switches keys on the same preference, so title and format stay paired.
            string transnum = Utility.SimplyLanguage.Instance.GetString("rpt_options", Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms ? "RPTCOL_ACCTRECDETAIL_JE" : "RPTCOL_REALGAINLOSS_JOURNO");
            string source = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_SRC");
            string comment = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_CMT");
            string status = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_STAT");
            string amt = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_WDW");
            string subtot = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_TOT1");
            string total = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_TOT2");

            string dnumformat = Utility.SimplyLanguage.Instance.GetString("brec", "BRDEPOSITNUM");
            string dateformat = Utility.SimplyLanguage.Instance.GetString("brec", "BR_RPTDATE");
            string transnumformat = Utility.SimplyLanguage.Instance.GetString("brec", Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms ? "BR_RPTJOURNUM" : "BR_RPTTRANSNUM");
            string sourceformat = Utility.SimplyLanguage.Instance.GetString("brec", "BR_RPTSOURCE");
            string commentformat = Utility.SimplyLanguage.Instance.GetString("brec", "BRCOMMT");
            string statusformat = Utility.SimplyLanguage.Instance.GetString("brec", "BRSTATUS");
            string amtformat = Utility.SimplyLanguage.Instance.GetString("brec", "BRAMOUNT");
            // The subtotal and total columns reuse their "rpt_options" title keys as their format
            // text, so each one's format matches its title.
            string subtotformat = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_TOT1");
            string totalformat = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ACCTRECDETAIL_TOT2");


            // The three asterisk columns are three characters wide with empty title and format,
            // and use default alignment. They reach the report only through the
            // SimplyReportColumnWithAttached entries below.
            Simply.Domain.Data.SimplyReportColumn asterisk2 = new Simply.Domain.Data.SimplyReportColumn(Asterisk1, Asterisk1, 3,
                    "", "",
                    Sage.Simply.DataTypes.HAlign.Default,
                    Sage.Simply.DataTypes.HAlign.Default);
            Simply.Domain.Data.SimplyReportColumn asterisk4 = new Simply.Domain.Data.SimplyReportColumn(Asterisk2, Asterisk2, 3,
                "", "",
                Sage.Simply.DataTypes.HAlign.Default,
                Sage.Simply.DataTypes.HAlign.Default);
            Simply.Domain.Data.SimplyReportColumn asterisk5 = new Simply.Domain.Data.SimplyReportColumn(Asterisk3, Asterisk3, 3,
                "", "",
                Sage.Simply.DataTypes.HAlign.Default,
                Sage.Simply.DataTypes.HAlign.Default);

            // The text columns use default alignment for both alignment arguments, and each
            // constructor gets the index constant twice.
            AllColumns.Add(new SimplyReportColumn(DepNum, DepNum, BR_DEPNUMWIDTH, dnum, dnumformat,
                                        Sage.Simply.DataTypes.HAlign.Default,
                                        Sage.Simply.DataTypes.HAlign.Default));
            AllColumns.Add(new SimplyReportColumn(Date, Date, BR_DATEWIDTH, date, dateformat,
                                        Sage.Simply.DataTypes.HAlign.Default,
                                        Sage.Simply.DataTypes.HAlign.Default));
            AllColumns.Add(new SimplyReportColumn(TranNum, TranNum, BR_TRANNUMWIDTH, transnum, transnumformat,
                                        Sage.Simply.DataTypes.HAlign.Default,
                                        Sage.Simply.DataTypes.HAlign.Default));
            AllColumns.Add(new SimplyReportColumn(Source, Source, BR_SOURCEWIDTH, source, sourceformat,
                                        Sage.Simply.DataTypes.HAlign.Default,
                                        Sage.Simply.DataTypes.HAlign.Default));
            AllColumns.Add(new SimplyReportColumn(Comment, Comment, BR_COMMENTWIDTH, comment, commentformat,
                                        Sage.Simply.DataTypes.HAlign.Default,
                                        Sage.Simply.DataTypes.HAlign.Default));
            AllColumns.Add(new SimplyReportColumn(Status, Status, BR_STATUSWIDTH, status, statusformat,
                                        Sage.Simply.DataTypes.HAlign.Default,
                                        Sage.Simply.DataTypes.HAlign.Default));
            // The money columns are right-aligned in both alignment arguments and each carries its
            // asterisk column. The three money columns all use BigMoneyWidth.
            AllColumns.Add(new SimplyReportColumnWithAttached(Amount, Amount, BR_AMOUNTWIDTH, amt, amtformat,
                                                 Sage.Simply.DataTypes.HAlign.Right,
                                                 Sage.Simply.DataTypes.HAlign.Right,
												 asterisk2)					
                                                );
            AllColumns.Add(new SimplyReportColumnWithAttached(SubTotal, SubTotal, BR_SUBTOTWIDTH, subtot, subtotformat,
                                                Sage.Simply.DataTypes.HAlign.Right,
                                                Sage.Simply.DataTypes.HAlign.Right,
                                                asterisk4));
            AllColumns.Add(new SimplyReportColumnWithAttached(Total, Total, BR_TOTALWIDTH, total, totalformat,
                                                Sage.Simply.DataTypes.HAlign.Right,
                                                Sage.Simply.DataTypes.HAlign.Right,
                                                asterisk5));										 
        }

        #endregion
    }
}
