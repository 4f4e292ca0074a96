using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Sage.Simply.DataViewerFramework.Domain;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Abstraction of the Excel Library to be used when exporting.
    /// </summary>
    public abstract class ExcelEngine : IDisposable
    {
        /// <summary>
        /// return true to indicate that ole-automation should be used to communicate with Excel,
        /// return false to use com
        /// </summary>
        public abstract bool UseOleAutomation{get;}

        #region Private & Protected Fields
 
        /// <summary>
        /// Index comments give the code's position in ExcelFormatList; callers pick a format by
        /// index, so the order must not change.
        /// </summary>
        private static string[] m_excelFormat =  { "General",                   //0
                                                     "0",                       //1
                                                     "#,##0.00 ;(#,##0.00)",    //2
                                                     "$#,##0.00 ;[red]($#,##0.00)",
                                                     "mm-dd-yy",
                                                     "\0"
                                                 };


        private string m_fileName; 
        #endregion


        public abstract bool ExcelInit();


        /// <summary>
        /// Defines formatting for an export page, including columns and headers
        /// </summary>
        /// <param name="numOfCols">the number of columns</param>
        /// <param name="headerRows">the number of header rows</param>
        /// <param name="numOfColumnHeaderRows">the number of column header rows</param>
        /// <param name="footerRows">the number of footer rows</param>
        public abstract bool ExcelSetup(int numOfCols, List<HAlign> headerRows, int numOfColumnHeaderRows,
            List<HAlign> footerRows);

        /// <summary>
        /// Defines how wide the column is
        /// </summary>
        public abstract bool DefineColumn(int columnIndex, int width);

        #region Introspection

        /// <summary>
        /// Engines return false by default, so formula cells are written as plain values unless an
        /// engine overrides this.
        /// </summary>
        public virtual bool SupportsFormulas()
        {
            return false; 
        }
        #endregion

        #region Text and formatting

        /// <summary>
        /// Formats a cell and all of the other columns in the specifed row to match its format.
        /// Used for the header and footer rows.
        /// </summary>
        /// <param name="col1">the first column</param>
        /// <param name="col2">the last column</param>
        /// <param name="row">the row index</param>
        /// <param name="style">the text style</param>
        public virtual void ExcelFormatRow(int col1, int col2, int row, TextualStyle style)
        {

        }

        /// <summary>
        /// Exports a string with the specified style 
        /// </summary>
        /// <param name="str">the string to be exported</param>
        /// <param name="column">the column index</param>
        /// <param name="row">the row index</param>
        /// <param name="style">The text style</param>
        /// <param name="underline">the underline style</param>
        public abstract void ExcelString(string str, int column, int row, TextualStyle style, 
            TextualStyle parentStyle,  
            CellUnderline underline);

        /// <summary>
        /// Exports a 32-bit integer to the spreadsheet with the specified style
        /// </summary>
        /// <param name="value">The integer value to be exported</param>
        /// <param name="column">The column index</param>
        /// <param name="row">The row index</param>
        /// <param name="style">The text style</param>
        public abstract void ExcelInt(Int32 value, int column, int row, TextualStyle style);

        /// <summary>
        /// Exports a double value to the spreadsheet with the specified style.
        /// </summary>
        /// <param name="value">The double value to be exported</param>
        /// <param name="column">The column index</param>
        /// <param name="row">The row index</param>
        /// <param name="style">The text style</param>
        public abstract void ExcelDouble(double value, int column, int row, TextualStyle style);

        /// <summary>
        /// Exports a DateTime object to the spreadsheet with the specified style.
        /// </summary>
        /// <param name="date">The date to be exported</param>
        /// <param name="column">Column index</param>
        /// <param name="row">Row index</param>
        /// <param name="style">Text style</param>
        public abstract void ExcelDate(DateTime date, int column, int row, TextualStyle style);

        /// <summary>
        /// Formats and export a double value as money.
        /// </summary>
        /// <param name="money">The value to be exported</param>
        /// <param name="column">Column index</param>
        /// <param name="row">Row index</param>
        /// <param name="style">Text style</param>
        /// <param name="showSymbol"></param>
        public virtual void ExcelMoney(double money, int column, int row, TextualStyle style, bool showSymbol)
        {}

        #endregion

        #region Excel Cell

        /// <summary>
        /// Sets excel's own properties for a cell (useful for large text cells, etc.):
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="format">the format of the cell</param>
        public virtual void SetCellProperties(int col, int row, String format)
        {
        }

        #endregion

        #region Termination
        /// <summary>
        /// Does the finishing touch to format the export file
        /// </summary>
        public virtual void FinalFormat()
        {
        }
       
        /// <summary>
        /// Ends the process of exporting.  Make any changes visible and saves if necessary
        /// </summary>
        public abstract bool ExcelEndAndSave();


        /// <summary>
        /// perform all the clean up activities on the excel export
        /// </summary>
        public abstract void Dispose();

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">name of the file to be exported or used in excel engine</param>
        public ExcelEngine(string fileName)
        {
            // The name is only stored here; subclasses decide when the file is created.
            m_fileName = fileName; 
        }

        #region Protected Properties

        protected string FileName
        {
            get { return m_fileName; }
        }
        /// <summary>
        /// Array of excel formatting codes
        /// </summary>
        protected string[] ExcelFormatList
        {
            get { return m_excelFormat; }
        }

        #endregion
    }
}
