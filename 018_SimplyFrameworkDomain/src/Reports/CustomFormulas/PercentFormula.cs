using System;
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Framework.Domain.Reports.CustomFormulas
{
    /// <summary>
    /// Creates a formula to calculate a percentage
    /// </summary>
    public class PercentFormula : Formula
    {
        private Formula m_numerator;
        private Formula m_denominator;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cellMap">A FormulaCellMap containing the cells in which the formula will be created</param>
        /// <param name="rowIndex">The index of the row in which the formula will be created</param>
        /// <param name="numeratorColumn">The column containing the cell to be used for the numerator</param>
        /// <param name="denominatorColumn">The column containing the cell to be used for the denominator</param>
        public PercentFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn, int denominatorColumn)
            : base(cellMap)
        {
            // Each part is a single cell in the same row, identified by its column.
            this.m_numerator = new SingleCellFormula(cellMap, numeratorColumn, rowIndex);
            this.m_denominator = new SingleCellFormula(cellMap, denominatorColumn, rowIndex);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cellMap">A FormulaCellMap containing the cells in which the formula will be created</param>
        /// <param name="rowIndex">The index of the row in which the formula will be created</param>
        /// <param name="numeratorColumn1">The left column containing the cell to be used in the numerator</param>
        /// <param name="numeratorColumn2">The right column containing the cell to be used in the numerator</param>
        /// <param name="denominatorColumn1">The left column containing the cell to be used in the denominator</param>
        /// <param name="denominatorColumn2">The right column containing the cell to be used in the denominator</param>
        public PercentFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn1, int numeratorColumn2, int denominatorColumn1, int denominatorColumn2)
            : base(cellMap)
        {
            // One list is reused: it is cleared after the numerator is built. This assumes
            // OperatorCompositeFormula copies the columns it is given, because otherwise both
            // parts would end up sharing the denominator columns.
            List<int> columns = new List<int>(2);
            columns.Add(numeratorColumn1);
            columns.Add(numeratorColumn2);
            // The numerator is the sum of two cells in the row, numeratorColumn1 plus
            // numeratorColumn2.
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
                // The percentage is only valid when both parts can be evaluated.
                return (m_numerator.IsFormulaValid && m_denominator.IsFormulaValid);
            }
        }

        /// <summary>
        /// Creates the formula represented in your class.
        /// Creates a formula of the form =IF(denom = 0, 0, 100 * num / denom).
        /// </summary>
        /// <returns>Excel Formula as a string, without the equal sign (=)</returns>
        public override string CreateFormula()
        {
            ExcelFormat excel = Sage.Simply.DataViewerFramework.Domain.DisplayInfos.ExcelFormat.CreateInstance();
            // The guard returns 0 instead of a division error when the denominator is 0. For a
            // numerator of 25 and a denominator of 200, the result is 100 * 25 / 200, which is
            // 12.5.
            string formula = string.Format(excel.IF + "({1} = 0, 0, 100 * {0} / {1})", m_numerator.CreateFormula(), m_denominator.CreateFormula());
            // Commas are written first and then swapped for the locale's argument separator. Any
            // comma inside the component formulas is swapped as well.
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
            // Both parts must be shifted together, or the formula would mix references from before
            // and after rows were inserted.
            m_numerator.UpdateFormulaRow(startIndex, rowDiff);
            m_denominator.UpdateFormulaRow(startIndex, rowDiff);
        }
    }
}
