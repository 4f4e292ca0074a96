using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.FIFOCost
{
    /// <summary>
    /// Sort and filter fields of the FIFO cost report: the item number (1) and name (2); the builder
    /// orders the item groups by name when the first sort is field 2, else by item number.
    /// </summary>
    public class FIFOCostSortFilter : ReportSortFilterGeneric<FIFOCostSortFilter>
    {
        public override SortCriteria InitDefault()
        {
            int id = InvtReportBase.InvtSortFilterId + 1;
            AddField(id++, "RPTOPTN_INVSYN_ITEM", "SBL_RPTFLTR_INVFIFOCOST_ITEM", new ReportFilterStringType(), -1, true);
            AddField(id++, "RPTOPTN_INVSYN_DESC", "SBL_RPTFLTR_INVFIFOCOST_DESC", new ReportFilterStringType(), -1, true);
            string name = "SBL_RPTFLTR_INVFIFOCOST_ITEM";
            if (SimplyLanguage.Instance.UseFrench())
                name += "_FR";
            ISimplyString text = new SimplySQLString("sbl_filter", name);
            return new SortCriteria(-1, text, false);
        }
    }
}
