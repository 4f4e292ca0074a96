namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
    using Simply.Domain.Utility;

    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.DataTypes;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// Report Filters and Criteria
    /// </summary>
    public class InvSerialNumbersSortFilter : ReportSortFilterGeneric<InvSerialNumbersSortFilter>
    {
        /// <summary>
        /// Initializes a new instance of the InvSerialNumbersSortFilter class.
        /// </summary>
        public InvSerialNumbersSortFilter() : base()
        {
        }

        /// <summary>
        /// Creates a new copy of this object.
        /// </summary>
        /// <returns>copied object</returns>
        public override object Clone()
        {
            InvSerialNumbersSortFilter filter = new InvSerialNumbersSortFilter();
            CopyTo(filter);
            return filter;
        }

        /// <summary>
        /// Compares this object to another. Equality is based on the values, not the z-order.
        /// </summary>
        /// <param name="o">the object to compare against</param>
        /// <returns>true if this object equals the 'o'</returns>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            if (GetType() != o.GetType())
            {
                return false;
            }

            if (!base.Equals(o))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overrides the get hash implicitly implemented by the Equals override.
        /// Uses the base hash code.
        /// </summary>
        /// <returns>The base hashcode.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Builds only the default fields available for this report.
        /// </summary>
        /// <returns>Returns the Sort Criteria.</returns>
        public override SortCriteria InitDefault()
        {
            // Z-order starts at 1 and increases once per added field. When location is skipped,
            // the fields after it move up one place.
            short zOrderId = 1;

            // Serial number
            AddField(zOrderId++, "NET_rpt_options", "RPTOPTN_COL_SNUM_SNUM", "NET_sbl_filter",
                "SBL_RPTFILTER_SNUM_SNUM", new ReportFilterStringType(), InvSerialNumbersColumns.INVSNUM_SERIALNUM_COL_ID);

            // location
            if (CompOther.Instance.UseInvLocations)
            {
                AddField(zOrderId++, "NET_rpt_options", "RPTOPTN_COL_SNUM_LOCATION", "NET_sbl_filter",
                    "SBL_RPTFILTER_SNUM_LOCATION", new ReportFilterStringType(), InvSerialNumbersColumns.INVSNUM_LOCATION_COL_ID);
            }

            // Source code (ref_no)
            AddField(zOrderId++, "NET_rpt_options", "RPTOPTN_COL_SNUM_SOURCE", "NET_sbl_filter",
                "SBL_RPTFILTER_SNUM_SOURCE", new ReportFilterStringType(), InvSerialNumbersColumns.INVSNUM_SOURCE_COL_ID);

            // Date
            AddField(zOrderId++, "NET_rpt_options", "RPTOPTN_COL_SNUM_DATE", "NET_sbl_filter",
                "SBL_RPTFILTER_SNUM_DATE", new ReportFilterDateType(), InvSerialNumbersColumns.INVSNUM_DATE_COL_ID);

            // The fields are registered by AddField. No separate sort-criteria object is returned.
            return null;
        }
    }
}
