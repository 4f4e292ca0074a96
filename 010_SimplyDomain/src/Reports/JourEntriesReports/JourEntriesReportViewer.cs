/*
 * Lays out the rows of the journal entries tabular report on top of the tabular viewer framework.
 * For each detail record the viewer emits an account line row, then a comment row if the line has
 * a comment, then one project row per project allocation. Each of these follow-up rows copies the
 * indent and export start of the account line. After a run of records is added, it appends footer
 * rows: an exchange rate row, an overridable user info hook, and an additional info row, each
 * chosen by flags on the run's first record. Footer rows place text in the footer columns that the
 * subclass supplies, then add blank Debits and Credits cells lined up with the detail columns so
 * underlining falls under the amounts. Each row type keeps a static list of column IDs, built on
 * first use and shared by all its instances.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain;
using Sage.Simply.DataAccess;


namespace Simply.Domain.Reports.JourEntriesReports
{
    public abstract class JourEntriesReportViewerBase : SimplyTabularReportViewer
    {
        #region constructor
        public JourEntriesReportViewerBase(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }
        #endregion

        #region RowInfo classes: methods to create RowInfo objects
        /// <summary>
        /// Account line row: uses the base TableRowInfo cell creation for the account number,
        /// description, debit, credit and foreign amount columns of one record.
        /// </summary>
        protected class AcctLineRowinfo : TableRowInfo
        {
            public AcctLineRowinfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer, ColsToInclude)
            {
            }
        private static List<int> m_colsToInclude;

        /// <summary>
        /// Built once and then reused, so the list must not be changed by callers.
        /// </summary>
        private static List<int> ColsToInclude
        {
            get
            {
                if (m_colsToInclude == null)
                {
                    m_colsToInclude = new List<int>(5);
                    m_colsToInclude.Add(JourEntriesReportColumnsLite.AcctNum);
                    m_colsToInclude.Add(JourEntriesReportColumnsLite.AcctDesc);
                    m_colsToInclude.Add(JourEntriesReportColumnsLite.Debits);
                    m_colsToInclude.Add(JourEntriesReportColumnsLite.Credits);
                    m_colsToInclude.Add(JourEntriesReportColumnsLite.ForeignAmt);
                }

                return m_colsToInclude;
            }
        }
        }

        /// <summary>
        /// Row for one project allocation of an account line. ProjIdx selects the entry in the
        /// record's ProjectInfo list, whose JourEntriesPrjRptRecord supplies the project cells.
        /// </summary>
        public class ProjRowInfo : TableRowInfo
        {
            private static List<int> m_colsToInclude;

            #region public properties

            public int ProjIdx
            {
                get { return m_projIdx; }
            }

            public static List<int> ColsToInclude
            {
                get
                {
                    if (m_colsToInclude == null)
                    {
                        m_colsToInclude = new List<int>(5);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.Credits);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.Debits);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.ProjAmt);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.ProjName);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.ProjForeignAmt);

                    }

                    return m_colsToInclude;
                }
            }
            #endregion

            /// <summary>
            /// Takes the original row index, indent and export start from the account line row it
            /// follows, so the project row reads the same raw record and lines up under it.
            /// </summary>
            public ProjRowInfo(TableRowInfo rowInfo, TabularReportViewer viewer, int projIdx)
                : base(rowInfo.OrigRowIdx, viewer, ColsToInclude)
            {
                this.Indent = rowInfo.Indent;
                this.ExportIdStart = rowInfo.ExportIdStart;
                m_projIdx = projIdx;
            }

            private int m_projIdx;

            /// <summary>
            /// Debits and Credits get empty text cells. The three project columns are built by the
            /// column from the project record, not from the account record. Any other column ID
            /// yields null.
            /// </summary>
            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                CellComponent cell = null;
                InMemJourEntriesRptRecord record = data.GetData(base.OrigRowIdx) as InMemJourEntriesRptRecord;
                // m_projIdx must be within ProjectInfo. AddDetailRowInfo only creates these rows
                // for indexes 0 through Count - 1.
                JourEntriesPrjRptRecord prjrec = record.ProjectInfo[m_projIdx];
                switch (col.ID)
                {
                    case JourEntriesReportColumnsLite.Debits:
                        cell = new TextCell("");
                        break;
                    case JourEntriesReportColumnsLite.Credits:
                        cell = new TextCell("");
                        break;
                    case JourEntriesReportColumnsLite.ProjName:
                        cell = col.CreateCell(prjrec);
                        break;
                    case JourEntriesReportColumnsLite.ProjForeignAmt:
                        cell = col.CreateCell(prjrec);
                        break;
                    case JourEntriesReportColumnsLite.ProjAmt:
                        cell = col.CreateCell(prjrec);
                        break;
                }

                if (cell != null)
                {
                    cell.Bounds = new Bounds(x, y, col.Width, 0);
                }

                return cell;
            }
        }

        /// <summary>
        /// Row that prints an account line's comment under the account description column, with
        /// blank cells in the debit and credit columns.
        /// </summary>
        protected class AcctCommentRowInfo : TableRowInfo
        {
            private static List<int> m_colsToInclude;
            private static List<int> ColsToInclude
            {
                get
                {
                    if (m_colsToInclude == null)
                    {
                        m_colsToInclude = new List<int>(3);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.Debits);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.Credits);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.AcctDesc); 
                    }

                    return m_colsToInclude;
                }
            }
            public AcctCommentRowInfo(TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(rowInfo.OrigRowIdx, viewer, ColsToInclude)
            {
                this.Indent = rowInfo.Indent;
                this.ExportIdStart = rowInfo.ExportIdStart;
            }
            /// <summary>
            /// Returns null for every column when the comment is exactly the empty string.
            /// Otherwise each included column gets a cell, and only AcctDesc carries text.
            /// </summary>
            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                InMemJourEntriesRptRecord record = data.GetData(base.OrigRowIdx) as InMemJourEntriesRptRecord;
                if (record.AcctLineComment == "")
                    return null;

                TextCell cell = new TextCell("");
                //The credit and debit columns stay blank.
                switch (col.ID)
                {
                    case JourEntriesReportColumnsLite.Debits:
                    case JourEntriesReportColumnsLite.Credits:
                        cell.Text = "";
                        break;
                    case JourEntriesReportColumnsLite.AcctDesc:
                        cell.Text = record.AcctLineComment;
                        break;
                }
                cell.Bounds = new Bounds(x, y, col.Width, 0);
                return cell;

            }
        }
        /// <summary>
        /// Base for rows printed after a run of detail lines. It first lays out cells across the
        /// footer columns from the subclass, then adds blank Debits and Credits cells at the detail
        /// column positions.
        /// </summary>
        protected abstract class JEGroupFooterRowInfo : TableRowInfo
        {
            private static List<int> m_colsToInclude;
            private static List<int> ColsToInclude
            {
                get
                {
                    if (m_colsToInclude == null)
                    {
                        m_colsToInclude = new List<int>(2);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.Debits);
                        m_colsToInclude.Add(JourEntriesReportColumnsLite.Credits);
                    }

                    return m_colsToInclude;
                }
            }
            /// <summary>
            /// Footer column list from the subclass's GetColumnsForDisplayFooter. A cell's index in
            /// this list is what CreateCellForColumnIdx receives as colIndex.
            /// </summary>
            private List<TableColumn> m_colsToDispFooter;
            public JEGroupFooterRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(rowInfo.OrigRowIdx, viewer, ColsToInclude)
            {
                m_colsToDispFooter = colsToDispFooter;
            }
            /// <summary>
            /// Returns the cell for the footer column at colIndex, or null to leave that slot
            /// empty. The x position and export column still advance for an empty slot.
            /// </summary>
            protected abstract CellComponent CreateCellForColumnIdx(RawData data, TableColumn col, int colIndex, int x, int y, DisplayInfo displayInfo);
            /// <summary>
            /// Row height starts at 0 and grows to the tallest footer cell. The blank amount cells
            /// then take that height. The row's width is the x position reached in the second pass.
            /// </summary>
            protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
            {
                object record = data.GetData(base.OrigRowIdx);
                RowComponent comp = new RowComponent(parent, new Bounds(0, 0, 0, 0), 0);
                int rowHeight = comp.Bounds.Height;
                int xpos = 0;
                int exportStart = base.ExportIdStart;


                TabularReportGrouping group;
                // Footer cells start at the indent of the innermost grouping, the last one in the
                // descriptor's list, or at 0 when there are no groupings.
                if (base.TabularViewer.Descriptor.Groupings.Count > 0)
                {
                    group = base.TabularViewer.Descriptor.Groupings[base.TabularViewer.Descriptor.Groupings.Count - 1] as TabularReportGrouping;
                    xpos = group.Indent;
                }


                // Footer text is laid out only when not paginating or on the first horizontal
                // page, so on later horizontal pages the row holds just the amount cells.
                if (!displayInfo.Paginating() || displayInfo.PaginateInfo.HorzPageIdx <= 0)
                {
                    int i = 0;
                    foreach (TableColumn groupCol in m_colsToDispFooter)
                    {
                        CellComponent groupCell = this.CreateCellForColumnIdx(data, groupCol, i, xpos, 0, displayInfo);
                        if (groupCell != null)
                        {
                            groupCell.ExportColumn = exportStart;
                            // Cells without a style take the data style of their column, and cells
                            // created with zero height take the height of that style.
                            if (groupCell.Style == null)
                            {
                                groupCell.Style = base.TabularViewer.GetColumnDataStyleByID(groupCol.ID);
                            }
                            if (groupCell.Bounds.Height == 0)
                            {
                                groupCell.Bounds.Height = displayInfo.GetHeight(groupCell.Style);
                            }
                            groupCell.Parent = comp;
                            comp.Components.Add(groupCell);

                            if (groupCell.Bounds.Height > rowHeight)
                                rowHeight = groupCell.Bounds.Height;
                        }

                        // Advanced even when no cell was made, so each footer column keeps its own
                        // export column and x slot.
                        exportStart++;
                        xpos += groupCol.Width + base.TabularViewer.ColumnGap;
                        i++;
                    }
                }

                List<TableColumn> colsToDisp = base.TabularViewer.GetDisplayedColumns();
                // The second pass restarts at the detail indent so the blank cells sit exactly
                // under the detail Debits and Credits columns. Example: with indent 2, gap 1 and
                // columns of width 30, 12 and 12, the columns start at 2, 33 and 46, and the row
                // ends at 59.
                xpos = (base.Viewer as TabularReportViewer).DetailIndent;
                foreach (TableColumn col in colsToDisp)
                {
                    if (!displayInfo.Hidden(col.ID))
                    {
                        if (col.ID == JourEntriesReportColumnsLite.Debits || col.ID == JourEntriesReportColumnsLite.Credits)
                        {
                            CellComponent cell = new TextCell("");
                            if ((base.ColsToUnderline != null) && (base.ColsToUnderline.Contains(col.ID)))
                            {
                                // When both flags are set, double underline wins because it is
                                // assigned last.
                                if (base.SingleUnderline)
                                {
                                    cell.Underlining = CellUnderline.SingleUnderline;
                                }
                                if (base.DoubleUnderline)
                                {
                                    cell.Underlining = CellUnderline.DoubleUnderline;
                                }
                            }
                            cell.ExportColumn = base.TabularViewer.GetExportColumnIdx(col.ID);
                            cell.Parent = comp;
                            cell.Bounds = new Bounds(xpos, 0, col.Width, rowHeight);
                            comp.Components.Add(cell);
                        }

                        // x advances for every column that is not hidden, including those that get
                        // no cell, to keep the alignment with the detail rows.
                        xpos += col.Width + base.TabularViewer.ColumnGap;

                    }
                }
                comp.Bounds.Height = rowHeight;
                comp.Bounds.Width = xpos;
                return comp;
            }
        }

        
        /// <summary>
        /// Row showing the additional date and additional information of a journal entry
        /// when the user chose to show the additional info.
        /// </summary>
        protected class AdditionalInfoRowInfo : JEGroupFooterRowInfo
        {
            /// <summary>
            /// Overridable footer column indexes for the date and info cells. If a subclass returns
            /// the same index for both, one combined cell carries both texts.
            /// </summary>
            protected virtual Int32 AddDateRowInfoColumnIndex
            {
                get { return 0; }
            }
            protected virtual Int32 AddInfoRowInfoColumnIndex
            {
                get { return 2; }
            }
            public AdditionalInfoRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(colsToDispFooter, rowInfo, viewer) { }
            protected override CellComponent CreateCellForColumnIdx(RawData data, TableColumn col, int colIndex, int x, int y, DisplayInfo displayInfo)
            {
                
                    InMemJourEntriesRptRecord record = data.GetData(base.OrigRowIdx) as InMemJourEntriesRptRecord;

                    string dateHdr = "";
                    string infoHdr = "";

                    // Company-defined labels are used when non-empty; otherwise the localized
                    // default labels apply.
                    if (CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional7.Length != 0)
                        dateHdr = CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional7;
                    else
                        dateHdr = SimplyLanguage.Instance.GetString("Misc", "MISC_ADDITIONAL_INFO_DATE");

                    if (CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional6.Length != 0)
                        infoHdr = CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).Regional6;
                    else
                        infoHdr = SimplyLanguage.Instance.GetString("Misc", "MISC_ADDITIONAL_INFO");

                    String date = new DateFormatReport().FormatDate(record.AdditionalDate);
                    TextCell cell = null; 
                    if (colIndex == AddDateRowInfoColumnIndex && colIndex == AddInfoRowInfoColumnIndex)
                    {
                        cell = new TextCell("");
                        cell.Text = dateHdr + ": " + date + "     " + infoHdr + ": " + record.AdditionalField;
                        // A wide cell, for example col.Width + 2000 with the default
                        // ForeProjColWidth of 20, so the text is not cut off at the column edge.
                        cell.Bounds = new Bounds(x, y, col.Width + (JourEntriesReportColumnsLite.ForeProjColWidth * 100), 0);
                    }
                    else if (colIndex == AddDateRowInfoColumnIndex)
                    {
                        cell = new TextCell("");
                        cell.Text = dateHdr + ": " + date;
                        // The date cell spans three times its column's width. This reaches across
                        // the next footer columns, including the info column at index 2 by
                        // default.
                        cell.Bounds = new Bounds(x, y, col.Width * 3, 0);
                    }
                    else if (colIndex == AddInfoRowInfoColumnIndex)
                    {
                        cell = new TextCell("");
                        cell.Text = infoHdr + ": " + record.AdditionalField;
                        cell.Bounds = new Bounds(x, y, col.Width + (JourEntriesReportColumnsLite.ForeProjColWidth * 100), 0);
                    }
                    // Null for any other index, which leaves that footer slot empty.
                    return cell;
            }
        }

        /// <summary>
        /// A specific row info for the exchange rate.
        /// </summary>
        protected class ExchangeRateRowInfo : JEGroupFooterRowInfo
        {
            public ExchangeRateRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(colsToDispFooter, rowInfo, viewer) { }

            protected override CellComponent CreateCellForColumnIdx(RawData data, TableColumn col, int colIndex, int x, int y, DisplayInfo displayInfo)
            {

                InMemJourEntriesRptRecord record = data.GetData(base.OrigRowIdx) as InMemJourEntriesRptRecord;
                string currDesc = Currencies.Instance.GetCurrency(record.CurrId).Description;
                string homeCurrDesc = Currencies.Instance.GetHomeCurrency().Description;
                // The rate is formatted with SimplyFormat.FormatFloat using arguments 7 and 4
                // before it is placed in the localized format string.
                string excRate = SimplyFormat.FormatFloat(record.ExchangeRate, 7, 4);

                //Exchange Rate for the comments
                string hdr1 = "";
                hdr1 = SimplyLanguage.Instance.GetString("Curjent", "JOUREXCHRATE");
                hdr1 = String.Format(hdr1, currDesc, excRate, homeCurrDesc);


                TextCell cell = null;
                int i = colIndex;
                switch (i)
                {
                    case 0:
                        cell = new TextCell(hdr1);
                        break;
                }
                if (cell != null)
                {
                    // Widened by 500 beyond its column so the full exchange rate sentence fits on
                    // the row.
                    cell.Bounds = new Bounds(x, y, col.Width + 500, 0);
                }
                return cell;
            }
        }
       
        #endregion

        #region Virtual methods to override in subclasses
        /// <summary>
        /// The base call adds the account line row first, and this method then reads it back as the
        /// last generated row. The comment row and project rows are appended after it, in
        /// ProjectInfo order, so they print beneath it and copy its indent.
        /// </summary>
        protected override void AddDetailRowInfo(int rawDataIdx)
        {
            base.AddDetailRowInfo(rawDataIdx);
            InMemJourEntriesRptRecord record = base.RawData.GetData(rawDataIdx) as InMemJourEntriesRptRecord;
            TableRowInfo rowInfo = base.GeneratedRowInfos[base.GeneratedRowInfos.Count - 1] as TableRowInfo;
            // The comment row is added only when the comment has non-whitespace text.
            if (record.AcctLineComment.Trim() != "")
            {
                this.AddGeneratedRowInfo(new AcctCommentRowInfo(rowInfo, this));
            }
            if (record.ProjectInfo != null && record.ProjectInfo.Count > 0)
            {
                for (int projCntr = 0; projCntr < record.ProjectInfo.Count; projCntr++)
                {
                    this.AddGeneratedRowInfo(CreateProjRowInfo(rowInfo, this, projCntr));
                }
            }
        }
        /// <summary>
        /// Hook so a subclass can supply its own project row type.
        /// </summary>
        protected virtual ProjRowInfo CreateProjRowInfo(TableRowInfo lastRow, TabularReportViewer viewer, int projIdx)
        {
            return new ProjRowInfo(lastRow, viewer, projIdx);
        }
        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            return new AcctLineRowinfo(rawDataIdx, this);
        }
        /// <summary>
        /// Footer rows follow the base's rows for the run. Whether each is added is decided by the
        /// record at startIdx. Each footer row reads its data through the original row index of the
        /// last generated row at this point. The base's return value is passed back unchanged.
        /// </summary>
        protected override int AddDetailRowInfo(int startIdx, int count)
        {
            int i = base.AddDetailRowInfo(startIdx, count);
            InMemJourEntriesRptRecord record = base.RawData.GetData(startIdx) as InMemJourEntriesRptRecord;
            TableRowInfo rowInfo = this.GeneratedRowInfos[this.GeneratedRowInfos.Count - 1] as TableRowInfo;
            if (record.ShowExchangeRate)
            {
                this.AddGeneratedRowInfo(new ExchangeRateRowInfo(GetColumnsForDisplayFooter(), rowInfo, this));
            }

            // Runs between the exchange rate row and the additional info row, so rows a subclass
            // adds here appear in that position. It does nothing by default.
            AddUserInfoRowInfo(startIdx);

            if (record.ShowAdditionalInfo)
            {
                this.AddGeneratedRowInfo(CreateAddInfoRowInfo(GetColumnsForDisplayFooter(), rowInfo, this));
            }
            return i;
        }
        protected virtual AdditionalInfoRowInfo CreateAddInfoRowInfo(List<TableColumn> colsToDispFooter,
                                                                     TableRowInfo rowInfo,
                                                                     TabularReportViewer viewer)
        {
            return new AdditionalInfoRowInfo(colsToDispFooter, rowInfo, viewer);
        }
        protected virtual void AddUserInfoRowInfo(int startIdx)
        {

        }
        /// <summary>
        /// Supplies the columns across which footer rows lay out their text. The additional info
        /// row expects meaningful entries at indexes 0 and 2.
        /// </summary>
        protected abstract List<TableColumn> GetColumnsForDisplayFooter();
        #endregion
    }
    /// <summary>
    /// Group heading row for journal entries. The source column shows the record's source display
    /// string in a wide cell, the record name column is left empty, and other columns use the
    /// default cell.
    /// </summary>
    public class JourEntryDispGroupTableRowInfo : GroupTableRowInfo
    {
        public JourEntryDispGroupTableRowInfo(int origRowIdx, Int32 grpIdx, short colIdx, TabularReportViewer viewer)
            : base(origRowIdx, grpIdx, colIdx, viewer)
        {
        }

        protected override CellComponent CreateCellForGroupTableColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
        {
            JourEntriesRptRecord record = data.GetData(base.OrigRowIdx) as JourEntriesRptRecord;
            // Each column is cast to PropertyColumn, and the property name it displays decides the
            // case.
            if (((((PropertyColumn)col).DataValue as ColumnPropertyValue)).DisplayProperty == "SourceDispString")
            {
                // This sets the width on the column object itself, so the 1000 width stays in
                // effect after the call.
                col.Width = 1000;
                return new TextCell(record.SourceRecordDispString);
            }
            else if (((((PropertyColumn)col).DataValue as ColumnPropertyValue)).DisplayProperty == "RecordName")
            {
                // Returning null leaves the record name out of the group heading.
                return null;
            }
            
            return col.CreateCell(record);

        }
    }
}
