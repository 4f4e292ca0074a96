namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Any formula that is computed downwards and not sideways is considered a ColumnFormula
    /// Examples are column totals or average of columns
    /// </summary>
    public abstract class ColumnFormula : Formula
    {
        #region Private Fields

        // The excel abstraction for rows and columns 
        private FormulaCellRange m_formulaRange; 
        #endregion

        #region Constructors

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="cellMap">map of spreadsheet column names to column ids</param>
        /// <param name="start">row that represents the beginning of the formula, the formula totals all the target cell
        /// starting with this row</param>
        /// <param name="end">row that represents the end of the formula, the formula totals all the target cell starting
        /// with this row</param>
        /// <param name="col"></param>
        public ColumnFormula(FormulaCellMap cellMap, int start, int end, int col) : 
            base(cellMap)
        {
            // Both ends share one column, so the range always runs vertically.
            m_formulaRange = new FormulaCellRange(); 
            m_formulaRange.FromCell = new SingleCellFormula(cellMap, col, start); 
            m_formulaRange.ToCell = new SingleCellFormula(cellMap, col, end); 
        } 
        #endregion

        #region Public Properties

        /// <summary>
        /// returns the rangeString object that encapsulates the start cell and end cell for this column formula
        /// </summary>
        public FormulaCellRange FormulaRange
        {
            get { return m_formulaRange;  }
        }

        /// <summary>
        /// check that the contituent parts of this formula are valid
        /// </summary>
        public override bool IsFormulaValid
        {
            get { return m_formulaRange.IsRangeValid; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Updates each cell rowString of the constituent parts of this column formula
        /// based on an inserted row
        /// </summary>
        /// <param name="startIndex">new row index that was just inserted</param>
        /// <param name="rowDiff">normally 1 and indicates how many new rows were inserted</param>
        public override void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            m_formulaRange.UpdateFormulaRow(startIndex, rowDiff);
        }
        #endregion
    }
}
