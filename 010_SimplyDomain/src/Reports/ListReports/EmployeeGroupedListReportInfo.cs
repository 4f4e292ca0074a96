/*
 * Describes the grouped employee list report, passing its export name resource, title resource and
 * report ID 357 to the shared employee list base. The options dialog title reads the same Bookrep
 * GRPMENLIST entry that is passed as the title key.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Utility;

using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.ListReports
{
    public class EmployeeGroupedListReportInfo : EmployeeAllListReportInfo
    {
        public EmployeeGroupedListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles",
            "GRPMENLIST_FILE",
            "Bookrep",
            "GRPMENLIST",
            357)
        {
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Bookrep", "GRPMENLIST"); }
        }
    }
}
