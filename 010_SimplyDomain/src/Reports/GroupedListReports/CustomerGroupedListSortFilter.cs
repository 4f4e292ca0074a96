/*
 * Builds the sort and filter options for the customer grouped list. InitDefault registers each
 * field through AddSortOption, which joins a short postfix onto a label resource key and a filter
 * field key. Each option gets the next number from a running order counter and a column ID.
 * User-defined options are then appended, and the method returns a default sort on customer name
 * that uses the French field key when French is active.
 */
using System;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common.Interfaces;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.GroupedListReports{
	public class CustomerGroupedListSortFilter :  GroupedListSortFilter<CustomerGroupedListSortFilter> {

		/// <summary>
		/// Both keys are built by plain concatenation, so optionPostFix and SQLPostFix may differ,
		/// as with CRLIMIT and CRL_FILTER.
		/// </summary>
		protected void AddSortOption(string optionPostFix, string SQLPostFix, Int16 order, IReportFilterType filterType, int colID) {
				string resKey = "RPTOPTN_GRPCENLIST_" + optionPostFix;	// e.g. RPTOPTN_GRPCENLIST_NAME, _CUSTTYPE, etc.
				string fieldpart = "SBL_RPTFLTR_GRPCEN_" + SQLPostFix;	// e.g. SBL_RPTFLTR_GRPCEN_NAME, _CUSTTYPE, etc.
				AddField(order, resKey, fieldpart, filterType, colID, true);
			}

		   //Init Options
		   ///////////////////
		public override SortCriteria InitDefault() {
			// Order starts at 1, and each optional field that is skipped still advances it, so
			// later options keep their numbers: without departments, CONTACT still gets 3.
			Int16 order = 1;

			AddSortOption("NAME", "NAME", order++, 
				new ReportFilterStringType(), 0 );
			if (CompOther.Instance.HasDepartments)
					AddSortOption("DEPT", "DEPT", order++, new ReportFilterStringType(), 1 );
			else
				++order;
			AddSortOption("CONTACT", "CONTACT", order++, 
				new ReportFilterStringType(), 2 );
			AddSortOption("STREET", "STREET", order++,
				new ReportFilterStringType(), 3 );
			AddSortOption("CITY", "CITY", order++, 
				new ReportFilterStringType(), 5 );
			AddSortOption("PROV", "PROVSTAT", order++, 
				new ReportFilterStringType(), 6 );
			AddSortOption("COUNTRY", "COUNTRY", order++, 
				new ReportFilterStringType(), 7 );
			AddSortOption("POST", "POSTZIP", order++, 
				new ReportFilterStringType(), 8 );
			AddSortOption("PHONE", "PHONE", order++, 
				new ReportFilterStringType(), 9 );
			AddSortOption("FAX", "FAX", order++,
				new ReportFilterStringType(), 11 );
			AddSortOption("EMAIL", "EMAIL", order++,
				new ReportFilterStringType(), 12 );
			AddSortOption("WEB", "WEB", order++,
				new ReportFilterStringType(), 13 );
			// Balance, YTD and credit limit use the numeric filter type; every other fixed option
			// here filters as a string.
			AddSortOption("BALANCE", "BALANCE", order++, 
				new ReportFilterNumericType(), 16 );
			AddSortOption("YTD", "YTD", order++, 
				new ReportFilterNumericType(), 17 );
			AddSortOption("CRLIMIT", "CRL_FILTER", order++, 		//Credit limit -> 18
				new ReportFilterNumericType(), 18 );
			if (VersionFactoryDomain.Instance.ShowSalesPerson)
				AddSortOption("SALESPERSON","SALESPERSON", order++,	
					new ReportFilterStringType(), 19 );
			else
				++order;

			// Passed by ref, so the user-defined options continue from the current value (17 once
			// salesperson has taken 16), and the helper may advance it.
			AddUserDefinedSortOptions(ref order, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).CustomerTitles, CustomerGroupedListColumns.UserDefinedStart);

			// The default sort names the customer-name field key, with _FR appended when the
			// language is French, and wraps it with the sbl_filter group in a SimplySQLString.
			string sortKey = "SBL_RPTFLTR_GRPCEN_NAME";
			if (SimplyLanguage.Instance.UseFrench())
				sortKey += "_FR";
			ISimplyString criteria = new SimplySQLString("sbl_filter", sortKey);
		    
		    return new SortCriteria(-1, criteria, false, 0); 
		   }
		}
}
