/*
 * Defines the six column IDs of the sales synopsis report (0 to 5) and their default widths.
 * InitDefault registers each column with a localized header, its width and its alignment: numeric
 * columns are right-aligned and text columns left-aligned. The same IDs are the values that the
 * builder's CreateColumnForID and the viewer's quantity check compare against.
 */
using System.Text;

using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport {
    public class SalesSynopsisReportColumns : ReportColumnsGeneric<SalesSynopsisReportColumns> {
        /// <summary>
        /// These IDs are what col.ID is compared with elsewhere, so changing a value means changing
        /// every switch that uses it.
        /// </summary>
        public const int ItemNo = 0;
        public const int Description = 1;
        public const int NumTrans = 2;
        public const int Quantity = 3;
        public const int Unit = 4;
        public const int Amount = 5;

        /// <summary>
        /// Default widths, one for each column, in the order of the IDs above.
        /// </summary>
        protected readonly int SALESSYNSUMITEM_ITEMNOWIDTH = 14;
        protected readonly int SALESSYNSUMITEM_DESCWIDTH = 50;
        protected readonly int SALESSYNSUMITEM_NUMTRANWIDTH = 15;
        protected readonly int SALESSYNSUMITEM_QUANTITYWIDTH = 15;
        protected readonly int SALESSYNSUMITEM_UNITWIDTH = 15;
        protected readonly int SALESSYNSUMITEM_AMTWIDTH = 15;

        /// <summary>
        /// Adds the columns to AllColumns in ID order and does not clear the list first, so each
        /// call appends another full set.
        /// </summary>
        public override void InitDefault()
        {
            string sItemNoHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_ITEMNO");
            string sItemDescHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_DESC");
            string sNumTransHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_NUMTRAN");
            string sQuantityHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_QTY");
            string sUnitHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_UNIT");
            string sAmtHdr = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SALESSYNITEM_AMT");

            AllColumns.Add(new SimplyReportColumn(ItemNo, ItemNo, SALESSYNSUMITEM_ITEMNOWIDTH, sItemNoHdr, sItemNoHdr, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Description, Description, SALESSYNSUMITEM_DESCWIDTH, sItemDescHdr, sItemDescHdr, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(NumTrans, NumTrans, SALESSYNSUMITEM_NUMTRANWIDTH, sNumTransHdr, sNumTransHdr, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(Quantity, Quantity, SALESSYNSUMITEM_QUANTITYWIDTH, sQuantityHdr, sQuantityHdr, HAlign.Right, HAlign.Right));
            AllColumns.Add(new SimplyReportColumn(Unit, Unit, SALESSYNSUMITEM_UNITWIDTH, sUnitHdr, sUnitHdr, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Amount, Amount, SALESSYNSUMITEM_AMTWIDTH, sAmtHdr, sAmtHdr, HAlign.Right, HAlign.Right));
        }
    }
}
