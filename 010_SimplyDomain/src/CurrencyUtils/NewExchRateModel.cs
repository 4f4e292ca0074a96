/*
 * Backs a dialog that asks for an exchange rate on a given date. It holds the warning text and the
 * rate, which may start as one already saved for the currency. On OK it refuses a zero rate. If
 * SaveRate is set, it stores the date and rate for the currency through
 * Currencies.SaveExchangeRate.
 */
using System;
using System.ComponentModel;

using Simply.Domain.General;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.CurrencyUtils
{
	public class NewExchRateModel : GenericDialogModel
	{
		private DateTime? m_date;
		private string m_warningMsg;
		private string m_newRateMsg;
		private double m_exchangeRate;
		private bool m_saveRate;
		private CurrencyInfo m_currency;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="rate">Rate that was already saved in the currency record.</param>
		/// <param name="currency">Currency Info object</param>
		/// <param name="date">Date to show in messasge box.</param>
		/// <param name="warning">Warning message</param>
		public NewExchRateModel(double rate, CurrencyInfo currency, DateTime? date, string warning)
		{
			m_date = date;
			m_warningMsg = warning;
			m_currency = currency;
			m_exchangeRate = rate;
		}

		public override bool EnableOKButton
		{
			get { return true; }
		}

		public string WarningMessage
		{
			get { return m_warningMsg; }
			set { m_warningMsg = value; }
		}

		public string NewRateMessage
		{
			get { return m_newRateMsg; }
			set { m_newRateMsg = value; }
		}

		public bool SaveRate
		{
			get { return m_saveRate; }
			set { m_saveRate = value; }
		}

		public double ExchangeRate
		{
			get { return m_exchangeRate; }
			set { m_exchangeRate = value; }
		}

		/// <summary>
		/// msg is a format string whose {0} receives m_date formatted for the screen; for example
		/// "Rate as of {0}" gets the formatted date put in place of {0}.
		/// </summary>
		public string FillInDate( string msg )
		{
			return string.Format( msg, new DateFormatScreen().FormatDate(m_date) );
		}

		/// <summary>
		/// A zero rate raises the CURRNOEXCHRATE2 alert and cancels the close. Otherwise the dialog
		/// closes, and the rate is only saved when SaveRate was set.
		/// </summary>
		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			if (m_exchangeRate == 0)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.CurrencyRateError, "Currency", "CURRNOEXCHRATE2"));
				e.Cancel = true;
				return;
			}
			if (m_saveRate)
				Currencies.SaveExchangeRate(m_date, m_exchangeRate, m_currency);
		}
		
	}
}
