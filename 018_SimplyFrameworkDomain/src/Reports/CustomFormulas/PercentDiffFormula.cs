using System;
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Framework.Domain.Reports.CustomFormulas
{
    /// <summary>
    /// Creates a Formula to calculate the percentage difference between two sets of values
    /// </summary>
    public class PercentDiffFormula : Formula
    {
        private Formula m_numerator;
        private Formula m_denominator;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cellMap">A FormulaCellMap containing the cells in which the formula will be created</param>
        /// <param name="rowIndex">The row into which you want the final formula to be inserted</param>
        /// <param name="numeratorColumn">The column containing the cell to be used for the numerator</param>
        /// <param name="denominatorColumn">The column containing the cell to be used for the denominator</param>
        public PercentDiffFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn, int denominatorColumn)
            : base(cellMap)
        {
            m_numerator = new SingleCellFormula(cellMap, numeratorColumn, rowIndex);
            m_denominator = new SingleCellFormula(cellMap, denominatorColumn, rowIndex);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cellMap">A FormulaCellMap containing the cells in which the formula will be created</param>
        /// <param name="rowIndex">The row into which you want the final formula to be inserted</param>
        /// <param name="numeratorColumn1">The left column containing the cell to be used in the numerator</param>
        /// <param name="numeratorColumn2">The right column containing the cell to be used in the numerator</param>
        /// <param name="denominatorColumn1">The left column containing the cell to be used in the denominator</param>
        /// <param name="denominatorColumn2">The right column containing the cell to be used in the denominator</param>
        public PercentDiffFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn1, int numeratorColumn2, int denominatorColumn1, int denominatorColumn2)
            : base(cellMap)
        {
            // The list is reused after Clear, which relies on OperatorCompositeFormula not keeping
            // a live reference to it.
            List<int> columns = new List<int>(2);
            columns.Add(numeratorColumn1);
            columns.Add(numeratorColumn2);
            this.m_numerator = new OperatorCompositeFormula(cellMap, OperatorCompositeFormula.OperatorType.Add, rowIndex, columns);

            columns.Clear();
            columns.Add(denominatorColumn1);
            columns.Add(denominatorColumn2);
            this.m_denominator = new OperatorCompositeFormula(cellMap, OperatorCompositeFormula.OperatorType.Add, rowIndex, columns);
        }

        /// <summary>
        /// Gets whether this Formula is valid for calculation purposes - determined by the validity of the component formulas
        /// </summary>
        public override bool IsFormulaValid
        {
            get
            {
                // The formula is valid only if both the numerator and denominator parts are valid.
                return (m_numerator.IsFormulaValid && m_denominator.IsFormulaValid);
            }
        }

        /// <summary>
        /// Creates the formula represented in your class.
        /// Creates a formula of the form =IF(denom = 0, 0, 100 * (num - denom) / denom).
        /// </summary>
        /// <returns>Excel Formula as a string, without the equal sign (=)</returns>
        public override string CreateFormula()
        {
            ExcelFormat excel = Sage.Simply.DataViewerFramework.Domain.DisplayInfos.ExcelFormat.CreateInstance();
            // The denominator is the baseline. For a numerator of 150 and a denominator of 120,
            // the result is 100 * (150 - 120) / 120, which is 25. A zero baseline gives 0 rather
            // than a division error.
            string formula = string.Format(excel.IF + "({1} = 0, 0, 100 * ({0} - {1}) / {1})", m_numerator.CreateFormula(), m_denominator.CreateFormula());
            // Every comma is replaced with the locale separator, including any commas inside the
            // component formulas.
            formula = formula.Replace(",", excel.FormulaCellSep);
            return formula;
        }

        /// <summary>
        /// Updates this Formula if the component formulas were the range of cells over which to perform the calculation rather than a list of individual cells
        /// </summary>
        /// <param name="startIndex">The index indicating where in the row the rows were modified</param>
        /// <param name="rowDiff">The number of rows added/removed</param>
        public override void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            // Both references are shifted together so that the comparison stays on the same row.
            m_numerator.UpdateFormulaRow(startIndex, rowDiff);
            m_denominator.UpdateFormulaRow(startIndex, rowDiff);
        }
    }
}
