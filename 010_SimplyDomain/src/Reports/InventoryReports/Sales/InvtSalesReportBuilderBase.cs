/*
 * Builds the rows of the inventory sales reports from raw transaction records and sets up the
 * margin column. CreateRawData loads the records through the options model and turns each into an
 * InvtSalesReportData with currency, unit and location applied. It keeps the rows the loader
 * accepts and hands them to ProcessRawListData, which derived builders implement. Derived builders
 * name the margin, revenue and cost columns by overriding the three ID methods. The margin column
 * is built as a MarginColumn with a calculated summary in place of the normal one.
 */
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Simply.Domain.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public abstract class InvtSalesReportBuilderBase : InvtSalesTransBuilderBase
    {
        /// <summary>
        /// The options model must implement IInvtSalesRawDataLoader; otherwise this returns null.
        /// </summary>
        protected IInvtSalesRawDataLoader DataLoader
        {
            get
            {
                return OptionsModel as IInvtSalesRawDataLoader;
            }
        }

        protected InvtSelectFromWithLocUnit InvtWithLocUnit
        {
            get
            {
                return ( OptionsModel as IInvtSelectFrom ).InventorySelect as InvtSelectFromWithLocUnit;
            }
        }

        protected override int ColumnGap
        {
            get
            {
                return 1;
            }
        }

        #region ReportBuilderBase

        protected override RawData CreateRawData()
        {
            UpdateProgress( 10 );

            // A value of -1 is the default and means there is no margin column. Otherwise that
            // column's header is renamed to the margin-percent string before any data is loaded.
            if( GetMarginColumnID() != -1 )
            {
                OptionsModel.ChangeColumnHeaderName( GetMarginColumnID(), CompOther.Instance.GetMarginPercentString(),
                    CompOther.Instance.GetMarginPercentString() );	
            }

            IList rData = DataLoader.LoadSalesRawData();

            List<object> datas = new List<object>();

            int entityCount = 0;
            int tempITRecID = 0;

            foreach( InvtSalesRawData data in rData )
            {
                // Progress is counted in thousandths of the record count, so record 25 of 50
                // reports 500. On an empty list the loop body never runs, so the division by Count
                // is not reached.
                UpdateProgress( ++entityCount * 1000 / rData.Count );
                InvtSalesReportData newData = ProcessInvtSalesRptData( data, datas ) as InvtSalesReportData;

                // The row is built even when the loader rejects it, because BeginNewITRecord below
                // still receives it together with the rows kept so far.
                if( DataLoader.IncludeReportData( newData ) )
                    datas.Add( newData );

                // tempITRecID starts at 0, so the first row with a nonzero ITRecID starts a
                // record. After that the loader is told each time the ID differs from the previous
                // row's, so rows of one record are expected to arrive together.
                if (data.ITRecID != tempITRecID)
                {
                    DataLoader.BeginNewITRecord( data, newData, datas);
                    tempITRecID = data.ITRecID;
                }
            }

            return ProcessRawListData(datas);
        }

        protected abstract ListData ProcessRawListData(List<object> rawDatas);

        #endregion

        /// <summary>
        /// This overload lets derived builders see the rows kept so far; by default the list is
        /// ignored.
        /// </summary>
        protected virtual object ProcessInvtSalesRptData(InvtSalesRawData data, List<object> datas)
        {
            return ProcessInvtSalesRptData(data);
        }

        protected virtual object ProcessInvtSalesRptData(InvtSalesRawData data)
        {           
            InvtSalesReportData rptData = new InvtSalesReportData();

            rptData.CopyOverBasicData(data);

            rptData.VendCustID = data.VenCusId;
            rptData.IsService = data.Service;
            rptData.CurrencyID = data.CurIdUsed;
            rptData.VCName = data.VCName;
            // A customer/vendor ID of 0 is a one-time ledger entry. A sale takes the
            // customer one-time name and every other type takes the vendor one.
            if( data.VenCusId == 0 ) 
            {
                rptData.VCName = data.JournalType == (int)IT_JOURTYPES.SALES ? 
                    new CustomerListRec().GetOneTimeLedgerRecName() : new VendorListRec().GetOneTimeLedgerRecName();
            }
            else if (rptData.VCName == "")
            {
                rptData.VCName = SimplyLanguage.Instance.GetString("Invtrack", "ITUNKNOWNCUST");
            }

            rptData.Revenue = data.Rev;

			// #14287: If the Entity Currency does not match the currency selected 
			//       by user in the option page, use entity value * Exchange rate 
			//       to convert the currency

            if (CompOther.Instance.UseMultiCurr && 
                    !DataLoader.ShowForeignAmt && 
                    data.CurIdUsed != CompOther.Instance.HomeCurrencyID)  
            {
                // Example: a revenue of 100 in a foreign currency at an exchange rate of 1.35
                // becomes 135, passed through DiscardDecs with the home currency's decimal count.
                // Home-currency amounts, or amounts shown in their own currency, stay as loaded.
                rptData.Revenue = MiscDll.DiscardDecs(rptData.Revenue * data.ExchRate,
                                                        Currencies.Instance.GetHomeCurrencyDec());
            }

            UnitConversionHelperBase unitHelper = InventUnitsSupport.CreateToUnitHelper(data, InvtWithLocUnit.ReportQuantitiesInUnit);
            rptData.Unit = unitHelper.GetUnitName();

            // Service lines and rows without a positive item ID keep the loaded quantity.
            // Inventory items are converted from stock units to the unit chosen in the options.
            if (data.Service || data.InventID <= 0)
                rptData.Quantity = data.Qty;
            else
                rptData.Quantity = unitHelper.ConvertFromStockQuantity(data.InventID, data.Qty);

            rptData.COGS = data.Cost;

            // Cost is converted under the same conditions as revenue, except for a sale,
            // whose cost is left as stored.
            if (data.JournalType != (int)IT_JOURTYPES.SALES 
                    && !DataLoader.ShowForeignAmt && CompOther.Instance.UseMultiCurr &&
                    data.CurIdUsed != CompOther.Instance.HomeCurrencyID)
            {
                rptData.COGS = MiscDll.DiscardDecs(rptData.COGS * data.ExchRate,
                                                        Currencies.Instance.GetHomeCurrencyDec());
            }

            // Profit uses the amounts after both conversions, so revenue 135 and COGS 80 give 55.
            rptData.Profit = MiscDll.DiscardDecs(rptData.Revenue - rptData.COGS,
                                                        Currencies.Instance.GetHomeCurrencyDec());
            // When no location record is found, Location keeps its empty default.
            if (InvtWithLocUnit.ShowLocationInfo )
            {
                InvLocation invLocInfo = Locations.Instance.GetInvLocInfoById(data.LocationID);

                if( invLocInfo != null )
                    rptData.Location = invLocInfo.GrpCode;
            }

            return rptData;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            // The base class builds every column other than the margin column; with the default
            // margin ID of -1, that is every column.
            if( IsNotMarginColumn( col.ID ) )
                return base.CreateColumnForID( col );

            MarginColumn newCol = new MarginColumn( col.ID, col.Header, CalcColWidthInPts( col ), null, null );
			AddAdditionalHeaderInfo( col, newCol );

			newCol.DecFormat = CreateHomeCurrencyDecFormat( newCol.DecFormat, "-" );

            // The calculated summary registered here stands in for the normal column summary,
            // which CreateColSummary suppresses by returning null for the margin column.
            if( ((PropertyColumnInfo)col as DoubleColumnInfo).HasSummary )
                GetSummaryList().Add(new CalculatedSummary(col.ID, newCol));

            return newCol;
        }

		protected override ColSummary CreateColSummary(PropertyColumnInfo info, PropertyColumn column)
		{
			if ( IsNotMarginColumn(info.ID ) )
				return base.CreateColSummary (info, column);

            return null;
		}

		protected override List<TableColumn> CreateColumns()
        {
            List<TableColumn> columns = base.CreateColumns();

            // After the base creates the columns, the helper links margin, revenue and cost by
            // their IDs. It is given SuppressSameValueForColumn as its suppression test, which by
            // default answers false.
            InventoryHelper.SetupMarginAndSuppressCols( columns, GetMarginColumnID(), GetRevenueColumnID(),
                                    GetCostColumnID(), new InventoryHelper.ColumnShouldBeSuppressed( SuppressSameValueForColumn ) );

            return columns;

        }

        protected virtual bool SuppressSameValueForColumn( int columnID )
        {
            return false;
        }

        /// <summary>
        /// These three ID methods return -1, meaning no such column, unless a derived builder
        /// overrides them.
        /// </summary>
        protected virtual int GetMarginColumnID()
        {
            return -1;
        }

        protected virtual int GetRevenueColumnID()
        {
            return -1;
        }

        protected virtual int GetCostColumnID()
        {
            return -1;
        }

        #region private

        private bool IsNotMarginColumn( int columnID )
        {
            return !( columnID == GetMarginColumnID() );
        }

        #endregion

    }
}
