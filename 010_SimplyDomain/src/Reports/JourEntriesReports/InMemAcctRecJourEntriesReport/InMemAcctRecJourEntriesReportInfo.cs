using Simply.Domain.Utility;
using Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemAcctRecJourEntriesReport
{
	/// <summary>
	/// Reconciliation preview: project columns are never shown and foreign columns follow the
	/// reconciled account's currency.
	/// </summary>
	public class InMemAcctRecJourEntriesReportInfo : InMemJourEntriesReportInfoBase
	{
		public InMemAcctRecJourEntriesReportInfo(ReportOptionsModel option) : 
			base(option, SimplyLanguage.Instance.GetString("Expfiles", "BRECJOUR_FILE"),
			TerminologyBridge.Create().InMemAcctRecJourReportTitle,
			522, 
			SIMPLY_BOOK_ID.BRECON)
		{
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new InMemAcctRecJourEntriesReportBuilder();
		}

		/// <summary>
		/// Derived classes should override this. A common impl could be
		/// a) Get current ReportColumns using ReportColumnsColl[0]
		/// b) Call ReportColumns.HideColumn or ReportColumns.ShowColumn
		/// Note this method takes effect for both preview and export. And it relies on 
		/// Report Options to change column visibility.
		/// </summary>
		public override void ShowHideColumns()
		{
			ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
			InMemAcctRecJourEntriesReportOptions options = this.OptionsModel as InMemAcctRecJourEntriesReportOptions;
			// Columns follow the order numbers in InMemJourEntriesReportColumns: 0 account number,
			// 2 project name, 3 foreign amount, 4 project foreign amount, 7 project amount.
			columns.HideColumn(3, !options.ShowForeign);
			columns.HideColumn(4, true);
			columns.HideColumn(2, true);
			columns.HideColumn(7, true);
			columns.HideColumn(0, !CompOther.Instance.AcctInRpt);
		}
	}
}
