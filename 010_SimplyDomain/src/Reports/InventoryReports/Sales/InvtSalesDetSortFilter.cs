/*
 * Registers the filter and sort options of the inventory sales detail report. Each option is
 * linked to the detail column it acts on and to a filter type that reads its values. The date gets
 * a date filter, the source a string filter, and the journal number and all amounts numeric
 * filters. The customer and unit columns get no option.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public sealed class InvtSalesDetSortFilter : ReportSortFilterGeneric<InvtSalesDetSortFilter>
    {
        #region ReportSortFilter Member

        /// <summary>
        /// InitDefault function, (will called when default constructor \ reset)
        /// </summary>
        /// <returns>Sort Criteria</returns>
        /// <remarks>The returned Sort Criteria will be added as the first element of the sort.</remarks>
        public override SortCriteria InitDefault()
        {
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_DATE, "RPTOPTN_INVSALE_DATE", "SBL_RPTFLTR_INVSALE_DATE",
                new ReportFilterDateType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_DATE);
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_SOURCE, "RPTOPTN_INVSALE_SOURCE", "SBL_RPTFLTR_INVSALE_SOURCE",
                new ReportFilterStringType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_SOURCE );
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_JNUM, "RPTOPTN_INVSALE_JNUM", "SBL_RPTFLTR_INVSALE_JNUM",
                new ReportFilterNumericType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_JNUM);
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_QTY, "RPTOPTN_INVSALE_QTY", "SBL_RPTFLTR_INVSALE_QTY",
                new ReportFilterNumericType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_QTY);
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_REV, "RPTOPTN_INVSALE_REV", "SBL_RPTFLTR_INVSALE_REV",
                new ReportFilterNumericType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_REV);
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_COGS, "RPTOPTN_INVSALE_COGS", "SBL_RPTFLTR_INVSALE_COGS",
                new ReportFilterNumericType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_COGS);
            AddField((short)RPTOPTION.RPTOPTN_INVSALE_PROFIT, "RPTOPTN_INVSALE_PROFIT", "SBL_RPTFLTR_INVSALE_PROFIT",
                new ReportFilterNumericType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_PROFIT);

            // The margin option takes its label from the company's margin-percent string, the same
            // string the builder puts in the margin column header. Its filter text is a SQL string
            // object rather than a resource key.
            string strMarginPercent = CompOther.Instance.GetMarginPercentString();
            ISimplyString strOptionText = new SimplySQLString("sbl_sql", "SBL_RPTFLTR_INVSALE_MARKUP");

            AddField((short)RPTOPTION.RPTOPTN_INVSALE_MARGIN, strMarginPercent, strOptionText, 
                new ReportFilterNumericType(), InventorySalesDetailColumns.RPTCOL_INVSALEDET_MARGIN);

            // Returning null means no criterion is put first in the sort.
            return null;
        }

        #endregion
    }
}
