namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
    using Sage.Simply.Domain.Entities;

    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// ReportInfo for the Serialized Number Report. It contains all
    /// the Columns and Criteria.
    /// </summary>
    public class InvSerialNumbersReportInfo : InventoryReportInfoBase
    {
        /// <summary>
        /// Constructor for the class
        /// </summary>
        /// <param name="option">ReportOption Model that has the criteria values.</param>
        public InvSerialNumbersReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        /// <summary>
        /// Gets A name of the exported report.
        /// </summary>
        public override string ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_Reports", "EXP_INVSNUM");
            }
        }

        /// <summary>
        /// Gets the report title.
        /// </summary>
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_Reports", "RPT_INVSNUM");
            }
        }

        /// <summary>
        /// Returns the report type id of the serialized number report.
        /// </summary>
        /// <returns>reportTypeId</returns>
        public override int CreateReportID()
        {
            // This must equal CreateReportTypeID in InvSerialNumbersOptionsModel (441).
            return 441;
        }

        /// <summary>
        /// Creates the report columns.
        /// </summary>
        /// <returns>The Columns</returns>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumnsColl = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<ReportColumns>();
            reportColumnsColl.Add(new InvSerialNumbersColumns());
            return reportColumnsColl;
        }

        /// <summary>
        /// Creates the report column filters.
        /// </summary>
        /// <returns>The Report Criteria filter</returns>
        public override ReportSortFilter CreateReportSortFilter()
        {
           ReportSortFilter sortFilter = new InvSerialNumbersSortFilter();
           return sortFilter;
        }

        /// <summary>
        /// Creates the actual report data of the descriptor that will open the report viewer 
        /// upon <c>ShowReport</c>.
        /// </summary>
        /// <returns>ReportBuilder</returns>
        public override ReportBuilder CreateReportBuilder()
        {
            return new InvSerialNumbersReportBuilder();
        }

        /// <summary>
        /// Extends the base show/hide routine to hide the location column
        /// when inventory locations are not used.
        /// </summary>
        public override void ShowHideColumns()
        {
            base.ShowHideColumns();

            // This relies on CreateReportColumnsColl putting the serial-number columns at index 0.
            ReportColumns rptColumns = ReportColumnsColl[0] as ReportColumns;
            // The location column is hidden whenever inventory locations are off for the company.
            bool hide = !CompOther.Instance.UseInvLocations;

            if (rptColumns != null)
            {
                // The base routine runs first, so this setting takes precedence over what it set
                // for the location column.
                rptColumns.HideColumn(InvSerialNumbersColumns.INVSNUM_LOCATION_COL_ID, hide);
            }
        }
    }
}
