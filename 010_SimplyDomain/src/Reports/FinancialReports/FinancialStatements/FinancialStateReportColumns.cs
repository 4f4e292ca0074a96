/*
 * Builds the dynamic balance columns of a financial statement report from the report options. A
 * non-comparative report gets one set of balance columns. A comparative report gets pairs of
 * balance columns, with an optional percent or difference column after each pair, and a
 * Comparative4 report repeats the pair once more.
 */
using System;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class FinancialStateReportColumns : FinancialStateReportColumnsBase
    {
        #region Constructors
        public FinancialStateReportColumns()
        {
        }
        #endregion


        public override void AddDynamicColumns(Framework.Domain.Reports.ReportOptionsModel options)
        {
            // The options are expected to be a FinancialStateReportOptionsModel; the cast gives
            // null for any other type, and the next line reads from it.
            FinancialStateReportOptionsModel optionsFSM = options as FinancialStateReportOptionsModel;

            if ( optionsFSM.NotComparative )
            {
                CreateNonComparativeColumn(optionsFSM);
                return;
            }
            
            // Comparison 0 always fills balance indexes 0 and 1; only Comparative4 adds comparison
            // 1, which fills indexes 2 and 3.
            CreateComparativeColumns( optionsFSM, 0 );
            
            if ( optionsFSM.ReportType == FinancialStateReportOptionsModel.ReportTypeEnum.Comparative4 )
            {
                CreateComparativeColumns(optionsFSM, 1);                
            }
        }

        protected virtual void CreateNonComparativeColumn( FinancialStateReportOptionsModel options )
        {
            bool useTwoColumns = options.UseTwoColumnsForBalance;
            // A non-comparative report uses only balance index 0.
            CreateBalanceColumns(0, useTwoColumns);
        }

        protected virtual void CreateComparativeColumns( FinancialStateReportOptionsModel options, int comparativeIndex )
        {
            bool useTwoColumns = options.UseTwoColumnsForBalance;
            // Each comparison owns two consecutive balance indexes, so comparativeIndex 1 gives 2
            // and then 3.
            int balanceIndex = comparativeIndex * 2;
            // CurrentColumnIndex is read before each balance is created, so the two saved values
            // point at the first column of each balance for the percent or difference column.
            int balanceCurrColIndex1 = CurrentColumnIndex;
            CreateComparativeBalanceColumn(options, balanceIndex++, useTwoColumns);
            int balanceCurrColIndex2 = CurrentColumnIndex;
            CreateComparativeBalanceColumn(options, balanceIndex++, useTwoColumns);

            CreatePercentAndDiffColumn(options, comparativeIndex, balanceCurrColIndex1, balanceCurrColIndex2);
        }

        protected virtual void CreatePercentAndDiffColumn(FinancialStateReportOptionsModel options, int comparativeIndex,
            int columnIndex1, int columnIndex2)
        {
            // ReportOn holds one value, so at most one of these two columns is added; any other
            // value adds neither.
            if (options.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
            {
                CreatePercentDiffColumn(columnIndex1, columnIndex2);
            }
            if (options.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowDifference)
            {
                CreateDifferenceColumn(columnIndex1, columnIndex2);
            }
        }

        protected virtual void CreateComparativeBalanceColumn(FinancialStateReportOptionsModel options, int balanceIndex, bool useTwoColumns)
        {
            CreateBalanceColumns(balanceIndex, useTwoColumns);
        }

        #region ICloneable Members
        public override object Clone()
        {
            // The copy starts empty and CopyTo fills it, so the clone has the same columns as this
            // instance.
            FinancialStateReportColumns clone = new FinancialStateReportColumns();
            CopyTo(clone);
            return clone;
        }

        #endregion
    }
}
