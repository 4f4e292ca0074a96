/*
 * Lays out the trial balance on top of FinancialStateDataViewer: one extra header row, plus
 * account rows that expand into department rows or foreign-currency rows. AddDetailRowInfo walks
 * the raw lines. A line with ForeignLines becomes a name-only account row, then one row per
 * foreign line, and under each foreign line one row per department. The nested row infos keep
 * their foreign and department indexes and send IForeignAccountColumn columns to
 * CreateForeignCell. ExcludeAccountRowInfoColumns decides which displayed columns each row keeps.
 * It assumes the account number sits in displayed column 0 whenever the name column is not first.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	//DOC:CLASS_DEFINITION_BEGIN
	public class TrialBalanceDataViewer : FinancialStateDataViewer
	{
		//Constuctor
		public TrialBalanceDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns)
			:base(rawData, descriptor, twoBalanceColumns)
		{ 
		}

		//Properties
		public bool HasAccountNumber
		{
			get 
			{
				// An account number is inferred from the name column's position. For example,
				// AccountNameColumnIndex 1 means displayed column 0 holds the number.
				return AccountNameColumnIndex != 0; 
			}
		}

		//Methods
		public override int RowsBeforeData()
		{
			// Reserves the one row that GenerateAdditionalColumnHeaderRows adds.
			return base.RowsBeforeData() + 1;
		}

		protected virtual TBAddtionalHeaderRowInfo CreateAdditionalColumnHeaderRowInfo(TabularReportViewer viewer)
		{
			return new TBAddtionalHeaderRowInfo(viewer);
		}

		protected override void GenerateAdditionalColumnHeaderRows(TableComponent mainTable, DisplayInfo displayInfo, DrawState drawState)
		{
			if (!ShowColumnHeader)
			{
				return;
			}

			TBAddtionalHeaderRowInfo columnHeader = CreateAdditionalColumnHeaderRowInfo(this);
			// Starts export IDs where detail columns start, so header cells line up with data in
			// exports.
			columnHeader.ExportIdStart = GetDetailStartExportColumn();
			columnHeader.Indent = DetailIndent;
			RowComponent row = columnHeader.CreateRow(mainTable, this.RawData, displayInfo);
			if (row != null)
			{
				// The row spans width 1000 at the current Y. drawState then moves down by its
				// height plus RowGap, so following rows stack below it.
				row.Bounds = new Bounds(0, drawState.CurrY, 1000, row.Bounds.Height);
				// The chained assignment gives RowNum and RowID the same export row before the
				// counter is incremented.
				row.RowNum = row.RowID = drawState.CurrExportRow++;
				drawState.CurrY += row.Bounds.Height + RowGap;
				mainTable.Components.Add(row);
			}
		}

		//We want to clear the Contra columns and making the name the first column
		protected override void ExcludeAccountRowInfoColumns(AccountBalanceRowInfo rowInfo, bool accountNameOnly, bool excludeAccountName)
		{
			// Three modes. Name-only keeps the number (when the row shows it) and the name.
			// Exclude-name drops column 0 and the name column. Otherwise column 0 is dropped only
			// when the row does not carry the number. If none applies, ColumnsToInclude is left
			// untouched.
			if (accountNameOnly)
			{
				rowInfo.ColumnsToInclude = new List<int>();
				if (HasAccountNumber)
				{
					if (HasAccountNumberColumn(rowInfo))
					{
						// Displayed column 0 is taken to be the account number column.
						rowInfo.ColumnsToInclude.Add(GetDisplayedColumns()[0].ID);
					}
					rowInfo.ColumnsToInclude.Add((GetDisplayedColumns()[AccountNameColumnIndex]).ID);
				}
				else
				{
					rowInfo.ColumnsToInclude.Add((GetDisplayedColumns()[AccountNameColumnIndex]).ID);
				}
			}
			else if (excludeAccountName)
			{
				rowInfo.ColumnsToInclude = new List<int>();

				for (int i = 0; i < GetDisplayedColumns().Count; i++)
				{
					// When AccountNameColumnIndex is 0, this skips only column 0.
					if (i != 0 && i != AccountNameColumnIndex)
					{
						rowInfo.ColumnsToInclude.Add(GetDisplayedColumns()[i].ID);
					}
				}
			}
			else if (HasAccountNumber && !HasAccountNumberColumn(rowInfo))
			{
				// The rebuilt list keeps every displayed column except index 0.
				rowInfo.ColumnsToInclude = new List<int>();

				for (int i = 0; i < GetDisplayedColumns().Count; i++)
				{
					//if it has an account number, but the account number is not to be displayed, then that columns should not be there
					if (i != 0)
					{
						rowInfo.ColumnsToInclude.Add(GetDisplayedColumns()[i].ID);
					}
				}
			}
		}  

		//This determines what rows are generated
		protected override int AddDetailRowInfo(int startIdx, int count)
		{
			int rowCount = 0;
			// Each raw line adds one or more row infos, and the total is returned. For example, an
			// account with 2 foreign lines of 3 departments each adds 1 + 2 + 6 = 9.
			for (int i = startIdx; i < startIdx + count; i++)
			{
				// Assumes every raw data item is a TrialBalanceRptLine.
				TrialBalanceRptLine trialLine = RawData.GetData(i) as TrialBalanceRptLine;
				if (trialLine.ForeignLines == null)
				{
					//This is the regular case
					//no currency break
					if (trialLine.Departments == null)
					{
						//No departments, so just add them wrapped rows
						AddDetailRowInfo(i);
						rowCount++;
					}
					else
					{
						//There are departments, they need their own special script
						rowCount += AddDepartmentRowInfos(i);
					}
				}
				else
				{
					//account currency has a break, it needs a special script too
					rowCount += AddForeignRowInfos(i);
				}
			}

			return rowCount;
		}

		//Normal Balance Rows
		protected override AccountBalanceRowInfo CreateAccountBalanceRowInfo(int rawDataIdx)
		{
			// Factory override, so the base class's row building produces TB row infos with no
			// name indent.
			return new TBAccountBalanceRowInfo(rawDataIdx, this);
		}

		protected override DeptAccountBalanceRowInfo CreateDeptAccountBalanceRowInfo(int rawDataIdx)
		{
			return new TBDeptAccountBalanceRowInfo(rawDataIdx, this);
		}

		private bool HasAccountNumberColumn(TableRowInfo rowInfo)
		{
			AccountBalanceRowInfo accountBalRowInfo = rowInfo as AccountBalanceRowInfo;
			if (accountBalRowInfo != null)
			{
				// A row counts as showing the number only when its AccountNameColumnIndex matches
				// the viewer's. The TB department and foreign row infos return 0, so when numbers
				// are shown the two differ and column 0 is left out.
				if (accountBalRowInfo.AccountNameColumnIndex == AccountNameColumnIndex)
				{
					return true;
				}
			}
			return false;
		}

		//Foreign Balance Rows
		private TBForeignBalanceRowInfo CreateForeignBalanceRowInfo(int rawDataIdx)
		{
			return new TBForeignBalanceRowInfo(rawDataIdx, this);
		}

		private TBDeptForeignBalanceRowInfo CreateDeptForeignBalanceRowInfo(int rawDataIdx)
		{
			return new TBDeptForeignBalanceRowInfo(rawDataIdx, this);
		}
		//This creates the special foreign account balance rows
		private int AddForeignRowInfos(int rawDataIdx)
		{
			TrialBalanceRptLine trialLine = RawData.GetData(rawDataIdx) as TrialBalanceRptLine;
			int rowCount = 0;
			// Adds the account's own row first, because the next lines read it back as the last
			// generated row info.
			base.AddDetailRowInfo(rawDataIdx);
			
			//Make sure our column info is correct. Only column 1 is needed for this, with the contra if applicable.
			AccountBalanceRowInfo parentRowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as AccountBalanceRowInfo;
			// Trims the account row to number and name, so amounts appear only on its foreign
			// sub-rows.
			ExcludeAccountRowInfoColumns(parentRowInfo, true, false);

			//Count the regular row.
			rowCount++;

			//Set up information to make the indenting right.
			for (int i = 0; i < trialLine.ForeignLines.Count; i++)
			{
				//Create individual rows
				TrialBalanceForeignLine foreignLine = trialLine.ForeignLines[i];
				TBForeignBalanceRowInfo foreignRowInfo = CreateForeignBalanceRowInfo(rawDataIdx);
				foreignRowInfo.ForeignIndex = i;
				// Sub-rows copy the parent's indent and export start so they line up under it.
				// This is why the parent must be generated first.
				foreignRowInfo.Indent = parentRowInfo.Indent;
				foreignRowInfo.ExportIdStart = parentRowInfo.ExportIdStart;
				// Each sub-row gets its own formula lookup instead of sharing the parent's.
				foreignRowInfo.FormulaLookup = CreateDetailRowFormula();

				//The row shows only the name if it has departments.
				if (foreignLine.Departments == null)
				{
					// A foreign line without departments carries the amount columns itself.
					ExcludeAccountRowInfoColumns(foreignRowInfo, false, false);
				}
				else
				{
					// A foreign line with departments shows only its name, and its department rows
					// below carry the amounts.
					ExcludeAccountRowInfoColumns(foreignRowInfo, true, false);
				}
				AddGeneratedRowInfo(foreignRowInfo);
				rowCount++;

				//Add Foreign Department Rows (If there are departments)
				if (foreignLine.Departments != null)
				{
					for (int j = 0; j < foreignLine.Departments.Count; j++)
					{
						//Create individual dept rows
						TBDeptForeignBalanceRowInfo deptForeignRowInfo = CreateDeptForeignBalanceRowInfo(rawDataIdx);
						// Both indexes are kept so cells resolve to
						// ForeignLines[i].Departments[j].
						deptForeignRowInfo.ForeignIndex = i;
						deptForeignRowInfo.DeptIndex = j;
						deptForeignRowInfo.Indent = parentRowInfo.Indent;
						deptForeignRowInfo.ExportIdStart = parentRowInfo.ExportIdStart;
						deptForeignRowInfo.FormulaLookup = CreateDetailRowFormula();
						ExcludeAccountRowInfoColumns(deptForeignRowInfo, false, false);
						AddGeneratedRowInfo(deptForeignRowInfo);
						rowCount++;
					}
				}
			}

			//we return the row count.
			return rowCount;
		}

		//Here is where a lot of the special TB stuff is.
		protected class TBAddtionalHeaderRowInfo : ColumnHeaderRowInfo
		{
			public TBAddtionalHeaderRowInfo(TabularReportViewer viewer)
				: base(viewer)
			{
				SingleUnderline = false;
			}

			private TrialBalanceDataViewer TrialBalanceDataViewer
			{
				get { return Viewer as TrialBalanceDataViewer; }
			}

			protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
			{
				AccountDebitCreditColumn adCol = col as AccountDebitCreditColumn;
				if (adCol == null)
				{
					return null;
				}

				// A right column gets no cell of its own when its left partner is visible, because
				// the left cell spans both. It draws the header only when paginating puts the left
				// partner on another page.
				if (adCol.IsRightColumn && (!displayInfo.Paginating() ||  
					displayInfo.PaginateInfo.DisplayCols == null || displayInfo.PaginateInfo.DisplayCols.Contains(adCol.AttachLeft.ID)))
				{
					return null;
				}

				//No header on left column, but there is on the right, the attachment columns header is placed on the center, of the 2
				string adHeader = adCol.AdditionalHeader;
				if (adCol.IsRightColumn)
				{
					// A right column shows its left partner's header text, since the pair shares
					// one header.
					adHeader = (adCol.AttachLeft as AccountDebitCreditColumn).AdditionalHeader;
				}

				TextCell cell = new TextCell(adHeader);
				cell.Style = TrialBalanceDataViewer.GetColumnHeaderStyleByID(adCol.ID).Clone();
				cell.Style.HAlignment = Sage.Simply.DataViewerFramework.Domain.HAlign.Center;

				int height = displayInfo.GetHeight(cell.Style);
				// Height is the style's text height plus the viewer's row gap.
				cell.Bounds = new Bounds(x, y, adCol.Width, height + TabularViewer.RowGap);

				//Right Columns can't exist w/out the left, so the decision is made based on the left column
				if (adCol.IsLeftColumn && (!displayInfo.Paginating() ||
					displayInfo.PaginateInfo.DisplayCols == null || 
					displayInfo.PaginateInfo.DisplayCols.Contains(adCol.AttachRight.ID)))
				{
					// Widens the left cell over the right column and the gap between them. For
					// example, widths 100 and 100 with a gap of 10 give 210.
					cell.Bounds.Width += adCol.AttachRight.Width + TrialBalanceDataViewer.ColumnGap;
				}
				
				return cell;
			}
		}

		private class TBAccountBalanceRowInfo : AccountBalanceRowInfo
		{
			public TBAccountBalanceRowInfo(int origRowIdx, TabularReportViewer viewer)
				: base(origRowIdx, viewer)
			{
			}

			protected override int AccountNameIndent
			{
				get
				{
					// TB account rows draw the name with no indent.
					return 0;
				}
			}
		}

		private class TBDeptAccountBalanceRowInfo : DeptAccountBalanceRowInfo
		{
			public TBDeptAccountBalanceRowInfo(int origRowIdx, TabularReportViewer viewer)
				: base(origRowIdx, viewer)
			{
			}

			public override int AccountNameColumnIndex
			{
				get
				{
					return 0;
				}
			}

			protected override int AccountNameIndent
			{
				get
				{
					// Department names are indented 10 when there is no account number column, and
					// not at all otherwise.
					if( !(Viewer as TrialBalanceDataViewer).HasAccountNumber )
					{
						return 10;
					}
					else
					{
						return 0;
					}
				}
			}
		}

		private class TBForeignBalanceRowInfo : TBAccountBalanceRowInfo
		{
			/// <summary>
			/// Index into the line's ForeignLines. It is set by AddForeignRowInfos after
			/// construction.
			/// </summary>
			private int m_foreignIndex;

			public TBForeignBalanceRowInfo(int origRowIdx, TabularReportViewer viewer)
				: base(origRowIdx, viewer)
			{
			}

			public int ForeignIndex
			{
				get { return m_foreignIndex; }
				set { m_foreignIndex = value; }
			}

			public override int AccountNameColumnIndex
			{
				get
				{
					// The name column is treated as column 0, which makes HasAccountNumberColumn
					// false whenever the viewer shows account numbers.
					return 0;
				}
			}

			protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
			{
				CellComponent cell = null;

				IForeignAccountColumn foreignCol = col as IForeignAccountColumn;
				if (foreignCol == null)
				{
					cell = base.CreateCellForColumn(data, col, x, y, displayInfo);
				}
				else
				{
					// Foreign-aware columns read from the raw line at OrigRowIdx using the stored
					// foreign index. Other columns fall back to the account-level cell.
					cell = foreignCol.CreateForeignCell(data.GetData(OrigRowIdx), m_foreignIndex);
				}

				if (cell != null)
				{
					// Positions the cell at the column's x, y and width with a height of 0.
					cell.Bounds = new Bounds(x, y, col.Width, 0);
				}
				return cell;
			}
		}

		private class TBDeptForeignBalanceRowInfo : TBDeptAccountBalanceRowInfo
		{
			private int m_foreignIndex;
			public TBDeptForeignBalanceRowInfo(int origRowIdx, TabularReportViewer viewer)
				: base(origRowIdx, viewer)
			{
			}

			public int ForeignIndex
			{
				get { return m_foreignIndex; }
				set { m_foreignIndex = value; }
			}


			protected override int AccountNameIndent
			{
				get
				{
					// Foreign department rows always indent 5, replacing the parent's 10-or-0
					// choice.
					return 5;
				}
			}


			protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
			{
				CellComponent cell = null;

				IForeignAccountColumn foreignCol = col as IForeignAccountColumn;
				if (foreignCol == null)
				{
					cell = base.CreateCellForColumn(data, col, x, y, displayInfo);
				}
				else
				{
					// DeptIndex comes from the base department row info and was set by
					// AddForeignRowInfos.
					cell = foreignCol.CreateForeignCell(data.GetData(OrigRowIdx), m_foreignIndex, DeptIndex);
				}

				if (cell != null)
				{
					cell.Bounds = new Bounds(x, y, col.Width, 0);
				}
				return cell;
			}
		}
	}
	//DOC:CLASS_DEFINITION_END
}
