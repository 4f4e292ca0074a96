namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    //
    // Summary:
    //     Class representing a single excel cell or range.
    public class SingleCellFormula : Formula
    {
        /// <summary>
        /// Logical indexes that CellMap maps to sheet positions when the address is read.
        /// </summary>
        private int m_column = 0;
        private int m_row = 0;
        private static string columnLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public SingleCellFormula(FormulaCellMap cellMap)
            : base(cellMap)
        {
        }

        public SingleCellFormula(FormulaCellMap cellMap, int column, int row)
            : base(cellMap)
        {
            m_column = column;
            m_row = row;
        }

        public override bool IsFormulaValid
        {
            get
            {
                // A negative mapped position marks a column or row that is not on the exported
                // sheet.
                return !(Column < 0 || Row < 0);
            }
        }

        //
        // Summary:
        //     The column that the cell is located at.
        public int Column
        {
            get { return CellMap.GetColumnNumber(m_column); }
        }

        //
        // Summary:
        //     The the row that the cell is located at.
        public int Row
        {
            get { return CellMap.GetRowNumber(m_row); }
        }

        //
        // Summary:
        //     The excel system format address of the cell. For example "A1"
        public string CellString
        {
            get
            {
                return ColumnLetter + RowNumber;
            }
        }

        //
        // Summary:
        //     The letter of its column.
        public string ColumnLetter
        {
            get
            {
                // Two-letter addresses only: 27 gives "AB" (1 and 1). Past 701 (ZZ) the first
                // index falls outside the 26 letters.
                int column = Column / 26;
                int letNum = Column - column * 26;
                if (column != 0)
                {
                    return string.Format("{0}{1}", columnLetters[column - 1], columnLetters[letNum]);
                }
                else
                {
                    return string.Format("{0}", columnLetters[letNum]);
                }
            }
        }

        //
        // Summary:
        //     The row number.
        public string RowNumber
        {
            get
            {
                // Rows are zero-based inside the code, and sheet rows start at 1: row 0 gives "1".
                return (Row + 1).ToString();
            }
        }

        //
        // Summary:
        //     Creates the formula.
        //
        // Returns:
        //     Returns the created formula.
        public override string CreateFormula()
        {
            return CellString;
        }

        public override void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            // Rows inserted or removed at startIndex or later shift this reference by rowDiff, and
            // earlier rows are left alone.
            if (m_row >= startIndex)
            {
                m_row += rowDiff;
            }
        }
    }
}
