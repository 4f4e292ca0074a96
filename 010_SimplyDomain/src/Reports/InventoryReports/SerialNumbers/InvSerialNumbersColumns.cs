/*
 * Defines the six column IDs of the serial numbers report and builds the matching column objects
 * with localized titles and widths. InitDefault appends one column per ID to AllColumns. The
 * report builder later turns each column into a table column by switching on the same ID, the sort
 * filter attaches its filter fields to these IDs, and the report info hides the location column by
 * ID when locations are off. Lookups go by ID rather than by list position, so the constants must
 * stay unique.
 */
namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Data;
    using Simply.Domain.Utility;

    /// <summary>
    /// InvSerialNumberColumns
    /// </summary>
    public class InvSerialNumbersColumns : ReportColumnsGeneric<InvSerialNumbersColumns>
    {
        #region Constant variables

        /// <summary>
        /// INVSNUM_SERIALNUM_COL_ID
        /// </summary>
        public const int INVSNUM_SERIALNUM_COL_ID = 0;
        /// <summary>
        /// INVSNUM_STATUS_COL_ID
        /// </summary>
        public const int INVSNUM_STATUS_COL_ID = 1;
        /// <summary>
        /// INVSNUM_LOCATION_COL_ID
        /// </summary>
        public const int INVSNUM_LOCATION_COL_ID = 2;
        /// <summary>
        /// INVSNUM_SOURCE_COL_ID
        /// </summary>
        public const int INVSNUM_SOURCE_COL_ID = 3;
        /// <summary>
        /// INVSNUM_TRNTYPE_COL_ID
        /// </summary>
        public const int INVSNUM_TRNTYPE_COL_ID = 4;
        /// <summary>
        /// INVSNUM_DATE_COL_ID
        /// </summary>
        public const int INVSNUM_DATE_COL_ID = 5;

        #endregion

        #region Base class overrides

        /// <summary>
        /// Init the default columns.
        /// </summary>
        public override void InitDefault()
        {
            // Each block sets both titles before its Add call. The screen title is the same
            // localized string as the print title with a newline in front, so its text starts on a
            // second header line. Skipping a reassignment would carry the previous column's titles
            // into the next column.
            string colTitle = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_SNUM");
            string strPrintTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_SNUM");

            // Serial numbers.
            AllColumns.Add(new SimplyReportColumn(INVSNUM_SERIALNUM_COL_ID, 0,
                 ReportColumns.InvSNumWidth - 12, strPrintTitle, colTitle, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));

            // Serialized number status
            colTitle = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_STATUS");
            strPrintTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_STATUS");

            // The second argument repeats the column ID, running 0 to 5 in order. Widths come from
            // shared ReportColumns sizes, here narrowed by 10, so a StatusWidth of 30 would give a
            // 20-wide column.
            AllColumns.Add(new SimplyReportColumn(INVSNUM_STATUS_COL_ID, 1,
                 ReportColumns.StatusWidth - 10, strPrintTitle, colTitle, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));

            // location
            colTitle = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_LOCATION");
            strPrintTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_LOCATION");
            AllColumns.Add(new SimplyReportColumn(INVSNUM_LOCATION_COL_ID, 2,
                 ReportColumns.InvLocationWidth - 10, strPrintTitle, colTitle, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));

            // Source code
            colTitle = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_SOURCE");
            strPrintTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_SOURCE");
            // Source and transaction type both use ITSourceCodeWidth unchanged, so changing that
            // shared width resizes both columns.
            AllColumns.Add(new SimplyReportColumn(INVSNUM_SOURCE_COL_ID, 3,
                 ReportColumns.ITSourceCodeWidth, strPrintTitle, colTitle, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));

            // Transaction Type
            colTitle = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_TRNTYPE");
            strPrintTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_TRNTYPE");
            AllColumns.Add(new SimplyReportColumn(INVSNUM_TRNTYPE_COL_ID, 4,
                 ReportColumns.ITSourceCodeWidth, strPrintTitle, colTitle, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));

            // Date
            colTitle = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_DATE");
            strPrintTitle = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_DATE");
            // The date column takes the full DateWidth. The builder renders this column as a date
            // column, while every other column here becomes a text column.
            AllColumns.Add(new SimplyReportColumn(INVSNUM_DATE_COL_ID, 5,
                 ReportColumns.DateWidth, strPrintTitle, colTitle, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left));
        }

        #endregion
    }
}
