using System;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Handles Inventory Status As At meta-data for Report builders
	/// </summary>
	public class InvtStatAsAtRptBuilder : InvtStatRptBuilder
	{
		#region Private Fields

        private Dictionary<int, List<InvtTransRawData>> m_asAtValueLookup;

		#endregion Private Fields

		protected override RawData CreateRawData()
		{
			if (!OptionsModel.EnableOKButton)
			{
				return new ListData(new List<object>());
			}

			List<IT_JOURTYPES> jrnlTypes = new List<IT_JOURTYPES>();
			jrnlTypes.Add(IT_JOURTYPES.SALES);

			DateTime? startDate = GetStartDate();
			DateTime? endDate = StatOptions.RptOnAsAt.ReportAsAtDate.AsAtDate;
			// The lookup is filled before the base CreateRawData runs, because the base calls
			// SetInvtStatRptValues for every row, and the override reads the lookup there.
			m_asAtValueLookup = InventoryHelper.CreateAsAtTransLookup(StatOptions.InventorySelect.InventoryList, StatOptions.InvtSelectWithLocUnit,
				startDate, endDate, jrnlTypes);

			RawData data = base.CreateRawData();
			// The lookup is dropped after the build so it is not kept in memory between runs.
			m_asAtValueLookup = null;
			return data;
		}

		///<summary>Do any common summations for the data on sales,cogs and last sold dates.</summary>
		protected override void SetInvtStatRptValues(InvtStatRptData data, bool compareLocation)
		{
			UnitConversionHelperBase helper = InventUnitsSupport.CreateToUnitHelper(data, StatOptions.InvtSelectWithLocUnit.ReportQuantitiesInUnit);
			base.SetInvtStatRptValues(data, compareLocation);

			// The stored year-to-date totals are cleared and then rebuilt from transactions up to
			// the as-at date. If there are none, all four stay at zero.
			data.SumYTDCOGS = 0;
			data.SumYTDUntSld = 0;
			data.SumYTDAmtSld = 0;
			data.SumYTDNumTx = 0;

			// if no values were found, return
			if (m_asAtValueLookup == null || m_asAtValueLookup.Count == 0)
			{
				return;
			}

			if (m_asAtValueLookup.ContainsKey(data.InventId))
			{
				List<InvtTransRawData> collection = m_asAtValueLookup[data.InventId];
				// Each entry is cast to InvtSalesRawData, so the lookup must hold only sales
				// records; any other kind would throw here.
				foreach (InvtSalesRawData rawData in collection)
				{
					// if we are supposed to be summarizing this row
					if (InventoryHelper.SameItem(data, rawData, compareLocation))
					{
						data.SumYTDNumTx += 1;
						short htncDec = Currencies.Instance.GetHomeCurrencyDec();
						short HTIput = (short)CompOther.Instance.HomeCurrencyID;
						double qty = helper.ConvertFromStockQuantity(data.InventId, rawData.Qty);
						
						// Rounding is applied after every addition, so the totals match amounts
						// rounded one at a time, using the home currency's number of decimals.
						data.SumYTDCOGS = MiscDll.DiscardDecs(data.SumYTDCOGS + rawData.Cost, htncDec);

						// Quantities keep 6 decimal places.
						data.SumYTDUntSld = MiscDll.DiscardDecs(data.SumYTDUntSld + qty, 6);

						// calculate revenue if this is a credit note or get amount if this is an invoice
						double sold = 0;
						// Only invoice transactions are requested above, so the branch that uses
						// Amt is the one normally taken.
						if (rawData.JournalType != (short)IT_JOURTYPES.SALES)
						//invoices revenue is amount
						{
							sold = rawData.Rev;
						}
						else
						{
							sold = rawData.Amt;
						}
						// need to convert between multicurr and home curr?
                        bool CnvtHTFCur = CompOther.Instance.UseMultiCurr && !(rawData.CurIdUsed == HTIput);
						if (CnvtHTFCur)
						{
							// A foreign-currency amount is converted and rounded on its own before
							// it is added; for example, 10.00 at a rate of 1.333 becomes 13.33 and
							// is then added.
							data.SumYTDAmtSld = MiscDll.DiscardDecs(data.SumYTDAmtSld +
								MiscDll.DiscardDecs(sold * rawData.ExchRate, htncDec), htncDec);

						}
						else
						{
							data.SumYTDAmtSld = MiscDll.DiscardDecs(data.SumYTDAmtSld + sold, htncDec);
						}
					}
				}
			}
		}

	}
}
