/*
 * Calculated trial balance column that shows the change from a second balance to a first as a
 * percentage of the second. Calc returns (val1 - val2) * 100 / val2, or 0 when val2 is zero. The
 * exported PercentDiffFormula sums the first debit/credit pair as the numerator and the second
 * pair as the denominator. It renders as an IF that gives 0 when the denominator is zero.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class TrialBalancePercentDiffColumn : TrialBalanceCalculatedColumn
    {
        public TrialBalancePercentDiffColumn(int id, string header, int width, AccountDebitCreditColumn debitColumn1, AccountDebitCreditColumn creditColumn1,
            AccountDebitCreditColumn debitColumn2, AccountDebitCreditColumn creditColumn2)
            : base(id, header, width, debitColumn1, creditColumn1, debitColumn2, creditColumn2)
        {
        }

        public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int rowIndex, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer viewer)
        {
            // The first pair is the numerator sum and the second the denominator, the reverse of
            // the order TrialBalancePercentColumn passes.
            return new PercentDiffFormula(viewer.FormulaCellMap, rowIndex, DebitColumn1.ID, CreditColumn1.ID, DebitColumn2.ID, CreditColumn2.ID);
        }

        protected override double Calc(double val1, double val2)
        {
            // Returns 0 rather than dividing by zero. For example, val1 150 and val2 100 give 50,
            // and val1 50 and val2 100 give -50.
            if (val2 == 0)
            {
                return 0;
            }

            return (val1 - val2) * 100 / val2;
        }

        class PercentDiffFormula : Formula
        {
            private Formula m_numerator;
            private Formula m_denominator;

            public PercentDiffFormula(FormulaCellMap cellMap, int rowIndex, int numeratorDebitColumn, int numeratorCreditColumn, int denominatorDebitColumn, int denominatorCreditColumn)
                : base(cellMap)
            {
                // The same list is cleared and refilled to describe the denominator pair.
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
                // Valid only when both the numerator and denominator sums are valid.
                get { return m_numerator.IsFormulaValid && m_denominator.IsFormulaValid; }
            }

            public override string CreateFormula()
            {
                ExcelFormat format = ExcelFormat.CreateInstance();
                // Renders as IF(den = 0, 0, 100 * (num - den) / den) using the format's IF
                // keyword; every comma is then replaced by the format's cell separator.
                string str = string.Format(format.IF + "({1} = 0, 0, 100 * ({0} - {1}) / {1})", m_numerator.CreateFormula(), m_denominator.CreateFormula());
                str = str.Replace(",", format.FormulaCellSep);
                return str;
            }

            public override void UpdateFormulaRow(int startIndex, int rowDiff)
            {
                // Passes row shifts to both sums so their cell references stay on the right rows.
                m_numerator.UpdateFormulaRow(startIndex, rowDiff);
                m_denominator.UpdateFormulaRow(startIndex, rowDiff);
            }
        }
    }
}
