using System;
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain
{
	/// <summary>
	/// A drawable cell that also supplies text and a format for spreadsheet export.
	/// </summary>
	public abstract class CellComponent : DisplayComponent
	{
		private CellUnderline m_underlining;
		private Formula m_formula;
		private bool m_connectLineToNext = false;
		/// <summary>
		/// -1 means the cell has no export column.
		/// </summary>
		private int m_exportCol = -1;

		public CellComponent(DisplayComponent parent, Bounds bounds, short exportCol)
			: base(parent, bounds)
		{
			m_exportCol = exportCol;
		}

        /// <summary>
        /// The string to use when exporting to Excel with the OLE interface
        /// </summary>
        public abstract string ExcelFormatString { get; set; }

		public bool ConnectLineToNext
		{
			get { return m_connectLineToNext; }
			set { m_connectLineToNext = value; }
		}

		public CellUnderline Underlining
		{
			get { return m_underlining; }
			set { m_underlining = value; }
		}

		public abstract string DisplayString
		{
			get;
		}

		public virtual Formula Formula
		{
			get { return m_formula; }
			set { m_formula = value; }
		}

		public virtual TextualStyle TextStyle
		{
			get { return Style; }
		}

		//Note: there may be multiple display/export columns
		//but we only use one of them here
		public int ExportColumn
		{
			get { return m_exportCol; }
			set { m_exportCol = value; }
		}

		/// <summary>
		/// Assumes the parent is a RowComponent; with any other parent this throws.
		/// </summary>
		public int Row
		{
			get { return (Parent as RowComponent).RowNum; }
		}

		public virtual string ExportString
		{
            // Line breaks are replaced by spaces so an exported cell stays on one line. A null
            // display string exports as an empty string.
            get { return (DisplayString == null) ? "" : DisplayString.Replace(Environment.NewLine, " "); }
        }

        /// <summary>
        /// This is the actual value that the Excel OLE interface should use.
        /// This value would overwrite the ExcelFormatString for the Text portion
        /// of the cell.
        /// </summary>
        public virtual string ExportOleString
        {
            get { return this.ExportString; }
        }
		public override void Display(DisplayInfo displayInfo)
		{
			base.Display(displayInfo);

			// Cells that lie entirely left of the visible area, or start at or past its right
			// edge, are skipped. Vertical position is not checked.
			if (ActualX + Bounds.Width <= 0)
				return;

			if (ActualX >= displayInfo.VisibleRect.Width)
				return;

			// Only draw if the cell is within the visible width
			displayInfo.DrawCell(this);
		}

		public override List<CellComponent> FindComponentsFromFindInfo(ScreenPrintDisplayInfo displayInfo)
		{
			if (displayInfo.FindInfo == null)
				return null;

			string cellString = DisplayString;
			string findString = displayInfo.FindInfo.FindText;

			if (cellString == null || cellString.Length == 0) return null;

			// Case is ignored by upper-casing both strings in the current culture.
			if (!displayInfo.FindInfo.MatchCase)
			{
				cellString = cellString.ToUpper();
				findString = findString.ToUpper();
			}

			if (cellString.Contains(findString))
			{
				List<CellComponent> list = new List<CellComponent>();
				list.Add(this);
				return list;
			}
			return null;
		}
	}
}
