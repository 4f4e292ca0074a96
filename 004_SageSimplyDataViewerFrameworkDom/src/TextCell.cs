/*
 * Cell holding a plain string that is displayed as it is and exported to Excel with the "General"
 * format unless another format is set.
 */
using System.Diagnostics;

namespace Sage.Simply.DataViewerFramework.Domain
{
	[DebuggerDisplay("exportcol:{ExportColumn} text:{m_text}")]
	public class TextCell : CellComponent
	{
		private const string DEFAULTEXCELFORMAT = "General";

		private string m_text;
		private string m_excelFormat;

		/// <summary>
		/// Builds a cell with no parent, no bounds and export column -1.
		/// </summary>
		public TextCell(string text)
			: base(null, null, -1)
		{
			m_text = text;
		}

		public TextCell(DisplayComponent parent, string text, Bounds bounds, short exportCol) : base(parent, bounds, exportCol)
		{
			m_text = text;
		}

		public virtual string Text
		{
			get { return m_text; }
			set { m_text = value; }
		}

        /// <summary>
        /// The string to use when exporting to Excel with the OLE interface
        /// </summary>
        public override string ExcelFormatString
        {
            get
            {
                // A format that was never set, or was set to null, falls back to the default, so
                // this getter never returns null.
                if (m_excelFormat == null)
                    return DEFAULTEXCELFORMAT;
                return m_excelFormat;
            }
            set
            {
                m_excelFormat = value;
            }
        }

		public override string DisplayString
		{
			get { return Text; }
		}
	}
}
