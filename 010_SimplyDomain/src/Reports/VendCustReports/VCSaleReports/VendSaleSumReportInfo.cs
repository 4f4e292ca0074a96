/*
 * Describes the vendor sale summary report. It supplies the export file name and title, a single
 * VendSaleSumReportColumns set, its sort filter and builder, and a fixed report ID.
 * ShowHideColumns sets column visibility from the current VCSaleReportOptions and the company
 * inventory location setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Common;
using Simply.Domain.Reports.InventoryReports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.InventoryReports.Sales;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public class VendorSaleReportInfoSummary : VCSaleReportInfoSummary
    {
        public VendorSaleReportInfoSummary(VCSaleReportOptions option)
            : base(option)
        { }

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "VENDSALESUM_FILE"); }
        }

        public override string ReportTitle
        {
            get { return SimplyLanguage.Instance.GetString("Custsale", "CSVENDSALSUMREP"); }
        }

        /// <summary>
        /// Columns 3, 4 and 5 are shown only when IncludeCatInventory is set, and column 8 only
        /// when ShowForeignAmt is set. Column 7 is shown only if the company uses inventory
        /// locations, grouping is not by location and ShowLocationInfo is on. For example,
        /// locations in use, GroupByLocation false and ShowLocationInfo true give hideLoc false,
        /// while GroupByLocation true hides it.
        /// </summary>
        public override void ShowHideColumns()
        {
            // Only entry 0 is read, which is the one VendSaleSumReportColumns instance that
            // CreateReportColumnsColl adds.
            ReportColumns cols = this.ReportColumnsColl[0] as ReportColumns;

            cols.HideColumn(3, !(OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            cols.HideColumn(4, !(OptionsModel as VCSaleReportOptions).IncludeCatInventory);
            cols.HideColumn(5, !(OptionsModel as VCSaleReportOptions).IncludeCatInventory);

            bool hideLoc = !(CompOther.Instance.UseInvLocations == true && (OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.GroupByLocation == false && (OptionsModel as VCSaleReportOptions).InvtSelectWithLocUnit.ShowLocationInfo == true);
            cols.HideColumn(7, hideLoc);

            cols.HideColumn(8, !(OptionsModel as VCSaleReportOptions).ShowForeignAmt);
        }

        public override Simply.Framework.Domain.Reports.ReportSortFilter CreateReportSortFilter()
        {
            return new VendSaleSumSortFilter();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            // Holds exactly one column set, which ShowHideColumns reads as entry 0.
            IBasicList reportCols = new BasicList<ReportColumns>();
            reportCols.Add(new VendSaleSumReportColumns());
            return reportCols;
        }

        public override int CreateReportID()
        {
            return 327;
        }        

        public override ReportBuilder CreateReportBuilder()
        {
            return new VendSaleSumReportBuilder();
        }
    }

    /// <summary>
    /// Sort filter for the vendor summary report. Unlike the detail filters, it registers no
    /// fields.
    /// </summary>
    public class VendSaleSumSortFilter : ReportSortFilter
    {
        public override SortCriteria InitDefault()
        {
            // Returns a SortCriteria built from the sort-definition string key, with -1 and false
            // passed as they stand.
            SimplySQLString vcName = new SimplySQLString("sbl_filter", "SBL_RPTSORTDEF_VENPURCUSSALE");
            return new SortCriteria(-1,  vcName, false);
        }

        public override Object Clone()
        {
            // Cloning builds a new filter and copies its state with CopyTo.
            VendSaleSumSortFilter filter = new VendSaleSumSortFilter();
            CopyTo(filter);
            return filter;
        }

        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Requires an exact type match before deferring to base equality.
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            VendSaleSumSortFilter filter = (VendSaleSumSortFilter)o;

            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
