/*
 * Shared base for the two comparative as-at dates of balance-trial reports. Each subclass picks
 * where its as-at date, fiscal year and historical flag live through three abstract properties,
 * and this class keeps them in step. Changing the UI date or loading a template recomputes the
 * historical flag from the fiscal year of the picked date. In comparative mode, validation
 * re-derives FiscalYear from the validated as-at date and then FiscalStart from that year's
 * history.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System;
    
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Reports.Support;
    using Simply.Framework.Domain.Reports;

    /// <summary>
    /// Base class for Trial Balance and Balance Sheet comperative option model.
    /// </summary>
    public abstract class BalanceTrialComparativeDate : ReportAsAtDate, IFiscYearOptions
	{
		/// <summary>
		/// Within this class it is set only by ValidateDates in comparative mode, so it stays null
		/// until a comparative validation succeeds.
		/// </summary>
		private DateTime? m_fiscalStart;

		#region Constructors

		/// <summary>
		/// Default c-tor.
		/// </summary>
		/// <param name="option"></param>
		public BalanceTrialComparativeDate(ReportOptionsModel option) : base(option){}

		#endregion

		#region Public Properties

		public override SimplyDate AsAtDateUI
		{
			get
			{
				return base.AsAtDateUI;
			}

			set
			{
				base.AsAtDateUI = value;
				// A date is historical when its fiscal year is below ThisYear; recomputing it on
				// every UI change keeps the flag tied to the date just picked.
				IsUIDateHistorical = Company.Instance.GetFiscalYearFromDate(AsAtDateUI.Date) < (int)SimplyConstants.FinStates.ThisYear;
			}
		}

		public override DateTime? AsAtDate
		{
			get
			{
				return AsAtDateInReportData;
			}

			set
			{
				AsAtDateInReportData = value;
			}
		}

		public int FiscalYear
		{
			get
			{
				return FiscalYearInReportData;
			}

			set
			{
				FiscalYearInReportData = value;
			}
		}

		public DateTime? FiscalStart
		{
			get
			{
				return m_fiscalStart;
			}

			set
			{
				m_fiscalStart = value;
			}
		}

		public bool IsCurrentYear
		{
			get
			{
				return FiscalYear == (int)SimplyConstants.FinStates.ThisYear;
			}
		}
		#endregion

		#region Protected Properties

		protected BalanceTrialReportOptionsModel BalanceTrialReportOptionsModel
		{
			get
			{
				return OptionsModel as BalanceTrialReportOptionsModel;
			}
		}
        #endregion

        #region Abstract Members

        /// <summary>
        /// Each subclass maps these three properties onto its own option slots, so the two
        /// comparative dates never overwrite each other.
        /// </summary>
        protected abstract DateTime? AsAtDateInReportData
        {
            get;
            set;
        }

        protected abstract int FiscalYearInReportData
        {
            get;
            set;
        }

        protected abstract bool IsUIDateHistorical
        {
            get;
            set;
        }

        #endregion

	#region Protected Methods
	protected override bool ValidateDates()
	{
		FinancialStateReportOptionsModel finModel = OptionsModel as FinancialStateReportOptionsModel;
		// if not comparative, the whole logic is custominzed in BalanceSheetCompareReportOptionViewModel
		//  the date here should be never -1003 or -1004, so there does not have to be any validation here.
		if (finModel != null && finModel.Comparative)
		{
			// The base check runs first, and only on success are the fiscal values derived.
			// FiscalStart reads FiscalYearInReportData, so FiscalYear must be written before it.
			if (!base.ValidateDates())
			{
			return false;
			}

			FiscalYear = Company.Instance.GetFiscalYearFromDate(AsAtDate);
			FiscalStart = ReportHistoryUtil.CreateInstance(FiscalYearInReportData).GetMinDate();
		}

		// A model that is not a FinancialStateReportOptionsModel, or one that is not comparative,
		// always passes here.
		return true;
	}

	protected override void ReportDate_TemplateLoaded(object sender, EventArgs e)
	{
		base.ReportDate_TemplateLoaded(sender, e);
		// Recomputed after the base handler so the flag reflects the date the loaded template left
		// in place.
		IsUIDateHistorical = Company.Instance.GetFiscalYearFromDate(AsAtDateUI.Date) < (int)SimplyConstants.FinStates.ThisYear;
	}

        #endregion
   }
}
