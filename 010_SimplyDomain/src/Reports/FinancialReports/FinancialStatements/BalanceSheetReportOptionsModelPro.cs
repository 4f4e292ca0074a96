/*
 * Balance sheet options that keep a rate for every foreign currency, through a
 * CurrencyExchangeRatesModel built lazily over ExchRates. The model edits a copy of the rates;
 * validation checks every line and then writes the lines back into ExchRates. Changing the as-at
 * date, initializing the template and reading saved options each refresh the lines and raise
 * ExchRatesUpdated.
 */
using System;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain;
using Simply.Domain.Utility;
using Simply.Domain.CurrencyUtils;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportOptionsModelPro : BalanceSheetReportOptionsModel, IFinancialCurrencyExchangeRatesOptionPro
	{
		private CurrencyExchangeRatesModel m_exchangeRatesModel;

		public event EventHandler ExchRatesUpdated;

		public BalanceSheetReportOptionsModelPro()
		{
			FiscalAsAtDate.AsAtDateUIChanged += AsAtDate_AsAtDateUIChanged;
		}

		/// <summary>
		/// Created on first use with the as-at date current at that moment. Later date changes
		/// reach it through CurrencyDate in UpdateExchangeRates.
		/// </summary>
		public CurrencyExchangeRatesModel ExchangeRatesModel
		{
			get
			{
				if (m_exchangeRatesModel == null)
				{
					m_exchangeRatesModel = new CurrencyExchangeRatesModel(ExchRates, this, FiscalAsAtDate.AsAtDate);
				}

				return m_exchangeRatesModel;
			}
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			UpdateExchangeRates(FiscalAsAtDate.AsAtDate);
		}

		/// <summary>
		/// Rates are written back only after ValidLines passes. ValidLines raises its own alert on
		/// failure, so none is raised here.
		/// </summary>
		protected override bool ValidateExchangeRates()
		{
			if (!ExchangeRatesModel.ValidLines())
			{
				return false;
			}

			ExchangeRatesModel.SaveExchangeRates();
			return true;
		}

		protected void AsAtDate_AsAtDateUIChanged(object sender, ReportDateUIChangedEventArgs e)
		{
			if (e.Type == ReportDateUIChangedEventArgs.ChangeType.Update && DoExchRateUpdate)
			{
				bool hasInvalidDate = default(bool);
				DateTime? dateValue = Sage.Simply.Domain.Entities.Support.DateFormat.IsValidDate(FiscalAsAtDate.AsAtDateUI.DateString, ref hasInvalidDate);
				if (!hasInvalidDate)
				{
					UpdateExchangeRates(dateValue);
				}
			}
		}

		protected void NotifyExchRatesUpdated()
		{
			if (ExchRatesUpdated != null)
			{
				ExchRatesUpdated(this, new EventArgs());
			}
		}

		/// <summary>
		/// A null date changes no rates and raises no event.
		/// </summary>
		protected void UpdateExchangeRates(DateTime? date)
		{
			if (date.HasValue)
			{
				ExchangeRatesModel.CurrencyDate = date;
				ExchangeRatesModel.UpdateExchangeRates();
				NotifyExchRatesUpdated();
			}
		}

		/// <summary>
		/// After a successful read, the stored rates are copied onto the lines by currency ID. A
		/// line whose currency has no stored entry keeps its current rate.
		/// </summary>
		public override bool Read(int reportOptionsID)
		{
			if (base.Read(reportOptionsID))
			{
				ExchangeRatesModel.UpdateExchangeRates(ExchRates);
				NotifyExchRatesUpdated();
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
