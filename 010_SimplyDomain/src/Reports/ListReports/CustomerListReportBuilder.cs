/*
 * Customer list report that can print each customer's ship-to addresses beneath the customer's
 * row. When IncludeShipToAddress is set, CreateRawData attaches the matching addresses to each
 * customer record. The custom viewer then adds one extra row per attached address plus a blank
 * separator, and ShipToRowInfo fills those rows' cells from the address fields.
 */
#region Using directives

using System;
using System.Collections.Generic;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.GroupedListReports;

#endregion // Using directives

namespace Simply.Domain.Reports.ListReports
{
	public class CustomerListReportBuilder : CustomerGroupedListReportBuilder
	{
		/// <summary>
		/// Row info for one ship-to address; m_shipIdx selects which entry of the customer's
		/// Addresses list the row shows.
		/// </summary>
		protected class ShipToRowInfo : TableRowInfo
		{
			private int m_shipIdx;

			public ShipToRowInfo(TableRowInfo rowInfo, TabularReportViewer viewer, int shipIdx)
				: base(rowInfo.OrigRowIdx, viewer)
			{
				// Copies the customer row's layout so the address row uses the same columns,
				// export IDs and indent.
				this.ColumnsToInclude = rowInfo.ColumnsToInclude;
				this.ExportIdStart = rowInfo.ExportIdStart;
				this.Indent = rowInfo.Indent;
				this.m_shipIdx = shipIdx;
			}


			protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
			{
				TextCell cell = new TextCell("");
				cell.Bounds = new Bounds(x, y, col.Width, 0);
				CustGrpListRptData custGrpData = data.GetData(OrigRowIdx) as CustGrpListRptData;
				CustListRptShipTo ship = custGrpData.Addresses[m_shipIdx];
				// These column IDs follow the customer column layout; IDs not listed, such as 1,
				// leave the cell empty.
				switch (col.ID)
				{
					case 0:
						// The two leading spaces indent the address name.
						cell.Text = "  " + ship.AddrNameToUse;
						break;
					case 2:
						cell.Text = ship.ShipCntc;
						break;
					case 3:
						cell.Text = ship.ShipStrt1;
						break;
					case 4:
						cell.Text = ship.ShipStrt2;
						break;
					case 5:
						cell.Text = ship.ShipCity;
						break;
					case 6:
						cell.Text = ship.ShipPrvSt;
						break;
					case 7:
						cell.Text = ship.ShipCnty;
						break;
					case 8:
						cell.Text = SimplyFormat.FormatPost(ship.ShipPstZp);
						break;
					case 9:
						cell.Text = ship.ShipPhn1;
						break;
					case 10:
						cell.Text = ship.ShipPhn2;
						break;
					case 11:
						cell.Text = ship.ShipFax;
						break;
					case 12:
						cell.Text = ship.ShipEmail;
						break;
				}

				// An empty cell returns null instead of a blank TextCell.
				return (cell.Text == "") ? null : cell;
			}
		}

		protected class CustomerListReportViewer : Simply.Framework.Domain.Reports.DataViewers.SimplyTabularReportViewer
		{
			public CustomerListReportViewer(RawData rawData, DataViewerDescriptor descriptor)
				: base(rawData, descriptor)
			{
			}

			protected override void AddDetailRowInfo(int rawDataIdx)
			{
				base.AddDetailRowInfo(rawDataIdx);
				CustGrpListRptData custData = this.RawData.GetData(rawDataIdx) as CustGrpListRptData;
				// The base call has just appended the customer's own row info, so the last
				// generated entry serves as the template.
				TableRowInfo oldInfo = this.GeneratedRowInfos[this.GeneratedRowInfos.Count - 1] as TableRowInfo;

				if (custData.Addresses != null && custData.Addresses.Count > 0)
				{
					for (int i = 0; i < custData.Addresses.Count; i++)
						this.AddGeneratedRowInfo(new ShipToRowInfo(oldInfo, this, i));
					// Only customers with at least one address get the blank row after their
					// addresses.
					this.AddGeneratedRowInfo(new BlankRowInfo(base.DefaultStyle));
				}
			}
		}

		protected override TabularReportViewer CreateListTabularViewerInstance(RawData data, TabularDescriptor descriptor)
		{
			return new CustomerListReportViewer(data, descriptor);
		}

		protected override RawData CreateRawData()
		{
			RawData data = base.CreateRawData();
			CustomerListReportOptions options = OptionsModel as CustomerListReportOptions;
			if (options.IncludeShipToAddress)
			{
				Sage.Simply.Domain.Entities.CustListRptShipToList shipToList = new CustListRptShipToList();
				shipToList.Load();
				for (int i = 0; i < data.Count(); i++)
				{
					Sage.Simply.Domain.Entities.Reports.CustGrpListRptData custData = data.GetData(i) as Sage.Simply.Domain.Entities.Reports.CustGrpListRptData;
					foreach (Sage.Simply.Domain.Entities.CustListRptShipTo addr in shipToList)
					{
						// Scanning stops at the first address with a larger CustId, so only
						// addresses before that point in the loaded list are attached to this
						// customer.
						if (addr.CustId > custData.ID)
							break;

						if (addr.CustId == custData.ID)
						{
							if (custData.Addresses == null)
								custData.Addresses = new List<CustListRptShipTo>();
							custData.Addresses.Add(addr);
						}
					}
				}
			}
			return data;
		}
	}
}
