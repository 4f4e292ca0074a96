/*
 * Defines the six fixed columns of the online banking reports. The public ids are how builders and
 * sort filters refer to columns. Widths come from the shared ReportColumns widths except the
 * description, which has a fixed number. InitDefault turns off customization and adds the columns
 * in id order with localized headings, text columns left aligned and amount columns right aligned.
 * Clone makes a new instance and fills it through CopyTo.
 */
using System;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.BankingReports
{
    public class OnlineBankingReportColumns : ReportColumns
    {
        #region public members
        /// <summary>
        /// These ids are the keys CreateColumnForID switches on and the values InitDefault passes
        /// twice to each column, so a change must be matched there and in the sort filter's
        /// AddField calls.
        /// </summary>
        public const int OFX_DATE_COL_ID = 0;
        public const int OFX_TYPE_COL_ID = 1;
        public const int OFX_DESC_COL_ID = 2;
        public const int OFX_REF_COL_ID = 3;
        public const int OFX_DEBITS_COL_ID = 4;
        public const int OFX_CREDITS_COL_ID = 5;
        #endregion public members

		#region private members
        private readonly int OFX_DATE_COL_WIDTH = ReportColumns.DateWidth;
        private readonly int OFX_TYPE_COL_WIDTH = ReportColumns.SourceWidth;
        private readonly int OFX_REF_COL_WIDTH = ReportColumns.ITSourceCodeWidth;
        private readonly int OFX_DEBITS_COL_WIDTH = ReportColumns.MoneyWidth;
        private readonly int OFX_CREDITS_COL_WIDTH = ReportColumns.MoneyWidth;
        /// <summary>
        /// Only the description width is a literal; the other widths follow the shared
        /// ReportColumns values.
        /// </summary>
        private const int OFX_DESC_COL_WIDTH = 34;
        #endregion private members

        #region public methods
        public override void InitDefault()
        {
            this.CanCustomize = false;

            String colText;
            String columnText;

            // colText is the localized heading prefixed with Environment.NewLine, and columnText
            // is the same heading without it; both go to the column constructor.
            colText = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_DATE");
            columnText = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_DATE");
            this.AllColumns.Add(new SimplyReportColumn(OFX_DATE_COL_ID, OFX_DATE_COL_ID, OFX_DATE_COL_WIDTH, columnText, colText, HAlign.Left, HAlign.Left));

            colText = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_TYPE");
            columnText = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_TYPE");
            this.AllColumns.Add(new SimplyReportColumn(OFX_TYPE_COL_ID, OFX_TYPE_COL_ID, OFX_TYPE_COL_WIDTH, columnText, colText, HAlign.Left, HAlign.Left));

            colText = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_DESC");
            columnText = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_DESC");
            this.AllColumns.Add(new SimplyReportColumn(OFX_DESC_COL_ID, OFX_DESC_COL_ID, OFX_DESC_COL_WIDTH, columnText, colText, HAlign.Left, HAlign.Left));

            colText = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_REF");
            columnText = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_REF");
            this.AllColumns.Add(new SimplyReportColumn(OFX_REF_COL_ID, OFX_REF_COL_ID, OFX_REF_COL_WIDTH, columnText, colText, HAlign.Left, HAlign.Left));

            // Debits are added before credits, matching ids 4 and 5, and both money columns align
            // right in both alignment arguments.
            colText = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_DEBITS");
            columnText = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_DEBITS");
            this.AllColumns.Add(new SimplyReportColumn(OFX_DEBITS_COL_ID, OFX_DEBITS_COL_ID, OFX_DEBITS_COL_WIDTH, columnText, colText, HAlign.Right, HAlign.Right));

            colText = Environment.NewLine + SimplyLanguage.Instance.GetString("ofx", "OFXCOL_CREDITS");
            columnText = SimplyLanguage.Instance.GetString("ofx", "OFXCOL_CREDITS");
            this.AllColumns.Add(new SimplyReportColumn(OFX_CREDITS_COL_ID, OFX_CREDITS_COL_ID, OFX_CREDITS_COL_WIDTH, columnText, colText, HAlign.Right, HAlign.Right));
        }

        public override object Clone()
        {
            OnlineBankingReportColumns clone = new OnlineBankingReportColumns();
            CopyTo(clone);
            return clone;
        }
        #endregion public methods
    }
}
