/*
 * Describes the grouped project list report, with report ID 359, and passes its export and title
 * resources to the project list base. The options dialog title and the report title both read the
 * Bookrep GRPJENLIST entry.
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
    public class ProjectGroupedListReportInfo : ProjectAllListReportInfo
    {
        public ProjectGroupedListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles",
            "GRPJENLIST_FILE",
            "Bookrep",
            "GRPJENLIST",
            359)
        {
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Bookrep", "GRPJENLIST"); }
        }
        public override string ReportTitle {
            get { return SimplyLanguage.Instance.GetString("Bookrep", "GRPJENLIST"); }
        }
    }
}
