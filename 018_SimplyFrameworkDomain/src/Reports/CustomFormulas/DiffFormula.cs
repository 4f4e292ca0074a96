using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Framework.Domain.Reports.CustomFormulas
{
    /// <summary>
    /// Creates a formula to calculate the difference of two sets of values
    /// </summary>
    public class DiffFormula : Formula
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
        public DiffFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn, int denominatorColumn)
            : base(cellMap)
        {
            this.m_numerator = new SingleCellFormula(cellMap, numeratorColumn, rowIndex);
            this.m_denominator = new SingleCellFormula(cellMap, denominatorColumn, rowIndex);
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
        public DiffFormula(FormulaCellMap cellMap, int rowIndex, int numeratorColumn1, int numeratorColumn2, int denominatorColumn1, int denominatorColumn2)
            : base(cellMap)
        {
            // The same list is cleared and refilled for the second part, so the composite formula
            // is assumed to copy the list.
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
                return (m_numerator.IsFormulaValid && m_denominator.IsFormulaValid);
            }
        }

        /// <summary>
        /// Creates the formula represented in your class.
        /// Creates a formula of the form =num - denom.
        /// </summary>
        /// <returns>Excel Formula as a string, without the equal sign (=)</returns>
        public override string CreateFormula()
        {
            // The "numerator" and "denominator" names are only reused here: the result is a plain
            // subtraction with no division. The output has no IF, so no separator substitution is
            // needed. For 150 and 120, the result is 30.
            return string.Format("{0} - {1}", m_numerator.CreateFormula(), m_denominator.CreateFormula());
        }

        /// <summary>
        /// Updates this Formula if the component formulas were the range of cells over which to perform the calculation rather than a list of individual cells
        /// </summary>
        /// <param name="startIndex">The index indicating where in the row the rows were modified</param>
        /// <param name="rowDiff">The number of rows added/removed</param>
        public override void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            // Both operands are moved together when rows are added or removed.
            m_numerator.UpdateFormulaRow(startIndex, rowDiff);
            m_denominator.UpdateFormulaRow(startIndex, rowDiff);
        }
    }
}
