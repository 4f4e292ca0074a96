/*
 * Maps the column IDs 0 to 17 shared by grouped list reports onto record properties, and sums the
 * Total and YTD columns. CreateColumnForID stores the DoubleColumn objects it builds for IDs 16
 * and 17 in fields, and CreateSummaryCol reads those fields, so columns must be created before the
 * summaries. The customer builder calls this CreateColumnForID first and handles the IDs for which
 * it returns null.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Simply.Domain.Reports.ListReports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public abstract class VCGroupListReportBuilder : ListReportBuilder
    {
        /// <summary>
        /// Set only by CreateColumnForID when it builds columns 17 and 16. Each field stays null
        /// until its column is built and is replaced whenever that column is built again.
        /// </summary>
        private DoubleColumn m_ytdCol;
        private DoubleColumn m_balCol;

        /// <summary>
        /// The summary entries are keyed by the same column IDs, 16 and 17, and hold the stored
        /// column objects. If this runs before CreateColumnForID has built those columns, the
        /// entries receive null.
        /// </summary>
        protected override List<ColSummary> CreateSummaryCol()
        {
            return new List<ColSummary>()
            {
                new SumSummary(16, m_balCol),
                new SumSummary(17, m_ytdCol),
            };
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            // Any ID not listed, including the customer-specific ones, yields null so that a
            // subclass can take over.
            TableColumn toRet = null;
            switch (col.ID)
            {
                case 0:
                    toRet = ConvertToTextColumn(col, "Name");
                    break;
                case 1:
                    toRet = ConvertToTextColumn(col, "FormatDeptDesc");
                    break;
                case 2:
                    toRet = ConvertToTextColumn(col, "CntcName");
                    break;
                case 3:
                    toRet = ConvertToTextColumn(col, "Street1");
                    break;
                case 4:
                    toRet = ConvertToTextColumn(col, "Street2");
                    break;
                case 5:
                    toRet = ConvertToTextColumn(col, "City");
                    break;
                case 6:
                    toRet = ConvertToTextColumn(col, "ProvState");
                    break;
                case 7:
                    toRet = ConvertToTextColumn(col, "Country");
                    break;
                case 8:
                    toRet = ConvertToTextColumn(col, "FormatPostalZip");
                    break;
                case 9:
                    toRet = ConvertToTextColumn(col, "Phone1");
                    break;
                case 10:
                    toRet = ConvertToTextColumn(col, "Phone2");
                    break;
                case 11:
                    toRet = ConvertToTextColumn(col, "Fax");
                    break;
                case 12:
                    toRet = ConvertToTextColumn(col, "Email");
                    break;
                case 13:
                    toRet = ConvertToTextColumn(col, "WebSite");
                    break;
                case 14:
                    toRet = ConvertToDateColumn(col, "Since");
                    break;
                case 15:
                    toRet = ConvertToDateColumn(col, "LastDate");
                    break;
                case 16:
                    m_balCol = ConvertToDoubleColumn(col, "Total", "-");
                    toRet = m_balCol;
                    break;
                case 17:
                    m_ytdCol = ConvertToDoubleColumn(col, "YTD", "-");
                    toRet = m_ytdCol;
                    break;
            }
            return toRet;
        }

        /// <summary>
        /// Ignores both sortID and descending and always returns the same single sort on
        /// FormatDeptDesc.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            return new List<DataSort>() { new DataSort(new PropertySort("FormatDeptDesc")) };
        }
    }
}
