namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// This is the detail factory for the aged reports.
    /// </summary>
    public abstract class VCAgedReportInfoDetail : VCOverDueReportInfo
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="VCAgedReportInfoDetail"/> class.
        /// </summary>
        /// <param name="option">The option.</param>
		public VCAgedReportInfoDetail(VCOverdueReportOptions option)
			: base(option)
		{

		}

        #endregion

        #region Overrides

        /// <summary>
        /// Creates an <see cref="SimplyReportColumn"/> class.
        /// </summary>
        /// <returns>A <see cref="ISimplyReportColumn"/> class.</returns>
		public override IBasicList CreateReportColumnsColl()
		{
            // The report has only one column set, which ShowHideColumns reads as index 0.
            IBasicList reportColumns = new BasicList<ReportColumns>();
			reportColumns.Add(new VCAgedDetColumns(VCDiff));
			return reportColumns;
		}

        /// <summary>
        /// Creates an <see cref="ReportSortFilter"/> class.
        /// </summary>
        /// <returns>A <see cref="ReportSortFilter"/> class.</returns>
		public override ReportSortFilter CreateReportSortFilter()
		{
			ReportSortFilter reportSortFilter = new VCAgedDetSortFilter(VCDiff);
			return reportSortFilter;
		}
        /// <summary>
        /// Shows or Hides columns depending upon <c>ReportOptions</c> column hide flags.
        /// </summary>
		public override void ShowHideColumns()
        {
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;
            // Column 9 is hidden unless terms are included, and column 3 unless foreign currency
            // is shown. These numbers must match VCAgedDetColumns, and OptionsModel must be a
            // VCAgedReportOptions or the cast throws.
            cols.HideColumn(9,
                            ! ((VCAgedReportOptions) OptionsModel).IncludeTerms);
            cols.HideColumn(3,
                            ! ((VCAgedReportOptions) OptionsModel).ShowForeign);
        }

        /// <summary>
        /// Creates the report builder.
        /// </summary>
        /// <returns></returns>
		public override ReportBuilder CreateReportBuilder()
		{
            // The builder comes from the version factory, so each version can supply its own
            // detail builder.
            return VersionFactoryDomain.Instance.CreateVCAgedDetReportBuilder(VCDiff);
		}
        #endregion
    }
}
