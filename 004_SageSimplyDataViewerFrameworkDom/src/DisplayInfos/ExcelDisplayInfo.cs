/*
 * Writes the exported cells to a spreadsheet through an ExcelEngine, trying Excel2000 first when
 * asked and falling back to ExcelOld when its init fails. Cell rows are shifted to 1-based
 * numbers, and columns past 256 are skipped or clipped. The layout constructors set frozen columns
 * and column widths up front; DrawCell and FormatRow then feed in values and row styles, and
 * CleanUp runs last to format, save and dispose the engine.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public class ExcelDisplayInfo : ExportDisplayInfo
    {
        #region Constants
        /// <summary>
        /// Added to the 0-based cell row so the engine gets 1-based rows; row 0 becomes row 1.
        /// </summary>
        private const int ROWOFFSET = 1;
        /// <summary>
        /// Highest column number the engine is given; cells and row ranges beyond it are dropped or
        /// clipped.
        /// </summary>
        private const int MAXCOLUMNS = 256;
        #endregion

        #region Constructors
        public ExcelDisplayInfo(string fileName, bool isExcel2 )
            : base(fileName)
		{
			if( isExcel2 )
			{
                m_engine = new Excel2000(fileName);
				// A successful Excel2000 init ends the constructor; otherwise the ExcelOld engine
				// replaces it.
				if( m_engine.ExcelInit() )
				{
					return;
				}
			}

            m_engine = new ExcelOld(fileName);
			m_engine.ExcelInit();
		}

        /// <param name="freezeCols">number of columns to freeze after, start counting at 1</param>
        public ExcelDisplayInfo(string fileName, bool isExcel2, List<HAlign> headerRows, int columnHeaderRows, List<HAlign> footerRows, int freezeCols ) : this( fileName, isExcel2 )
        {
            m_engine.ExcelSetup( freezeCols, headerRows, columnHeaderRows, footerRows );
        }

        /// <summary>
        /// Freezes one column per grouping column, then numbers columns from 1: groupings get width
        /// 20 and other columns Width/5, so a 100-pixel column gets 20; it stops once column 256 is
        /// defined.
        /// </summary>
        public ExcelDisplayInfo(string fileName, bool isExcel2, List<HAlign> freezeRows, int columnHeaderRows, List<HAlign> footerRows, List<TableColumn> grpCols, List<TableColumn> cols ) : this( fileName, isExcel2, freezeRows, columnHeaderRows, footerRows, grpCols.Count )
        {
                int colCnt = 1;

                foreach ( TableColumn tc in grpCols)	
                {
                    m_engine.DefineColumn( colCnt, 20 ); // default groupings to a larger size
                    if ( ++colCnt > MAXCOLUMNS ) break;
                }

                if ( colCnt <=MAXCOLUMNS )
                {
                    foreach ( TableColumn tc in cols)	
                    {
                        m_engine.DefineColumn( colCnt, tc.Width/5 ); // columns are ~5 pixels per character
                        if ( ++colCnt > MAXCOLUMNS ) break;
                    }
                }
        }

        #endregion

        #region Overrides
        public override void FormatRow(RowComponent rowComp)
        {
            base.FormatRow (rowComp);

            if ( rowComp.Components.Count > 0 )
            {
                // the last column is always in the last component (as opposed to the ExportColumn which is the number of the last column)
                CellComponent cell = rowComp.Components[ rowComp.Components.Count -1 ] as CellComponent; //there should always be an ordered list!
                // The range runs from column 1 to the last cell's ExportColumn + 1, capped at 256;
                // e.g. ExportColumn 300 gives 256.
                m_engine.ExcelFormatRow(1, Math.Min(MAXCOLUMNS, cell.ExportColumn + 1 ), cell.Row + ROWOFFSET, rowComp.Style ); //exported rows are 1 based
            }
        }

        public override void DrawCell(CellComponent cell)
        {
            base.DrawCell(cell);

            int column = cell.ExportColumn + 1;
            int row = cell.Row + ROWOFFSET; //exported rows are 1 based

            if ( column > MAXCOLUMNS )
            {
                return;
            }

            TextualStyle rowStyle = null;
            if ( cell.Parent != null )
            {
                rowStyle = cell.Parent.Style;
            }
            
            // A formula is written only when the cell has a valid one and the engine supports
            // formulas; otherwise the text goes in, as the OLE variant when the engine uses OLE
            // automation.
            if ( cell.Formula != null && m_engine.SupportsFormulas() && cell.Formula.IsFormulaValid )
            {
                m_engine.ExcelString(cell.Formula.FormulaPrefix + cell.Formula.CreateFormula(), column, row, cell.TextStyle, rowStyle, cell.Underlining );
            }
            else
            {
                if ( m_engine.UseOleAutomation )
                {
                    m_engine.ExcelString( cell.ExportOleString, column, row, cell.TextStyle, rowStyle, cell.Underlining );
                }
                else
                {
                    m_engine.ExcelString( cell.ExportString, column, row, cell.TextStyle, rowStyle, cell.Underlining );
                }
            }
			
                // Reached only for columns within the limit, so out-of-range cells get no cell
                // properties either.
                DrawCellCommon(cell);

        }

        public override void CleanUp( bool aborted )
        {
            // Final formatting is skipped on abort, but the file is still saved and the engine
            // disposed.
            if ( !aborted )
            {
                m_engine.FinalFormat();	
            }

            m_engine.ExcelEndAndSave();

            m_engine.Dispose();
        }
        #endregion
      
        #region Private Methods
        private void DrawCellCommon(CellComponent cell)
        {
            int column = cell.ExportColumn + 1;
            int row = cell.Row + ROWOFFSET; //exported rows are 1 based

            m_engine.SetCellProperties( column, row,  cell.ExcelFormatString );
        }
        #endregion

        private ExcelEngine m_engine;
    }
}
