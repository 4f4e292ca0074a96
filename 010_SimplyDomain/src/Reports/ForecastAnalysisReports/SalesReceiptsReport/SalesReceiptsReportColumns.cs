/*
 * Defines the report's three columns, IDs 0 to 2, which the builder matches to bind record
 * properties. InitDefault adds them in ID order with localized headers: a left-aligned description
 * 50 wide, and right-aligned transaction count and amount columns 15 wide each.
 */
using Simply.Domain.Data;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport
{
    public class SalesReceiptsReportColumns : Simply.Framework.Domain.Reports.ReportColumnsGeneric<SalesReceiptsReportColumns>
    {
        /// <summary>
        /// These IDs are also matched in the builder's CreateColumnForID and summaries, so changing
        /// one means changing both.
        /// </summary>
        public const int Description		= 0;
        public const int NumTrans			= 1;
	    public const int Amount		        = 2;
 
        protected readonly int SALESSYNSUMITEM_DESCWIDTH      = 50;
        protected readonly int SALESSYNSUMITEM_NUMTRANWIDTH   = 15;
        protected readonly int SALESSYNSUMITEM_AMTWIDTH       = 15;

        public override void InitDefault()
        {
            string sDesc = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options","RPTCOL_SALESSYNITEM_DESC");
            string sNumTran = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_NUMTRAN");
            string sAmt = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options","RPTCOL_SALESSYNITEM_AMT");

            AllColumns.Add(new SimplyReportColumn(SalesReceiptsReportColumns.Description, 0, SALESSYNSUMITEM_DESCWIDTH, sDesc, sDesc, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(SalesReceiptsReportColumns.NumTrans, SalesReceiptsReportColumns.NumTrans, SALESSYNSUMITEM_NUMTRANWIDTH, sNumTran, sNumTran, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(SalesReceiptsReportColumns.Amount, SalesReceiptsReportColumns.Amount, SALESSYNSUMITEM_AMTWIDTH, sAmt, sAmt, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right));
        }
    }
}
