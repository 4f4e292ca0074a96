/*
 * Supplies report descriptors for a grouped inventory list and a plain inventory list that share
 * InventoryAllListReportInfo. They differ only in export file key, title key and report type ID.
 * The grouped report overrides both ReportOptionsTitle and ReportTitle with the same localized
 * GRPINVLIST string. The plain list overrides only ReportOptionsTitle and leaves ReportTitle to
 * the base class.
 */
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Reports.Framework;
using Simply.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.ListReports
{
    public class InventoryGroupedListReportInfo : InventoryAllListReportInfo
    {
        /// <summary>
        /// The arguments are language table and key pairs for the export file name and the title,
        /// followed by the grouped-list report type.
        /// </summary>
        public InventoryGroupedListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "GRPINVLIST_FILE", "Bookrep", "GRPINVLIST", ReportTypeIDs.GroupedListInvt)
        {
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Bookrep", "GRPINVLIST");}
        }
        public override string  ReportTitle
        {
                get { return SimplyLanguage.Instance.GetString("Bookrep", "GRPINVLIST");}
        }
    }

    public class InventoryListReportInfo : InventoryAllListReportInfo
    {
        /// <summary>
        /// Same shape as the grouped descriptor, but it uses the INVLIST keys and the inventory
        /// list report type.
        /// </summary>
        public InventoryListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "INVLIST_FILE", "Bookrep", "INVLIST", ReportTypeIDs.InventoryListReport)
        {
        }

        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("Bookrep", "INVLIST"); }
        }
    }
}
