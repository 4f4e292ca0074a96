/*
 * Registers the sortable and filterable fields of the inventory transaction detail report, each
 * with a localized label key, a date, text or numeric filter type, and a sort option index.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    //sort and filter class for inventory transaction detail report
	public class InvtTransDetSortFilter : ReportSortFilterGeneric<InvtTransDetSortFilter>
    {
        public override SortCriteria InitDefault()
        {
			// The last argument is the zero-based sort option index: date 1, journal number 3,
			// source 4, quantity in 5 and quantity out 6. The fields are added in a different
			// order from these indexes, so adding a field means choosing an index that is not
			// already taken.
			AddField((short)SortColName.ReportDate, "RPTCOL_INVTRANDET_DATE", "",
                new ReportFilterDateType(),
                1 /* sort option index based on 0 */ );
			AddField((short)SortColName.ReportSource, "RPTCOL_INVTRANDET_SOURCE", "",
                new ReportFilterStringType(),
				4);
			AddField((short)SortColName.ReportJournalNum, "RPTOPTN_INVSALE_JNUM", "",
                new ReportFilterNumericType(),
				3);
			AddField((short)SortColName.ReportInQty, "RPTCOL_INVTRANDET_QTYIN", "",
				new ReportFilterNumericType(),
				5);
			AddField((short)SortColName.ReportOutQty, "RPTCOL_INVTRANDET_QTYOUT", "",
				new ReportFilterNumericType(),
				6);
            // The result is null whatever AddField registered above.
            return null;
        }
    }
}
