/*
 * Fills the inventory report list: AvailableReports is cleared, then each ReportSecurityUtil flag
 * found true adds one or two ReportItem entries built from fixed numbers. The resulting order
 * follows the order of the checks, not numeric order, so later entries can carry smaller numbers
 * than earlier ones.
 */
using Simply.Framework.Domain;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Reports
{
	public class InventoryReportDataModel : ReportDataModel
	{
		public InventoryReportDataModel()
		{

		}

		/// <summary>
		/// If every flag is false, the method leaves the list empty.
		/// </summary>
		public override void UpdateAvailableReportList()
		{
			// Without this clear, a second call would append the same entries again behind the
			// first set.
			AvailableReports.ListCollection.Clear();

			//Iventory
			

			if (ReportSecurityUtil.InventListEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(225)); //Inventory List
				// This check is only reached when InventListEnabled is true, so GroupListVisible
				// alone never adds 358.
				if (ReportSecurityUtil.GroupListVisible)
				{
					AvailableReports.AddOneItem(new ReportItem(358)); // Inventory Group List
				}
			}

			if (ReportSecurityUtil.InventSynEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(267)); //Inventory Synopsis
			}

			if (ReportSecurityUtil.InventFIFOEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(440)); //Inventory FIFO
			}

			if (ReportSecurityUtil.InventQtyEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(354)); //Minimum Stock Report
			}

			if (ReportSecurityUtil.InventStatEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(268)); //Inventory Stats
			}

			if (ReportSecurityUtil.InventSalesEnabled)
			{
				// Entries go in as written, 329 before 269, so swapping these lines changes the
				// order of the list.
				AvailableReports.AddOneItem(new ReportItem(329)); //Item and Cat Rpt
				AvailableReports.AddOneItem(new ReportItem(269)); //Item and Cat Sales
			}

			if (ReportSecurityUtil.InventTransEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(328)); //Item Trans Rpt
				AvailableReports.AddOneItem(new ReportItem(270)); //Item and Cat Transact
			}

			if (ReportSecurityUtil.PriceListEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(348)); //Price List
			}

			if (ReportSecurityUtil.InventSNumEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(441)); //Serial Number Rpt
			}

			if (ReportSecurityUtil.AssemblyEntriesEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(235)); //All Assembly Entries
			}

			if (ReportSecurityUtil.InventAdjEntriesEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(236)); // All Inventory Adjustments
			}
		}
	}
}
