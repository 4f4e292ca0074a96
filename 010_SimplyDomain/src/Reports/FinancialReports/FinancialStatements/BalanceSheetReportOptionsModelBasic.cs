/*
 * Balance sheet options for a single foreign currency. ExchangeRate reads and writes one stored
 * rate entry for the currency that Currencies returns, and revaluation is offered only when such a
 * currency exists. The rate is seeded from the closest stored rate at the as-at date when the
 * template is initialized. It is reset the same way whenever the as-at date is updated in the UI.
 * Validation rejects a rate of zero or less with a stop alert.
 */
using System;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain;
using Simply.Domain.Utility;
using Simply.Domain.CurrencyUtils;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportOptionsModelBasic : BalanceSheetReportOptionsModel, IFinancialCurrencyExchangeRatesOptionBasic
	{
		public BalanceSheetReportOptionsModelBasic()
		{
			FiscalAsAtDate.AsAtDateUIChanged += AsAtDate_AsAtDateUIChanged;
		}

		public override bool CanShowNotes
		{
			get { return AccountantEdFactoryDomain.Instance.AccountantEdition; }
		}

		public override bool CanSuppressSubGroupAccts
		{
			get { return false;  }
		}

		[Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes.DependsOn("ReportTypeValue")]
		[Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes.DependsOn("FiscalYear")]
		public override bool CanRevalueCurrencies
		{
			get { return base.CanRevalueCurrencies && CurrencyUsed != null; }
		}

		public Sage.Simply.Domain.Entities.CurrencyInfo CurrencyUsed
		{
			get { return Currencies.Instance.GetForeignCurrency(); }
		}

		/// <summary>
		/// Returns the stored rate for the foreign currency when revaluation is allowed, and 1
		/// otherwise. The setter does nothing unless revaluation is allowed and the value changes.
		/// It then updates the existing entry, or adds one for this options ID and currency. The
		/// finally block makes PostPropertySet follow PrePropertySet even if the update throws.
		/// </summary>
		public double ExchangeRate
		{
			get
			{
				if (CanRevalueCurrencies)
				{
					// if there does not yet exist a reportoptionexchrate for the foreign curr, then use default
					return GetCurrencyRateById(CurrencyUsed.ID);
				}

				return 1;
			}
			set
			{
				if (CanRevalueCurrencies && ExchangeRate != value)
				{
					PrePropertySet("ExchangeRate", ExchangeRate, value);
					try
					{
						ReportOptionsExchRate reportOptionExchRate = FindReportOptionsExchRate(ExchRates, CurrencyUsed.ID);
						if (reportOptionExchRate == null)
						{
							reportOptionExchRate = new ReportOptionsExchRate(ReportOptions.ReportOptionsID, CurrencyUsed.ID);
							reportOptionExchRate.ExchRate = value;

							ExchRates.Add(reportOptionExchRate);
						}
						else
						{
							reportOptionExchRate.ExchRate = value;
						}
					}
					finally
					{
						PostPropertySet("ExchangeRate", value);
					}
				}
			}
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			if (CurrencyUsed != null)
			{
				InitializeExchangeRate();
			}
		}

		/// <summary>
		/// Replaces every entry with a single one for the foreign currency, set to the closest rate
		/// for the as-at date. When no rate is found it stores 0, which ValidateExchangeRates then
		/// rejects. Needs CurrencyUsed to be non-null, which InitAsDefaultTemplate checks before
		/// calling.
		/// </summary>
		protected void InitializeExchangeRate()
		{
			ExchRates.Clear();
			ReportOptionsExchRate reportOptionExchRate = new ReportOptionsExchRate(ReportOptions.ReportOptionsID, CurrencyUsed.ID);
			ExchangeRate closestExchRateRec = Currencies.GetClosestExchRateRec(CurrencyUsed, FiscalAsAtDate.AsAtDate);
			reportOptionExchRate.ExchRate = (closestExchRateRec == null ? 0 : closestExchRateRec.ExchRate);
			ExchRates.Add(reportOptionExchRate);
		}

		protected override bool ValidateExchangeRates()
		{
			// can not allow exchrate of 0, since user would surely do forex gain/loss calcs on that, cause major divide by zero!
			if (ExchangeRate <= 0)
			{
				Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AlertCurrencyNoRate, "Currency", "CURRNORATE"));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Acts only on update changes while DoExchRateUpdate is set, and only when the typed date
		/// parses and a foreign currency exists. The new rate goes through the ExchangeRate setter,
		/// so it is ignored when revaluation is not allowed.
		/// </summary>
		protected void AsAtDate_AsAtDateUIChanged(object sender, ReportDateUIChangedEventArgs e)
		{
			if (e.Type == ReportDateUIChangedEventArgs.ChangeType.Update && DoExchRateUpdate)
			{
				bool hasInvalidDate = default(bool);
				DateTime? dateValue = Sage.Simply.Domain.Entities.Support.DateFormat.IsValidDate(FiscalAsAtDate.AsAtDateUI.DateString, ref hasInvalidDate);
				if (!hasInvalidDate && CurrencyUsed != null)
				{
					double rate = Currencies.GetClosestExchRate(CurrencyUsed, dateValue);
					ExchangeRate = rate;
				}
			}
		}
	}
}
