/*
 * Summary viewer for inventory sales: service lines get no cell in columns 6, 7 and 8, and
 * round-off lines show blank text except in columns 1 and 3. A total row whose first row is a
 * service also drops the service-excluded columns from its included and underlined column lists.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Domain.Utility;
using Simply.Domain.Security;
using Sage.Simply.Domain.Entities;
using System.Windows.Forms;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public class InvtSumSaleReportViewer : InvtSaleReportViewerBase 
    {
        public InvtSumSaleReportViewer(RawData rawData, DataViewerDescriptor descriptor)
            : base(rawData, descriptor)
        {
        }

        public override bool NotIncludeForServiceLine(int columnID)
        {
            return columnID == 6 || 
                    columnID == 7 || 
                    columnID == 8;
        }

        public override bool NotIncludeForRoundOffLine(int columnID)
        {
            return columnID != 1 && columnID != 3;
        }

        protected override void  AfterTotalRowInfoCreated(TotalTableRowInfo totalRow)
        {
            InvtSalesReportData data = RawData.GetData(totalRow.StartIndex) as InvtSalesReportData;
            if (data.IsService == false)
                return;

            RemoveColumnsForServiceLine(totalRow.ColumnsToInclude);
            RemoveColumnsForServiceLine(totalRow.ColsToUnderline);
        }

        private void RemoveColumnsForServiceLine(List<int> columnLists)
        {
            int len = columnLists.Count;
            // Walks backwards so RemoveAt does not shift entries still to be checked. The call is
            // virtual, so under the detail viewer columns 7, 8 and 9 are removed instead.
            for (int i = len - 1; i >= 0; i--)
            {
                if (NotIncludeForServiceLine(columnLists[i]))
                    columnLists.RemoveAt(i);
            }
        }
    }
}
