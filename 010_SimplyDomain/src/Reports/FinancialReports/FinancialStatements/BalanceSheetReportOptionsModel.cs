namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System;
	using System.Collections.Generic;

	using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;
	using Sage.Simply.Domain.Entities;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;

	/// <summary>
	/// The Options View Model for Balance Sheet Report.
	/// Since BalanceSheet differ from TrialBalance we make it derive by itslef.
	/// </summary>
	public class BalanceSheetReportOptionsModel : BalanceTrialReportOptionsModel , IFinancialCurrencyExchangeRatesOption
	{
		/// <summary>
		/// Stays false unless the constructor finds multi-currency in use.
		/// </summary>
		private bool m_doExchRateUpdate = false; // this one defaults to false;

		#region Constructors

		/// <summary>
		/// Default C-tor.
		/// </summary>
		public BalanceSheetReportOptionsModel()
		{
            m_doExchRateUpdate = CompOther.Instance.UseMultiCurr; // this one defaults to true, if multi-curr is setup
		}

		#endregion

		#region Public Properties

		public override string ReportOptionsTitle
		{
			get
			{
				if (CompOther.Instance.IsCashAccounting)
				{
					return SimplyLanguage.Instance.GetString("Cash", "CASHBSTITLE");
				}

				return SimplyLanguage.Instance.GetString("Balance", "BALSHEET");
			}
		}

		/// <summary>
		/// Indicates whether currency can be revalueted
		/// </summary>
		[DependsOn("ReportTypeValue")]
		[DependsOn("FiscalYear")]
		public virtual bool CanRevalueCurrencies
		{
			get
			{
				// Revaluation is offered only for non-comparative reports at This Year or later
				// with multi-currency set up.
				return NotComparative
					&& FiscalAsAtDate.FiscalYear >= (int)SimplyConstants.FinStates.ThisYear
                    && CompOther.Instance.UseMultiCurr;
			}
		}

		/// <summary>
		/// Indicates whether FOREIGN accounts must be revaluated
		/// </summary>
		public bool RevalueCurrencies
		{
			get
			{
				// Only RadioBtn1 equal to 1 means revalue; the setter writes 2 for false, and any
				// other stored value also reads as false.
				return ReportOptions.RadioBtn1 == 1;
			}
			
			set
			{
				if (RevalueCurrencies != value)
				{
					PrePropertySet("RevalueCurrencies", RevalueCurrencies, value);
					try
					{
						ReportOptions.RadioBtn1 = (short)(value ? 1 : 2);
					}
					finally
					{
						PostPropertySet("RevalueCurrencies", value);
					}
				}
			}
		}

		/// <summary>
		/// Indicates whether exchange rates have been changed and needs to be saved into data file
		/// </summary>
		public bool DoExchRateUpdate
		{
			get
			{
				return m_doExchRateUpdate;
			}

			set
			{
				m_doExchRateUpdate = value;
			}
		}

		/// <summary>
		/// Returns exchange rate list as currency id to exchange rate dictionary
		/// </summary>
		public Dictionary<int, double> ExchangeRates
		{
			get
			{
				// Built anew on each read from ExchRates; a repeated currency id would make Add
				// throw.
				Dictionary<int, double> rates = new Dictionary<int, double>(ExchRates.Count);
				foreach (ReportOptionsExchRate exchRate in ExchRates)
				{
					rates.Add(exchRate.CurrId, exchRate.ExchRate);
				}

				return rates;
			}
		}

		public override bool HasFooterCustomization
		{
			get
			{
				return AccountantEdFactoryDomain.Instance.AccountantEdition;
			}
		}

		public override bool HasCollapseGroupsCustomization
		{
			get
			{
				return AccountantEdFactoryDomain.Instance.AccountantEdition;
			}
		}

		#endregion

		#region Public Methods

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			RevalueCurrencies = false;
		}

		public override void InitAsReportCenterTemplate(int reportID)
		{ 
			base.InitAsReportCenterTemplate(reportID);
			// The Balance Sheet Compared template opens in comparative mode.
			if(reportID == (int)SimplyConstants.ReportID.BalanceSheetCompared)
			{
				Comparative = true;
			}
		}

		public override ListItemCollection CreateReportTypeCollection()
		{
			ListItemCollection items = base.CreateReportTypeCollection();
			items.AddOneDataLine(SimplyLanguage.Instance.GetString("Balance", "BALSHEET"), 0);
			items.AddOneDataLine(SimplyLanguage.Instance.GetString("Balance", "BALREP3"), 1);
			return items;
		}

		/// <summary>
		/// Validates view model options
		/// </summary>
		/// <returns>Returns true if options are validated successfully. Otherwise false.</returns>
		public override bool ValidateOptions()
		{
			bool valid = base.ValidateOptions();
			if (!valid)
			{
				return false;
			}

			// Exchange-rate validation runs only when revaluation is both allowed and chosen.
			if (CanRevalueCurrencies && RevalueCurrencies && !ValidateExchangeRates())
			{
				return false;
			}
			
			return true;
		}

		public override bool CanSuppressSubGroupAccts
		{
			get
			{
				// Sub Acct totals is never suppressed on Balance Sheet
				return false;
			}
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// Virtual method to be overriden by deriving application to call dialog to change exchange rates
		/// and perfom post-exchange-rates change operatoons.
		/// </summary>
		/// <returns> True if editing of no needed. Otherwise, must return the return statis of ExchRateDialog.
		/// </returns>
		protected virtual bool ValidateExchangeRates()
		{
			// Here there is nothing to edit, so it always passes; subclasses may show the rate
			// dialog.
			return true;        
		}

		protected override bool HasNotesToDisplay()
		{
			// Notes are shown if any account in the list has DispNotes set.
			foreach (AccountListRec plRec in AccountListRecMgr.Instance.ListCollection)
			{
				if (plRec.DispNotes)
				{
					return true;
				}
			}

			return false;
		}

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
        {
            return VersionFactoryDomain.Instance.CreateBalanceSheetReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return (int)Sage.Simply.DataTypes.ReportID.BalanceSheet;
        }

        #endregion

	}
}
