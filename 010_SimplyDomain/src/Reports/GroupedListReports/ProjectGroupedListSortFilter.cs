/*
 * Registers the default sort and filter fields for the project list report: name, start date and
 * end date, plus the user-defined project titles. It returns criteria that name the
 * language-specific SQL filter. Resource keys are built from fixed project-list prefixes, not
 * country-specific ones.
 */
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.GroupedListReports {
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;

    using Simply.Domain.Data;
    using Simply.Domain.Reports.GroupedListReports;
    using Simply.Domain.Reports.ListReports;
    using Simply.Domain.Utility;

    using Sage.Simply.DataViewerFramework.Domain.DataViewers;


    public class ProjectGroupedListSortFilter : GroupedListSortFilter<ProjectGroupedListSortFilter> {
        public override SortCriteria InitDefault() {
            short reportItemOrder = 1;
            AddSortOption("NAME", "NAME", reportItemOrder++, new ReportFilterStringType(), 0);
            AddSortOption("STARTDATE", "STARTDATE", reportItemOrder++, new ReportFilterDateType(), 1);
            AddSortOption("ENDDATE", "ENDDATE", reportItemOrder++, new ReportFilterDateType(), 2);
            // The user-defined fields take column IDs starting at
            // ProjectGroupedListColumns.UserDefinedStart, which keeps them aligned with the
            // report's columns.
            AddUserDefinedSortOptions(ref reportItemOrder, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectTitles, (int)ProjectGroupedListColumns.ColumnID.UserDefinedStart);
            string sqlFilterName = "SBL_RPTFLTR_PRJLIST_NAME";
            // For French, the key becomes SBL_RPTFLTR_PRJLIST_NAME_FR.
            if (SimplyLanguage.Instance.UseFrench()) {
                sqlFilterName += "_FR";
            }
            return new SortCriteria(-1, "sbl_filter", sqlFilterName, false);
        }

        protected void AddSortOption(string optionPostFix, string SQLPostFix, short order, ReportFilterType filterType, int colID) {
            // For example, the postfix STARTDATE produces RPTOPTN_PRJLIST_STARTDATE and
            // SBL_RPTFLTR_PRJLIST_STARTDATE.
            string title = "RPTOPTN_PRJLIST_" + optionPostFix;
            string sqlTitle = "SBL_RPTFLTR_PRJLIST_" + SQLPostFix;
            base.AddField(order, title, sqlTitle, filterType, colID, true);
        }
    }
}
