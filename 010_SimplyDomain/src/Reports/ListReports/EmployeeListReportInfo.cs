/*
 * Describes the plain employee list report, passing its export name resource, title resource and
 * report ID 224 to the shared employee list base. Its options dialog title comes from the same
 * Bookrep EMPLIST entry.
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
    public class EmployeeListReportInfo : EmployeeAllListReportInfo
    {
        public EmployeeListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles",
            "EMPLIST_FILE",
            "Bookrep",
            "EMPLIST",
            224)
        {
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Bookrep", "EMPLIST"); }
        }
    }
}
