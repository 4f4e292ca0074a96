/*
 * Defines the five column indices and the default column set for the account reconciliation
 * summary report. There is a wide description column and two money columns, amount and total. Each
 * money column carries a three-character asterisk column attached to it. Titles and format text
 * come from the language tables, and InitDefault adds only three entries to AllColumns, since the
 * asterisk columns are reached only through their attachments.
 */
using Simply.Domain.Data;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
    public class AcctRecSummaryReportColumns : Simply.Framework.Domain.Reports.ReportColumnsGeneric<AcctRecSummaryReportColumns>
    {
        #region Columns

        /// <summary>
        /// Each asterisk index follows the money column it is attached to: 2 after Amount and 4
        /// after Total.
        /// </summary>
        public const int Description = 0;
        public const int Amount = 1;
        public const int Asterisk1 = 2;
        public const int Total = 3;
        public const int Asterisk2 = 4;
        // the columns a balance row writes into: its label (the first column) and, for a converted
        // old-GL row, its amount
        public const int COLIDX_DATE = Description;
        public const int COLIDX_REFNUMBER = Amount;

        #endregion

        #region Initialization

        /// <summary>
        /// The description column is fixed at 70 characters, and both money columns use the shared
        /// BigMoneyWidth.
        /// </summary>
        protected readonly int BR_DESCWIDTH = 70;
        protected readonly int BR_AMOUNTWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;
        protected readonly int BR_TOTALWIDTH = Simply.Framework.Domain.Reports.ReportColumns.BigMoneyWidth;

        /// <summary>
        /// Looks up the text first, then creates the asterisk columns, then adds the description,
        /// amount and total columns in index order.
        /// </summary>
        public override void InitDefault()
        {
            string desc = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ADVSEARCH_DESC");
            string amt = Utility.SimplyLanguage.Instance.GetString("brec", "BRAMOUNT");
            string subtot = Utility.SimplyLanguage.Instance.GetString("brec", "BRAMOUNT");

            string subtotformat = Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_ADVSEARCH_DESC");
            string amtformat = Utility.SimplyLanguage.Instance.GetString("brec", "BRAMOUNT");
            string totalformat = Utility.SimplyLanguage.Instance.GetString("brec", "BRBRTOTALAMT");

            Simply.Domain.Data.SimplyReportColumn asterisk2 = new Simply.Domain.Data.SimplyReportColumn(Asterisk1, Asterisk1, 3,
                "", "",
                Sage.Simply.DataTypes.HAlign.Default,
                Sage.Simply.DataTypes.HAlign.Default);
            Simply.Domain.Data.SimplyReportColumn asterisk5 = new Simply.Domain.Data.SimplyReportColumn(Asterisk2, Asterisk2, 3,
                "", "",
                Sage.Simply.DataTypes.HAlign.Default,
                Sage.Simply.DataTypes.HAlign.Default);

            // The description column uses the same "rpt_options" key for its title and its format
            // text.
            AllColumns.Add(new SimplyReportColumn(Description, Description, BR_DESCWIDTH, desc, subtotformat,
                                       Sage.Simply.DataTypes.HAlign.Default,
                                       Sage.Simply.DataTypes.HAlign.Default));
            AllColumns.Add(new SimplyReportColumnWithAttached(Amount, Amount, BR_AMOUNTWIDTH, amt, amtformat,
                                                 Sage.Simply.DataTypes.HAlign.Right,
                                                 Sage.Simply.DataTypes.HAlign.Right,
                                                 asterisk2));
            // The total column uses its "brec" total-amount text as both title and format, and it
            // is sized with BR_AMOUNTWIDTH.
            AllColumns.Add(new SimplyReportColumnWithAttached(Total, Total, BR_AMOUNTWIDTH, totalformat, totalformat,
                                                 Sage.Simply.DataTypes.HAlign.Right,
                                                 Sage.Simply.DataTypes.HAlign.Right,
                                                 asterisk5));
        }

        #endregion
    }
}
