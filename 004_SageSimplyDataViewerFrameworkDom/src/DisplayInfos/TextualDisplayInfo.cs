using System;
using System.Text;
using System.IO;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos //can't currently go in a viewer-namespace as only the viewers client-classes know of it
{
    /// <summary>
    /// Encapsulates functionality to exporting Textual Data (non-graphical)
    /// </summary>
    public abstract class TextualDisplayInfo : ExportDisplayInfo
    {
        #region Private Fields

        private StreamWriter m_writer;
        private int m_lastExportRow;
        /// <summary>
        /// -1 marks that no column has been written yet, since 0 is a valid column.
        /// </summary>
        private int m_lastExportCol = -1;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TextualDisplayInfo(String fileName) : base(fileName)
        {
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Derived classes use this to write out textual content
        /// </summary>
        protected StreamWriter Writer
        {
            get { return m_writer; }
        }

        /// <summary>
        /// The row index of the last cell that was exported
        /// </summary>
        protected int LastExportRow
        {
            get { return m_lastExportRow; }
            set { m_lastExportRow = value; }
        }

        /// <summary>
        /// The column index of the last cell that was exported
        /// </summary>
        protected int LastExportCol
        {
            get { return m_lastExportCol; }
            set { m_lastExportCol = value; }
        }

        #endregion

        #region Public Overridden Methods
        /// <summary>
        /// Always allow dynamic widths for textual display info
        /// </summary>
        /// <returns></returns>
        public override bool CalculateWidth()
        {
            return true;
        }
        /// <summary>
        /// Prepare this object for exporting, creates a file for writing
        /// </summary>
        public override void Initialize()
        {
            // call base class Initialize to Initialize ExportFileExt
            base.Initialize();
            // Create stream to write to file
            Encoding encoding = Encoding.Default;
            // The file is overwritten, not appended, and uses the system's default code page.
            m_writer = new StreamWriter(FileName, false, encoding);
        }

        /// <summary>
        /// Close the specified file and ensure that no data gets lost.
        /// </summary>
        /// <param name="aborted">Flag to indicate that writing has been interupted</param>
        public override void CleanUp(bool aborted)
        {
            // Writer is null if Initialize was never run; closing it also flushes, and the
            // explicit flush is kept alongside.
            if (Writer != null)
            {
                Writer.Flush();
                Writer.Close();
            }
        }
        #endregion
    }
}
