/*
 * Row layout for journal-entry reports on screen and in export. JourEntriesReportViewer supplies
 * its own group rows and redirects drill-downs from project rows to the project record. It also
 * blocks drilling on additional-info, exchange-rate and user-info rows, and adds a user line under
 * an entry when the record asks for one. JourEntriesExportReportViewer inherits all of that but
 * swaps in plain group rows and a project row that writes the project name as plain text.
 */
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public class JourEntriesReportViewer
        : JourEntriesReportViewerBase
    {
        //---------------------------------------------------------------
        public JourEntriesReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        //---------------------------------------------------------------
        protected override GroupTableRowInfo CreateGroupTableRowInfo(int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer)
        {
            // The screen viewer uses JourEntryDispGroupTableRowInfo for group rows; the export
            // subclass overrides this with plain GroupTableRowInfo.
            return new JourEntryDispGroupTableRowInfo(origRowIdx, grpIdx, colIdx, viewer);
        }

        //---------------------------------------------------------------
        public override ReportItemEventArgs HasDrill(int x, int y)
        {
            ReportItemEventArgs ri = base.HasDrill(x, y);

            // With no base drill target there is nothing to adjust.
            if (ri == null)
                return ri;

            if( ri.Data != null && ri.Row != -1)
            {
                JourEntriesRptRecord jeRecord = ri.Data as JourEntriesRptRecord;
                // The hit row index selects the generated row, and that row's type decides the
                // drill target.
                RowInfo rowInfo = GeneratedRowInfos[ri.Row];
                if (jeRecord != null && rowInfo is ProjRowInfo)
                {
                    // On a project row the drill data becomes that row's project record, taken
                    // from the entry's ProjectInfo by ProjIdx, instead of the whole entry.
                    ri.Data = jeRecord.ProjectInfo[(rowInfo as ProjRowInfo).ProjIdx];
                }
                else if (rowInfo is AdditionalInfoRowInfo || rowInfo is ExchangeRateRowInfo || rowInfo is UserInfoRowInfo)
                    return null;
            }
            // Rows of any other kind keep the base drill result unchanged.
            return ri;
        }

        //---------------------------------------------------------------
        protected override void AddUserInfoRowInfo(int startIdx)
        {
			// The record at startIdx decides whether the line is shown. The last generated row,
			// cast with as to TableRowInfo, is the row the user line is attached to, so this step
			// depends on running right after that row was generated.
			JourEntriesRptRecord jeRecord = this.RawData.GetData(startIdx) as JourEntriesRptRecord;
			TableRowInfo tableRowInfo = this.GeneratedRowInfos[this.GeneratedRowInfos.Count - 1] as TableRowInfo;
            //Showing it for consd. as well
            if (jeRecord.ShowUserId)
            {
				this.AddGeneratedRowInfo(new UserInfoRowInfo(this.GetColumnsForDisplayFooter(), tableRowInfo, this));
			}
        }

        //---------------------------------------------------------------
        protected override List<TableColumn> GetColumnsForDisplayFooter()
        {
			// Footer columns come from the innermost grouping, which is the last one in the
			// descriptor's list.
			TabularReportGrouping grouping = this.Descriptor.Groupings[this.Descriptor.Groupings.Count - 1] as TabularReportGrouping;
			return grouping.GroupColumns;
        }

        //---------------------------------------------------------------
        protected class UserInfoRowInfo
            : JourEntriesReportViewerBase.JEGroupFooterRowInfo
        {
            //---------------------------------------------------------------
            public UserInfoRowInfo(List<TableColumn> colsToDispFooter, TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(colsToDispFooter, rowInfo, viewer)
            {
            }

            //---------------------------------------------------------------
			protected override Sage.Simply.DataViewerFramework.Domain.CellComponent CreateCellForColumnIdx(RawData data, TableColumn col, int colIndex, int x, int y, DisplayInfo displayInfo)
            {
                
				// The user text is built from the localized TRANSUSER format with the record's
				// UserId.
				JourEntriesRptRecord rec = data.GetData( OrigRowIdx ) as JourEntriesRptRecord;
                string userText = string.Format(SimplyLanguage.Instance.GetString("Curjent", "TRANSUSER"), rec.UserId);
                TextCell textCell = null;
                // Only column 0 gets a cell. Every other column returns null and is left empty.
                switch (colIndex)
                {
                    case 0:
                        textCell = new TextCell(userText);
                        break;
                    default:
                        break;
                }
				if (textCell != null)
				{
					// The width is the column width plus 500, so the text can run past the first
					// column.
					textCell.Bounds = new Bounds(x, y, col.Width+500, 0);
				}
				return textCell;
            }
        }
    }

    //=======================================================================================
    public class JourEntriesExportReportViewer
        : JourEntriesReportViewer
    {
        //=======================================================================================
        public JourEntriesExportReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        //---------------------------------------------------------------
        protected override GroupTableRowInfo CreateGroupTableRowInfo(int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer)
        {
            // Export uses plain group rows in place of the screen's display group rows.
            return new GroupTableRowInfo(origRowIdx, grpIdx, colIdx, viewer); 
        }
        //---------------------------------------------------------------
        protected override ProjRowInfo CreateProjRowInfo(TableRowInfo lastRow, TabularReportViewer viewer, int projIdx)
        {
            // Project rows in export use ProjRowInfoExport, defined below.
            return new ProjRowInfoExport(lastRow, viewer, projIdx);
        }

        //=======================================================================================
        public class ProjRowInfoExport
            : JourEntriesReportViewer.ProjRowInfo
        {
            //=======================================================================================
            public ProjRowInfoExport(TableRowInfo rowInfo, TabularReportViewer viewer, int projIdx)
                : base(rowInfo, viewer, projIdx)
            {
            }

            //---------------------------------------------------------------
			protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                CellComponent cell = null;
                JourEntriesRptRecord rec = data.GetData(this.OrigRowIdx) as JourEntriesRptRecord;
                // The project record is chosen by this row's ProjIdx within the entry's
                // ProjectInfo.
                JourEntriesPrjRptRecord jeProj = rec.ProjectInfo[ProjIdx];

                if (col.ID == (int)JourEntriesReportColumnId.ProjName)
                {
					// Do not export project description to QuickBooks since not supported
					cell = new TextCell(jeProj.ProjName);
					cell.Bounds = new Bounds(x, y, col.Width, 0);
                }
                else
                {
                    // All other columns use the inherited project-row cells.
                    cell = base.CreateCellForColumn(data, col, x, y, displayInfo);
                }

                return cell;
            }
        }
    }
}
