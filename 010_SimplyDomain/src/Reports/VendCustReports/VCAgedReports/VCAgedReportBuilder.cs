using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// Base builder for aged vendor/customer reports; adds the history
    /// difference note to the report.
    /// </summary>
    public abstract class VCAgedReportBuilder : VCOverdueReports.VCAgedOverdueReportBuilder
    {
        #region Properties
        protected VCAgedReportOptions opts {
            get { return OptionsModel as VCAgedReportOptions; }
        }
        #endregion

        #region Report Setup
        protected override void AddReportNote()
        {
            // With no viewer, no note is added.
            if (Viewer != null)
            {
                TextualStyle ts = CreateTextualStyle(RowType.DetailRow);
                string s = HistDiffSectionString(opts);
                // An empty string means there is no difference to report, so no note is added.
                if (s != "") {
                    Viewer.AddReportNote(s, ts);
                }
            }
        }
        #endregion

		public VCAgedReportBuilder(VendCustReports.VCOverdueReports.VCAgedOverdueReportDiff vcDiff)
            : base(vcDiff)
        {
        }

		#region History Diffs

        /// <summary>
		/// If the options say to use Hist Diff, then we may have a string here.  
		/// If we have a diff, then we may have amtTxt or foreignTxt
		/// and we will note that in this report, with amtNote and foreignNote.
		/// If no diff, this string is empty.
		/// </summary>
		private string HistDiffSectionString(VCOverdueReportOptions opts)
		{
            string s = "";
			// The difference is calculated only when the options request it and the diff is not
			// ready.
			if (opts.IncludeHistoryDiff && !opts.VCDiff.IsReady)
			{
				double amt = 0.0;
				double foreign = 0.0;

				VendCustHistory history = opts.VCDiff.History;
				history.HistCalcDiff(out amt, out foreign);
				// Uses the home amount when there is no foreign difference, or when the home
				// amount itself differs.
				if (foreign == 0.0 || amt != 0.0)
				{
					s = history.HistBuildDiffStringForReport(amt, 0.0);
				}
				// A nonzero foreign difference is added after any home-amount text, so both amounts
				// can appear in the note.
				if (foreign != 0.0)
				{
					s += (s != "" ? " " : "") + history.HistBuildDiffStringForReport(0.0, foreign);
				}
			}

            return s;
		}
		#endregion
	}
}
