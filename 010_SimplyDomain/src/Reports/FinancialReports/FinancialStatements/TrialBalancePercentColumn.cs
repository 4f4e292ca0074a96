/*
 * Calculated trial balance column that shows one balance as a percentage of another. Calc returns
 * val2 * 100 / val1, or 0 when val1 is zero. CreateFormula builds a PercentFormula whose numerator
 * sums the second debit/credit pair and whose denominator sums the first pair. It renders as a
 * spreadsheet IF that gives 0 when the denominator is zero.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class TrialBalancePercentColumn : TrialBalanceCalculatedColumn
    {
        public TrialBalancePercentColumn(int id, string header, int width, AccountDebitCreditColumn debitColumn1, AccountDebitCreditColumn creditColumn1,
            AccountDebitCreditColumn debitColumn2, AccountDebitCreditColumn creditColumn2)
			: base(id, header, width, debitColumn1, creditColumn1, debitColumn2, creditColumn2)
		{
		}

        public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int rowIndex, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer viewer)
        {
            // The pairs are passed in reverse: the second pair becomes the numerator and the first
            // pair the denominator.
            return new PercentFormula(viewer.FormulaCellMap, rowIndex, DebitColumn2.ID, CreditColumn2.ID, DebitColumn1.ID, CreditColumn1.ID);
        }

        protected override double Calc(double val1, double val2)
        {
            // Returns 0 rather than dividing by zero. For example, val1 200 and val2 50 give 25.
            if (val1 == 0)
            {
                return 0;
            }

            return val2 * 100 / val1;
        }

        class PercentFormula : Formula
		{
            private Formula m_numerator;
            private Formula m_denominator;

            public PercentFormula(FormulaCellMap cellMap, int rowIndex, int numeratorDebitColumn, int numeratorCreditColumn, int denominatorDebitColumn, int denominatorCreditColumn)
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
                get { return m_numerator.IsFormulaValid && m_denominator.IsFormulaValid; }
            }
			
			public override string CreateFormula()
			{
				ExcelFormat format = ExcelFormat.CreateInstance();
				// {1} is the denominator and {0} the numerator. The IF keyword comes from
				// ExcelFormat, and afterwards every comma becomes the format's separator, so the
				// template may use commas only between arguments.
				string str = string.Format(format.IF + "({1} = 0, 0, 100 * {0} / {1})", m_numerator.CreateFormula(), m_denominator.CreateFormula());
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
