/*
 * Makes the exported column headers of the multi-period balance sheet use an Excel month-and-year
 * format. The viewer only overrides the factory that builds the column-header row. Construction
 * and all other behaviour come from BalanceSheetDataViewer. The nested row info lets the base
 * class build each header cell, then adjusts text cells.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPBalanceSheetDataViewer : BalanceSheetDataViewer
    {
        #region Constructors
        public MPBalanceSheetDataViewer(RawData rawData,
            DataViewerDescriptor descriptor, bool twoBalanceColumns) :
            base(rawData, descriptor, twoBalanceColumns)
        { }
        #endregion

        #region Methods
        protected override ColumnHeaderRowInfo CreateColumnHeaderRowInfo(TabularReportViewer viewer)
        {
            return new MPColumnHeaderRowInfo(viewer);
        }
        #endregion

        #region Nested Classes
        private class MPColumnHeaderRowInfo : ColumnHeaderRowInfo
        {
            /// <summary>
            /// Excel number format for a full month name followed by a four-digit year. It is
            /// attached to header cells for export.
            /// </summary>
            private const string SHORTDATEEXCELFORMAT = "mmmm yyyy";
            #region Constructors
            public MPColumnHeaderRowInfo(TabularReportViewer viewer) :
                base(viewer) { }
            #endregion

            #region Methods
            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col,
                        int x, int y, DisplayInfo displayInfo)
            {
                CellComponent cell = base.CreateCellForColumn(data, col, x, y, displayInfo);
                TextCell textCell = cell as TextCell;
                // Cells that are not TextCell are returned as the base class built them,
                // unchanged.
                if (textCell != null)
                {                   
                    textCell.ExcelFormatString = SHORTDATEEXCELFORMAT;
                }
                return cell;
            }
            #endregion 
        }
        #endregion
    }
}
