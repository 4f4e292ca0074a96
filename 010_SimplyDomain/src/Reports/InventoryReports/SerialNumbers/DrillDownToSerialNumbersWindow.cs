using System;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
	/// <summary>
	/// <para>Models the drill down to the individual serial numbers window.</para>
	/// </summary>
	[Serializable]
	public class DrillDownToSerialNumbersWindow : DrillDownToBooks
	{
		#region Member Fields

		/// <summary>
		/// This drilldown keeps its own IDs and does not set BookToOpen or DrillToID.
		/// </summary>
		private int m_inventoryId;
		private int m_serialNumId;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DrillDownToSerialNumbersWindow"/> class.
		/// </summary>
		/// <param name="InventoryId">The inventory item.</param>
		/// <param name="SerialNumId">The serial num.</param>
		public DrillDownToSerialNumbersWindow(int InventoryId, int SerialNumId)
		{
			m_inventoryId = InventoryId;
			m_serialNumId = SerialNumId;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the inventory id.
		/// </summary>
		/// <value>The id of the inventory item.</value>
		public int InventoryId
		{
			get { return m_inventoryId; }
			set { m_inventoryId = value; }
		}

		/// <summary>
		/// Gets or sets the serial number Id.
		/// </summary>
		/// <value>The serial number id.</value>
		public int SerialNumberId
		{
			get { return m_serialNumId; }
			set { m_serialNumId = value; }
		}

		/// <summary>
		/// Return the status string for the Legacy Window.
		/// </summary>
		/// <value>The status string.</value>
		public override string StatusString
		{
			get { return SimplyLanguage.Instance.GetString("NET_Reports", "RPT_DDSTATUS_SNUM"); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Handles the drilldown.
		/// </summary>
		/// <param name="reportHandle">The win handle.</param>
		public override void DoDrill(IntPtr reportHandle)
		{
			// The company's inventory-locations setting is passed so the window opens in the
			// matching mode.
			SAWindowManager.DrillToSerialNumbersWin(reportHandle, true,
				InventoryId, SerialNumberId, CompOther.Instance.UseInvLocations);
		}

		#endregion
	}
}
