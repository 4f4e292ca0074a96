/*
 * Describes the plain project list report, with report ID 226. Its title key and its options
 * dialog title both come from the NET_Bookrep resource file, not from Bookrep.
 */
using System.Text;

using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Utility;

using Simply.Framework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.ListReports
{
    public class ProjectListReportInfo : ProjectAllListReportInfo
    {
        public ProjectListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles",
            "PROJLIST_FILE",
            "NET_Bookrep",
            "PROJLIST",
            226)
        {
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("NET_Bookrep", "PROJLIST"); }
        }

    }
}
