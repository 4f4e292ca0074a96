/*
 * Builds the table rows that show summary totals, each laid out from a ReportSummary and a
 * dictionary of totals keyed by column ID. TotalTableRowInfo makes the base row with a summary
 * cell for each column that has a total, then inserts a label cell at index 0, indented and placed
 * at an export column that depends on the grouping. When the row is resized it keeps the label's
 * width but cuts it short at the first non-empty cell it would overlap. TotalTableLabelRowInfo
 * replaces the column cells with one label built by formatting the summary text with the totals.
 * TotalTablePropertyLabelRowInfo formats the label with a property read from the group's first
 * data row.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    public class TotalTableRowInfo : TableRowInfo
    {
        ReportSummary m_summary;
        Dictionary<int, object> m_totals;

        public TotalTableRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary)
                : base(-1, viewer)
        {
            // Only columns that own a ColSummary are listed, so the row leaves out every other
            // column.
            ColumnsToInclude = new List<int>();

            m_summary = summary;
            m_totals = totals;

            if (m_summary != null && m_summary.Summaries != null)
            {
                foreach (ColSummary colSum in m_summary.Summaries)
                {
                    ColumnsToInclude.Add(colSum.ColumnID);
                }
            }
        }



        DisplayComponent m_totalTextCell;
        /// <summary>
        /// Stays -1 unless set; any negative value means no grouping indent or export column
        /// offset.
        /// </summary>
        int m_groupIdx = -1;
        public int GroupIndex
        {
            get { return m_groupIdx; }
            set { m_groupIdx = value; }
        }

        /// <summary>
        /// Position of the group's first row in the viewer's raw data; -1 means none is set.
        /// </summary>
        int m_startIdx = -1;
        public int StartIndex
        {
            get { return m_startIdx; }
            set { m_startIdx = value; }
        }

        protected ReportSummary Summary
        {
            get { return m_summary; }
        }

        protected Dictionary<int, object> Totals
        {
            get { return m_totals; }
        }


        protected virtual string SummaryLabel
        {
            get
            {
                return this.Summary.SummaryText;
            }
        }


        protected override CellComponent CreateCellForColumn(Data.RawData data, Domain.DataViewers.TableColumn col, int x, int y, Domain.DisplayInfos.DisplayInfo displayInfo)
        {
            CellComponent cell = null;

            // Columns without a total get no cell, and the null is returned before any bounds are
            // set.
            if (m_totals.ContainsKey(col.ID))
                cell = CreateCellFromColumn(col, m_totals[col.ID]);

            if (cell == null) return cell;
            // The height is 0 here and is settled later when the row is resized.
            cell.Bounds = new Bounds(x, y, col.Width, 0);

            return cell;
        }

        protected virtual CellComponent CreateCellFromColumn(TableColumn col, object amount)
        {
            return col.CreateSummaryCell(amount);
        }



        protected virtual RowComponent CreateBaseRow(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            return base.CreateRowComponents(parent, data, displayInfo);
        }

        protected virtual CellComponent CreateTotalTextCell(RowComponent row, int indent, int exportColStart, DisplayInfo displayInfo)
        {
            CellComponent totalText = new TextCell(row, SummaryLabel, null, (short)exportColStart);
            totalText.Style = m_summary.SummaryTextStyle;
            Dimension dim = displayInfo.MeasureString(SummaryLabel, totalText.Style);
            // One extra pixel beyond the measured text width.
            int width = (int)dim.Width + 1;
            totalText.Bounds = new Bounds(indent, 0, width, (int)dim.Height);
            return totalText;
        }

        protected override int ResizeComponents(RowComponent row, int minRowHeight)
        {
            if (m_totalTextCell != null)
            {
                int origWidth = m_totalTextCell.Bounds.Width;

                // The base resize may widen the label, so its measured width is saved first and
                // put back afterwards.
                int rowHeight = base.ResizeComponents(row, minRowHeight);

                m_totalTextCell.Bounds.Width = origWidth;
                int left = m_totalTextCell.Bounds.X + origWidth;
                // Starts at index 1 because the label sits at index 0, and stops at the first
                // component that starts at or past the label's right edge. For a label at X 10
                // with width 100 and a filled cell at X 80, the width becomes 70 and the right
                // edge becomes 80.
                for (int n = 1; n < row.Components.Count && left > row.Components[n].Bounds.X; n++)
                {
                    CellComponent cell = row.Components[n] as CellComponent;
                    // Empty cells do not cut the label, so it may run across them.
                    if (cell != null && cell.DisplayString.Length > 0)
                    {
                        origWidth = row.Components[n].Bounds.X - m_totalTextCell.Bounds.X;
                        left = m_totalTextCell.Bounds.X + origWidth;
                        m_totalTextCell.Bounds.Width = origWidth;
                    }
                }

                return rowHeight;
            }
            return base.ResizeComponents(row, minRowHeight);
        }

        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            // Without a summary there is nothing to show, and no row is built.
            if (m_summary == null)
                return null;


            RowComponent row = CreateBaseRow(parent, data, displayInfo);

            // With no label text the row holds only its column cells.
            if (m_summary.SummaryText == "")
                return row;

            // During pagination only the first horizontal page carries the label.
            if (displayInfo.Paginating() &&  displayInfo.PaginateInfo.HorzPageIdx >0)
                return row;


            int indent = 0;
            int exportColStart = 0;
            if (GroupIndex >= 0)
            {
                TabularReportGrouping grouping = TabularViewer.TabularDescriptor.Groupings[GroupIndex] as TabularReportGrouping;
                indent = grouping.Indent;
                // Starts at grouping 1, and counts only groupings that add their own columns. For
                // GroupIndex 2, where grouping 1 adds 2 columns and grouping 2 adds 1, the label
                // exports at column 3.
                for (int n = 1; n <= GroupIndex; n++)
                {
                    TabularReportGrouping parentGroup = TabularViewer.TabularDescriptor.Groupings[n] as TabularReportGrouping;
                    if (!parentGroup.GroupOnlyByExistingColumns &&
                        parentGroup.DisplayProperty != "")
                        exportColStart += parentGroup.GroupColumns.Count;
                }
            }


            // Kept in a field so ResizeComponents can fit this label against the cells to its
            // right.
            m_totalTextCell = CreateTotalTextCell(row, indent, exportColStart, displayInfo);
            row.Components.Insert(0, m_totalTextCell);

            return row;
        }
    }

    public class TotalTableLabelRowInfo : TotalTableRowInfo
    {
        public TotalTableLabelRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary)
            : base(viewer, totals, summary)
        {
        }


        /// <summary>
        /// No cells are made for individual columns; the totals appear only inside the label text.
        /// </summary>
        protected override Domain.CellComponent CreateCellForColumn(Data.RawData data, Domain.DataViewers.TableColumn col, int x, int y, Domain.DisplayInfos.DisplayInfo displayInfo)
        {
            return null;
        }

        /// <summary>
        /// An empty row with zero bounds; the label is its only component.
        /// </summary>
        protected override RowComponent CreateBaseRow(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            return new RowComponent(parent, new Bounds(0, 0, 0, 0), 0);
        }

        protected override CellComponent CreateTotalTextCell(RowComponent row, int indent, int exportColStart, DisplayInfo displayInfo)
        {
            string text = this.Summary.SummaryText;
            Formula formula = null;

            // With no totals the summary text is used as it stands, and any placeholders stay in
            // it.
            if (this.Totals.Count > 0)
            {
                List<object> totals = new List<object>(this.Totals.Count);
                List<Formula> formulas = new List<Formula>(this.Totals.Count);

                // Totals are collected in the order of Summary.Summaries, and columns missing from
                // Totals are skipped, which moves later totals to lower placeholder numbers.
                foreach (ColSummary colSum in this.Summary.Summaries)
                {
                    if (this.Totals.ContainsKey(colSum.ColumnID))
                        totals.Add(this.Totals[colSum.ColumnID]);

                    // UseFormula and FormulaLookup come from the base row info; only columns with
                    // a formula in the lookup add one.
                    if (this.UseFormula && this.FormulaLookup != null &&
                        this.FormulaLookup.ContainsKey(colSum.ColumnID))
                        formulas.Add(this.FormulaLookup[colSum.ColumnID]);
                }

                // The export formula is built only when at least one column had a formula.
                if (formulas.Count > 0)
                    formula = new LabelFormula(this.TabularViewer.FormulaCellMap, text, formulas);

                // With text "Total {0} of {1}" and totals 5 and 7 this gives "Total 5 of 7"; a
                // placeholder with no matching total makes string.Format throw a FormatException.
                text = string.Format(text, totals.ToArray());
            }

            Dimension dim = displayInfo.MeasureString(text, this.Summary.SummaryTextStyle);
            int width = (int)dim.Width + 1;
            CellComponent totalText = new TextCell(row, text, new Bounds(indent, 0, width, (int)dim.Height),
                                                    (short)exportColStart);
            totalText.Style = this.Summary.SummaryTextStyle;
            totalText.Formula = formula;
            return totalText;
        }

        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            RowComponent row = base.CreateRowComponents(parent, data, displayInfo);

            if (row != null && row.Components.Count > 0)
            {
                // The row is resized to fit the label: its height comes from the text style and
                // its width from the label cell.
                row.Bounds.Height = displayInfo.GetHeight(this.Summary.SummaryTextStyle);
                row.Bounds.Width = row.Components[0].Bounds.Width;
            }

            return row;
        }
    }

    public class TotalTablePropertyLabelRowInfo : TotalTableRowInfo
    {
        public TotalTablePropertyLabelRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary)
            : base(viewer, totals, summary)
        {
        }

        /// <summary>
        /// The base label is used as a format string with one argument. With "Total for {0}" and a
        /// first row whose DisplayProperty reads "North", the label is "Total for North".
        /// </summary>
        protected override string SummaryLabel
        {
            get
            {
                string label = base.SummaryLabel;
                ReportSummaryProperty prop = this.Summary as ReportSummaryProperty;

                // Without a start row or a ReportSummaryProperty the text stays unformatted.
                if (StartIndex >= 0 && prop != null)
                {
                    // Reads the group's first row, at StartIndex, from the viewer's raw data.
                    object dataObj = this.Viewer.RawData.GetData(StartIndex);
                    object displayPropObj = ReflectionHelper.GetProperty(dataObj, prop.DisplayProperty);
                    label = string.Format(label, displayPropObj);
                }
                return label;
            }
        }
    }
}
