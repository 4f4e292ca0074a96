/*
 * Base class for inventory list reports. Through the generic base it ties together the inventory
 * builder, column set and sort filter, and it reports under the inventory book. Subclasses supply
 * the resource keys and the report ID. It provides the localized texts for the include-inactive
 * and include-internal options and for the list type name, and it decides which columns are
 * hidden.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Utility;

using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.ListReports
{
    public abstract class InventoryAllListReportInfo : AllListReportInfo<InventoryGroupedListReportBuilder, InventoryGroupedListColumns, InventoryGroupedListSortFilter>
    {
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.INVENT; }
        }

        public InventoryAllListReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        { }

        public override string IncludeInactiveText 
        {
            get 
            { 
                string includeInactive = 
                        SimplyLanguage.Instance.GetString("NET_rpt_options", "FROMDLG_[GRPRPTOPT]_[LIST_INACTIVE]");
                
                // The include-inactive text is a format string whose placeholder is filled with
                // the localized word for items.
                return String.Format(includeInactive, SimplyLanguage.Instance.GetString("NET_rpt_options", "ITEMS_IN_GROUPEDLISTRPT"));
            }
        }


        public override string IncludeInternalText
        {
            get { return SimplyLanguage.Instance.GetString("NET_Misc", "FROMDLG_[GRPRPTOPT]_[LIST_INTERNAL]"); }
        }

        public override string ListTypeName
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "MISC_SERVICE"); }
        }

        public override void ShowHideColumns()
        {
            // Only the first column set in the collection is adjusted.
            var reportColumns = this.ReportColumnsColl[0] as ReportColumns;
            // The group column is always hidden in these reports. The category column is hidden
            // unless the version factory turns categories on.
            reportColumns.HideColumn((int)InventoryGroupedListColumns.ColumnID.Group, true);
            reportColumns.HideColumn((int)InventoryGroupedListColumns.ColumnID.Category,
                                     !VersionFactoryDomain.Instance.ShowCatgegories); // show categories as optional
        }
    }
}
