namespace Simply.Domain.Reports.Support
{
	using System;

	using Sage.Simply.Common;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Support;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;
	/// <summary>
	/// Provides logic for reports that use fiscal as at date, like Income Statement, Expense Graph, Balance Sheet, Trial Balance
	/// This class can NOT be used for comparative fiscal as at date.
	/// Refer to ComparativeFiscalAsAtDate class for comparative fiscal as at date.
	/// 
	/// As at date differs from other dates because it depends on data file, not only on option model.
	/// As at date can hold original date selection or change depending on the value of fiscal year option.
	/// It can equals to some historical dates when report option fiscal year equals to some historical years.
	/// As at date can be historical only when fiscal year equals to some historical year,
	/// but may not equal any historical date!!!
	/// Another difference is that the list of dates is initialized in ReportDate clas
	/// </summary>
	public class FiscalAsAtDate : ReportAsAtDate, IFiscYearOptions
	{
		#region Constructors

		/// <summary>
		/// Default C-tor.
		/// </summary>
		/// <param name="option">The option that hold the date and is notified of the preperty change</param>
		public FiscalAsAtDate(ReportOptionsModel option) : base(option)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Indicates whether fiscal year is set as current year
		/// </summary>
		public bool IsCurrentYear
		{
			get
			{
				return FiscalYear == (int)SimplyConstants.FinStates.ThisYear;
			}
		}

		/// <summary>
		/// Indicates fiscal year
		/// </summary>
		public int FiscalYear
		{
			get
			{
				return FiscalYearInReportData;
			}

			set
			{
				// Unchanged values return early, which also skips the list reload and the reset of
				// the selected date.
				if (FiscalYear != value)
				{
					PrePropertySet("FiscalYear", FiscalYear, value);
					try
					{
						FiscalYearInReportData = value;
						// After successful setting of fiscal year the drop down dates needs to be reinitizlied 
						// according to the fiscal year
						InitDateListsForFiscalYear();
						// If the the selected date is not valid for the selected fiscal year.
						InitDatesForFiscalYear();
						// The user is forced to perfom validation after current fiscal year is selected
						ClearDatePickerString();

					    // Notify Common Language that fiscal year has changed
                        if (OptionsModel.CommonLanguage != null)
						{
							OptionsModel.CommonLanguage.CreateCommonLanguageList();
							// This Year and Next Year map to their own ranges; any other fiscal
							// year falls back to This Month.
							if (value == (int)SimplyConstants.FinStates.ThisYear)
							{
								OptionsModel.CommonLanguage.DateRangeID = (int)CommonLanguageDate.DateRange.ThisYear;
							}
							else if (value == (int)SimplyConstants.FinStates.NextYear)
							{
								OptionsModel.CommonLanguage.DateRangeID = (int)CommonLanguageDate.DateRange.NextYear;
							}
							else
							{
								OptionsModel.CommonLanguage.DateRangeID = (int)CommonLanguageDate.DateRange.ThisMonth;
							}
						}
					}
					finally
					{
						PostPropertySet("FiscalYear", value);
					}
				}
			}
		}

		#endregion

		#region Protected Properties

		/// <summary>
		/// Returns fiscal year selection (@RadioBtn1) stored in report options.
		/// Meant to be helper class for simple inheritance
		/// </summary>
		protected virtual int FiscalYearInReportData
		{
			get
			{
				// This constant is defined in DataViewerFramework project, so the hard coding 
				if (OptionData.RadioBtn1 != 1)
				{
					return (int)SimplyConstants.FinStates.NextYear;
				}

				return (int)SimplyConstants.FinStates.ThisYear;
			}

			set
			{
				// Only This Year is written as 1; every other value is written as 0 and so reads
				// back as Next Year.
				OptionData.RadioBtn1 = (short)(value == (int)SimplyConstants.FinStates.ThisYear ? 1 : 0);
			}
		}
		#endregion

		#region Public Methods

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			FiscalYearInReportData = (int)SimplyConstants.FinStates.ThisYear;
			InitDateListsForFiscalYear();
			// Assumes the filled list has at least two entries; index 1 is the default as-at date.
			AsAtDate = AsAtDatesList[1];
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Initializes dates list when as at date component is created
		/// </summary>
		protected virtual void InitDateListsForFiscalYear()
		{
			// Load only when in share mode.
			if (SimplySystem.Instance.SharedMode)
			{
				// In shared mode company data is reloaded so the dates reflect changes made by
				// other users.
				CompShared.Instance.Load();
			}

			ReportHistoryUtil util = ReportHistoryUtil.CreateInstance(FiscalYear);
			SimplyAssert.IsTrue(util != null,
				"Internal error! InitDateListsForFiscalYear shouldn't be called before FiscalYear property is initialized");

            // The list is filled first; MinDate is then taken from its first entry, so an empty
            // list would fail here.
            util.FillReportDates(AsAtDatesList);
			MinDate = AsAtDatesList[0];
			MaxDate = util.GetMaxDate();
		}

		/// <summary>
		/// Initializes dates list when fiscal year is changed
		/// </summary>
		protected virtual void InitDatesForFiscalYear()
		{
			// The user is forced to perfom validation after 
			// current fiscal year is selected
			AsAtDate = AsAtDatesList[1];
			SetCLAsCUSTOM();
		}

		#endregion

		#region Event handlers

		protected override void ReportDate_TemplateLoaded(object sender, EventArgs e)
		{
			InitDateListsForFiscalYear();

			// A saved date outside the current year's range is replaced by the default; a date
			// inside the range is kept.
			if (SimplyBaseDate.IsLesserThan(AsAtDate, MinDate)
				|| SimplyBaseDate.IsGreaterThan(AsAtDate, MaxDate))
			{
				InitDatesForFiscalYear();
			}

			base.ReportDate_TemplateLoaded(sender, e);
		}
		#endregion
	}
}
