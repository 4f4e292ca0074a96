using System;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing a column that displays the percentage result of double values.
    public class PercentColumn : CalculatedByTwoValuesColumn
    {
        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.PercentColumn
        //     class.
        //
        // Parameters:
        //   id:
        //     The ID of the table column.
        //
        //   header:
        //     The header.
        //
        //   width:
        //     The width of the column.
        //
        //   col1:
        //     The column of the first value.
        //
        //   col2:
        //     The column of the second value.
        public PercentColumn(int id, string header, int width, DataSummary.ISummaryValue col1, DataSummary.ISummaryValue col2)
            : base(id, header, width, col1, col2)
        {
        }

        //
        // Summary:
        //     Create a formula string that can be used in an Microsoft Excel document.
        //
        // Parameters:
        //   rowIndex:
        //     The row that the column at.
        //
        //   viewer:
        //     The viewer which the column is brong to.
        //
        // Returns:
        //     Returns the created formula.
        public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
        {
            return new PercentFormula(viewer.FormulaCellMap, rowIndex, Column1.ID, Column2.ID);
        }

        protected override double Calc(double val1, double val2)
        {
            // A zero denominator displays 0 instead of infinity or NaN, matching the IF guard in
            // the exported formula.
            if (val2 == 0)
            {
                return 0;
            }

            // For example, 25 and 200 give 12.5.
            return val1 / val2 * 100;
        }

        private class PercentFormula : Formula
        {
            private SingleCellFormula m_numerator;
            private SingleCellFormula m_denominator;

            public PercentFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn, int denominatorColumn)
                : base(cellMap)
            {
                m_numerator = new SingleCellFormula(cellMap, numeratorColumn, rowIndex);
                m_denominator = new SingleCellFormula(cellMap, denominatorColumn, rowIndex);
            }

            public override bool IsFormulaValid
            {
                get
                {
                    return m_numerator.IsFormulaValid && m_denominator.IsFormulaValid;
                }
            }

            public override string CreateFormula()
            {
                ExcelFormat excelFormat = ExcelFormat.CreateInstance();
                // Comma placeholders are swapped for the language separator, and the French IF is
                // inserted: SI(B2 = 0; 0; 100 * A2 / B2).
                string formula = string.Format(excelFormat.IF + "({1} = 0, 0, 100 * {0} / {1})",
                    m_numerator.CellString, m_denominator.CellString);
                // Replaces every comma, so the template must contain commas only as argument
                // separators.
                formula = formula.Replace(",", excelFormat.FormulaCellSep);

                return formula;
            }

            public override void UpdateFormulaRow(int startIndex, int rowDiff)
            {
                m_numerator.UpdateFormulaRow(startIndex, rowDiff);
                m_denominator.UpdateFormulaRow(startIndex, rowDiff);
            }
        }
    }
}
