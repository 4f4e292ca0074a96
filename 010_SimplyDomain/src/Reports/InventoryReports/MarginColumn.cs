/*
 * A report column whose value is the margin or markup of two summary values, computed by
 * InventUnitsSupport.CalcMarginOrMarkup. When the report is laid out as transposed columns, the
 * column emits a spreadsheet formula instead. Inside it, MarginFormula builds an IF formula that
 * picks markup or margin from the company's UseMarkup setting. It refers to the two cells through
 * single-cell formulas and keeps those references right as rows shift.
 */
using System;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;

namespace Simply.Domain.Reports.InventoryReports
{
    public class MarginColumn : CalculatedByTwoValuesColumn
    {
        #region Constructors

        public MarginColumn(int id, string header, int width, ISummaryValue col1, ISummaryValue col2) : base(id, header, width, col1, col2) { }

        #endregion

        #region Functions

        public override double GetValue(object obj)
        {
            return base.GetValue(obj);
        }

        /// <summary>
        /// This method is called when the transposed columns are created. The MarginFormula is the custom class to create the formula.
        /// </summary>
        public override Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Formula CreateFormula(int rowIndex, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportViewer viewer)
        {
            // Column1 becomes the numerator cell and Column2 the denominator cell, both in the
            // given row.
            return new MarginFormula(viewer.FormulaCellMap, rowIndex, Column1.ID, Column2.ID);
        }

        #endregion

        #region Private Methods

        protected override double Calc(double val1, double val2)
        {
            return InventUnitsSupport.CalcMarginOrMarkup(val1, val2);
        }

        #endregion

        #region The MarginFormula calculates Margin or Markup correctly

        private class MarginFormula : Formula
        {
            private SingleCellFormula m_numerator;
            private SingleCellFormula m_denominator;

            public MarginFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn, int denominatorColumn)
                : base(cellMap)
            {
                m_numerator = new SingleCellFormula(cellMap, numeratorColumn, rowIndex);
                m_denominator = new SingleCellFormula(cellMap, denominatorColumn, rowIndex);
            }

            #region IFormula Members

            public override bool IsFormulaValid
            {
                // The formula can be used only when both cell references are valid.
                get { return m_numerator.IsFormulaValid && m_denominator.IsFormulaValid; }
            }

            public override string CreateFormula()
            {
                string excelFormula = "";
                ExcelFormat format = ExcelFormat.CreateInstance();

                if(CompOther.Instance.UseMarkup)
                {
                    // Markup divides by the second cell: 150 and 100 give 100 * 50 / 100 = 50. The
                    // IF returns 0 when that cell is 0, so the spreadsheet never divides by zero.
                    excelFormula = String.Format(format.IF + "({1} = 0, 0, 100 * ({0} - {1}) / {1})", m_numerator.CellString, m_denominator.CellString);
                }
                else
                {
                    // Margin divides by the first cell: 150 and 100 give 100 * 50 / 150 = 33.33.
                    // The result is 0 when that cell is 0.
                    excelFormula = String.Format(format.IF + "({0} = 0, 0, 100 * ({0} - {1}) / {0})", m_numerator.CellString, m_denominator.CellString);
                }
                // Every comma in the built text is replaced, so the argument separators match the
                // format's cell separator.
                excelFormula = excelFormula.Replace(",", format.FormulaCellSep);

                return excelFormula;
            }

            public override void UpdateFormulaRow(int startIndex, int rowDiff)
            {
                // Both references are shifted together, so after rows are inserted they still
                // point at the same row.
                m_numerator.UpdateFormulaRow(startIndex, rowDiff);
                m_denominator.UpdateFormulaRow(startIndex, rowDiff);
            }

            #endregion
        }

        #endregion
    }
}
