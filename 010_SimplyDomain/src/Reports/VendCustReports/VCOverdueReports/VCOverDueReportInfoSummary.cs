namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// This is the Summary factory for the overdue reports.
    /// </summary>
    public abstract class VCOverDueReportInfoSummary : VCOverDueReportInfo
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="VCOverDueReportInfoSummary"/> class.
        /// </summary>
        /// <param name="option">The option.</param>
		public VCOverDueReportInfoSummary(VCOverdueReportOptions option)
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
            // ShowHideColumns relies on this single column set being at index 0.
            IBasicList reportColumns = new BasicList<ReportColumns>();
			reportColumns.Add(new VCOverdueSumColumns(VCDiff));
			return reportColumns;
		}

        /// <summary>
        /// Creates an <see cref="ReportSortFilter"/> class.
        /// </summary>
        /// <returns>A <see cref="ReportSortFilter"/> class.</returns>
		public override ReportSortFilter CreateReportSortFilter()
		{
			ReportSortFilter reportSortFilter = new VCOverdueSumSortFilter(VCDiff);
			return reportSortFilter;
		}
        /// <summary>
        /// Shows or Hides columns depending upon <c>ReportOptions</c> column hide flags.
        /// </summary>
		public override void ShowHideColumns()
		{
            // Fails if the collection is empty or its first entry is not a ReportColumns.
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;
            // hide flag is the opposite of ShowForeign
            cols.HideColumn(VCOverdueSumColumns.CurrencyCode,
                            ! ((VCOverdueReportOptions) OptionsModel).ShowForeign);
		}

        /// <summary>
        /// Creates the report builder.
        /// </summary>
        /// <returns></returns>
		public override ReportBuilder CreateReportBuilder()
		{
			// Unlike the aged detail report, this builder is created directly and not through the
			// version factory.
			return new VCOverdueSumReportBuilder(VCDiff);
		}
        #endregion
    }
}
