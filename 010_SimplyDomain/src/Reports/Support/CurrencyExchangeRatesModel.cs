using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// CurrencyExchangeRatesModel - dataline collection of currencies and their respective exch rates,
	///  which is initialized from a reportoption's exchrates collection.
	/// 
	/// This allows user to look at the exchrates, and change them.  If no exch category given
	///  default to the systems exchange rate for that currency.
	/// The result will be a new collection of exchrates which can be stored back in the reportoption
	/// </summary>
	public class CurrencyExchangeRatesModel : GenericModel
	{
		private IBasicList m_exchRates;
		private IBasicList m_origExchRates;
		private DateTime? m_forDate;

		private IBasicList m_gridLines;
		private ReportOptionsModel m_reportOptions;

		/// <summary>
		/// CurrencyExchangeRateModel
		/// 
		/// The list will be filled with all non-home currencies and their default exch rates
		/// 
		/// CurrDate can be a null date, in which case it will not bother attempting to find
		///		exch rates for the dates, and just default to the rate for each Currency Rec
		/// </summary>
		public CurrencyExchangeRatesModel(IBasicList exchRates, ReportOptionsModel reportOptions, DateTime? currencyDate)
		{
			// Edits are made to a clone. The caller's list changes only in SaveExchangeRates,
			// after ValidLines passes.
			m_exchRates = ((ICloneable)exchRates).Clone() as IBasicList;
			m_origExchRates = exchRates;
			m_forDate = currencyDate;
			m_reportOptions = reportOptions;
			// if there do not exist an exchratecategory for the given date, or possibly NO exch rate category, then
			//   add ones in as needed, with default Exch Rate found
			reportOptions.AddMissingExchRates(m_exchRates, m_forDate);

			m_gridLines = new BasicList<ExchangeRateLine>();

			// There is one grid line per non-home currency. Each line holds the rate object from
			// the cloned list, so editing a line edits the clone.
			foreach (Sage.Simply.Domain.Entities.CurrencyInfo currInfo in Currencies.Instance.Settings)
			{
				if (!currInfo.IsHome)
				{
					ReportOptionsExchRate reportOptionsExchRate = reportOptions.FindReportOptionsExchRate(m_exchRates, currInfo.ID);
					m_gridLines.Add(new ExchangeRateLine(reportOptionsExchRate, currInfo));
				}
			}
		}

		/// <summary>
		/// CurrencyExchangeRateModel
		/// 
		/// Returns collection of ExchRateLine items, which are the 
		/// currencies, and their exchange rates
		/// 
		/// NOTE: the returned collection is NOT necessarily the same collection
		///  as the original passed into the Ctor!  This is in simulation of
		///  processes which have a dlg which must be updated OK before modifying
		///  original collection for objects which can only get one update message
		///  to synch them up, and that is it.
		/// </summary>
		public IBasicList ExchangeRates
		{
			get { return m_gridLines; }
		}

		/// <summary>
		/// Datetime for which the exchange rates are to be established
		/// </summary>
		public DateTime? CurrencyDate
		{
			get { return m_forDate; }
			set { m_forDate = value; }
		}

		/// <summary>
		/// The reportoption to which these exch rates are associated
		/// </summary>
		public ReportOptionsModel ReportOptions
		{
			get { return m_reportOptions; }
		}

		/// <summary>
		/// Valid lines assures that each Currency has a _gt_ 0 exchange rate
		/// 
		/// On failure, a stopAlert is issued, which to the UI appears as a Messagebox.
		/// The handler which calls this shoudl not launch another messagebox if this returns
		///	false
		/// </summary>
		public bool ValidLines()
		{
			foreach (ExchangeRateLine exchLine in m_gridLines)
			{
				// Zero or negative rates are rejected. The check stops at the first bad line, so
				// only one alert is shown.
				if (exchLine.ExchangeRate <= 0)
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AlertCurrencyNoRate, "Currency", "CURRNORATE"));
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// UpdateExchangeRates
		/// 
		/// Updates all the rates, but does ONLY in memory, in the collection of ExchRateLines,
		/// this is returned by ExchangeRates Property.
		/// 
		/// Purpose: to change the date, and all the rates must be refreshed.
		/// 
		/// It needs the current date, which is CurrencyDate, and UPDATES all the exchangerates from
		///		disk for that date...
		/// </summary>
		public void UpdateExchangeRates()
		{
			// updates self with define defaults for each
			foreach (ExchangeRateLine exchLines in m_gridLines)
			{
				// Every line's rate is overwritten with the closest stored rate for m_forDate, and
				// any manual edits are lost.
				exchLines.ExchangeRate = Currencies.GetClosestExchRate(exchLines.ReportOptionsExchRate.CurrId, m_forDate);
			}
		}

		/// <summary>
		/// UpdateExchangeRates - from external collection of exchrates
		/// 
		/// This method will update this modesl set of ExchRateLines with appropriate Exch rates
		///		according to the CurrencyId, from the externally passed collection
		/// </summary>
		public void UpdateExchangeRates(IBasicList exchRates)
		{
			// Rates are copied into the existing line objects; currencies missing from exchRates
			// keep their current rate.
			IBasicList rates = ((ICloneable)exchRates).Clone() as IBasicList;
			ReportOptionsExchRate reportExchRate;

			foreach (ExchangeRateLine exchLine in m_gridLines)
			{
				reportExchRate = m_reportOptions.FindReportOptionsExchRate(rates, exchLine.ReportOptionsExchRate.CurrId);
				if (reportExchRate != null)
				{
					exchLine.ExchangeRate = reportExchRate.ExchRate;
				}
			}
		}

		/// <summary>
		/// SaveExchangeRates
		/// 
		/// 'Save'ing makes the model's internal ExchRatelines the new CurrencyExchangeRates Model...
		/// Aka it overwrites the model's m_exchRates collection with the internal contents of the
		/// ExchRateLines collection...
		/// </summary>
		public void SaveExchangeRates()
		{
			// The caller's list is replaced with the line objects themselves, so the saved list
			// and the grid share these objects after saving.
			m_origExchRates.Clear();

			foreach (ExchangeRateLine exchLine in m_gridLines)
			{
				m_origExchRates.Add(exchLine.ReportOptionsExchRate);
			}
		}

		protected class ExchangeRateLine : DataGridLine
		{
			private ReportOptionsExchRate m_reportOptionsExchRate;
			private Sage.Simply.Domain.Entities.CurrencyInfo m_currency;

			public ExchangeRateLine(ReportOptionsExchRate reportOptionsExchRate, Sage.Simply.Domain.Entities.CurrencyInfo currency)
			{
				m_reportOptionsExchRate = reportOptionsExchRate;
				m_currency = currency;
			}

			public string Description
			{
				get { return m_currency.Description; }
			}

			public double ExchangeRate
			{
				get { return m_reportOptionsExchRate.ExchRate; }
				set { m_reportOptionsExchRate.ExchRate = value; }
			}

			public ReportOptionsExchRate ReportOptionsExchRate
			{
				get { return m_reportOptionsExchRate; }
			}
		}
	}
}
