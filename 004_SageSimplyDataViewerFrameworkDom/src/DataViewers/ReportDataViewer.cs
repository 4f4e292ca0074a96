using System;
using System.Collections.Generic;
using System.Drawing;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	/// <summary>
	/// A viewer laid out as a report: page headers, the rows generated from the sorted raw data
	/// (group headers, details and summaries), additional rows, report footers and page footers.
	/// Export rows are numbered in that order, so the page headers take the first rows and the
	/// generated rows start at RowsBeforeData().
	/// </summary>
	public abstract class ReportDataViewer : DataViewer
	{
		#region --Nested classes--

		/// <summary>
		/// An empty line in the default style.
		/// </summary>
		public class BlankRowInfo : AdditionalRowInfo
		{
			public BlankRowInfo(TextualStyle style)
				: base("", style, 0)
			{
			}
		}

		#endregion

		#region --Fields--

		public static readonly TextualStyle DEFAULTTEXTUALSTYLE = new TextualStyle(Color.Black, "Arial", 8, HAlign.Left);

		private TextualStyle m_defaultStyle = DEFAULTTEXTUALSTYLE;
		private int m_rowGap;
		private bool m_hasCollapseGroupsCustomization;
		private FormulaCellMap m_formulaCellMap;

		private List<RowInfo> m_generatedRowInfos = new List<RowInfo>();
		private List<CollapseRowInfo> m_collapseRowInfos = new List<CollapseRowInfo>();
		private List<CollapseGroupNode> m_collapseGroupNodes = new List<CollapseGroupNode>();
		private CollapseGroupNode m_currentGroupNode;
		private List<AdditionalRowInfo> m_pageHeaders = new List<AdditionalRowInfo>();
		private List<AdditionalRowInfo> m_pageFooters = new List<AdditionalRowInfo>();
		private List<AdditionalRowInfo> m_reportFooters = new List<AdditionalRowInfo>();
		private List<AdditionalRowInfo> m_additionalRows = new List<AdditionalRowInfo>();
		private List<AdditionalRowInfo> m_notes = new List<AdditionalRowInfo>();
		// Generated row indexes after which a printed page ends.
		private List<int> m_pageBreakRows = new List<int>();

		// Row ID -> export row number of the last unpaginated display; hidden rows have none.
		private Dictionary<int, int> m_exportRowNumbers = new Dictionary<int, int>();
		private TableComponent m_lastDisplayedTable;
		private TableComponent m_lastDisplayedFooter;

		#endregion

		#region --Constructors--

		public ReportDataViewer(RawData rawData, DataViewerDescriptor descriptor)
			: base(rawData, descriptor)
		{
			m_formulaCellMap = new ReportFormulaCellMap(this);
		}

		#endregion

		#region --Properties--

		public virtual TextualStyle DefaultStyle
		{
			get { return m_defaultStyle; }
			set { m_defaultStyle = value; }
		}

		/// <summary>
		/// Space left below every row.
		/// </summary>
		public int RowGap
		{
			get { return m_rowGap; }
			set { m_rowGap = value; }
		}

		public bool HasCollapseGroupsCustomization
		{
			get { return m_hasCollapseGroupsCustomization; }
			set { m_hasCollapseGroupsCustomization = value; }
		}

		/// <summary>
		/// Maps the row and column IDs that formulas hold to export rows and columns.
		/// </summary>
		public FormulaCellMap FormulaCellMap
		{
			get { return m_formulaCellMap; }
			protected set { m_formulaCellMap = value; }
		}

		/// <summary>
		/// The rows made from the raw data, in display order.
		/// </summary>
		public List<RowInfo> GeneratedRowInfos
		{
			get { return m_generatedRowInfos; }
		}

		/// <summary>
		/// The rows of the last display that belong to a collapsible group, with their positions.
		/// </summary>
		public List<CollapseRowInfo> CollapseRowInfos
		{
			get { return m_collapseRowInfos; }
		}

		/// <summary>
		/// Whether the groups get collapse nodes; by default when the report offers collapsing.
		/// </summary>
		public virtual bool CollapseGroupsEnabled
		{
			get { return m_hasCollapseGroupsCustomization; }
		}

		/// <summary>
		/// The top level collapsible groups.
		/// </summary>
		public List<CollapseGroupNode> CollapseGroupNodes
		{
			get { return m_collapseGroupNodes; }
		}

		/// <summary>
		/// The group that rows added now belong to; null outside any collapsible group.
		/// </summary>
		protected CollapseGroupNode CurrentGroupNode
		{
			get { return m_currentGroupNode; }
			set { m_currentGroupNode = value; }
		}

		#endregion

		#region --Header, footer and additional rows--

		public List<AdditionalRowInfo> GetPageHeaderInfo() { return m_pageHeaders; }
		public List<AdditionalRowInfo> GetPageFooterInfo() { return m_pageFooters; }
		public List<AdditionalRowInfo> GetReportFooterInfo() { return m_reportFooters; }
		public List<AdditionalRowInfo> GetAdditionalRows() { return m_additionalRows; }
		public List<AdditionalRowInfo> GetNotesInfo() { return m_notes; }

		public void AddPageHeader(string text, TextualStyle style)
		{
			m_pageHeaders.Add(new AdditionalRowInfo(text, style, 0));
		}

		public void AddPageFooter(string text, TextualStyle style)
		{
			m_pageFooters.Add(new AdditionalRowInfo(text, style, 0));
		}

		public void AddReportFooter(string text, TextualStyle style)
		{
			m_reportFooters.Add(new AdditionalRowInfo(text, style, 0));
		}

		/// <summary>
		/// Adds a line shown after the report body.
		/// </summary>
		public void AddReportRow(string text)
		{
			AddReportRow(text, DefaultStyle);
		}

		public void AddReportRow(string text, TextualStyle style)
		{
			m_additionalRows.Add(new AdditionalRowInfo(text, style, 0));
		}

		/// <summary>
		/// Adds a line to the notes, printed on the page after the report.
		/// </summary>
		public void AddReportNote(string text, TextualStyle style)
		{
			m_notes.Add(new AdditionalRowInfo(text, style, 0));
		}

		/// <summary>
		/// Adds empty generated rows in the default style.
		/// </summary>
		protected void AddBlankRows(int count)
		{
			for (int i = 0; i < count; i++)
				AddGeneratedRowInfo(new BlankRowInfo(DefaultStyle));
		}

		/// <summary>
		/// The table of body rows drawn by the last display.
		/// </summary>
		public TableComponent GetLastDisplayedTable()
		{
			return m_lastDisplayedTable;
		}

		/// <summary>
		/// The cell at a zero-based row of the last displayed body and a one-based position among
		/// that row's cells; null when there is none.
		/// </summary>
		public CellComponent GetCellFromLastDisplayedReport(int rowIdx, int colIdx)
		{
			return CellAt(m_lastDisplayedTable, rowIdx, colIdx);
		}

		public TextCell GetTextCellFromLastDisplayedReport(int rowIdx, int colIdx)
		{
			return GetCellFromLastDisplayedReport(rowIdx, colIdx) as TextCell;
		}

		public DoubleCell GetDoubleCellFromLastDisplayedReport(int rowIdx, int colIdx)
		{
			return GetCellFromLastDisplayedReport(rowIdx, colIdx) as DoubleCell;
		}

		/// <summary>
		/// The first cell of a zero-based row of the last displayed page footer.
		/// </summary>
		public CellComponent GetPageFooterCellFromRowIdx(int rowIdx)
		{
			return CellAt(m_lastDisplayedFooter, rowIdx, 1);
		}

		private static CellComponent CellAt(TableComponent table, int rowIdx, int colIdx)
		{
			if (table == null || rowIdx < 0 || rowIdx >= table.Rows.Count)
				return null;
			CompositeComponent row = table.Rows[rowIdx] as CompositeComponent;
			if (row == null || colIdx < 1 || colIdx > row.Components.Count)
				return null;
			return row.Components[colIdx - 1] as CellComponent;
		}

		/// <summary>
		/// The export rows before the first generated row: one per page header.
		/// </summary>
		public virtual int RowsBeforeData()
		{
			return m_pageHeaders.Count;
		}

		#endregion

		#region --Structure--

		/// <summary>
		/// Sorts the data, then generates the report rows from it.
		/// </summary>
		public override void CreateStructureInternal()
		{
			base.CreateStructureInternal();
			CreateBodyRowInfos();
		}

		/// <summary>
		/// Walks the sorted data once. When the value of a grouping changes, the groups from the
		/// innermost up to that one are closed with their summaries and opened again with their
		/// headers; each data row adds a detail row. The report summary comes last.
		/// </summary>
		protected virtual void CreateBodyRowInfos()
		{
			m_generatedRowInfos.Clear();
			m_collapseGroupNodes.Clear();
			m_currentGroupNode = null;

			int groupCount = HasGroups ? Descriptor.Groupings.Count : 0;
			int[] groupStartIdx = new int[groupCount];
			int[] groupStartRowID = new int[groupCount];
			int[] groupSubItems = new int[groupCount];
			CollapseGroupNode[] groupNodes = new CollapseGroupNode[groupCount];
			int reportStartRowID = RowsBeforeData();
			int reportSubItems = 0;

			int count = RawData.Count();
			object prevData = null;
			for (int i = 0; i < count; i++)
			{
				// Stopped: the rows so far are closed as if the data ended there.
				if (!CheckStatus(i * 1000 / count))
				{
					count = i;
					break;
				}
				object data = RawData.GetData(i);

				int changedGroup = 0;
				if (prevData != null)
				{
					changedGroup = groupCount;
					for (int g = 0; g < groupCount; g++)
					{
						if (!Equals(Descriptor.Groupings[g].GetGroupData(prevData), Descriptor.Groupings[g].GetGroupData(data)))
						{
							changedGroup = g;
							break;
						}
					}
					for (int g = groupCount - 1; g >= changedGroup; g--)
						CloseGroup(g, i, groupStartIdx, groupStartRowID, groupSubItems, groupNodes);
				}

				for (int g = changedGroup; g < groupCount; g++)
				{
					if (g == 0)
						reportSubItems++;
					else
						groupSubItems[g - 1]++;
					groupStartIdx[g] = i;
					groupSubItems[g] = 0;
					if (CollapseGroupsEnabled)
						groupNodes[g] = OpenGroupNode(g, i);
					AddGroupHeaderRowInfo(i, g);
					groupStartRowID[g] = m_generatedRowInfos.Count + RowsBeforeData();
				}

				// A row that only carries a group heading gives no detail line.
				IReportRow reportRow = data as IReportRow;
				if (reportRow == null || !reportRow.IsGroupHeaderOnly)
				{
					if (groupCount > 0)
						groupSubItems[groupCount - 1]++;
					else
						reportSubItems++;
				}

				prevData = data;
			}

			if (count > 0)
			{
				for (int g = groupCount - 1; g >= 0; g--)
					CloseGroup(g, count, groupStartIdx, groupStartRowID, groupSubItems, groupNodes);
				if (groupCount == 0)
					AddDetailRowInfo(0, count);

				AddSummaryRowInfo(-1, 0, count, reportStartRowID, reportSubItems);
			}
		}

		private void CloseGroup(int groupIdx, int endIdx, int[] groupStartIdx, int[] groupStartRowID, int[] groupSubItems, CollapseGroupNode[] groupNodes)
		{
			// The innermost group's data rows get their detail lines before its summaries.
			if (groupIdx == groupStartIdx.Length - 1)
				AddDetailRowInfo(groupStartIdx[groupIdx], endIdx - groupStartIdx[groupIdx]);
			int before = m_generatedRowInfos.Count;
			AddSummaryRowInfo(groupIdx, groupStartIdx[groupIdx], endIdx - groupStartIdx[groupIdx], groupStartRowID[groupIdx], groupSubItems[groupIdx]);
			CollapseGroupNode node = groupNodes[groupIdx];
			if (node != null)
			{
				// A collapsed group shows its last summary row, or its heading when it has none.
				node.CollapsedRow = m_generatedRowInfos.Count > before ? m_generatedRowInfos[m_generatedRowInfos.Count - 1] : node.HeaderRow;
				m_currentGroupNode = groupIdx > 0 ? groupNodes[groupIdx - 1] : null;
				groupNodes[groupIdx] = null;
			}
		}

		// A node for the group starting at the data row, under the node of the group around it.
		private CollapseGroupNode OpenGroupNode(int groupIdx, int rawDataIdx)
		{
			CollapseGroupNode node = new CollapseGroupNode(Convert.ToString(Descriptor.Groupings[groupIdx].GetGroupHeading(RawData.GetData(rawDataIdx))), groupIdx);
			node.DataID = rawDataIdx;
			if (m_currentGroupNode == null)
				m_collapseGroupNodes.Add(node);
			else
				m_currentGroupNode.ChildNodes.Add(node);
			m_currentGroupNode = node;
			return node;
		}

		/// <summary>
		/// Adds a row; inside a collapsible group the row joins that group.
		/// </summary>
		protected void AddGeneratedRowInfo(RowInfo rowInfo)
		{
			m_generatedRowInfos.Add(rowInfo);
			if (m_currentGroupNode != null)
			{
				rowInfo.ParentNode = m_currentGroupNode;
				m_currentGroupNode.RowInfos.Add(rowInfo);
			}
		}

		/// <summary>
		/// Reports the progress of the row generation (0 to 1000); false stops it.
		/// </summary>
		protected virtual bool CheckStatus(int progress)
		{
			return true;
		}

		/// <summary>
		/// Adds the heading row of a group that starts at the data row.
		/// </summary>
		protected virtual void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
		{
		}

		/// <summary>
		/// Adds the detail lines of count data rows from startIdx (the rows of one innermost group,
		/// or of the whole report when it has no groups); rows that only carry a group heading give
		/// none. Returns the number of rows added.
		/// </summary>
		protected virtual int AddDetailRowInfo(int startIdx, int count)
		{
			int start = m_generatedRowInfos.Count;
			for (int i = startIdx; i < startIdx + count; i++)
			{
				IReportRow reportRow = RawData.GetData(i) as IReportRow;
				if (reportRow != null && reportRow.IsGroupHeaderOnly)
					continue;
				int before = m_generatedRowInfos.Count;
				AddDetailRowInfo(i);
				if (m_generatedRowInfos.Count > before)
					m_generatedRowInfos[before].FirstDetInGroup = (i == startIdx);
			}
			return m_generatedRowInfos.Count - start;
		}

		/// <summary>
		/// Adds the row showing one data row.
		/// </summary>
		protected virtual void AddDetailRowInfo(int rawDataIdx)
		{
			AddGeneratedRowInfo(new RowInfo(rawDataIdx, this));
		}

		/// <summary>
		/// Adds the summaries of a group (groupIdx -1: of the whole report) covering count data rows
		/// from startDataId; groupStartRowID is the row ID of its first row after the heading and
		/// subItems the number of its details or sub-groups.
		/// </summary>
		protected virtual void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
		{
		}

		#endregion

		#region --Display--

		/// <summary>
		/// Lays the report out and draws it. Unpaginated, every row is drawn once in export row
		/// order (on the screen from the scroll position on); paginated, the page PaginateInfo.PageNum
		/// is drawn with the page headers at the top and the page footers at the bottom.
		/// </summary>
		public override void Display(DisplayInfo displayInfo)
		{
			bool paginating = displayInfo.Paginating();
			int xOffset = paginating ? 0 : -(displayInfo.CurrentScroll.HScrollItems * 20);

			DrawState drawState = new DrawState();
			TableComponent header = CreateHeader(displayInfo, drawState, xOffset);

			TableComponent body = new TableComponent(null, new Bounds(xOffset, drawState.CurrY, displayInfo.VisibleRect.Width, 0));
			body.Style = DefaultStyle;
			List<RowInfo> flowInfos = new List<RowInfo>();
			List<RowComponent> flowRows = CreateFlowRows(body, displayInfo, flowInfos);

			TableComponent footer = new TableComponent(null, new Bounds(xOffset, 0, displayInfo.VisibleRect.Width, 0));
			footer.Style = DefaultStyle;

			int first = 0;
			int last = flowRows.Count;
			if (paginating)
			{
				if (NotesPage(displayInfo))
				{
					flowRows = CreateRows(body, displayInfo, m_notes, null);
					last = flowRows.Count;
				}
				else
				{
					int footerHeight = CreatePageFooter(footer, displayInfo, drawState.CurrExportRow);
					footer.Bounds.Y = displayInfo.VisibleRect.Height - footerHeight;
					CalculateHorizontalPageBreaks(null);
					List<int> pageStarts = SplitIntoVertPages(flowRows, displayInfo.VisibleRect.Height - drawState.CurrY - footerHeight);
					int vertIdx = (displayInfo.PaginateInfo.PageNum - 1) % pageStarts.Count;
					first = pageStarts[vertIdx];
					last = vertIdx + 1 < pageStarts.Count ? pageStarts[vertIdx + 1] : flowRows.Count;
				}
			}
			else
			{
				m_exportRowNumbers.Clear();
				first = Math.Min(Math.Max(displayInfo.CurrentScroll.VScrollItems, 0), flowRows.Count);
			}

			int y = 0;
			int exportRow = drawState.CurrExportRow;
			m_collapseRowInfos.Clear();
			for (int i = first; i < last; i++)
			{
				RowComponent row = flowRows[i];
				row.Bounds.Y = y;
				row.RowNum = exportRow++;
				if (!paginating)
					m_exportRowNumbers[row.RowID] = row.RowNum;
				body.Components.Add(row);
				if (i < flowInfos.Count && flowInfos[i].ParentNode != null)
					m_collapseRowInfos.Add(new CollapseRowInfo(flowInfos[i], body.Bounds.Y + y + row.Bounds.Height / 2));
				y += row.Bounds.Height + RowGap;
			}
			body.Bounds.Height = y;

			if (!paginating)
			{
				footer.Bounds.Y = body.Bounds.Y + y;
				footer.Bounds.Height = CreatePageFooter(footer, displayInfo, exportRow);
			}

			m_lastDisplayedTable = body;
			m_lastDisplayedFooter = footer;
			SetScrollSizes(displayInfo, body, footer, drawState);

			header.Display(displayInfo);
			body.Display(displayInfo);
			footer.Display(displayInfo);

			DisplayPageBreaks(displayInfo, body);
		}

		/// <summary>
		/// One page per horizontal and vertical page, and a last page for the notes.
		/// </summary>
		public override int CalcPages(DisplayInfo displayInfo)
		{
			return CalcHorzPages() * CalcVertPages(displayInfo) + (m_notes.Count > 0 ? 1 : 0);
		}

		protected virtual int CalcHorzPages()
		{
			return 1;
		}

		/// <summary>
		/// The pages needed to print the body rows between the page headers and footers.
		/// </summary>
		protected int CalcVertPages(DisplayInfo displayInfo)
		{
			DrawState drawState = new DrawState();
			CreateHeader(displayInfo, drawState, 0);
			TableComponent body = new TableComponent(null, new Bounds(0, drawState.CurrY, displayInfo.VisibleRect.Width, 0));
			body.Style = DefaultStyle;
			TableComponent footer = new TableComponent(null, new Bounds(0, 0, displayInfo.VisibleRect.Width, 0));
			footer.Style = DefaultStyle;
			int footerHeight = CreatePageFooter(footer, displayInfo, 0);
			List<RowComponent> rows = CreateFlowRows(body, displayInfo, new List<RowInfo>());
			CalculateHorizontalPageBreaks(null);
			return SplitIntoVertPages(rows, displayInfo.VisibleRect.Height - drawState.CurrY - footerHeight).Count;
		}

		/// <summary>
		/// True for the page after all others, which holds the notes.
		/// </summary>
		protected bool NotesPage(DisplayInfo displayInfo)
		{
			return displayInfo.Paginating() && m_notes.Count > 0 &&
				displayInfo.PaginateInfo.PageNum > CalcHorzPages() * CalcVertPages(displayInfo);
		}

		/// <summary>
		/// Adds the rows above the body: the page headers (where the display shows them) and the
		/// additional header rows such as the column headers.
		/// </summary>
		protected virtual void GenerateAdditionalHeaderRows(TableComponent mainTable, DisplayInfo displayInfo, DrawState drawState)
		{
		}

		/// <summary>
		/// The scroll range: one vertical item per body row.
		/// </summary>
		protected virtual void SetScrollSizes(DisplayInfo displayInfo, TableComponent body, TableComponent footer, DrawState drawState)
		{
			int available = displayInfo.VisibleRect.Height - drawState.CurrY - footer.Bounds.Height;
			int rows = body.Components.Count + displayInfo.CurrentScroll.VScrollItems;
			int fit = 0;
			int used = 0;
			for (int i = body.Components.Count - 1; i >= 0; i--)
			{
				used += body.Components[i].Bounds.Height + RowGap;
				if (used > available)
					break;
				fit++;
			}
			displayInfo.MaxScroll.VScrollItems = Math.Max(0, rows - fit);
			displayInfo.ScrollPage.VScrollItems = Math.Max(1, fit);
		}

		/// <summary>
		/// Draws marks for the page breaks on the screen; nothing at this level.
		/// </summary>
		protected virtual void DisplayPageBreaks(DisplayInfo displayInfo, TableComponent body)
		{
		}

		#endregion

		#region --Layout helpers--

		private TableComponent CreateHeader(DisplayInfo displayInfo, DrawState drawState, int xOffset)
		{
			TableComponent header = new TableComponent(null, new Bounds(xOffset, 0, displayInfo.VisibleRect.Width, 0));
			header.Style = DefaultStyle;
			bool showPageHeader = displayInfo.ShowPageHeader();
			foreach (AdditionalRowInfo info in m_pageHeaders)
			{
				RowComponent row = showPageHeader ? info.CreateRow(header, RawData, displayInfo) : null;
				if (row != null)
				{
					row.Bounds.Y = drawState.CurrY;
					row.RowNum = row.RowID = drawState.CurrExportRow;
					header.Components.Add(row);
					drawState.CurrY += row.Bounds.Height + RowGap;
				}
				drawState.CurrExportRow++;
			}
			GenerateAdditionalHeaderRows(header, displayInfo, drawState);
			header.Bounds.Height = drawState.CurrY;
			return header;
		}

		// The generated rows, the additional rows and the report footers, with their row IDs.
		private List<RowComponent> CreateFlowRows(TableComponent body, DisplayInfo displayInfo, List<RowInfo> infos)
		{
			List<RowComponent> rows = CreateRows(body, displayInfo, m_generatedRowInfos, infos);
			int rowID = RowsBeforeData() + m_generatedRowInfos.Count;
			foreach (List<AdditionalRowInfo> list in new List<AdditionalRowInfo>[] { m_additionalRows, m_reportFooters })
			{
				foreach (RowComponent row in CreateRows(body, displayInfo, list, null))
				{
					row.RowID = rowID++;
					rows.Add(row);
				}
			}
			return rows;
		}

		private List<RowComponent> CreateRows<T>(TableComponent parent, DisplayInfo displayInfo, List<T> rowInfos, List<RowInfo> infos) where T : RowInfo
		{
			List<RowComponent> rows = new List<RowComponent>();
			for (int i = 0; i < rowInfos.Count; i++)
			{
				RowComponent row = rowInfos[i].CreateRow(parent, RawData, displayInfo);
				if (row == null)
					continue;
				row.RowID = RowsBeforeData() + i;
				rows.Add(row);
				if (infos != null)
					infos.Add(rowInfos[i]);
			}
			return rows;
		}

		// Fills the footer table with the page footers; returns their height.
		private int CreatePageFooter(TableComponent footer, DisplayInfo displayInfo, int exportRow)
		{
			int y = 0;
			foreach (RowComponent row in CreateRows(footer, displayInfo, m_pageFooters, null))
			{
				row.Bounds.Y = y;
				row.RowNum = row.RowID = exportRow++;
				footer.Components.Add(row);
				y += row.Bounds.Height + RowGap;
			}
			return y;
		}

		/// <summary>
		/// Sets the generated rows after which a printed page ends (null: none); a viewer that
		/// keeps such rows passes its own list.
		/// </summary>
		protected virtual void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
		{
			m_pageBreakRows = pageBreaksOn ?? new List<int>();
		}

		// The index of the first row of each vertical page; every page holds at least one row.
		private List<int> SplitIntoVertPages(List<RowComponent> rows, int available)
		{
			List<int> starts = new List<int>();
			starts.Add(0);
			int used = 0;
			for (int i = 0; i < rows.Count; i++)
			{
				int height = rows[i].Bounds.Height;
				if (used > 0 && used + height > available)
				{
					starts.Add(i);
					used = 0;
				}
				used += height + RowGap;
				if (i + 1 < rows.Count && m_pageBreakRows.Contains(rows[i].RowID - RowsBeforeData()))
				{
					starts.Add(i + 1);
					used = 0;
				}
			}
			return starts;
		}

		#endregion

		/// <summary>
		/// Row IDs map to the export rows of the last unpaginated display; before any display a row
		/// ID is its own row number, and a row that was hidden has none (-1).
		/// </summary>
		internal int GetExportRowNumber(int rowId)
		{
			if (m_exportRowNumbers.Count == 0)
				return rowId;
			int rowNum;
			return m_exportRowNumbers.TryGetValue(rowId, out rowNum) ? rowNum : -1;
		}
	}

	/// <summary>
	/// Where the next row goes while the rows above the body are laid out: its Y position and its
	/// export row.
	/// </summary>
	public class DrawState
	{
		private int m_currY;
		private int m_currExportRow;

		public int CurrY
		{
			get { return m_currY; }
			set { m_currY = value; }
		}

		public int CurrExportRow
		{
			get { return m_currExportRow; }
			set { m_currExportRow = value; }
		}
	}

	/// <summary>
	/// Maps formula cells of a report viewer: rows through the viewer's export rows, columns by
	/// their ID (viewers with column layouts override GetColumnNumber).
	/// </summary>
	public class ReportFormulaCellMap : FormulaCellMap
	{
		private ReportDataViewer m_viewer;

		public ReportFormulaCellMap(ReportDataViewer viewer)
		{
			m_viewer = viewer;
		}

		protected ReportDataViewer Viewer
		{
			get { return m_viewer; }
		}

		public override int GetColumnNumber(int columnId)
		{
			return columnId;
		}

		public override int GetRowNumber(int rowId)
		{
			return m_viewer.GetExportRowNumber(rowId);
		}
	}
}
