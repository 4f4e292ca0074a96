/*
 * Sets up the sort and filter fields for the inventory price list: part code, name, unit and
 * price, numbered 1 to 4. Each field is tied to its lite column ID. The default sort is by part
 * code.
 */
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
	public class InvLiteListSortFilter : ReportSortFilterGeneric<InvLiteListSortFilter>
	{
		#region ReportSortFilterGeneric Implementation
		protected void AddSortOption(string optionPostFix, string SQLPostFix, short order, Sage.Simply.Common.Interfaces.IReportFilterType filterType, int colID)
		{
			// For example, "UOM_LITE" gives the key "RPTOPTN_INVLIST_UOM_LITE" and the group-by
			// "SBL_RPTFLTR_INVLIST_UOM_LITE".
			string key = "RPTOPTN_INVLIST_" + optionPostFix;

			string groupBy = "SBL_RPTFLTR_INVLIST_" + SQLPostFix;

			AddField(order, key, groupBy, filterType, colID, true);
		}

		public override SortCriteria InitDefault()
		{
			short order = 1;
			AddSortOption("PCODE_LITE", "PCODE_LITE", order++, new ReportFilterStringType(), InvLiteListReportColumns.Item);
			AddSortOption("NAME_LITE", "NAME_LITE", order++, new ReportFilterStringType(), InvLiteListReportColumns.Desc);
			// The UOM option is linked to the Unit column ID and the price option to the Price
			// column ID.
			AddSortOption("UOM_LITE", "UOM_LITE", order++, new ReportFilterStringType(), InvLiteListReportColumns.Unit);
			// Price is registered with a string filter type, like the other three options.
			AddSortOption("PRICE_LITE", "PRICE_LITE", order++, new ReportFilterStringType(), InvLiteListReportColumns.Price);

			string rptOptnName = "SBL_RPTFLTR_INVLIST_PCODE";
			// French users get the part-code field variant that ends in "_FR".
			if (SimplyLanguage.Instance.UseFrench())
				rptOptnName = rptOptnName + "_FR";

			Sage.Simply.Common.Interfaces.ISimplyString strField =
				new SimplySQLString("sbl_filter", rptOptnName);
			return new Sage.Simply.Domain.Entities.SortCriteria(-1, strField, false, 0);
		}
		#endregion
	}
}
