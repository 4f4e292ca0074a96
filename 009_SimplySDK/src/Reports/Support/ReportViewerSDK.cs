/*
 * Reads a built report back out for checks. The constructor displays the builder's viewer once,
 * and every getter then queries that viewer's last displayed table, headers, footers and
 * additional rows. Row indexes are 1-based and converted to the viewer's 0-based rows; the header
 * and footer getters assert the range first, while column indexes go to the viewer unchanged.
 * Column titles come from the first ReportColumns entry in the builder's options model.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using System.Collections;
using Sage.Simply.Common;

namespace SimplySDK.Reports.Support
{
    public class ReportViewerSDK
    {
        ReportBuilder m_builder;
        public ReportViewerSDK(ReportBuilder builder)
        {
            m_builder = builder;
            // The structure is created and the report displayed once, here; every getter reads the
            // table this leaves as the last displayed one.
            m_builder.Viewer.CreateStructure();
            m_builder.Viewer.Display(new TestDisplayInfo());
        }
        public int GetBodyCount
        {
            get
            {
                // The result is the row count of the last displayed table alone.
                int count = m_builder.Viewer.GetLastDisplayedTable().Rows.Count;
                int footerCount = m_builder.Viewer.GetReportFooterInfo().Count;
                int pageFooterCount = m_builder.Viewer.GetPageFooterInfo().Count;
                int additionalCount = m_builder.Viewer.GetAdditionalRows().Count;
                return count;
            }
        } 
        public ReportCellSDK GetReportHeaderByIndex(int rowIndex)
        {

            List<AdditionalRowInfo> pageHeaders = m_builder.Viewer.GetPageHeaderInfo();
            // Accepts 1 through the header count, so the first header is row 1.
            SimplyAssert.IsTrue(rowIndex > 0 && rowIndex <= pageHeaders.Count, "Invalid row index to test");
            return new ReportCellExtraRowSDK(pageHeaders[rowIndex - 1]);
        }

        public ReportCellSDK GetReportPageFooterByIndex(int rowIndex)
        {
           
            List<AdditionalRowInfo> footers = m_builder.Viewer.GetPageFooterInfo();
            SimplyAssert.IsTrue(rowIndex > 0 && rowIndex <= footers.Count, "Invalid row index to test");
            // The range is checked against the page footer list, but the cell itself is fetched
            // from the viewer by its 0-based row.
            Sage.Simply.DataViewerFramework.Domain.CellComponent cell =  m_builder.Viewer.GetPageFooterCellFromRowIdx(rowIndex - 1);
            return new ReportCellColumnSDK(cell);
        }
        public ReportCellSDK GetReportFooterByIndex(int rowIndex)
        {
        
            List<AdditionalRowInfo> footers = m_builder.Viewer.GetReportFooterInfo();
            SimplyAssert.IsTrue(rowIndex > 0 && rowIndex <= footers.Count, "Invalid row index to test");
            return new ReportCellExtraRowSDK( footers[rowIndex - 1]);
        }

        public ReportCellSDK GetAdditionalRowsByIndex(int rowIndex)
        {

            List<AdditionalRowInfo> additional = m_builder.Viewer.GetAdditionalRows();
            SimplyAssert.IsTrue(rowIndex > 0 && rowIndex <= additional.Count, "Invalid row index to test");
            return new ReportCellExtraRowSDK(additional[rowIndex - 1]);
        }

        public ReportCellSDK GetCellByColumnHeaderTitle(int rowIndex, string columnHeaderTitle)
        {
            // A title that is not found yields -1, which is passed on as the column index.
            int index = this.FindColIndexByColumnHeaderTitle(columnHeaderTitle);
            return this.GetCellByColumnIndex(rowIndex, index);

        }

         public ReportCellSDK GetCellByColumnIndex(int rowIndex, int colIndex)
         {
             // Only the row is shifted to 0-based; colIndex is passed through as given. Null comes
             // back when the viewer has no cell at that position.
             Sage.Simply.DataViewerFramework.Domain.CellComponent cell = m_builder.Viewer.GetCellFromLastDisplayedReport(rowIndex-1, colIndex);
             if (cell != null)
                 return new ReportCellColumnSDK(cell);
             return null;
         }

         public String GetTextFromCell(int rowIdx, int colIdx)
         {
             // Unlike GetCellByColumnIndex this does no null check, so the viewer must return a
             // text cell for that position.
             Sage.Simply.DataViewerFramework.Domain.TextCell cell = m_builder.Viewer.GetTextCellFromLastDisplayedReport(rowIdx - 1, colIdx);
             return cell.DisplayString;
         }
         public String GetTimeTextFromCell(int rowIdx, int colIdx)
         {
             ReportCellSDK cell = this.GetCellByColumnIndex(rowIdx, colIdx);
             return cell.GetTextDisplayed();
         }

         public double GetDoubleFromCell(int rowIdx, int colIdx)
         {
             Sage.Simply.DataViewerFramework.Domain.DoubleCell cell = m_builder.Viewer.GetDoubleCellFromLastDisplayedReport(rowIdx - 1, colIdx);
             return cell.Value;
         }

        public string GetColumnHeaderTitleAt(int index)
        {
            // Converts the 1-based index to a 0-based position in ColumnsToDisplay.
            return this.FindColumnHeaderTitleByColNdx(index - 1);
        }
    
        public string GetViewerColumnHeaderTitleAt(int index)
        {
            // Requires the viewer to be a TabularReportViewer. The title comes from the viewer's
            // own column descriptor rather than from the options model.
            return (m_builder.Viewer as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer).TabularDescriptor.Columns[index - 1].Header;
        }

        private int FindColIndexByColumnHeaderTitle(string title)
        {
            int retVal = 1;
            // Counts from 1 over all columns in sorted order, not just the displayed ones. If the
            // third sorted column is named title, this returns 3; no match returns -1.
            foreach (SimplyReportColumn column in (((IList)m_builder.OptionsModel.ReportColumnsColl)[0] as Simply.Framework.Domain.Reports.ReportColumns).CreateAllColumnsSorted())
            {
                if (column.Name == title)
                    return retVal;
                retVal++;
            }
            retVal = -1;
            return retVal;
        }
        private string FindColumnHeaderTitleByColNdx(int index)
        {
            string name = "";
            IBasicList list = (((IList)m_builder.OptionsModel.ReportColumnsColl)[0] as Simply.Framework.Domain.Reports.ReportColumns).ColumnsToDisplay;
            SimplyReportColumn column = ((IList)list)[index] as SimplyReportColumn;
            name = column.Name;
            return name;
        }
    }
     
}
