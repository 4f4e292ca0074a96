/*
 * Calculated trial balance column that shows one balance minus another. Calc gives the numeric
 * result. CreateFormula gives a spreadsheet formula instead: the nested DiffFormula sums the debit
 * and credit cells of each balance pair in the row and subtracts the second sum from the first.
 */
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class TrialBalanceDiffColumn : TrialBalanceCalculatedColumn
    {
        public TrialBalanceDiffColumn(int id, string header, int width, AccountDebitCreditColumn debitColumn1, AccountDebitCreditColumn creditColumn1,
            AccountDebitCreditColumn debitColumn2, AccountDebitCreditColumn creditColumn2)
            : base(id, header, width, debitColumn1, creditColumn1, debitColumn2, creditColumn2)
        {
        }

        public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int rowIndex, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer viewer)
        {
            return new DiffFormula(viewer.FormulaCellMap, rowIndex, DebitColumn1.ID, CreditColumn1.ID, DebitColumn2.ID, CreditColumn2.ID);
        }

        protected override double Calc(double val1, double val2)
        {
            // For example, 500 and 300 give 200, and 300 and 500 give -200.
            return (val1 - val2);
        }

        class DiffFormula : Formula
        {
            private Formula m_numerator;
            private Formula m_denominator;

            public DiffFormula(FormulaCellMap cellMap, int rowIndex, int numeratorDebitColumn, int numeratorCreditColumn, int denominatorDebitColumn, int denominatorCreditColumn)
                : base(cellMap)
            {
                // Each side adds the debit and credit cells of one balance pair in the given row;
                // the same list is cleared and refilled for the second pair.
                List<int> range = new List<int>(2);
                range.Add(numeratorDebitColumn);
                range.Add(numeratorCreditColumn);
                m_numerator = new OperatorCompositeFormula(cellMap, OperatorCompositeFormula.OperatorType.Add, rowIndex, range);

                range.Clear();
                range.Add(denominatorDebitColumn);
                range.Add(denominatorCreditColumn);
                m_denominator = new OperatorCompositeFormula(cellMap, OperatorCompositeFormula.OperatorType.Add, rowIndex, range);
            }

            public override bool IsFormulaValid
            {
                // Valid only when both sums are valid.
                get { return m_numerator.IsFormulaValid && m_denominator.IsFormulaValid; }
            }

            public override string CreateFormula()
            {
                // Produces text of the form "<first sum> - <second sum>", with no surrounding
                // parentheses.
                return string.Format("{0} - {1}", m_numerator.CreateFormula(), m_denominator.CreateFormula());
            }

            public override void UpdateFormulaRow(int startIndex, int rowDiff)
            {
                // Passes row shifts to both sums so their cell references follow rows that move.
                m_numerator.UpdateFormulaRow(startIndex, rowDiff);
                m_denominator.UpdateFormulaRow(startIndex, rowDiff);
            }
        }
    }
}
