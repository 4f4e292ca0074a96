/*
 * A base class for export targets that draw nothing themselves and use DrawCell only for progress
 * and abort checks. Each time the cell row changes, progress is sent to the IReportProgress on a
 * 0–1000 scale against MaxProgress. After each cell, a user abort raises ExportAbortedException,
 * which DataViewer.Export catches before it calls CleanUp(true). MeasureStringBasedOnDisplay
 * measures text in points with a display device context made for each call.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	/// <summary>
	/// Encapsulates the DrawCalls so that it can be Exported for printing,
	/// pdf display, html output, text output, etc.
	/// </summary>
	public abstract class ExportDisplayInfo : DisplayInfo
	{
		#region Private Data

		private String m_fileName;
		private List<TableColumn> m_displayColumns;

		private IReportProgress m_progress;
		/// <summary>
		/// Starts at 0, so cells on row 0 send no progress update until the row changes.
		/// </summary>
		private int m_currentRow;
       
		#endregion

		#region Construction/Destruction

		public ExportDisplayInfo(String filename)
		{
			m_fileName = filename;
		}

		#endregion

		#region Properties

		/// <summary>
		/// List of TableColumns to export
		/// </summary>
		public List<TableColumn> ExportDisplayColumns
		{
			get { return m_displayColumns; }
			set { m_displayColumns = value; }
		}

		/// <summary>
		/// Determines if this process has been aborted by the user.
		/// </summary>
		public bool IsAborted
		{
			get { return (m_progress != null && m_progress.IsAborted); }
		}
        
		public IReportProgress Progress
		{
			get { return m_progress; }
			set { m_progress = value; }
		}

		protected string FileName
		{
			get { return m_fileName; }
		}

		protected virtual int MaxProgress
		{
			get { return MaxScroll.VScrollItems; }
		}

        #endregion

        #region Public Methods

		public virtual void Initialize()
		{ }

		public override void DrawLine(Pen pen, Point from, Point to)
		{ }

		public override void FillRectangle(Color fillColor, Rectangle rect)
		{ }

		public override void DrawRectangle(Color borderColor, Rectangle rect)
		{ }

		public override void FillPie(Color color, Rectangle rect, double startDeg, double endDeg)
		{ }

		public override void DrawCell(CellComponent cell)
		{
			if (m_currentRow != cell.Row)
			{
				UpdateProgress(cell.Row);
			}

			m_currentRow = cell.Row;
            
			// Checked on every cell, not only on row changes, so an abort stops the export at the
			// next cell drawn.
			if (IsAborted)
			{
				throw new ExportAbortedException();
			}
		}

		/// <summary>
		/// Indicates that more cell data is required for the export display info.
		/// </summary>
		public virtual bool CalculateWidth()
		{
			return false;
		}

		public abstract void CleanUp(bool aborted);

		#endregion

		#region Protected Methods

		protected Dimension MeasureStringBasedOnDisplay(string str, TextualStyle style)
		{
			// Empty text returns a default Dimension without creating a device context.
			if (str == "")
			{
				return new Dimension();
			}

			SizeF sizeStr = new SizeF();
			IntPtr hDC = Win32GdiInterop.CreateDC("DISPLAY", null, null, IntPtr.Zero);
			Graphics graphics = Graphics.FromHdc(hDC);
            
			// Points match the unit used by PageSetupInfo sizes.
			graphics.PageUnit = GraphicsUnit.Point;

			using (Font font = style.CreateFont())
			{
				sizeStr = graphics.MeasureString(str, font);
			}
            
			Dimension dimension = new Dimension(sizeStr.Width, sizeStr.Height);
            
			graphics.Dispose();
			Win32GdiInterop.DeleteDC(hDC);

			return dimension;
		}

		protected void UpdateProgress(int progress)
		{
			if (m_progress != null)
			{
				// A zero maximum skips the update, which avoids dividing by zero.
				if(MaxProgress != 0)
				{
					// Integer math: row 50 with MaxProgress 200 gives 50 * 1000 / 200 = 500.
					int currentProgress = (progress * 1000) / MaxProgress;

					m_progress.SetProgress(0, currentProgress);	
				}
			}
		}
		#endregion
	}

	public class ExportAbortedException : Exception
	{
		public ExportAbortedException()
			: base("Export was aborted")
		{ }
	}
}
