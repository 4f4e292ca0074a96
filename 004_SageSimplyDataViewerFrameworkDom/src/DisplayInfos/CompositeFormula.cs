using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// An abstract base class that represents more than one formula that must be used together in one formula.
    /// Examples are Label and Total formula because it consists to two or more formula and a text label.
    /// Operation formulas are also CompositeFormula since it does an operator on two different formula
    /// (e.g. ColumnA - ColumnB)
    /// </summary>
    public abstract class CompositeFormula : Formula
    {
        #region Private Fields
        private List<Formula> m_formulaList;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor - Initializes the Formula with the cell map and creates an
        /// empty list for formulas
        /// </summary>
        /// <param name="cellMap">Map to find spreadsheet column name(e.g. A) based on column id</param>
        public CompositeFormula(FormulaCellMap cellMap) :
            base(cellMap)
        {
            m_formulaList = new List<Formula>();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Returns true if all formulas inside this composite formula are valid,
        /// otherwise returns false
        /// </summary>
        public override bool IsFormulaValid
        {
            get
            {
                // An empty list is invalid, so a composite with no parts never produces a formula.
                bool valid = this.FormulaList.Count > 0;
                foreach (Formula f in FormulaList)
                {
                    valid &= f.IsFormulaValid;
                }
                return valid;
            }
        }

        /// <summary>
		/// Gets or sets a list of the formulas 
		/// </summary>
        public List<Formula> FormulaList
        {
            get { return m_formulaList; }
            set{ m_formulaList = value; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Called when new rows are inserted between the formulas.  This simply cascades
        /// the call to all the inner formulas
        /// </summary>
        /// <param name="startIndex">index of inserted row</param>
        /// <param name="rowDiff">normally 1</param>
        public override void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            // Uses the field directly, so setting FormulaList to null will throw here.
            foreach (Formula f in m_formulaList)
            {
                f.UpdateFormulaRow(startIndex, rowDiff); 
            }
        }
        #endregion
    }
}
