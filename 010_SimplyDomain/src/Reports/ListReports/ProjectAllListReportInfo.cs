/*
 * Base class for project list reports. Through the generic base it binds the project builder,
 * column set and sort filter, and it reports under the job book. Subclasses provide the resource
 * keys and the report ID.
 */
namespace Simply.Domain.Reports.ListReports {
    using System;
    using System.Text;

    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Reports.GroupedListReports;
    using Simply.Domain.Utility;

    
    using Simply.Framework.Domain;
    using Simply.Framework.Domain.Reports;

    using Sage.Simply.DataViewerFramework.Domain.DataViewers;

    public abstract class ProjectAllListReportInfo : AllListReportInfo<ProjectGroupedListReportBuilder, ProjectGroupedListColumns, ProjectGroupedListSortFilter> {
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.JOB; }
        }

        public ProjectAllListReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        { }

        public override string IncludeInactiveText {
            get {
                string includeInactive = SimplyLanguage.Instance
                    .GetString("NET_rpt_options", "FROMDLG_[GRPRPTOPT]_[LIST_INACTIVE]");

                // The placeholder is filled with the configured project name plus "s". A name of
                // "Project" gives "Projects", and a renamed term is pluralized the same way.
                return String.Format(includeInactive, CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName + "s");
            }
        }
        
        public override string ListTypeName
        {
            get { return SimplyLanguage.Instance.GetString("Compwind", "COMPPROL"); }
        }
    }
}
