/*
 * Defines the columns for the bank-reconciliation transaction reports. It holds an ID enum, two
 * local widths, and InitDefault, which adds one column per RptData property with a localized
 * header and the property name it reads. CanCustomize and CanHideColumns are off; the foreign
 * column is instead hidden by the report info's ShowHideColumns. Clone copies into a new instance
 * of this class.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport
{
    public class InMemAcctRecTransReportColumns : ReportColumns
    {
        /// <summary>
        /// Each value is passed as both the column ID and the second constructor argument in
        /// InitDefault. These are the values the builder's drill-down switch compares e.Column
        /// against and ShowHideColumns passes to HideColumn.
        /// </summary>
        public enum ColumnID
        {
            Date,
            JournalNumber,
            SourceNum,
            Comment,
            ForeignAmount,
            Deposits,
            Withdrawals
        }

        /// <summary>
        /// Local widths for the comment and source text columns; the other columns use the shared
        /// widths from the base class.
        /// </summary>
        readonly int ARCommentWidth = 35;
        readonly int ARSourceWidth = 18;

        public override bool CanHideColumns
        {
            get { return false; }
        }

        public override void InitDefault()
        {
            CanCustomize = false; // Do not allow user to edit the columns.

            string strColHeader;
            string strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_ACCTRECDETAIL_DATE);
            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_ACCTRECDETAIL_DATE);
            AllColumns.Add(new DateColumnInfo((int)ColumnID.Date, (int)ColumnID.Date, DateWidth, strColHeader, strPropertyField, HAlign.Left, HAlign.Left, true, "Date"));

            // Journal Number / Transaction Number Column. Use different key IDs based on the accounting terms preference.
            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.brec, (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms ? eStrKeyId.BR_RPTJOURNUM : eStrKeyId.BR_RPTTRANSNUM));
            // The field text follows the same AcctTerms choice as the header above: journal-number
            // wording when AcctTerms is true, transaction-number wording otherwise. The data comes
            // from "JourNumString" either way.
            strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, (Sage.Simply.Domain.Entities.UserPreference.Instance.AcctTerms ? eStrKeyId.RPTCOL_ACCTRECOUTSTAND_JE : eStrKeyId.RPTCOL_ACCTRECTRANS_TRANSNUM));
            AllColumns.Add(new TextColumnInfo((int)ColumnID.JournalNumber, (int)ColumnID.JournalNumber, JourNumWidth, strPropertyField, strColHeader, HAlign.Left, HAlign.Left, true, "JourNumString"));


            // Comment is added before SourceNum even though the enum lists SourceNum first. Each
            // column carries its own enum value as its ID.
            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_ACCTRECDETAIL_CMT);
            strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_ACCTRECDETAIL_CMT);
            AllColumns.Add(new TextColumnInfo((int)ColumnID.Comment, (int)ColumnID.Comment, ARCommentWidth, strPropertyField, strColHeader, HAlign.Left, HAlign.Left, true, "Comment"));

            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.NET_rpt_options, eStrKeyId.RPTCOL_ACCTRECTRANS_HEAD_SRC);
            strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_ACCTRECDETAIL_SRC);
            AllColumns.Add(new TextColumnInfo((int)ColumnID.SourceNum, (int)ColumnID.SourceNum, ARSourceWidth, strPropertyField, strColHeader, HAlign.Left, HAlign.Left, true, "Source"));

            MoneyColumnInfo foreignColumn = null;
            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_JE_FORAMT);
            strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.rpt_options, eStrKeyId.RPTCOL_JE_FORAMT);
            // ShowSymbol is set only on the foreign column, which reads a Money value. The home
            // columns below read plain doubles.
            foreignColumn = new MoneyColumnInfo((int)ColumnID.ForeignAmount, (int)ColumnID.ForeignAmount, BigMoneyWidth, strPropertyField, strColHeader, HAlign.Right, HAlign.Right, true, "ForeignAmt") {ShowSymbol = true};
            AllColumns.Add(foreignColumn);

            DoubleColumnInfo homeColumn = null;
            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.Brec, eStrKeyId.BR_WITHDRAWALS);
            strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.Brec, eStrKeyId.BR_WITHDRAWALS);
            // Both home-amount columns are DoubleColumnInfo reading the double Deposits and
            // Withdrawals values of RptData. Each has the extra true argument and has
            // DiffZeroForTotal set.
            homeColumn = new DoubleColumnInfo((int)ColumnID.Deposits, (int)ColumnID.Deposits, BigMoneyWidth, strPropertyField, strColHeader, HAlign.Right, HAlign.Right, true, "Deposits", true){DiffZeroForTotal = true};            
            AllColumns.Add(homeColumn);

            strColHeader = SimplyLanguage.Instance.GetString(eStrFileHandles.Brec, eStrKeyId.BR_DEPOSITS);
            strPropertyField = SimplyLanguage.Instance.GetString(eStrFileHandles.Brec, eStrKeyId.BR_DEPOSITS);
            homeColumn = new DoubleColumnInfo((int)ColumnID.Withdrawals, (int)ColumnID.Withdrawals, BigMoneyWidth, strPropertyField, strColHeader, HAlign.Right, HAlign.Right, true, "Withdrawals", true){DiffZeroForTotal = true};
            AllColumns.Add(homeColumn);
        }

        /// <summary>
        /// Builds a fresh instance of this class and copies the current state into it with CopyTo,
        /// so the copy keeps this type.
        /// </summary>
        public override object Clone()
        {
            InMemAcctRecTransReportColumns olddata = new InMemAcctRecTransReportColumns();
            CopyTo(olddata);
            return olddata;
        }
    }
}
