/*
 * Loads inventory sales raw data as an untyped IList, starts report records into a shared entries
 * list and filters report data; a flag toggles foreign amounts.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports.Sales;
using System.Collections;
using System.Collections.Generic;

namespace Simply.Domain.Reports.InventoryReports
{
    public interface IInvtSalesRawDataLoader
    {
        bool ShowForeignAmt { get; set; }

        IList LoadSalesRawData();

        void BeginNewITRecord(InvtSalesRawData rawData, InvtSalesReportData rptData, List<object> rptEntries);

        bool IncludeReportData(InvtSalesReportData rptData);
    }
}
