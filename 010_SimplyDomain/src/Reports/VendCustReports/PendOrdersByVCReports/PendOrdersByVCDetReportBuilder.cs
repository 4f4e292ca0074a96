/*
 * Builds the detail pending-orders report on top of the summary builder. For each vendor or
 * customer that opts.VCDiff returns and IncludeVendCustData accepts, it loads the pending orders
 * and keeps those whose dates pass DateInRange. It then emits one record per back-ordered item.
 * Records are sorted by order and line, and grouped per order. The order-level columns are shown
 * on that group's header, and the item columns are shown on the rows. Drill-down requests are
 * mapped to either an aged-detail view or the order journal, depending on which group was clicked.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.AllaZo;

using DALRONO = Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;

using Simply.Domain.Reports.Support;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVCDetReportBuilder : PendOrdersByVCSumReportBuilder
    {
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data,
                                                                            TabularDescriptor descriptor)
        {
            PendOrdersByVCDetReportViewer viewer =
                new PendOrdersByVCDetReportViewer(data, descriptor);

            return viewer;
        }

        /// <summary>
        /// Columns the summary builder knows come from the base call. A null result means a
        /// detail-only item column. Those IDs (5–8 and 10) never equal a summary column ID (0–4 and
        /// 9).
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tc;

            //Default column
            tc = base.CreateColumnForID(col);

            if (tc == null)
            {
                switch (col.ID)
                {
                    case PendOrdersByVCSumColumns.Location:
                        tc = ConvertToTextColumn(col, "Location");
                        break;

                    case 5:
                        tc = ConvertToTextColumn(col, "PartCode");
                        break;

                    case 10:
                        tc = ConvertToTextColumn(col, "ItemDesc");
                        break;

                    case 6:
                        tc = ConvertToTextColumn(col, "Unit");
                        break;

                    case 7:
                        tc = ConvertToDoubleColumn(col, "OrderQuantity", "-");
                        break;

                    case 8:
                        tc = ConvertToDoubleColumn(col, "BackOrderedQty", "-");
                        break;
                }
            }
            // Every column, including those from the base, is made unsortable. Row order comes
            // only from the sorts set in CreateRawData and CreateNonColumnSort.
            tc.Sortable = false;

            return tc;
        }

        protected override RawData CreateRawData()
        {
            List<Object> resolvedData = new List<Object>();
            IBasicList vendCusts = opts.VCDiff.GetRecordData();

            // The total is set before the loop so that each CalculateAndUpdateProgress call can
            // measure against the full number of parties.
            this.RecCount = vendCusts.Count;

            foreach (VendCustRptData tc in vendCusts)
            {
                CalculateAndUpdateProgress();

                // A party that fails this check never has its orders loaded.
                if (IncludeVendCustData(tc))
                {
                    IBasicList pos = opts.VCDiff.GetPendingOrders(tc.ID,
                                                                      opts.ReportSortFilter.GetSortCriteria(),
                                                                      opts.ReportSortFilter.GetFilterCriteria());

                    foreach (PendOrdersByVCRptData vcReportData in pos)
                    {
                        // ShipDate is passed before SODate. An order outside the range produces no
                        // rows at all.
                        if (DateInRange(vcReportData.ShipDate, vcReportData.SODate))
                        {
                            // An order with no back-ordered items yields an empty list and
                            // therefore no rows.
                            IBasicList backOrderedlist = opts.VCDiff.GetBackOrderedItems(vcReportData.ID);
                            int ordIdx = 0;
                            foreach (BackOrderedRptData backOrder in backOrderedlist)
                            {
                                PendOrdersByVCDetRptRecord pova = new PendOrdersByVCDetRptRecord(tc, vcReportData, backOrder);
                                pova.ItemLineOrder = ordIdx++;
                                pova.ShowForeign = opts.ShowForeign;

                                // Show the original amount in the first record and blank in the child records
                                if (pova.ItemLineOrder != 0)
                                {
                                    pova.Total = 0;
                                }
                                resolvedData.Add(pova);
                            }
                        }
                    }
                }
            }

            // Sorting by lId and then ItemLineOrder keeps each order's items together and in load
            // order. This matches the lId grouping added in CreateGroups.
            ListData rd = new ListData(resolvedData);
            rd.Sort.Add(new DataSort(new PropertySort("lId")));
            rd.Sort.Add(new DataSort(new PropertySort("ItemLineOrder")));

            return rd;
        }

        /// <summary>
        /// ID -1 is the default sort that PendOrdersByVCSortFilter.InitDefault returns, and it
        /// orders by item line. Any other ID gives an empty list, and descending is not used.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID,
                                                                 bool descending)
        {
                        List<DataSort> ds = new List<DataSort>(2);

            switch (sortID)
            {
                case -1:
                    ds.Add(new DataSort(new PropertySort("ItemLineOrder")));
                    break;
            }

            return ds;
        }

        /// <summary>
        /// The per-order grouping is appended after any groups from the base. Its indent grows by
        /// 10 per existing group. For example, with one base group the indent is 10 × 1 + 10 = 20.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();

            // Rows are grouped on lId, with SONum as the shown value, under the OrderNumber
            // column.
            TabularReportGrouping trg = new TabularReportGrouping("lId", "SONum", PendOrdersByVCSumColumns.OrderNumber);

            trg.Style = opts.CreateTextualStyle(RowType.DetailRow);
            trg.Indent = (10 * groups.Count) + 10;

            groups.Add(trg);

            return groups;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor desc = base.CreateDescriptor() as TabularDescriptor;

            // The last grouping is taken to be the per-order group appended at the end of
            // CreateGroups.
            TabularReportGrouping trg = desc.Groupings[desc.Groupings.Count - 1] as TabularReportGrouping;
            trg.GroupColumns = new List<TableColumn>();

            // Only order-level columns are attached to the group header. The item columns from
            // CreateColumnForID stay on the detail rows.
            foreach (TableColumn ing in desc.Columns)
            {
                switch (ing.ID)
                {
                    case PendOrdersByVCSumColumns.OrderNumber:
                    case PendOrdersByVCSumColumns.Location:
                    case PendOrdersByVCSumColumns.OrderDate:
                    case PendOrdersByVCSumColumns.ShipDate:
                    case PendOrdersByVCSumColumns.CurrCode:
                    case PendOrdersByVCSumColumns.OriginalAmt:
                        trg.GroupColumns.Add(ing);
                        break;
                }
            }

            // This replaces the style set in CreateGroups with one from OptionsModel.
            trg.Style = OptionsModel.CreateTextualStyle(RowType.DetailRow);

            return desc;
        }

        /// <summary>
        /// The group index that is clicked selects the target. With departments on, group 2 opens
        /// the party's aged detail and group 3 opens the order journal. With departments off, those
        /// are groups 0 and 1. A row of -1 or null data returns null.
        /// </summary>
        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            PendOrdersByVCSumRptRecord data = e.Data as PendOrdersByVCSumRptRecord;

            bool drillVCAgedDetailGroup = (opts.GroupByDepartments && e.Group == 2) ||
                                          (!opts.GroupByDepartments && e.Group == 0);

            bool drillDownToOrderJournalGroup = (opts.GroupByDepartments && e.Group == 3) ||
                                                (!opts.GroupByDepartments && e.Group == 1);

            if (drillVCAgedDetailGroup && e.Row != -1 && e.Data != null)
            {
                return CreateDrillDownVCAgedDetail(data.VCID);                
            }

            else if (drillDownToOrderJournalGroup && e.Row != -1 && e.Data != null)
            {
                // The book comes from the diff, so the journal opens on sales or purchase orders
                // to match the party type.
                return new DrillDownToOrderJournal(opts.VCDiff.DrillDownBookId,
                                                                    data.SONum);    
            }

            return null;
        }
    }
}
