/*
 * Shared base for in-memory journal entry report descriptions. A derived class passes its export
 * file name, title, numeric report id and book id to the constructor, and the overrides return
 * them unchanged. The generic base ties the report to InMemJourEntriesReportBuilder and
 * InMemJourEntriesReportColumns.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
	public abstract class InMemJourEntriesReportInfoBase : ReportInfoGeneric<InMemJourEntriesReportBuilder, InMemJourEntriesReportColumns>
	{
		private int m_reportID;
		private string m_exportFileName = "";
		private string m_reportTitle = "";
		private SIMPLY_BOOK_ID m_bookID = SIMPLY_BOOK_ID.BookNotIdentified;

		public InMemJourEntriesReportInfoBase()
			: base()
		{
		}

		public InMemJourEntriesReportInfoBase(ReportOptionsModel option, string exportFileName, string reportTitle, 
			int reportID, SIMPLY_BOOK_ID bookId)
			: base(option)
		{
			m_exportFileName = exportFileName;
			m_reportTitle = reportTitle;
			m_reportID = reportID;
			m_bookID = bookId;
		}

		public override string ExportFileName
		{
			get
			{
				return m_exportFileName;
			}
		}

		public override string ReportTitle
		{
			get
			{
				return m_reportTitle;
			}
		}

		public override SIMPLY_BOOK_ID BookID
		{
			get
			{
				return m_bookID;
			}
		}

		/// <summary>
		/// Positions follow InMemJourEntriesReportColumns. The foreign amount shows with
		/// ShowForeign, and the project foreign amount only with both ShowForeign and
		/// ShowProjectAlloc. The project name and amount show with ShowProjectAlloc, and the
		/// account number with the company's account-in-report setting.
		/// </summary>
		public override void ShowHideColumns()
		{
			ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
			InMemJourEntriesReportOptions options = this.OptionsModel as InMemJourEntriesReportOptions;
			columns.HideColumn(3, !options.ShowForeign);
			columns.HideColumn(4, !(options.ShowForeign && options.ShowProjectAlloc));
			columns.HideColumn(2, !options.ShowProjectAlloc);
			columns.HideColumn(7, !options.ShowProjectAlloc);
			columns.HideColumn(0, !CompOther.Instance.AcctInRpt);
		}

		public override int CreateReportID()
		{
			return m_reportID;
		}
	}
}
