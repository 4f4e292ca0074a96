/*
 * Builds the default sort and filter field list for the grouped employee list report and returns
 * the criteria that names its SQL filter. InitDefault first registers fixed fields through
 * AddSortOption: name, street, city, province, country, postal code, phone, HIRE, GYTD, DYTD and
 * NYTD. AddSortOption builds each field's resource keys from country-specific prefixes. Next come
 * the user-defined employee title fields and one separately keyed date field. A single running
 * order counter numbers every field in the order it is added.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;

using Simply.Framework.Domain;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.GroupedListReports
{
    public class EmployeeGroupedListSortFilter : GroupedListSortFilter<EmployeeGroupedListSortFilter>
    {
        public override SortCriteria InitDefault()
        {
            // Because of the post-increment, NAME gets order 1 and STREET gets 2, so NYTD takes 11
            // and the counter holds 12 when the user-defined fields are added.
            short reportItemOrder = 1;
            AddSortOption("NAME", "NAME", reportItemOrder++, new ReportFilterStringType(), 0);
            AddSortOption("STREET", "STREET", reportItemOrder++, new ReportFilterStringType(), 1);
            AddSortOption("CITY", "CITY", reportItemOrder++, new ReportFilterStringType(), 3);
            AddSortOption("PROV", "PROVSTAT", reportItemOrder++, new ReportFilterStringType(), 4);
            AddSortOption("COUNTRY", "COUNTRY", reportItemOrder++, new ReportFilterStringType(), 5);
            AddSortOption("POST", "POSTZIP", reportItemOrder++, new ReportFilterStringType(), 6);
            AddSortOption("PHONE", "PHONE", reportItemOrder++, new ReportFilterStringType(), 7);
            AddSortOption("HIRE", "HIRE", reportItemOrder++, new ReportFilterDateType(), 9);
            AddSortOption("GYTD", "GYTD", reportItemOrder++, new ReportFilterNumericType(), 10);
            AddSortOption("DYTD", "DYTD", reportItemOrder++, new ReportFilterNumericType(), 11);
            AddSortOption("NYTD", "NYTD", reportItemOrder++, new ReportFilterNumericType(), 12);
            // The counter is passed by ref, so any advance made for the user-defined fields
            // carries into the order of the field added below. The user-defined fields get 13 as
            // their column ID base.
            AddUserDefinedSortOptions(ref reportItemOrder, VersionFactoryDomain.Instance.CompNames.GetByLanguage(SimplyLanguage.Instance).EmployeeTitles, 13);


            // This field skips AddSortOption because its title and SQL key come from fixed
            // resource entries, not from the country prefixes.
            string title = SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MENLIST_TERM");
            Sage.Simply.Common.Interfaces.ISimplyString sqlTitle =
                new SimplySQLString("NET_sbl_filter", "SBL_RPTFLTR_GRPMEN_TERM");
            base.AddField(reportItemOrder++, title, sqlTitle, new ReportFilterDateType(), 18);

            Sage.Simply.Common.Interfaces.ISimplyString sqlFilterName =
                new SimplySQLString("sbl_filter", "SBL_RPTFLTR_GRPMEN_NAME");
            return new SortCriteria(-1, sqlFilterName);
        }

        protected void AddSortOption(string optionPostFix, string SQLPostFix, short order, ReportFilterType filterType, int colID)
        {
            // Each key is prefix plus postfix, so the same postfix gives a different resource key
            // under each country factory. The display key and the SQL key can use different
            // postfixes, as PROV and PROVSTAT do.
            string title = CountryFactoryDomain.Instance.EmployeeGroupListReportOptionPrefix + optionPostFix;

            string sqlTitle = CountryFactoryDomain.Instance.EmployeeGroupListReportOptionSQLPrefix + SQLPostFix;
            base.AddField(order, title, sqlTitle, filterType, colID);
        }

    }
}
