/*
 * Turns a financial statement's column definitions and options into the tabular descriptor and
 * viewer used to display it. CreateDescriptor calls CreateColumns, which walks the sorted
 * definitions, picks up widths from setting columns, and converts name, balance and calculated
 * columns. It then adds per-column summaries, an account-group grouping with its own total, and a
 * grand summary. Options, widths and header details are all read through ReportBuilder, so that
 * property must be set before any of these methods run.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;
	using Sage.Simply.DataViewerFramework.Data;
	using Sage.Simply.DataViewerFramework.Domain;
	using Sage.Simply.DataViewerFramework.Domain.DataSummary;
	using Sage.Simply.DataViewerFramework.Domain.DataViewers;
	using Simply.Domain.Data;
	using Sage.Simply.Domain.Entities;
	using Simply.Framework.Domain.Reports;
	using Simply.Domain.Utility;
	using Simply.Domain;


	public abstract class FinancialStateViewBuilderBase
	{
		#region Properties

		/// <summary>
		/// Back reference to the owning report builder; options, column widths and header details
		/// are all read through it.
		/// </summary>
		private FinancialStateReportBuilderBase m_builder;
		public FinancialStateReportBuilderBase ReportBuilder
		{
			get { return m_builder; }
			set { m_builder = value; }
		}
		public virtual int DetailIndent
		{
			get { return 5; }
		}

		protected abstract string GrandSummaryLabel
		{
			get;
		}

		protected ReportOptionsModel ReportOptions
		{
			get { return ReportBuilder.OptionsModel; }
		}

		protected FinancialStateReportColumnsBase FinancialReportColumns
		{
			// Only the first entry of the options' column collection is read as the statement's
			// column definitions.
			get { return ReportOptions.ReportColumnsColl[0] as FinancialStateReportColumnsBase; }
		}
		#endregion

		#region Functions

		public virtual ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor, bool useTwoColumnsForBalance)
		{
			return new FinancialStateDataViewer(data, descriptor, useTwoColumnsForBalance);
		}

		public virtual DataViewerDescriptor CreateDescriptor()
		{
			// The company-name row style is reused for group headers and for both summary rows.
			TextualStyle hEADER = ReportOptions.CreateTextualStyle(RowType.CompanyNameRow);
			List<TableColumn> columns = CreateColumns();
			TabularDescriptor descriptor = new TabularDescriptor(columns);
			List<ColSummary> colSummaries = CreateColumnSummaries(descriptor);

			TabularReportGrouping grouping;
			FinancialReportSummaryProperty groupSummary;

			descriptor.Groupings = new List<DataGrouping>(1);
			// Rows are grouped on their AccountGroupName field; each group gets a header and a
			// total line.
			grouping = new TabularReportGrouping("AccountGroupName");
			grouping.Style = hEADER;
			grouping.ReportSpacing = ReportSpacing.BeforeOnPrint;

			/* Add group summary */
			groupSummary = new FinancialReportSummaryProperty(
				SimplyLanguage.Instance.GetString("Misc", "MISCTOTAL") + " {0}",
				colSummaries, "AccountGroupName");
			// The group total label is the localized total word with the group name put in place
			// of {0}.
			groupSummary.BlankRowBefore = true;
			groupSummary.SingleLineBefore = true;
			groupSummary.SingleLineAfter = true;
			groupSummary.SummaryTextStyle = hEADER;
			grouping.AddSummary(groupSummary);

			/* Add grouping to descriptor 1 */
			descriptor.Groupings.Add(grouping);

			/* Add column summary */
			FinancialReportSummary columnSummary = new FinancialReportSummary(GrandSummaryLabel, colSummaries);
			columnSummary.BlankRowBefore = true;
			columnSummary.DoubleLineAfter = true;
			columnSummary.SingleLineBefore = true;
			columnSummary.SummaryTextStyle = hEADER;
			// A subclass may supply a total object, which is then tied to the group summary
			// through AccumulateOn. The default returns null, which skips that link.
			columnSummary.SummaryTotalToUse = GetReportSummaryTotal();
			if (columnSummary.SummaryTotalToUse != null)
				columnSummary.SummaryTotalToUse.AccumulateOn(groupSummary);
			descriptor.AddReportSummary(columnSummary);
			return descriptor;
		}

		public virtual void AddReportNote(List<FinancialStateAccountNote> accountNotes, TextualStyle notesStyle)
		{
			// Uses the report builder's current viewer, so notes can only be added once that
			// viewer exists.
			ReportDataViewer viewer = ReportBuilder.Viewer;
			AddReportAccountNote(accountNotes, notesStyle, viewer);
		}
			
		public static void AddReportAccountNote(List<FinancialStateAccountNote> accountNotes, TextualStyle notesStyle, ReportDataViewer viewer)
		{
			// Notes are numbered from 1 in list order. Each note gets a header line with its label
			// and account name, then its text lines, then a blank line.
			int i = 1;
			foreach (FinancialStateAccountNote note in accountNotes)
			{
				string toPast = SimplyLanguage.Instance.GetString("Ledger", "ACCTNOTE");
				string acctnoteheader = toPast + " " + i + ": ";
				viewer.AddReportNote(acctnoteheader + note.AccountName, notesStyle);
				string[] lines = note.AccountNote.Split('\n');
				string textp = "";
				foreach (string s in lines)
				{
					// PadLeft to header length plus line length adds exactly header-length spaces,
					// so text lines align under the text after the header. For example, a
					// 10-character header and the line abc give 10 spaces followed by abc.
					textp = s.PadLeft(acctnoteheader.Length + s.Length, ' ');
					viewer.AddReportNote(textp, notesStyle);
				}
				viewer.AddReportNote("", notesStyle);
				i++;
			}
		}

		protected virtual FinancialSummaryTotal GetReportSummaryTotal()
		{
			return null;
		}

		protected virtual List<ColSummary> CreateColumnSummaries(TabularDescriptor descriptor)
		{
			// Only balance columns that are not the left half of a pair, and calculated columns,
			// get a summary. The name column and other types are skipped, so the list can be
			// shorter than the column count.
			List<ColSummary> colSummaries = new List<ColSummary>(descriptor.Columns.Count);
			foreach (TableColumn col in descriptor.Columns)
			{
				AccountBalanceColumn acctCol = col as AccountBalanceColumn;
				if (acctCol != null && !acctCol.IsLeftColumn)
					colSummaries.Add(new FinancialColSummary(col.ID, acctCol));
				else
				{
					CalculatedColumn calcCol = col as CalculatedColumn;
					if (calcCol != null)
						colSummaries.Add(new CalculatedSummary(col.ID, calcCol));
				}
			}
			return colSummaries;
		}

		protected List<TableColumn> CreateColumns()
		{
			List<TableColumn> columns = new List<TableColumn>();
			Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList cols = FinancialReportColumns.CreateAllColumnsSorted();
			// IDs 0, 1 and 2 are special: 0 becomes the account name column, while 1 and 2 only
			// carry widths for balance and calculated columns and add no column themselves. Those
			// widths reach only columns that come later in the sorted order. A width of 0 keeps
			// each column's own width.
			int colWidth = 0;
			int percentDiffWidth = 0;
			foreach (SimplyReportColumn col in cols)
			{
				TableColumn newCol = null;
				if (col.ID == 0)
					newCol = ConvertToAmountNameColumn(col, columns);
				else if (col.ID == 1)
					colWidth = col.ColCharWidth;
				else if (col.ID == 2)
					percentDiffWidth = col.ColCharWidth;
				else
				{
					// Balance columns take the shared width when one was set. Anything else is
					// tried as a calculated column and then passed to CreateColumnForID, whose
					// default returns null, so unknown columns are dropped.
					FinancialStateReportColumnsBase.FinancialBalanceReportColumn balanceCol =
						col as FinancialStateReportColumnsBase.FinancialBalanceReportColumn;
					if (balanceCol != null)
					{
						if (colWidth != 0)
							balanceCol.ColCharWidth = colWidth;

						newCol = ConvertToAmountBalanceColumn(balanceCol, columns);	
					}
					else
					{
						newCol = CreateCalculatedColumn(col, columns, percentDiffWidth);
						if (newCol == null)
							newCol = CreateColumnForID(col);
					}
				}
				if (newCol != null)
				{
					newCol.Sortable = false;
					newCol.Reorderable = false;
					newCol.Hidable = false;
					columns.Add(newCol);
				}
			}
			return columns;
		}

		protected TableColumn CreateCalculatedColumn(SimplyReportColumn column, List<TableColumn> columns, int width)
		{
			// Tries the percent-difference, percent and difference kinds in that order and applies
			// the shared width when it is non-zero. Any other type returns null so the caller can
			// fall back to CreateColumnForID.
			FinancialStateReportColumnsBase.FinancialPercentDiffReportColumn pd = column as
				FinancialStateReportColumnsBase.FinancialPercentDiffReportColumn;
			if (pd != null)
			{
				if (width != 0)
					pd.ColCharWidth = width;
				return ConvertToAmountPercentDiffColumn(pd, columns);
			}


			FinancialStateReportColumnsBase.FinancialPercentReportColumn p = column as 
				FinancialStateReportColumnsBase.FinancialPercentReportColumn;
			if (p != null)
			{
				if (width != 0)
					p.ColCharWidth = width;
				return ConvertToAmountPercentColumn(p, columns);
			}

			FinancialStateReportColumnsBase.FinancialDifferenceReportColumn d = column as
				FinancialStateReportColumnsBase.FinancialDifferenceReportColumn;
			if (d != null)
			{
				if (width != 0)
					d.ColCharWidth = width;
				return ConvertToAmountDiffColumn(d, columns);
			}			

			return null;
		}
		protected virtual TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			return null;
		}

		protected virtual AccountNameColumn ConvertToAmountNameColumn(SimplyReportColumn column, List<TableColumn> columns)
		{
			AccountNameColumn newCol = new AccountNameColumn(column.ID, column.Header, "AccountName", ReportBuilder.CalcColWidthInPts(column));
			ReportBuilder.AddAdditionalHeaderInfo(column, newCol);

			return newCol;
		}

		protected virtual AccountBalanceColumn ConvertToAmountBalanceColumn(FinancialStateReportColumnsBase.FinancialBalanceReportColumn column, List<TableColumn> columns)
		{
			// The new column reads each row's Balances data at this column's BalanceIndex.
			AccountBalanceColumn newCol = new AccountBalanceColumn(column.ID, column.Header, "Balances", ReportBuilder.CalcColWidthInPts(column),
				column.BalanceIndex, column.IsLeftColumn);
			ReportBuilder.AddAdditionalDoubleInfo(column, newCol);

			// With shared headers, a right-hand column attaches to the column added just before
			// it, so its left partner must be the last entry in the list when it is converted.
			if (FinancialReportColumns.ShareBalanceColumnHeaders && column.IsRightColumn)
			{
				newCol.AttachLeft = columns[columns.Count - 1];
				newCol.SharedLeftHeader = true;
				newCol.SharedLeftHeaderOnPrint = true;
				newCol.SharedLeftHeaderOnExport = true;
			}
			return newCol;
		}

		protected AccountBalanceColumn FindBalanceColumnByIndex(int index, List<TableColumn> columns)
		{
			// Matches on column ID, not list position. Returns null when no column has that ID or
			// the match is not a balance column.
			foreach (TableColumn col in columns)
			{
				if (col.ID == index)
					return col as AccountBalanceColumn;
			}
			return null;
		}

		protected AccountBalanceColumn FindLeftBalanceColumnByIndex(int index, List<TableColumn> columns)
		{
			AccountBalanceColumn col = FindBalanceColumnByIndex(index, columns);
			// When the ID hits the right half of a pair, this steps back to ID - 1; e.g. ID 7 on a
			// right column returns column 6.
			if (col.IsRightColumn)
				col = FindBalanceColumnByIndex(index - 1, columns);
			return col;
		}

		protected AccountBalanceColumn FindRightBalanceColumnByIndex(int index, List<TableColumn> columns)
		{
			AccountBalanceColumn col = FindBalanceColumnByIndex(index, columns);
			// This is the mirror of the left lookup: a left half steps to ID + 1, so the
			// calculated columns below always compare right-hand balance columns.
			if (col.IsLeftColumn)
				col = FindBalanceColumnByIndex(index + 1, columns);
			return col;
		}

		protected virtual AccountCalculatedColumn ConvertToAmountPercentColumn(FinancialStateReportColumnsBase.FinancialPercentReportColumn column, List<TableColumn> columns)
		{
			// Both operands are looked up among the columns already built, so a calculated column
			// has to sort after the balances it uses.
			AccountBalanceColumn column1 = FindRightBalanceColumnByIndex(column.ColumnIndex1, columns);
			AccountBalanceColumn column2 = FindRightBalanceColumnByIndex(column.ColumnIndex2, columns);
			AccountCalculatedColumn newCol = new AccountPercentColumn(column.ID, column.Header, ReportBuilder.CalcColWidthInPts(column), column1, column2);
			// The decimal format is rebuilt in home-currency form, keeping the column's own zero
			// string.
			newCol.DecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(newCol.DecFormat, newCol.DecFormat.ZeroString);
			ReportBuilder.AddAdditionalHeaderInfo(column, newCol);
			return newCol;
		}

		protected virtual AccountCalculatedColumn ConvertToAmountPercentDiffColumn(FinancialStateReportColumnsBase.FinancialPercentDiffReportColumn column, List<TableColumn> columns)
		{
			AccountBalanceColumn column1 = FindRightBalanceColumnByIndex(column.ColumnIndex1, columns);
			AccountBalanceColumn column2 = FindRightBalanceColumnByIndex(column.ColumnIndex2, columns);
			AccountCalculatedColumn newCol = new AccountPercentDiffColumn(column.ID, column.Header, ReportBuilder.CalcColWidthInPts(column), column1, column2);
			newCol.DecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(newCol.DecFormat, newCol.DecFormat.ZeroString);
			ReportBuilder.AddAdditionalHeaderInfo(column, newCol);
			return newCol;
		}

		protected virtual AccountCalculatedColumn ConvertToAmountDiffColumn(FinancialStateReportColumnsBase.FinancialDifferenceReportColumn column, List<TableColumn> columns)
		{
			AccountBalanceColumn column1 = FindRightBalanceColumnByIndex(column.ColumnIndex1, columns);
			AccountBalanceColumn column2 = FindRightBalanceColumnByIndex(column.ColumnIndex2, columns);
			AccountCalculatedColumn newCol = new AccountDiffColumn(column.ID, column.Header, ReportBuilder.CalcColWidthInPts(column), column1, column2);
			newCol.DecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(newCol.DecFormat, newCol.DecFormat.ZeroString);
			ReportBuilder.AddAdditionalHeaderInfo(column, newCol);
			return newCol;
		}
		#endregion
	}
}
