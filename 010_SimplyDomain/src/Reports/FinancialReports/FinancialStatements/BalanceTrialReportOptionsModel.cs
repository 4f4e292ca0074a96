/*
 * Holds the date options shared by balance sheet and trial balance reports: one fiscal as-at date
 * for the normal report and a fixed pair of comparative as-at dates. All three are built by
 * InitializeDates from the constructor. Each date object reads and writes its values through this
 * model's ReportOptions slots: ComboBox5 and ComboBox6 hold the fiscal years, Date2 and Date3 the
 * comparative dates, and ComboBox7 the common-language range. The main as-at date and the first
 * comparative date share the FiscalYear slot. Setters wrap each write in PrePropertySet and
 * PostPropertySet, with the latter in a finally block so it runs even when the write throws.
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
	/// Base class for Balance Sheet and Trial Balance Report options view model.
	/// </summary>
	public abstract class BalanceTrialReportOptionsModel : FinancialStateReportOptionsModel
	{
		/// <summary>
		/// Assigned in InitializeDates; the public getters expose these objects directly.
		/// </summary>
		private FiscalAsAtDate m_asAtDate;
		private CommonLanguageDate m_commonLanguage;
		private ReportAsAtDate[] m_comparativeDates;
		/// <summary>
		/// Backing fields written by the comparative date objects through their IsUIDateHistorical
		/// overrides.
		/// </summary>
		private bool m_isFirstComparativeHistorical;
		private bool m_isSecondComparativeHistorical;

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public BalanceTrialReportOptionsModel()
		{
			// Runs in the constructor so FiscalAsAtDate, CommonLanguage and ComparativeDates are
			// non-null before any getter or template call.
			InitializeDates();
		}

		#endregion

		#region Properties

		public FiscalAsAtDate FiscalAsAtDate
		{
			get
			{
				return m_asAtDate;
			}
		}

		public int FiscalYear
		{
			get
			{
				return ReportOptions.ComboBox5;
			}

			set
			{
				// Unchanged values skip notification entirely, so PrePropertySet and
				// PostPropertySet fire only on a real change.
				if (FiscalYear != value)
				{
					PrePropertySet("FiscalYear", FiscalYear, value);
					try
					{
						ReportOptions.ComboBox5 = value;
					}
					finally
					{
						PostPropertySet("FiscalYear", value);
					}
				}
			}
		}

		/// <summary>
		/// Fiscal year of the second comparative date only; the first comparative date uses
		/// FiscalYear.
		/// </summary>
		public int FiscalYear2nd
		{
			get
			{
				return ReportOptions.ComboBox6;
			}

			set
			{
				if (FiscalYear2nd != value)
				{
					PrePropertySet("FiscalYear2nd", FiscalYear2nd, value);
					try
					{
						ReportOptions.ComboBox6 = value;
					}
					finally
					{
						PostPropertySet("FiscalYear2nd", value);
					}
				}
			}
		}

		/// <summary>
		/// The main as-at date doubles as the fiscal-year options object, so both views share one
		/// value.
		/// </summary>
		public override Simply.Framework.Domain.Reports.IFiscYearOptions FiscalYearOptions
		{
			get
			{
				return FiscalAsAtDate;
			}
		}

		public override CommonLanguageDate CommonLanguage
		{
			get
			{
				return m_commonLanguage;
			}
		}

		public ReportAsAtDate[] ComparativeDates
		{
			get
			{
				return m_comparativeDates;
			}
		}

		/// <summary>
		/// ComparativeDates always has exactly two entries, so indexes 0 and 1 are the only valid
		/// ones.
		/// </summary>
		public ReportAsAtDate FirstComparativeDate
		{
			get
			{
				return ComparativeDates[0];
			}
		}

		public ReportAsAtDate SecondComparativeDate
		{
			get
			{
				return ComparativeDates[1];
			}
		}

		public bool IsFirstComparativeHistorical
		{
			get
			{
				return m_isFirstComparativeHistorical;
			}

			set
			{
				if (IsFirstComparativeHistorical != value)
				{
					PrePropertySet("IsFirstComparativeHistorical", IsFirstComparativeHistorical, value);
					try
					{
						m_isFirstComparativeHistorical = value;
					}
					finally
					{
						PostPropertySet("IsFirstComparativeHistorical", value);
					}
				}
			}
		}
		
		public bool IsSecondComparativeHistorical
		{
			get
			{
				return m_isSecondComparativeHistorical;
			}

			set
			{
				if (IsSecondComparativeHistorical != value)
				{
					PrePropertySet("IsSecondComparativeHistorical", IsSecondComparativeHistorical, value);
					try
					{
						m_isSecondComparativeHistorical = value;
					}
					finally
					{
						PostPropertySet("IsSecondComparativeHistorical", value);
					}
				}
			}
		}

		#endregion

		#region Public Methods

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			// Runs after base.InitAsDefaultTemplate so these defaults override the base ones. The
			// assignments land in Date2 and Date3 through the comparative date subclasses.
			FirstComparativeDate.AsAtDate = CompShared.Instance.SessionDate;
			SecondComparativeDate.AsAtDate = SimplyBaseDate.MaxOf(Company.Instance.FiscalStart, Company.Instance.ConversionDate);
			IsFirstComparativeHistorical = false;
			IsSecondComparativeHistorical = false;
		}

		#endregion

		#region Protected Methods

		protected void InitializeDates()
		{
			// The as-at date is created first because the common-language date wraps it.
			m_asAtDate = new BalanceTrialAsAtDate(this);
			m_commonLanguage = new BalanceTrialCommonLanguageDate(m_asAtDate);

			ReportAsAtDate firstDate = new BalanceTrialFirstComparativeDate(this);
			ReportAsAtDate secondDate = new BalanceTrialSecondComparativeDate(this);

			BuildReportTitleDelegate = null;
			DateTime? minDate, maxDate;
			minDate = maxDate = null;

			// Dates max and min are the same for all dates per options
			GetMaxMinDates(ref maxDate, ref minDate);

			firstDate.MinDate = minDate;
			firstDate.MaxDate = maxDate;
			secondDate.MinDate = minDate;
			secondDate.MaxDate = maxDate;

			FillDateList(firstDate.AsAtDatesList, true);
			FillDateList(secondDate.AsAtDatesList, true);

			// The array is filled only after both dates are fully set up, so readers never see a
			// half-built entry.
			m_comparativeDates = new ReportAsAtDate[2];
			m_comparativeDates[0] = firstDate;
			m_comparativeDates[1] = secondDate;

			// Stored in ComboBox7 through BalanceTrialCommonLanguageDate, making ThisYear the
			// starting range.
			m_commonLanguage.DateRangeID = (short)(int)CommonLanguageDate.DateRange.ThisYear;
		}

		#endregion

		#region Region

		/// <summary>
		/// Keeps the common-language range in ComboBox7, casting between the int slot and the
		/// DateRange enum.
		/// </summary>
		protected class BalanceTrialCommonLanguageDate : CommonLanguageDate
		{
			public BalanceTrialCommonLanguageDate(ReportDateBase dateBase) : base(dateBase){}
			protected override CommonLanguageDate.DateRange DateRangeInReport
			{
				get
				{
					return (DateRange)( DateBase.OptionData.ComboBox7);
				}
				set
				{
					DateBase.OptionData.ComboBox7 = (int)value;
				}
			}
		}

		/// <summary>
		/// Main as-at date; it keeps its fiscal year in the model's ComboBox5 instead of the
		/// RadioBtn1 storage used by FiscalAsAtDate.
		/// </summary>
		protected class BalanceTrialAsAtDate : FiscalAsAtDate
		{
			public BalanceTrialAsAtDate(ReportOptionsModel option) : base(option){}

			protected override int FiscalYearInReportData
			{
				get
				{
					return (OptionsModel as BalanceTrialReportOptionsModel).FiscalYear;
				}

				set
				{
					(OptionsModel as BalanceTrialReportOptionsModel).FiscalYear = value;
				}
			}

			protected override void ReportDate_TemplateLoaded(object sender, EventArgs e)
			{
				FinancialStateReportOptionsModel finModel = OptionsModel as FinancialStateReportOptionsModel;
				// In comparative mode this date is reset to defaults before the base handler runs,
				// so the base range checks see the reset values.
				if (finModel != null && finModel.Comparative)
				{
					// When we make a template od trial balance report into balance sheet report this date is initialized improperly
					InitAsDefaultTemplate();
				}

				base.ReportDate_TemplateLoaded(sender, e);
			}

			protected override bool ValidateDates()
			{
				FinancialStateReportOptionsModel finModel = OptionsModel as FinancialStateReportOptionsModel;
				// if not comaprative, the whole logic is custominzed in BalanceSheetCompareReportOptionViewModel
				// And here Fiscal Year as at date can't be -1003 or -1004
				// On the one hand, in this class for -1003 or -1004 OnPropertyChanged doesn't perform correct validation
				// On the other hand, since -1003 or -1004 can't be selected there would be not big improvement made
				// if validation is performed correctly.
				if (finModel == null || !finModel.IsNormal)
				{
					return true;
				}

				return base.ValidateDates();
			}
		}

		/// <summary>
		/// First comparative date: its as-at date is stored in Date2, its fiscal year in the shared
		/// FiscalYear, and its flag in IsFirstComparativeHistorical.
		/// </summary>
		protected class BalanceTrialFirstComparativeDate : BalanceTrialComparativeDate
		{
			public BalanceTrialFirstComparativeDate(ReportOptionsModel option) : base(option){}

			protected override DateTime? AsAtDateInReportData
			{
				get
				{
					return OptionData.Date2;
				}

				set
				{
					OptionData.Date2 = value;
				}
			}

			protected override int FiscalYearInReportData
			{
				get
				{
					return BalanceTrialReportOptionsModel.FiscalYear;
				}

				set
				{
					BalanceTrialReportOptionsModel.FiscalYear = value;
				}
			}

			protected override bool IsUIDateHistorical
			{
				get
				{
					return BalanceTrialReportOptionsModel.IsFirstComparativeHistorical;
				}

				set
				{
					BalanceTrialReportOptionsModel.IsFirstComparativeHistorical = value;
				}
			}
		}

		/// <summary>
		/// Second comparative date: its as-at date is stored in Date3, its fiscal year in
		/// FiscalYear2nd, and its flag in IsSecondComparativeHistorical.
		/// </summary>
		protected class BalanceTrialSecondComparativeDate : BalanceTrialComparativeDate
		{
			public BalanceTrialSecondComparativeDate(ReportOptionsModel option) : base(option){}

			protected override DateTime? AsAtDateInReportData
			{
				get
				{
					return OptionData.Date3;
				}

				set
				{
					OptionData.Date3 = value;
				}
			}

			protected override int FiscalYearInReportData
			{
				get
				{
					return BalanceTrialReportOptionsModel.FiscalYear2nd;
				}

				set
				{
					BalanceTrialReportOptionsModel.FiscalYear2nd = value;
				}
			}

			protected override bool IsUIDateHistorical
			{
				get
				{
					return BalanceTrialReportOptionsModel.IsSecondComparativeHistorical;
				}

				set
				{
					BalanceTrialReportOptionsModel.IsSecondComparativeHistorical = value;
				}
			}
		}
		#endregion
	}
}
