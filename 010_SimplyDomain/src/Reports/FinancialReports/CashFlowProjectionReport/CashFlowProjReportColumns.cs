/*
 * Defines the default column sets for the cash flow projection summary and detail reports: ids,
 * widths, localized headings and alignment. The id constants are the values the builders'
 * CreateColumnForID switches on, so the summary uses 0 and 1 and the detail uses 1 to 4. Changing
 * a value here changes which data property a column is bound to.
 */
using System;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;


namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    #region CashFlowProjSummaryReportColumns
    /// <summary>
    /// Two-column layout for the summary report: a description and a balance.
    /// </summary>
    public class CashFlowProjSummaryReportColumns : ReportColumnsGeneric<CashFlowProjSummaryReportColumns>
    {
        
        public const int Description = 0;
        public const int Balance = 1;
        
        /// <summary>
        /// Description is 65 wide; the balance column takes the shared money width from
        /// ReportColumns.
        /// </summary>
        protected readonly int CF_COMWIDTH = 65;
        protected readonly int CF_BALANCEWIDTH = ReportColumns.MoneyWidth;
        
        /// <summary>
        /// Both headings reuse the detail report's resource keys from rpt_options. Each column
        /// passes its id twice and its heading twice, with text aligned left and the money column
        /// aligned right.
        /// </summary>
        public override void InitDefault()
        {
            string _comment = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CASHFLOWDET_DESC");
            string _balnc = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CASHFLOWDET_BALANCE");
            AllColumns.Add(new SimplyReportColumn(Description, Description, CF_COMWIDTH, _comment, _comment, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Balance, Balance, CF_BALANCEWIDTH, _balnc, _balnc, HAlign.Right, HAlign.Right));
        }
    }
    #endregion
    #region CashFlowProjDetailReportColumns
    public class CashFlowProjDetailReportColumns : ReportColumnsGeneric<CashFlowProjDetailReportColumns>
    {

        /// <summary>
        /// Detail ids start at 1, not 0, matching the cases in
        /// CashFlowProjDetailReportBuilder.CreateColumnForID.
        /// </summary>
        public const int Description = 1;
        public const int Type = 2;
        public const int Amount = 3;
        public const int Balance = 4;
        protected readonly int CF_COMWIDTH = 65;
        /// <summary>
        /// The Type column is given the standard date width instead of its own.
        /// </summary>
        protected readonly int CF_TYPEWIDTH = ReportColumns.DateWidth;
        protected readonly int CF_AMOUNTWIDTH = ReportColumns.MoneyWidth;
        protected readonly int CF_BALANCEWIDTH = ReportColumns.MoneyWidth;

        /// <summary>
        /// Adds the four columns in id order with headings from rpt_options. Description and Type
        /// align left; Amount and Balance align right.
        /// </summary>
        public override void InitDefault()
        {
            string _comment = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CASHFLOWDET_DESC");
            string _type = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CASHFLOWDET_TYPE");
            string _amount = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CASHFLOWDET_AMT");
            string _balance = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CASHFLOWDET_BALANCE");
            AllColumns.Add(new SimplyReportColumn(Description, Description, CF_COMWIDTH, _comment, _comment, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Type, Type, CF_TYPEWIDTH, _type, _type, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Amount, Amount, CF_AMOUNTWIDTH, _amount, _amount, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(Balance, Balance, CF_BALANCEWIDTH, _balance, _balance, HAlign.Right, HAlign.Right));
        }
    }
    #endregion
}
