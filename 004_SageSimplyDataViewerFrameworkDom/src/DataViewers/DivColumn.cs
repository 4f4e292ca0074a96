using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing a column that displays the divisional result of double values.
    public class DivColumn : CalculatedByTwoValuesColumn
    {
        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.DivColumn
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
        //     The column of the divisor value.
        //
        //   col2:
        //     The column of the divider value.
        public DivColumn(int id, string header, int width, ISummaryValue col1, ISummaryValue col2)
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
            // Column1 supplies the numerator and Column2 the denominator.
            return new DivFormula(viewer.FormulaCellMap, rowIndex, Column1.ID, Column2.ID);
        }

        protected override double Calc(double val1, double val2)
        {
            if (val2 == 0)
            {
                // A zero divisor returns 0, as the exported IF formula does.
                return 0;
            }

            // For example, 150 and 4 give 37.5.
            return val1 / val2;
        }

        private class DivFormula : Formula
        {
            private SingleCellFormula m_numerator;
            private SingleCellFormula m_denominator;

            public DivFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn, int denominatorColumn)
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
                // In English this gives IF(B2 = 0, 0, A2 / B2). The French format turns it into SI
                // with ";".
                string formula = string.Format(excelFormat.IF + "({1} = 0, 0, {0} / {1})",
                    m_numerator.CellString, m_denominator.CellString);
                // Every comma, including the ones inside the template, becomes the language
                // separator.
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
