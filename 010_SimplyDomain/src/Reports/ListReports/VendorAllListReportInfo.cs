/*
 * Shared report info for vendor lists, binding the vendor grouped builder, columns and sort
 * filter. It assigns the purchases book, builds the include-inactive label from the vendor word
 * and takes the list type name from the misc resources. Subclasses supply the report ID, titles
 * and export names.
 */
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Utility;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
	/// <summary>
	/// General report info for the vendor lists
	/// </summary>
	public abstract class VendorAllListReportInfo : AllListReportInfo<VendorGroupedListReportBuilder, VendorGroupedListColumns, VendorGroupedListSortFilter>
	{
        public override SIMPLY_BOOK_ID BookID 
        { 
            get { return SIMPLY_BOOK_ID.PURCHASES; } 
        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="option">The report options</param>
		public VendorAllListReportInfo(
			  ReportOptionsModel option
			, string exportNameFile
			, string exportNameID
			, string reportTitleFile
			, string reportTitleID
			, int reportID)
			: base (option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
		{
		}

		public override string IncludeInactiveText
		{
			get
			{
				string formatString = SimplyLanguage.Instance.GetString("NET_rpt_options", "FROMDLG_[GRPRPTOPT]_[LIST_INACTIVE]");
				// The localized template receives the vendor word to form the include-inactive
				// label.
				return string.Format(formatString, SimplyLanguage.Instance.GetString("misc", "MISCVEND3"));
			}
		}

		public override string ListTypeName
		{
			get { return SimplyLanguage.Instance.GetString("Misc", "MISCVEND"); }
		}

        /// <summary>
        /// Hide the cost centre column if we're not using departments
        /// </summary>
        public override void ShowHideColumns()
        {
            // Only the first column set in ReportColumnsColl is affected.
            ReportColumns cols = this.ReportColumnsColl[0] as ReportColumns;
            // Column 1 is the column that the vendor sort filter's department option refers to. It
            // is hidden whenever UseDepartments is false.
            cols.HideColumn(1, !CompOther.Instance.UseDepartments);
        }
	}
}
