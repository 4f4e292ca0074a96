using System;
using System.Text;

using Simply.Domain;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Builds the fiscal-year choices. The current year is 1000, the previous year is 1001, and
	/// each historical year uses its HistSet number.
	/// </summary>
	public class FiscYearModel
	{
		/// <summary>
		/// The list will be filled with current fiscal year and possibly the previous fiscal year
		/// </summary>
		/// <returns>The dataline list for current and previous year</returns>
		public static ListItemCollection GetSelectionList(bool showHistory)
		{
			return GetSelectionList(showHistory, -1);
		}
		public static ListItemCollection GetSelectionList(bool showHistory, int maxHistoricalYears)
		{
			ListItemCollection itemList = new ListItemCollection();

			// Format the description for current year
			string sText = SimplyLanguage.Instance.GetString("Ledlists", "CHART_CURRYEAR");
			sText = string.Format(sText, Company.Instance.FiscalEnd.Value.Year);
			// Add the current year dataline item to the list
			itemList.AddOneDataLine(sText, 1000);

			if (CompOther.Instance.HaveLYFiscal)
			{
				// Format the description for previous year
				string sLatext = SimplyLanguage.Instance.GetString("Ledlists", "CHART_PREVYEAR");
				sLatext = string.Format(sLatext, Company.Instance.FiscalEndLY.Value.Year);
				// Add the previous year dataline item to the list
				itemList.AddOneDataLine(sLatext, 1001);
			}

			if (showHistory)
			{
				// now the fun begins... add all therhistorical dataxxxx datalines to the collection
				Sage.Simply.Domain.Entities.HistFiscalYearList histFiscalYearList = new HistFiscalYearList();
				histFiscalYearList.Load();
				// A value of -1 means no limit. Otherwise the list is capped, for example at
				// min(5, 3) = 3 when three historical years exist and the limit is 5.
				for (int i = 0, maxYears = (maxHistoricalYears == -1 ? histFiscalYearList.Count : Math.Min(histFiscalYearList.Count, maxHistoricalYears)); i < maxYears; i++)
				{
					Sage.Simply.Domain.Entities.HistFiscalYear histFiscalYear = histFiscalYearList[i];

					itemList.AddOneDataLine(histFiscalYear.YearDesc, histFiscalYear.HistSet);
				}
			}

			return itemList;
		}
	}
}
