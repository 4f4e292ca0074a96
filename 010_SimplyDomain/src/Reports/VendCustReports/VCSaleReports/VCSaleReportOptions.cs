/*
 * Holds the options for vendor or customer sales reports, built on the inventory location and unit
 * options. A VCSaleReportDiff passed to the constructor supplies the vendor- or customer-specific
 * parts: the selection list, the title, the report type ID and the summary and detail report
 * infos. Check boxes choose which categories appear: inventory items, freight and non-inventory
 * lines. LoadSalesRawData fetches raw rows for the selected vendors or customers, and
 * IncludeReportData filters report rows by category and item selection. BeginNewITRecord adds a
 * separate freight row for each record that carries freight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports {
	public class VCSaleReportOptions : InvtLocUnitSumDetOptionsModel, INonInventTransFooterOptions, IInvtSalesRawDataLoader {
		protected APARLedgerSelectCategory m_selectedVendCustList;
		protected VCSaleReportDiff m_VCDiff;

		/// <summary>
		/// Check boxes of these options; the inactive-item box keeps the inventory options' index.
		/// </summary>
		public new static class Checks {
			public const int IncludeInactiveItem = InvtLocUnitSumDetOptionsModel.Checks.IncludeInactiveItem;
			public const int IncludeCatInventory = 2;
			public const int IncludeCatFreight = 3;
			public const int IncludeCatNonInv = 4;
			public const int ShowForeignAmount = 5;
			public const int ShowLocation = 6;
		}

		public VCSaleReportOptions(VCSaleReportDiff vcDiff) {
			m_VCDiff = vcDiff;
			m_selectedVendCustList = m_VCDiff.CreateSelectCategory(this, 1);
		}

		public override bool EnableOKButton {
			get {
				// OK needs at least one vendor or customer and at least one category box ticked.
				if (VendCustList.Count <= 0) {
					return false;
				}

				if (!IncludeCatInventory && !IncludeCatFreight && !IncludeCatNonInv) {
					return false;
				}

				return true;
			}
		}

		public override string ReportOptionsTitle {
			get { return m_VCDiff.GetReportOptionsTitle(); }
		}		

		public SelectCategory SelectedVendCust {
			get { return m_selectedVendCustList; }
		}

		public override short InventoryTypeRdBtn {
			get {
				// Service is stored as ItemAndService in RadioBtn2 and read back as Service, so
				// the two cannot be told apart on this report. Any other value round-trips
				// unchanged.
				if (ReportOptions.RadioBtn2 == InvtLocUnitSumDetOptionsModel.RadioBtns.ItemAndService) {
					return InvtLocUnitSumDetOptionsModel.RadioBtns.Service;
				}

				return ReportOptions.RadioBtn2;
			}
			set {
				if (value == InvtLocUnitSumDetOptionsModel.RadioBtns.Service) {
					ReportOptions.RadioBtn2 = InvtLocUnitSumDetOptionsModel.RadioBtns.ItemAndService;
				}
				else {
					ReportOptions.RadioBtn2 = value;
				}
			}
		}

		public override int IncludeInactiveChkId {
			// Reuses the base options' inactive-item index, which Checks.IncludeInactiveItem also
			// mirrors.
			get { return InvtLocUnitSumDetOptionsModel.Checks.IncludeInactiveItem; }
		}

		public bool IncludeCatInventory {
			get {
				// Keeps the stored box in step with the item selection. If the box disagrees with
				// whether any item is selected, the box is rewritten from the selection and the
				// columns are refreshed before returning. Example: box true with zero items
				// selected becomes false.
				if (ReportOptions.GetCheckBoxOption(Checks.IncludeCatInventory) != InvtSelectWithLocUnit.ItemCategory.SelectedItemIdList.Count > 0) {
					ReportOptions.SetCheckBoxOption(Checks.IncludeCatInventory, InvtSelectWithLocUnit.ItemCategory.SelectedItemIdList.Count > 0);
					ShowHideColumns();
				}

				return ReportOptions.GetCheckBoxOption(Checks.IncludeCatInventory);
			}
			set {
				// Ticking the box selects all items and unticking clears the selection.
				// PostPropertySet sits in a finally block, so it runs even if the update throws.
				if (IncludeCatInventory != value) {
					PrePropertySet("IncludeCatInventory", IncludeCatInventory, value);

					try {
						ReportOptions.SetCheckBoxOption(Checks.IncludeCatInventory, value);
						if (value) {
							InvtSelectWithLocUnit.ItemCategory.SelectAll();
						}
						else {
							InvtSelectWithLocUnit.ItemCategory.SelectedItemIdList.Clear();
						}
						InvtSelectWithLocUnit.ItemSelectChanged();
						ShowHideColumns();
					} finally {
						PostPropertySet("IncludeCatInventory", value);
					}
				}
			}
		}

		public bool IncludeCatFreight {
			get { return ReportOptions.GetCheckBoxOption(Checks.IncludeCatFreight); }
			set { ReportOptions.SetCheckBoxOption(Checks.IncludeCatFreight, value); }
		}

		public bool IncludeCatNonInv {
			get { return ReportOptions.GetCheckBoxOption(Checks.IncludeCatNonInv); }
			set { ReportOptions.SetCheckBoxOption(Checks.IncludeCatNonInv, value); }
		}

		public bool ShowForeignAmt {
			get { return ReportOptions.GetCheckBoxOption(Checks.ShowForeignAmount); }
			set { 
				if (ShowForeignAmt != value) {
					PrePropertySet("ShowForeignAmt", ShowForeignAmt, value);

					try {
						ReportOptions.SetCheckBoxOption(Checks.ShowForeignAmount, value);
						ShowHideColumns();
					} finally {
						PostPropertySet("ShowForeignAmt", value);
					}
				}
			}
		}

		public override int ShowLocationCheckBoxIndx {
			get {
				return Checks.ShowLocation;
			}
		}

		public IBasicList VendCustList {
			// The slot is keyed by the diff's vendor or customer ID type, so each variant reads
			// and writes its own ID list.
			get { return (IDLists[(short)VCDiff.VendCustIDType] as IBasicList); }
			set {
				IDLists[(short)VCDiff.VendCustIDType] = value;
			}
		}

		public VCSaleReportDiff VCDiff {
			get { return m_VCDiff; }
		}

		public bool EnableCatInvChkBox {
			get {
				return InvtSelectWithLocUnit.HasAnyItemOrService;
			}
		}

		public bool ShowForeChkBtn {
			get {
				// Foreign amounts are offered only on the vendor variant and only when
				// multi-currency is on.
				return (m_VCDiff is VCSaleReportDiffVend && CompOther.Instance.UseMultiCurr);
			}
		}

		public bool ShowNonInventTransFooter {
			get {
				return CompOther.Instance.UseInvLocations && InvtSelectWithLocUnit.ShowLocationInfo && IncludeCatInventory;
			}
		}

		public bool ShowCheckBoxMsgInFooter {
			get { return true; }
		}

		protected override bool IsAccountListType(ReportOptionsIDType type) {
			// The item account list applies only when the inventory type reads 1.
			return InventoryTypeRdBtn == 1 && ReportOptionsIDType.ItemAccountIDList == type;
		}

		public IList LoadSalesRawData() {
			VCSalesRawDataList rawDataList = new VCSalesRawDataList();
			IList inventSelList = InventorySelect.InventoryList.Clone() as IList;

			// With freight included, Load receives an empty item list, and its non-inventory
			// argument is false whatever IncludeCatNonInv says.
			if (IncludeCatFreight) {
				inventSelList.Clear();
			}

			// With no vendors or customers selected, Load is skipped and an empty list is
			// returned. Locations are passed only while location info is shown; otherwise null is
			// passed.
			if (VendCustList.Count > 0) {
				rawDataList.Load(VendCustList, inventSelList,
					InvtSelectWithLocUnit.ShowLocationInfo ? InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList : null,
					ReportSortFilter.GetFilterCriteria(), CompOther.Instance.UseMarkup,
					IncludeCatNonInv && !IncludeCatFreight, VCDiff.GetModuleID == MODULES.CEN,
					DateRange.StartDate, DateRange.EndDate, VersionFactoryDomain.Instance.HasItemDescription());
			}

			return rawDataList;
		}

		public bool IncludeReportData(InvtSalesReportData rptData) {
			// A row passes only if it has some quantity, cost or revenue. Rows with InventID 0 or
			// below need IncludeCatNonInv. Rows with a positive InventID need IncludeCatInventory
			// and must be in the selected inventory list.
			if (rptData.Quantity == 0 && rptData.COGS == 0 && rptData.Revenue == 0) {
				return false;
			}

			if (rptData.InventID <= 0 && !IncludeCatNonInv) {
				return false;
			}

			if (rptData.InventID > 0) {
				if (!IncludeCatInventory) {
					return false;
				}

				return InventorySelect.InventoryList.Contains(rptData.InventID);
			}

			return true;
		}

		/// <summary>
		/// This runs only when freight is included and the record's freight is nonzero. It adds a
		/// copy of the report row turned into a freight line: InventID -1, blank item fields, zero
		/// quantity and cost, and revenue equal to the freight. The cast assumes the raw record is
		/// a VCSalesRawData.
		/// </summary>
		public override void BeginNewITRecord(InvtSalesRawData rawData, InvtSalesReportData rptData, List<object> rptEntries) {
			if (!IncludeCatFreight) {
				return;
			}

			VCSalesRawData vcRawData = rawData as VCSalesRawData;

			if (vcRawData.Freight == 0) {
				return;
			}

			InvtSalesReportData freightData = rptData.GetACopy() as InvtSalesReportData;

			freightData.InventID = -1;
			freightData.ItemNo = "";
			freightData.ItemDescription = "";
			freightData.Unit = "";
			freightData.Quantity = 0;
			freightData.Revenue = vcRawData.Freight;

			// Foreign freight is converted to home currency unless foreign amounts are shown.
			// Example: freight 100 at rate 1.25 with 2 home decimals gives 125.00, with any
			// further decimals discarded.
			if (CompOther.Instance.UseMultiCurr && rawData.CurIdUsed != CompOther.Instance.HomeCurrencyID && !ShowForeignAmt) {
				freightData.Revenue = MiscDll.DiscardDecs(freightData.Revenue * vcRawData.ExchRate, Currencies.Instance.GetHomeCurrencyDec());
			}

			freightData.COGS = 0;
			// With COGS zero, profit equals revenue trimmed to home-currency decimals.
			freightData.Profit = MiscDll.DiscardDecs(freightData.Revenue - freightData.COGS, Currencies.Instance.GetHomeCurrencyDec());
			rptEntries.Add(freightData);
		}

		public override void InitAsDefaultTemplate() {
			ShowForeignAmt = false;
			// This goes through the IncludeCatInventory setter, so it also selects all items and
			// refreshes the columns.
			IncludeCatInventory = true;
			IncludeCatFreight = true;
			IncludeCatNonInv = true;

			base.InitAsDefaultTemplate();

			m_selectedVendCustList.Initialize();
		}

		protected override ReportInfo CreateSummaryReportInfo() {
			// Summary, detail and report type all come from the diff, so the vendor and customer
			// variants share this class.
			return m_VCDiff.CreateSummaryReportInfo(this);
		}

		protected override ReportInfo CreateDetailReportInfo() {
			return m_VCDiff.CreateDetailReportInfo(this);
		}

		protected override int CreateReportTypeID() {
			return m_VCDiff.GetReportTypeID();
		}
	}
}
