/*
 * Builds the inventory transaction summary report. Raw rows are merged per item, location and
 * summary order, and blank rows are inserted for each transaction type the options request. A
 * running quantity on hand and balance is then computed down the list, round-off lines are
 * appended, and the sort order is set. The group, column and drill-down overrides change the
 * layout depending on whether location info is shown, grouped, or neither. A nested viewer and row
 * handler blank chosen cells on balance and variance rows, and a count column leaves balance rows
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
	//data processer class for Inventory Transaction Summary report
    public class InvtTransSummaryBuilder : InvtTransReportBuilderBase
    {
        /// <summary>
        /// Caches for the localized type labels. Null means a label is not loaded yet, so each
        /// property below calls its Get...String method on first use and reuses the result
        /// afterwards.
        /// </summary>
        private string m_purchase;
        private string m_sales;
        private string m_transfer;
        private string m_adjust;
        private string m_assemble;

        #region Override Props
        protected override string PurchaseString
        {
            get
            {
                if (m_purchase == null)
                    m_purchase = GetPurchaseString();
                return m_purchase;
            }
        }

        protected override string SalesString
        {
            get
            {
                if (m_sales == null)
                    m_sales = GetSalesString();
                return m_sales;
            }
        }

        protected override string TransferString
        {
            get
            {
                if (m_transfer == null)
                    m_transfer = GetTransferString();
                return m_transfer;
            }
        }

        protected override string AdjustString
        {
            get
            {
                if (m_adjust == null)
                    m_adjust = GetAdjustString();
                return m_adjust;
            }
        }

        protected override string AssembleString
        {
            get
            {
                if (m_assemble == null)
                    m_assemble = GetAssembleString();
                return m_assemble;
            }
        }
        #endregion

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
		{
			return new InvtTransSumReportViewer(data, descriptor);
		}

        /// <summary>
        /// Column 2 is replaced by a transaction count column that reads NumTrans and shows zero
        /// decimals. Every other ID is built by the base class.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            if (col.ID != 2)
                return base.CreateColumnForID(col);

            TransNumColumn transCol = new TransNumColumn(col.ID, col.Header, "NumTrans",
                                                         CalcColWidthInPts(col));
            AddAdditionalDoubleInfo(col, transCol, null);
			transCol.DecFormat.NumDecs = 0;
            AddColumnSummary(col as PropertyColumnInfo, transCol);

            return transCol;
        }

        /// <summary>
        /// The steps must run in this order. FillBlankSummaries inserts rows before
        /// CalculateBalance runs, so the running totals pass through those blank rows.
        /// CaculateRoundOff then appends its lines to the end of the list, and the sort set here
        /// decides where they appear.
        /// </summary>
        protected override ListData ProcessRawListData(List<object> rawDatas)
        {
            List<DataGrouping> dataGroupings = new List<DataGrouping>();
            // Rows merge only when every grouping key matches. InventID is always a key. When
            // grouping by location, Location and then SumSortOrder follow. Otherwise SumSortOrder
            // follows, and then Location only if location info is shown. CombineDataHelper sums
            // the merged rows.
            dataGroupings.Add(new DataGrouping("InventID"));
            if (TransOptions.InvtSelectWithLocUnit.GroupByLocation)
            {
                dataGroupings.Add(new DataGrouping("Location"));
                dataGroupings.Add(new DataGrouping("SumSortOrder"));
            }
            else
            {
                dataGroupings.Add(new DataGrouping("SumSortOrder"));
                if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo)
                    dataGroupings.Add(new DataGrouping("Location"));
            }
            var newDatas = CombineData(rawDatas, dataGroupings, CombineDataHelper, true);

            //add blank data for no balance line
            newDatas = FillBlankSummaries(newDatas);

            //calulate balance for each item
            CalculateBalance(newDatas);

            //caculate roundoff for all items in each location
            CaculateRoundOff(newDatas);

            ListData listData = new ListData(newDatas);
            // Sort
            listData.Sort.Add(new DataSort(new PropertySort("NotBalanceLine")));
            listData.Sort.Add(new DataSort(new PropertySort("SumSortOrder")));
            if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && !TransOptions.InvtSelectWithLocUnit.GroupByLocation)
                listData.Sort.Add(new DataSort(new PropertySort("Location")));
            return listData;
        }

        /// <summary>
        /// Only columns 6 and 7 get location totals.
        /// </summary>
        protected override bool HasLocationTotal(int columnID)
        {
            return (columnID == 6
                    || columnID == 7);
        }

        protected override string GetPurchaseString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTPURCHONLY");
        }

        protected override string GetSalesString()
        {
            return SimplyLanguage.Instance.GetString("Invact", "INVACTSALEONLY");
        }

        /// <summary>
        /// The same label is returned for adjustments by GetAdjustString below, so transfer and
        /// adjustment rows read alike.
        /// </summary>
        protected override string GetTransferString()
        {
            return SimplyLanguage.Instance.GetString("CompWind", "COMPADJJ");
        }
        protected override string GetAdjustString()
        {
            return GetTransferString();
        }

        protected override string GetAssembleString()
        {
            return VersionFactoryDomain.Instance.InventoryAssemblyString();
        }

        /// <summary>
        /// This applies only when location info is shown without grouping by location. It adds an
        /// indented group on SumSortOrder whose subtotal row has no blank row before it and one
        /// blank row after it. The subtotal is skipped when the group holds a single item.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            var baseGroups = base.CreateGroups();
            if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && !TransOptions.InvtSelectWithLocUnit.GroupByLocation)
            {
                var locGroup = new TabularReportGrouping("SumSortOrder", "", 0);
                locGroup.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
                locGroup.Indent = 5;
                locGroup.RepeatHorizontal = true;
                locGroup.ReportSpacing = ReportSpacing.Before;
                locGroup.AddSummary(CreateGroupSummary());
                // Summaries[0] refers to the summary added by AddSummary just above.
                locGroup.Summaries[0].SummaryText = SimplyLanguage.Instance.GetString("TimeRep",
                                                                                      "TBR_SUBTOT");
                locGroup.Summaries[0].SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
                locGroup.Summaries[0].BlankRowBefore = false;
                locGroup.Summaries[0].BlankRowAfter = true;
                locGroup.Summaries[0].SuppressForSingleItem = true;
                baseGroups.Add(locGroup);
            }

            return baseGroups;
        }

        protected override List<TableColumn> CreateColumns()
        {
            var baseColumns = base.CreateColumns();

            // In the same location mode, column 1 suppresses repeated values, so consecutive rows
            // with the same value in that column show it only once.
            if (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && !TransOptions.InvtSelectWithLocUnit.GroupByLocation)
            {
                foreach (var column in baseColumns)
                {
                    if (column.ID == 1)
                        column.SuppressSameValue = true;
                }
            }
            return baseColumns;
        }

        /// <summary>
        /// The drill-down target is chosen as follows. A row of -1, or null data, falls to the base
        /// handler. A detail row (group -1) that is a balance line also uses the base handler. When
        /// grouping by location, group 0 uses the base handler and any other group opens the detail
        /// report filtered by item and location. Otherwise, a detail row with location info shown
        /// filters by item and location, and anything else filters by item only.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1)
            {
                if(e.Data != null)
                {
                    InvtTransReportData data = e.Data as InvtTransReportData;
                    if (e.Group == -1 && !data.NotBalanceLine)
                        return base.GetDrillDownInfoForArgs(e);

                    if (data != null)
                    {
                        if (TransOptions.InvtSelectWithLocUnit.GroupByLocation &&
                            e.Group == 0) // Grouped by location
                        {
                            return base.GetDrillDownInfoForArgs(e);
                        }
                        if ((TransOptions.InvtSelectWithLocUnit.GroupByLocation && e.Group != 0)
                            || (TransOptions.InvtSelectWithLocUnit.ShowLocationInfo && e.Group == -1))
                        {
                            return new DrillDownToInvtTransDetail(data.InventID, data.LocationID);
                        }
                        return new DrillDownToInvtTransDetail(data.InventID);
                    }
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        /*
         * Combine data together by inventory ID
         */
        private void CombineDataHelper(object addTo, object addFrom)
        {
            // Both arguments are cast to InvtTransReportData. Only the transaction count,
            // quantities and amounts are summed; every other field keeps the value in addTo.
            var to = addTo as InvtTransReportData;
            var from = addFrom as InvtTransReportData;

            to.NumTrans += from.NumTrans;
            to.QuantityIn += from.QuantityIn;
            to.QuantityOut += from.QuantityOut;
            to.AmountIn += from.AmountIn;
            to.AmountOut += from.AmountOut;
        }

        // fill blank data for balance, purchase, sale, assembly, adjustment, variance
        private List<object> FillBlankSummaries(List<object> oldData)
        {
            List<object> newData = new List<object>();
            int i = 0;
            while(i < oldData.Count)
            {
                // invt is read before i advances, so blank rows copy item, location and unit
                // fields from the item's first row.
                var invt = oldData[i] as InvtTransReportData;
                if (GetSumOrderType(oldData, i) == 0) //balance
                {
                    if (TransOptions.IncludeBalance && !invt.Service)
                        newData.Add(oldData[i++]);
                    else
                        i++;
                }

                if (TransOptions.IncludePurchase)
                    i = AddDataForGivenType(invt, 7, oldData, newData, i);

                if (TransOptions.IncludeSales)
                    i = AddDataForGivenType(invt, 8, oldData, newData, i);

                if (TransOptions.IncludeAssembly)
                    i = AddDataForGivenType(invt, 10, oldData, newData, i);

                if (TransOptions.IncludeAdjust)
                    i = AddDataForGivenType(invt, 14, oldData, newData, i);

                if (TransOptions.IncludeVariance)
                    i = AddDataForGivenType(invt, InvtTransReportData.VarianceType, oldData, newData, i);

            }
            return newData;
        }

        /// <summary>
        /// Returns the new read position. If the row at startPos is not of this type for this item,
        /// a blank row is added and the position does not move. Services get no blank assembly,
        /// adjustment or variance rows. Otherwise all consecutive rows of this type for this item
        /// are copied, and the position just past them is returned.
        /// </summary>
        private int AddDataForGivenType(InvtTransReportData currInvt, short type, List<object> oldData, List<object> newData, int startPos)
        {
            int currPos = startPos;
            if (! (currPos < oldData.Count 
                    && GetSumOrderType(oldData, currPos) == type
                    && GetInventoryID(oldData, currPos) == currInvt.InventID))
            {
                if (currInvt.Service &&
                    (type == 10 || type == 14 || type == InvtTransReportData.VarianceType))
                    return currPos;

                InvtTransReportData addData = new InvtTransReportData();
                addData.InventID = currInvt.InventID;
                addData.ItemNo = currInvt.ItemNo;
                addData.ItemDescription = currInvt.ItemDescription;
                addData.JournalType = type;
                addData.Location = currInvt.Location;
                addData.LocationID = currInvt.LocationID;
                addData.Unit = currInvt.Unit;
                addData.Service = currInvt.Service;
                // Variance rows carry the IsVariance flag instead of a journal type label.
                if (type == InvtTransReportData.VarianceType)
                    addData.IsVariance = true;
                else
                    addData.JournalTypeString = GetJournalTypeString(type, false);

                newData.Add(addData);
                return currPos;
            }

            while (currPos < oldData.Count
                    && GetSumOrderType(oldData, currPos) == type
                    && GetInventoryID(oldData, currPos) == currInvt.InventID)
            {
                newData.Add(oldData[currPos++]);
            }

            return currPos;
        }

        /// <summary>
        /// Assumes the list entries are InvtTransReportData. Both helpers index without a range
        /// check, so callers test the position against Count first.
        /// </summary>
        private int GetInventoryID(List<object> datas, int index)
		{
            return (datas[index] as InvtTransReportData).InventID;
		}

        private short GetSumOrderType(List<object> datas, int index)
        {
            return (datas[index] as InvtTransReportData).SumSortOrder;
        }

        /// <summary>
        /// Runs once down the list in order. Balance lines keep their own values and seed the
        /// running totals. Every other line gets the previous row's quantity on hand plus in minus
        /// out (0 for services). Its balance is amount in minus amount out, to which the previous
        /// row's balance is added. For a service, that previous balance is added only when it
        /// belongs to the same item. Example: a balance line with quantity 10 and balance 100,
        /// followed by a purchase of 5 worth 50, gives quantity 15 and balance 150.
        /// </summary>
        private void CalculateBalance(List<object> datas)
        {
           if (!TransOptions.IncludeBalance)
               return;

           double quantityOnHand = 0;
			double balance = 0;
			int currInvtId = 0;
			foreach (InvtTransReportData data in datas)
			{
				if (data.NotBalanceLine)
				{
                    data.QuantityOnHand = data.Service ? 0 : quantityOnHand + data.QuantityIn - data.QuantityOut;
                    // DiscardDecs takes the home currency's decimal count, so the amounts are cut
                    // to that precision before they are carried forward.
                    data.Balance = MiscDll.DiscardDecs(data.AmountIn - data.AmountOut, Currencies.Instance.GetHomeCurrencyDec());
                    if (!data.Service || data.InventID == currInvtId)
                        data.Balance = MiscDll.DiscardDecs(data.Balance + balance, Currencies.Instance.GetHomeCurrencyDec());
				}
				quantityOnHand = data.QuantityOnHand;
				balance = data.Balance;
				currInvtId = data.InventID;
			}
        }

        /*
         * caculate the round off line for all data groupy by inventory ID and location ID and unit. 
         * Quantity in , quantity out for round off is the subtotal of all data in that group.
         * the quantity on hand for round off is the subtotal of  all quantity in the group + quantity on hand of balance line.
         * the balance for round off is the subtotal of all quantity out in the group + balance for the balance line
         */
        private void CaculateRoundOff(List<object> list)
        {
            List<object> newData = new List<object>();
            InvtTransReportData roundOffData = null;
            foreach (InvtTransReportData data in list)
            {
                if (GroupChanged(roundOffData, data))
                {
                    AddRoundOffLine(newData, roundOffData);
                    roundOffData = data.CreateRoundOffData();
                }
                else
                {
                    roundOffData.QuantityIn += data.QuantityIn;
                    roundOffData.QuantityOut += data.QuantityOut;
                    // The quantity on hand accumulates quantity in, and the balance accumulates
                    // quantity out, each to four decimals.
                    roundOffData.QuantityOnHand = MiscDll.DiscardDecs(roundOffData.QuantityOnHand + data.QuantityIn, 4);
                    roundOffData.Balance = MiscDll.DiscardDecs(roundOffData.Balance + data.QuantityOut, 4);
                }
            }
            AddRoundOffLine(newData, roundOffData);
            // Round-off lines are collected in a separate list and appended after the loop,
            // because adding to a List<T> while enumerating it with foreach throws
            // InvalidOperationException.
            list.AddRange(newData);
        }

		#region NonVirtual
        /// <summary>
        /// Inventory transaction report summary formatter.
        /// </summary>
        protected class InvtTransSumReportViewer : InvtTransReportViewerBase
        {
            public InvtTransSumReportViewer(RawData rawData, DataViewerDescriptor descriptor)
                : base(rawData, descriptor)
            {
            }

            /// <summary>
            /// Column 5 is treated as the quantity-on-hand column.
            /// </summary>
            public override bool QuantityOnHandLine(int columnID)
            {
                return columnID == 5;
            }

            /// <summary>
			///   true : never show this column regardless of whether it's total line or data line;
			///   false : show this column
			///   NOTE: this only apply for total line !! for data line, The result is always false
        	/// </summary>
        	/// <param name="columnID"></param>
        	/// <returns></returns>
            public override bool IsRoundOffNotShowColumn(int columnID)
        	{
        		switch (columnID)
        		{
        			case 1:
        			case 3:
        				return false;
        			case 4:
        				return false;
        			default:
        				return true;
        		}
        	}

			/// <summary>
			/// Every detail row gets the summary row handler defined below.
			/// </summary>
			protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
			{
                return new InvtTransSumRowInfo(rawDataIdx, this);
			}

			/// <summary>
			/// Inventory transaction report summary row handler. 
			/// </summary>
			protected class InvtTransSumRowInfo : InvtTransRowInfo
            {
				public InvtTransSumRowInfo(int origRowIdx, TabularReportViewer viewer) : base(origRowIdx, viewer)
				{
				}

				/// <summary>
				/// create cell for the given column
				/// </summary>
				/// <param name="data"></param>
				/// <param name="col"></param>
				/// <param name="x"></param>
				/// <param name="y"></param>
				/// <param name="displayInfo"></param>
				/// <returns></returns>
				protected override CellComponent CreateCellForColumn(RawData data,
				                                                     TableColumn col, int x, int y,
				                                                     Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
				{
                    // Columns 3 and 4 are blanked on variance and balance lines, and columns 6 and
                    // 7 on balance lines only. A variance row that is not a balance line therefore
                    // still shows columns 6 and 7.
                    var invtData = data.GetData(OrigRowIdx) as InvtTransReportData;
					if ((invtData.IsVariance || !invtData.NotBalanceLine) && (col.ID == 3
						|| col.ID == 4)
						|| (!invtData.NotBalanceLine && (col.ID == 6
						|| col.ID == 7)))
					{
						return CreateTextCell("", x, y, col.Width, displayInfo, col.ID);
					}
					else
					{
						return base.CreateCellForColumn(data, col, x, y, displayInfo);
					}
				}
            }
        }

        private class TransNumColumn : DoubleColumn
        {
            public TransNumColumn(int id, string header, string property, int width)
                : base(id, header, property, width)
            {
            }

            /// <summary>
            /// Balance lines get a null cell, so no transaction count shows on them. obj is assumed
            /// to be InvtTransReportData.
            /// </summary>
            public override CellComponent CreateCell(object obj)
            {
                var data = obj as InvtTransReportData;
                if (!data.NotBalanceLine)
                    return null;

                return base.CreateCell(obj);
            }
        }
		#endregion // NonVirtual
    }
}
