/*
 * Lays out the employee summary report as a table. The base viewer walks the raw rows and asks
 * this class for a header or detail row object for each one, and those objects build the cells.
 * Header rows put the employee name in Category and a SIN / birth date strip across COL2 to COL5,
 * with each caption cell linked to the value after it. Column1 stays empty in header rows. Detail
 * rows defer to the base, except that rows with no info label produce no Category or Column1 cell.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeSummaryViewer : EmployeeSumViewerBase
    {
        public EmployeeSummaryViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {          
        }        

        /// <summary>
        /// Receives the row's index into the raw data; the row object keeps it as OrigRowIdx and
        /// uses it later to fetch its EmployeeSumDispHeader.
        /// </summary>
        protected override EmployeeSumViewerBase.HeaderRowInfoBase CreateHeaderRowInfo(int origRowIdx)
        {
            return new HeaderRowInfo(origRowIdx, this);
        }

        protected override EmployeeSumViewerBase.DetailRowInfoBase CreateSumDetailRowInfo(int origRowIdx)
        {
            return new DetailRowInfo(origRowIdx, this);
        }

        /// <summary>
        /// Appends COL2 and COL4 to the list the base passes in without clearing it, so entries
        /// already in the list stay.
        /// </summary>
        protected override void FillLastYearLabelColumns(List<int> list)
        {
            list.Add((int)EMPSUMY_COLUMNS.COL2);
            list.Add((int)EMPSUMY_COLUMNS.COL4);
        }

        protected class DetailRowInfo : EmployeeSumViewerBase.DetailRowInfoBase
        {
            public DetailRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer)
            {
            }            

            /// <summary>
            /// Tells the base detail row that income values belong in COL2.
            /// </summary>
            protected override int IncomeColumnID
            {
                get { return (int)EMPSUMY_COLUMNS.COL2; }
            }

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                // The raw row at OrigRowIdx must be an EmployeeSumDispDetail, since the as-cast
                // gives null otherwise.
                EmployeeSumDispDetail detailInfo = data.GetData(OrigRowIdx) as EmployeeSumDispDetail;
                if (col.ID == (int)EMPSUMY_COLUMNS.Category || col.ID == (int)EMPSUMY_COLUMNS.Column1)
                {
                    // A null InfoLabel means the row never received a non-null label, so no cell
                    // is produced for the Category or Column1 column; every other column still
                    // goes to the base.
                    if (detailInfo.InfoLabel == null)
                    {
                        return null;
                    }
                }
                return base.CreateCellForColumn(data, col, x, y, displayInfo);
            }
        }

        protected class HeaderRowInfo : EmployeeSumViewerBase.HeaderRowInfoBase
        {
            public HeaderRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base(origRowIdx, viewer)
            {
            }            

            protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                switch (col.ID)
                {
                    // Column1 gets no cell in a header row.
                    case (int)EMPSUMY_COLUMNS.Column1:
                        {
                            return null;
                        }
                    case (int)EMPSUMY_COLUMNS.Category:
                        {
                            return base.CreateCellForColumn(data, col, x, y, displayInfo);
                        }
                    default:
                        {
                            // Every other column gets a text cell from GetStringForColumn. Columns
                            // that method does not list get an empty string, so they still get a
                            // cell, just a blank one.
                            CellComponent cellGeneral = base.CreateTextCell(GetStringForColumn(col.ID, data), x, y, col.Width, displayInfo, col.ID);
                            // ConnectLineToNext is set only on the SIN and birth date caption
                            // cells, pairing each with its value in COL3 and COL5.
                            cellGeneral.ConnectLineToNext = (col.ID == (int)EMPSUMY_COLUMNS.COL2 || col.ID == (int)EMPSUMY_COLUMNS.COL4);
                            return cellGeneral;
                        }
                }
            }

            private String GetStringForColumn(int columnID, RawData data)
            {
                // The header is re-read on each call; the raw row at OrigRowIdx must be an
                // EmployeeSumDispHeader.
                EmployeeSumDispHeader header = data.GetData(OrigRowIdx) as EmployeeSumDispHeader;
                switch (columnID)
                {
                    case (int)EMPSUMY_COLUMNS.Category:
                        {
                            return header.RecordName;
                        }
                    case (int)EMPSUMY_COLUMNS.COL2:
                        {
                            return SimplyLanguage.Instance.GetString(SimplyLanguage.CDMENREP_STRING_SET, SimplyLanguage.CDMSIN);
                        }
                    case (int)EMPSUMY_COLUMNS.COL3:
                        {
                            return header.SINNumber;
                        }
                    case (int)EMPSUMY_COLUMNS.COL4:
                        {
                            return SimplyLanguage.Instance.GetString(SimplyLanguage.CDMENREP_STRING_SET, SimplyLanguage.CDMBIRTHDATE);
                        }
                    case (int)EMPSUMY_COLUMNS.COL5:
                        {
                            // The birth date is formatted with the report date format rather than
                            // DateTime's own text.
                            DateFormat format = new DateFormatReport();
                            return format.FormatDate(header.Birth);
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }
    }
}
