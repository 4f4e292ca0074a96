using System;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Class encapsulates the notion of Spreadsheet rangeString with a start cell and end cell
    /// </summary>
    public class FormulaCellRange
    {
        #region Private Fields

        private SingleCellFormula m_fromCell;
        private SingleCellFormula m_toCell;
        #endregion

        #region Public Properties

        /// <summary>
        /// Flag to evaluate that both the from and to cell are valid.  Since single cell handles the validity based
        /// on column ids, at present the column id is the determining factor for range validity
        /// </summary>
        public bool IsRangeValid
        {
            // A missing cell throws here, even though RangeString tolerates nulls.
            get { return this.FromCell.IsFormulaValid && this.ToCell.IsFormulaValid; }
        }

        /// <summary>
        /// The starting/first cell of the range
        /// </summary>
        public SingleCellFormula FromCell
        {
            get { return m_fromCell; }
            set { m_fromCell = value; }
        }

        /// <summary>
        /// The ending/last cell of the range
        /// </summary>
        public SingleCellFormula ToCell
        {
            get { return m_toCell; }
            set { m_toCell = value; }
        }

        /// <summary>
        /// returns a String representing this rangeString, will return an empty string
        /// if neither the from or to cell are defined.
        /// </summary>
        public string RangeString
        {
            get
            {
                // A range with one end missing collapses to that single cell, for example A5
                // rather than A5:A5.
                if (this.FromCell == null && this.ToCell == null)
                    return "";

                if (this.FromCell == null)
                    return this.ToCell.CellString;

                if (this.ToCell == null)
                    return this.FromCell.CellString;



                // A full range gives a form such as B2:B9.
                return this.FromCell.CellString + ":" + this.ToCell.CellString;
            }
        }


        #endregion

        #region Public Methods

        /// <summary>
        /// Updates the from and to cell based on newly inserted row.  If row is inserted
        /// in the middle of the range everything from the new row inculsively to end row
        /// will be incremented
        /// </summary>
        /// <param name="startIndex">row that was inserted</param>
        /// <param name="rowDiff">normally 1 and indicates how many rows were inserted</param>
        public virtual void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            // Both ends shift, so a row inserted inside the range widens it and one inserted
            // before it moves it.
            m_fromCell.UpdateFormulaRow(startIndex, rowDiff);
            m_toCell.UpdateFormulaRow(startIndex, rowDiff);
        }

        #endregion
    }
}
