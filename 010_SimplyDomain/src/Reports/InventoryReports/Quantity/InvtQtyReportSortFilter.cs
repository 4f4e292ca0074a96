/*
 * Registers the stock quantity report's two sortable and filterable fields, item number and
 * description, and builds its default sort. The default sort follows the company's inventory key
 * setting, and Clone reproduces the filter with the same options.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Quantity
{
    /// <summary>
    /// Sort and filter fields of the stock quantity report: the item number and description, as
    /// the synopsis numbers them; the default sort follows the company's inventory key.
    /// </summary>
    public class InvtQtyReportSortFilter : ReportSortFilter
    {
        private InvtQtyRptOptions m_options;

        public InvtQtyReportSortFilter(InvtQtyRptOptions options)
        {
            m_options = options;
        }

        public override SortCriteria InitDefault()
        {
            // IDs start one past InvtReportBase.InvtSortFilterId and rise by one per field, so
            // item number gets base+1 and description gets base+2. Inserting a field ahead of
            // these would shift both IDs.
            int id = InvtReportBase.InvtSortFilterId + 1;
            AddField(id++, "RPTOPTN_INVSYN_ITEM", "SBL_RPTFLTR_INVSYN_ITEM", new ReportFilterStringType(), InvtQtyReportColumns.RPTCOL_INVQTY_ITEMNO, true);
            AddField(id++, "RPTOPTN_INVSYN_DESC", "SBL_RPTFLTR_INVSYN_DESC", new ReportFilterStringType(), InvtQtyReportColumns.RPTCOL_INVQTY_DESC, true);
            // "_FR" is appended when French is in use, so both resource names must exist in the
            // sbl_filter table.
            string name = "SBL_RPTFLTR_INVFIFOCOST_ITEM";
            if (SimplyLanguage.Instance.UseFrench())
                name += "_FR";
            ISimplyString text = new SimplySQLString("sbl_filter", name);
            // The default column is item number when CompOther's InvWhichKey equals WhichKeyItem,
            // and description for any other value.
            return new SortCriteria(-1, text, false,
                CompOther.Instance.InvWhichKey == (short)WHICH_KEY.WhichKeyItem ? InvtQtyReportColumns.RPTCOL_INVQTY_ITEMNO : InvtQtyReportColumns.RPTCOL_INVQTY_DESC);
        }

        public override object Clone()
        {
            // The copy gets the same m_options reference, and CopyTo brings over the field state.
            InvtQtyReportSortFilter filter = new InvtQtyReportSortFilter(m_options);
            CopyTo(filter);
            return filter;
        }
    }
}
