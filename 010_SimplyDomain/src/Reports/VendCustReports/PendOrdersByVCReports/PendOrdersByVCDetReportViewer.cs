using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
	/// <summary>
	/// Tabular viewer for the detail report that uses its own row type, so the quantity column can
	/// be blanked per row.
	/// </summary>
	public class PendOrdersByVCDetReportViewer : SimplyTabularReportViewer
	{
		#region Constructors and Destructors
		public PendOrdersByVCDetReportViewer(RawData rawData, DataViewerDescriptor descriptor)
			: base(rawData, descriptor)
		{
		}
		#endregion

		#region Protected Methods
		protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
		{
			return new PendOrdersByVCDetailRowInfo(rawDataIdx, this);
		}
		protected override void AddDetailRowInfo(int rawDataIdx)
		{
			base.AddDetailRowInfo(rawDataIdx);
			// Relies on base.AddDetailRowInfo having just appended a row built by
			// CreateDetailRowInfo; any other row type makes cur null and the next line throws.
			PendOrdersByVCDetailRowInfo cur = this.GeneratedRowInfos[this.GeneratedRowInfos.Count-1] as PendOrdersByVCDetailRowInfo;
			// Forces the quantity column into each detail row so CreateCellForColumn gets to blank
			// it.
			cur.ColumnsToInclude.Add(PendOrdersByVCDetailRowInfo.QtyColumnId);
		}
		#endregion
	}
	
	/// <summary>
	/// Suppresses the quantity if is is Back-Ordered
	/// </summary>
	public class PendOrdersByVCDetailRowInfo : TableRowInfo
	{
		/// <summary>
		/// Must match the ID of the quantity column in the report layout, or nothing is suppressed.
		/// </summary>
		internal const int QtyColumnId = 4;

		public PendOrdersByVCDetailRowInfo(int origRowIdx, TabularReportViewer viewer)
			: base(origRowIdx, viewer)
		{
		}
		public PendOrdersByVCDetailRowInfo(int origRowIdx, TabularReportViewer viewer, 
			System.Collections.Generic.List<int> colsToInclude)
			: base(origRowIdx, viewer, colsToInclude)
		{
		}

		/// <summary>
		/// Create a CellComponent for a particular table column given the DisplayInfo and
		/// knowledge of where the cell should be located.
		/// </summary>
		/// <param name="data">RawData instance.</param>
		/// <param name="col">The column for which the cell is created.</param>
		/// <param name="x">Where this TableRowInfo instance should be drawn.</param>
		/// <param name="y">Where this TableRowInfo instance should be drawn.</param>
		/// <param name="displayInfo">The DisplayInfo which corresponds to the desired output such
		/// as unicode text or a SimplyReport.</param>
		/// <returns>A CellComponent which can draw its contents in the table using <paramref name="displayInfo"/> and
		/// is located at (<paramref name="x"/>, <paramref name="y"/>).</returns>
		protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, 
			int x, int y, DisplayInfo displayInfo)
		{
			CellComponent cell = base.CreateCellForColumn (data, col, x, y, displayInfo);
			// Only the quantity column is changed; every other cell is returned as the base built
			// it.
			if (col.ID == QtyColumnId)
			{
				DoubleCell dblCell = cell as DoubleCell;
				// Cells that are not DoubleCell are left untouched.
				if (dblCell != null)
				{
					// The value is forced to zero and the zero string is made empty, so the cell
					// prints blank rather than "0".
					dblCell.Value = 0.0;
					// Set the 0 String to empty
					dblCell.DecFormat.ZeroString = "";
				}
			}
			return cell;
		}
	}
}
