#region

using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

#endregion

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    /// <summary>
    /// This class is for those Inventory Transactions Report with Detail option checked.
    /// </summary>
    public class InvtTransDetailBuilder: InvtTransReportBuilderBase
    {
        private string m_purchase = null;       
        private string m_sales = null;
        private string m_transfer = null;
        private string m_adjust = null;
        private string m_assemble = null;

        private InvtTransReportData m_previous = null;
        private InvtTransReportData m_roundoff = null;
        
        /// <summary>
        /// The indention level of the detail band.
        /// </summary>
        protected override int DetailIndent
        {
            get { return 5; }
        }

        /// <summary>
        /// The purchase string of the current language.
        /// </summary>
        protected override string PurchaseString
        {
            get
            {
                // The label is fetched from the language resources once per builder and cached;
                // the same applies to the other transaction type labels below.
                if (m_purchase == null)
                {
                    m_purchase = GetPurchaseString();
                }
                return this.m_purchase;
            }
        }
                
        /// <summary>
        /// The Sales string of the current language.
        /// </summary>
        protected override string SalesString
        {
            get
            {
                if (m_sales == null)
                {
                    m_sales = GetSalesString();
                }
                return this.m_sales;
            }
        }

        /// <summary>
        /// The transfer string of the current language.
        /// </summary>
        protected override string TransferString
        {
            get
            {
                if (m_transfer == null)
                {
                    m_transfer = GetTransferString();
                }
                return this.m_transfer;
            }
        }

        /// <summary>
        /// The adjust string of the current language.
        /// </summary>
        protected override string AdjustString
        {
            get
            {
                if (m_adjust == null)
                {
                    m_adjust = GetAdjustString();
                }
                return this.m_adjust;
            }
        }

        /// <summary>
        /// The assemble string of the current language.
        /// </summary>
        protected override string AssembleString
        {
            get
            {
                if (m_assemble == null)
                {
                    m_assemble = GetAssembleString();
                }
                return this.m_assemble;
            }
        }

        /// <summary>
        /// Creates the raw data (store the header and footer information).
        /// </summary>
        /// <returns>The data stored in the raw form</returns>
        protected override RawData CreateRawData()
        {
            // Clears the group tracking so a rebuilt report does not carry the last group or
            // round-off line of a previous run into the first group.
            m_previous = null;
            m_roundoff = null;

            return base.CreateRawData();
        }

        protected override InvtTransReportData ProcessInvtTransRptData(InvtTransRawData data, InvtTransReportData balance, 
            List<object> datas, Dictionary<int, string> locations)
        {
            InvtTransReportData rptData = base.ProcessInvtTransRptData(data, balance, datas, locations);
            // A new round-off line starts whenever the group changes from the last processed row;
            // the pending one for the previous group is flushed first, so each group gets at most
            // one round-off line, added after its rows in the list.
            if (GroupChanged(m_previous, rptData))
            {
                AddRoundOffLine(datas, m_roundoff);
                m_roundoff = rptData.CreateRoundOffData();
                m_previous = rptData;
            }
            else
            {
                // Within the same group the round-off data keeps running totals of the rows it
                // follows.
                m_roundoff.QuantityIn += rptData.QuantityIn;
                m_roundoff.QuantityOut += rptData.QuantityOut;
                // QuantityOnHand accumulates QuantityIn and Balance accumulates QuantityOut, each
                // cut to 4 decimals after every addition rather than once at the end; for example
                // 0.33335 + 0.33335 gives 0.6667 at each step, not the 0.66669 kept to 5 decimals.
                m_roundoff.QuantityOnHand = MiscDll.DiscardDecs(m_roundoff.QuantityOnHand + rptData.QuantityIn, 4);
                m_roundoff.Balance = MiscDll.DiscardDecs(m_roundoff.Balance + rptData.QuantityOut, 4);
            }

            return rptData;
        }

        /// <summary>
        /// Retrieve what class is instantiated for the use in constructing the meta data.
        /// </summary>
        /// <param name="data">The data given</param>
        /// <param name="descriptor">The description given</param>
        /// <returns>The meta data</returns>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new InvtTransDelReportViewer(data, descriptor);
        }

        /// <summary>
        /// Returns an instance of drill down for the args given.
        /// </summary>
        /// <param name="e">The event args</param>
        /// <returns>The instance of the drill down</returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            // Row -1 or missing data falls through to the base drill-down.
            if (e.Row != -1 && e.Data != null)
            {
                InvtTransReportData item = e.Data as InvtTransReportData;
                // Round-off lines never drill to an item or journal of their own.
                if (item.IsRoundOffLine) return base.GetDrillDownInfoForArgs(e);

                // Balance rows outside a group header use the base drill-down.
                if (e.Group == -1 && !item.NotBalanceLine)
                    return base.GetDrillDownInfoForArgs(e);

                if (e.Group != -1)
                {
                    // Group headers drill to the inventory item only at the item level: group 0
                    // normally, or group 1 when grouping by location puts location first; with
                    // location info hidden every group level drills to the item.
                    if (!TransOptions.InvtSelectWithLocUnit.ShowLocationInfo ||
                        TransOptions.InvtSelectWithLocUnit.GroupByLocation && e.Group == 1 ||
                        !TransOptions.InvtSelectWithLocUnit.GroupByLocation && e.Group == 0)
                        return new DrillDownToInventory(item.InventID);
                }
                else if (e.Column != -1)
                {
                    switch (e.Column)
                    {
                        // Column 4 drills to the sales journal for this record; every other column
                        // opens the journal entries report for the row's journal type, number and
                        // date.
                        case 4:
                            return new DrillDownToSalesJournal(item.ITRecID);
                    }

                    return new DrillDownToJourEntriesReports((SIMPLY_BOOK_ID)ITMiscDll.GetJourFromIT(item.JournalType),
                                                             item.JourNumInteger, item.Date)
                               {ShowForeign = item.CurrId != Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID};
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Get the purchase string in the current language.
        /// </summary>
        /// <returns>The purchase string</returns>
        protected override string GetPurchaseString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTPURCH");
        }

        /// <summary>
        /// Get the Sales string in the current language.
        /// </summary>
        /// <returns>The Sales string</returns>
        protected override string GetSalesString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTSALES");
        }

        /// <summary>
        /// Get the transfer string in the current language.
        /// </summary>
        /// <returns>The transfer string</returns>
        protected override string GetTransferString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTTRF");
        }

        /// <summary>
        /// Get the adjust string in the current language.
        /// </summary>
        /// <returns>The adjust string</returns>
        protected override string GetAdjustString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTADJ");
        }

        /// <summary>
        /// Get the assemble string in the current language.
        /// </summary>
        /// <returns>The assemble string</returns>
        protected override string GetAssembleString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTTSF");
        }

        /// <summary>
        /// Process rawDatas to bind the listdata.
        /// Here it adds the last round off line and creates a new list data sorted by
        /// record id and line number.
        /// </summary>
        /// <param name="rawDatas">The data to bind</param>
        /// <returns>The lsitdata</returns>
        protected override ListData ProcessRawListData(List<object> rawDatas)
        {
            // The last group never sees a group change, so its round-off line is flushed here
            // before sorting and binding.
            AddRoundOffLine(rawDatas, m_roundoff);

            ListData data = new ListData(rawDatas);
            // Rows are ordered by record id and then line number.
            data.Sort.Add(new DataSort(new PropertySort("ITRecID")));
            data.Sort.Add(new DataSort(new PropertySort("LineNum")));

            return data;
        }

        /// <summary>
        /// Overrride this method to create the customized grouping list.
        /// </summary>
        /// <returns>The list of data grouping that we need</returns>
        protected override List<DataGrouping> CreateGroups()
        {
            // The last base group loses its summaries and the new NotBalanceLine group becomes the
            // innermost one, so totals are taken per balance/detail split instead.
            List<DataGrouping> groups = base.CreateGroups();
            ((groups[groups.Count - 1] as TabularReportGrouping)).Summaries.Clear();

            groups.Add(CreateGroup("NotBalanceLine", "", true));
            ((groups[groups.Count - 1] as TabularReportGrouping)).ReportSpacing = ReportSpacing.doubleSpace;
            ((groups[groups.Count - 1] as TabularReportGrouping)).Summaries[0].SuppressForSingleItem = true;

            return groups;
        }

        protected override bool HasLocationTotal(int columnID)
        {
            // Only column 8 gets a location total.
            return columnID == 8;
        }

        protected override bool IncludeThisDataEntry(InvtTransReportData rptData)
        {
            if (!base.IncludeThisDataEntry(rptData))
                return false;

            // Rows that pass the base filter must also pass the on-the-fly filter built from the
            // current options.
            OnFlyFiltering onFlyFilter = new OnFlyFiltering(TransOptions);
            return onFlyFilter.IncludeData(rptData);
        }

        protected override bool IncludeBalanceEntry(InvtTransReportData balance)
        {
            // Service items get no balance row.
            return !balance.Service;
        }

        /// <summary>
        /// This class is for those Transactions Report with Detail option checked.
        /// </summary>
        protected class InvtTransDelReportViewer : InvtTransReportViewerBase
        {
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="rawData">The data to deal with</param>
            /// <param name="descriptor">The desription of the data to display</param>
            public InvtTransDelReportViewer(RawData rawData, DataViewerDescriptor descriptor)
                : base(rawData, descriptor)
            {
            }

            public override bool QuantityOnHandLine(int columnID)
            {
                return columnID == 7;
            }

            public override bool IsRoundOffNotShowColumn(int columnID)
            {
                // Round-off lines show only columns 4, 5 and 6.
                return (columnID != 4 && columnID != 5 && columnID != 6);
            }

            protected override List<DataSort> CreateSort()
            {
                List<DataSort> sortExp = base.CreateSort();

                // If no NotBalanceLine sort exists idx stays 0, so IsRoundOffLine is inserted
                // second; otherwise it goes right after the last NotBalanceLine sort, keeping
                // round-off lines after regular rows within each split.
                int idx = 0;
                foreach (DataSort ds in sortExp)
                {
                    PropertySort ps = ds.Sortable as PropertySort;
                    if (ps != null && ps.Property == "NotBalanceLine")
                    {
                        idx = sortExp.IndexOf(ds);
                    }
                }

                sortExp.Insert(idx + 1, new DataSort(new PropertySort("IsRoundOffLine")));

                return sortExp;
            }

            protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
            {
                TableRowInfo info = new InvtTransDetRowInfo(rawDataIdx, this);
                return info;
            }

            protected class InvtTransDetRowInfo : InvtTransRowInfo
            {
                public InvtTransDetRowInfo(int origRowIdx, TabularReportViewer viewer)
                    : base(origRowIdx, viewer)
                {
                }

                protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y,
                                                                     DisplayInfo displayInfo)
                {
                    InvtTransReportData rptData = data.GetData(OrigRowIdx) as InvtTransReportData;
                    // Balance rows leave columns 1, 5, 6 and 8 blank; the other columns, and every
                    // column of non-balance rows, are drawn by the base class.
                    if (!rptData.NotBalanceLine)
                    {

                        if (col.ID == 1 || col.ID == 5 || col.ID == 6 || col.ID == 8)
                        {
                            return CreateTextCell("", x, y, col.Width, displayInfo, col.ID);
                        }
                    }

                    return base.CreateCellForColumn(data, col, x, y, displayInfo);
                }
            }
        }
    }
}
