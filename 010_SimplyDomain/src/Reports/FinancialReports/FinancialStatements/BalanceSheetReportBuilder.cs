namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System;
	using System.Collections.Generic;

	using Sage.Simply.Common;
	using Sage.Simply.DataViewerFramework.Data;
	using Sage.Simply.DataViewerFramework.Domain.DataViewers;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Support;
	using Sage.Simply.InteropToLegacy;

	/// <summary>
	/// Base consruction class for Balance Sheet.
	/// </summary>
	public class BalanceSheetReportBuilder : BalanceTrialReportBuilder
	{
		protected BalanceSheetReportOptionsModel BalanceSheetReportOptionsModel
		{
			get
			{
				return OptionsModel as BalanceSheetReportOptionsModel;
			}
		}

        /// <summary>
        /// Create FinancialStateViewBuilderBase object.
        /// </summary>
        /// <returns>FinancialStateViewBuilderBase object.</returns>
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new BalanceSheetViewBuilder();
        }

        /// <summary>
        /// Create non comparative raw data.
        /// </summary>
        /// <returns>The new non comparative RawData created.</returns>
        protected override RawData CreateNonComparativeRawData()
        {
            FinancialStateDataBuilderUtil util = new FinancialStateDataBuilderUtil();
            BalanceSheetDataBuilder dataBuilder =
                new BalanceSheetDataBuilder(util, NumberOfBalancesPerRow);

            int fiscalYear = BalanceTrialReportOptionsModel.FiscalAsAtDate.FiscalYear;
            // Balances accumulate from the earliest base date up to the as-at date.
            DateTime? minDate = new DateTime?(SimplyBaseDate.NEWBDATE);
            DateTime? maxDate = BalanceTrialReportOptionsModel.FiscalAsAtDate.AsAtDate;

            bool showDepartments = BalanceTrialReportOptionsModel.ShowDepartments;
            // we are sure that all departments must be loaded, because user can't change set of departments
            System.Collections.IList depts = BalanceTrialReportOptionsModel.SelectDepts.SelectedItemIdList;

            // Revaluation needs both permission (non-comparative, This Year or later,
            // multi-currency on) and the user's choice; the rates dictionary is passed either way.
            bool revalueCurrencies = BalanceSheetReportOptionsModel.CanRevalueCurrencies
                && BalanceSheetReportOptionsModel.RevalueCurrencies;

            Dictionary<int, double> exchangeRates = BalanceSheetReportOptionsModel.ExchangeRates;

            BalanceSheetDataBuilderOptions dataOptions = new BalanceSheetDataBuilderOptions(0,
                fiscalYear, minDate, maxDate, showDepartments, depts, revalueCurrencies, exchangeRates);

            dataOptions.ShowNotes = BalanceTrialReportOptionsModel.CanShowNotes
                && BalanceTrialReportOptionsModel.ShowNotes;


            dataBuilder.BuildSingleSetOfBalances(dataOptions, ProgressManager);
            if (BalanceTrialReportOptionsModel.CanShowNotes && BalanceTrialReportOptionsModel.ShowNotes)
            {
                AccountNotes = dataBuilder.AccountNotes;
            }

            // After the build the exchange-rate update flag is cleared, so the same rates are not
            // marked for saving again.
            if (OptionsModel is IFinancialCurrencyExchangeRatesOption)
            {
                (OptionsModel as IFinancialCurrencyExchangeRatesOption).DoExchRateUpdate = false;
            }

            return new ListData(dataBuilder.ReportDataLines);
        }

        /// <summary>
        /// Create comparative raw data.
        /// </summary>
        /// <returns>The new comparative RawData created.</returns>
        protected override RawData CreateComparativeRawData()
        {
            FinancialStateDataBuilderUtil util = new FinancialStateDataBuilderComparativeUtil();
            FinancialStateDataBuilder dataBuilder =
                new BalanceSheetDataBuilder(util, NumberOfBalancesPerRow);

            bool showDepartments = BalanceTrialReportOptionsModel.ShowDepartments;
            System.Collections.IList depts = BalanceTrialReportOptionsModel.SelectDepts.SelectedItemIdList;
            // We can not avoid but we do not care, since we won't use it
            bool revalueCurrencies = false;
            Dictionary<int, double> exchangeRates = null;

            // One pass per column; the index i also tags the options so each set of balances lands
            // in its own column.
            for (int i = 0; i < NumberOfBalancesPerRow; i++)
            {
                // Each column's fiscal year comes from its own date, not the stored fiscal-year
                // option, so historical years are picked up.
                int fiscalYear = Company.Instance.GetFiscalYearFromDate(BalanceTrialReportOptionsModel.ComparativeDates[i].AsAtDate);
                DateTime? minDate = new DateTime?(SimplyBaseDate.NEWBDATE);
                DateTime? maxDate = BalanceTrialReportOptionsModel.ComparativeDates[i].AsAtDate;

                BalanceSheetDataBuilderOptions dataOptions = new BalanceSheetDataBuilderOptions(i, fiscalYear,
                    minDate, maxDate, showDepartments, depts, revalueCurrencies, exchangeRates);

                dataOptions.ShowNotes = BalanceTrialReportOptionsModel.CanShowNotes
                    && BalanceTrialReportOptionsModel.ShowNotes;

                // Only the first pass initialises the builder; later passes add to data already
                // loaded.
                if (i == 0)
                {
                    // First load should reset data, so asAt dates should be sorted
                    // by asAt date in decreasing order
                    dataBuilder.Initialize(dataOptions, ProgressManager);
                }

                dataBuilder.BuildOneSetOfBalances(dataOptions);
            }

            // Runs after all columns are built, since it works on every set of balances.
            dataBuilder.BuildCommonBalances();

            if (BalanceTrialReportOptionsModel.CanShowNotes && BalanceTrialReportOptionsModel.ShowNotes)
            {
                AccountNotes = dataBuilder.AccountNotes;
            }

            if (OptionsModel is IFinancialCurrencyExchangeRatesOption)
            {
                (OptionsModel as IFinancialCurrencyExchangeRatesOption).DoExchRateUpdate = false;
            }

            return new ListData(dataBuilder.ReportDataLines);
        }

	    /// <summary>
        /// Return the comparative column split value.
        /// </summary>
        protected override int GetComparativeColumnSplit()
        {
		    // Balance Sheet, revalue unrealized and Items in Other Currencies
		    // balances start after 2 columns
		    return (int)SimplyConstants.ComparativeColumnSplit.TwoOrMoreColumns;
        }
	}
}
