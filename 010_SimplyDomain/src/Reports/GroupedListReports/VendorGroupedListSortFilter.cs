/*
 * Builds the sort and filter fields offered for the vendor grouped list. Each option pairs a
 * localized option key with a SQL group-by key and the vendor column ID it refers to, and gets a
 * sequential order number. User-defined vendor fields are added after the fixed ones. The default
 * sort is by vendor name.
 */
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
	public class VendorGroupedListSortFilter : GroupedListSortFilter<VendorGroupedListSortFilter>
	{
		#region ReportSortFilterGeneric Implementation
		protected void AddSortOption(string optionPostFix, string SQLPostFix, short order, ReportFilterType filterType, int colID)
		{
			// For example, ("PROV", "PROVSTAT") gives the country-specific prefix plus "PROV" as
			// the key and "SBL_RPTFLTR_GRPVEN_PROVSTAT" as the group-by.
			string key = CountryFactoryDomain.Instance.VendorGroupListReportOptionPrefix + optionPostFix;

			string groupBy = "SBL_RPTFLTR_GRPVEN_" + SQLPostFix;

			AddField(order, key, groupBy, filterType, colID, true);
		}

		public override SortCriteria InitDefault()
		{
			short order = 1;
			AddSortOption("NAME", "NAME", order++, new ReportFilterStringType(), 0);
			if (CompOther.Instance.HasDepartments)
				AddSortOption("DEPT", "DEPT", order, new ReportFilterStringType(), 1);
			// The order advances even when there are no departments, so that slot stays reserved
			// and Contact is always order 3.
			order++;

			AddSortOption("CONTACT", "CONTACT", order++, new ReportFilterStringType(), 2);
			AddSortOption("STREET", "STREET", order++, new ReportFilterStringType(), 3);
			AddSortOption("CITY", "CITY", order++, new ReportFilterStringType(), 5);
			AddSortOption("PROV", "PROVSTAT", order++, new ReportFilterStringType(), 6);
			AddSortOption("COUNTRY", "COUNTRY", order++, new ReportFilterStringType(), 7);
			AddSortOption("POST", "POSTZIP", order++, new ReportFilterStringType(), 8);
			AddSortOption("PHONE", "PHONE", order++, new ReportFilterStringType(), 9);
			AddSortOption("FAX", "FAX", order++, new ReportFilterStringType(), 11);
			AddSortOption("EMAIL", "EMAIL", order++, new ReportFilterStringType(), 12);
			AddSortOption("WEB", "WEB", order++, new ReportFilterStringType(), 13);
			AddSortOption("BALANCE", "BALANCE", order++, new ReportFilterNumericType(), 16);
			AddSortOption("YTD", "YTD", order++, new ReportFilterNumericType(), 17);
			// Order is passed by reference, so the user-defined options continue numbering after
			// YTD.
			AddUserDefinedSortOptions(ref order, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).VendorTitles, VendorGroupedListColumns.UserDefinedStart);
			string rptOptnName = "SBL_RPTFLTR_GRPVEN_NAME";
			// French users sort on the name field variant that ends in "_FR".
			if (SimplyLanguage.Instance.UseFrench())
				rptOptnName = rptOptnName + "_FR";

			Sage.Simply.Common.Interfaces.ISimplyString strField =
				new SimplySQLString("sbl_filter", rptOptnName);
			return new SortCriteria(-1, strField, false, 0);
		}
		#endregion
	}
}
