/*
 * Holds a sortable list of vendor records that mirrors VendorListRecMgr's collection, and defines
 * the grid columns that display it. The constructor fills the list once. UpdateList refills it and
 * re-sorts. FillDefaultGridInfo always adds the name column, and adds the phone and balance
 * columns only when the user can report on or view the vendor ledger.
 */
namespace Simply.Domain.HomeWindows.Controls
{
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Windows.Domain.CommonControls;
	using Simply.Domain.Support;
	using Simply.Domain.Utility;
	using System.Collections.Generic;
	using System.ComponentModel;
    using System.Windows.Forms;

	/// <summary>
	/// Model for Vendor List View
	/// </summary>
	public class VendorListGridViewModel : ListGridViewModel
	{
		/// <summary>
		/// Construtor.
		/// </summary>
		public VendorListGridViewModel()
		{
			// The list must exist before CreateList runs, because CreateList adds to it directly.
			m_vendorList = new SortableBindingList<VendorListRec>();
			CreateList();
		}

		#region Public Properties

		/// <summary>
		/// Gets reference to vendor list
		/// </summary>
		public SortableBindingList<VendorListRec> VendorList { get { return m_vendorList; } }

		/// <summary>
		/// Window ID that contains this component.
		/// </summary>
		public override int ContainerID
		{
			get { return 6051; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Populate list view with Vendors
		/// </summary>
		private void CreateList()
		{
			foreach (VendorListRec vendor in VendorListRecMgr.Instance.ListCollection)
			{
				m_vendorList.Add(vendor);
			}
		}

		/// <summary>
		/// Update vendor list view
		/// </summary>
		public override void UpdateList()
		{
			// Clearing first keeps records that are still in the manager's collection from
			// appearing twice after a refresh.
			m_vendorList.Clear();
			foreach (VendorListRec vendor in VendorListRecMgr.Instance.ListCollection)
			{
				m_vendorList.Add(vendor);
			}
			// ApplySort runs after the refill, so the sort covers the new contents.
			m_vendorList.ApplySort();
        }
		#endregion

		#region Private Methods

		/// <summary>
		/// Here we specify exactly which columns we want, in what order, etc...
		/// </summary>
		protected override void FillDefaultGridInfo()
		{
			// This is computed once and drives two things: the name column's width and whether the
			// phone and balance columns are added. Either way the columns total 400 (200 + 100 +
			// 100, or 400 alone).
			bool showBalanceColumns = User.Instance.CanReportVendorLedger() || User.Instance.CanViewVendorLedger();

			DropdownTextGridColumnInfo column0 = new DropdownTextGridColumnInfo();
			column0.HeaderTextStringFile = "status";
			column0.HeaderTextStringID = "STAT_CNTR_VENNAME";
			column0.HeaderText = SimplyLanguage.Instance.GetString("status", "STAT_CNTR_VENNAME");
			column0.SortMode = DataGridViewColumnSortMode.Automatic;
			column0.HeaderAlign = GridColumnAlign.Left;
			column0.DataAlign = GridColumnAlign.Left;
			// DataPropertyName is matched by name against a VendorListRec property, so renaming
			// that property breaks the column without a compile error.
			column0.DataPropertyName = "Name";
			column0.HeaderTextCustomizable = true;
			column0.Width = (showBalanceColumns) ? 200 : 400;
			column0.ReadOnly = true;
            column0.CanHide = false;
			column0.ColumnID = (int)ColumnIDs.VendorName;
			DataGridViewInfo.ColumnList.Add(column0);

			if (showBalanceColumns)
			{
				TextGridColumnInfo column1 = new TextGridColumnInfo();
				column1.HeaderTextStringFile = "NET_Containr";
				column1.HeaderTextStringID = "CNT_TELEPHONE";
				column1.HeaderText = SimplyLanguage.Instance.GetString("NET_Containr", "CNT_TELEPHONE");
				column1.SortMode = DataGridViewColumnSortMode.Automatic;
				column1.HeaderAlign = GridColumnAlign.Center;
				column1.DataAlign = GridColumnAlign.Left;
				column1.DataPropertyName = "Phone";
				column1.Width = 100;
				column1.ReadOnly = true;
				column1.ColumnID = (int)ColumnIDs.Telephone;
                column1.VisiblePropertyName = "ColumnVisible1";
				DataGridViewInfo.ColumnList.Add(column1);

				MoneyGridColumnInfo column2 = new MoneyGridColumnInfo();
				column2.HeaderTextStringFile = "Ledger";
				column2.HeaderTextStringID = "GEN_BALTAB";
				column2.HeaderText = SimplyLanguage.Instance.GetString("Ledger", "GEN_BALTAB");
				column2.SortMode = DataGridViewColumnSortMode.Automatic;
                column2.HeaderAlign = GridColumnAlign.Center;
				column2.DataAlign = GridColumnAlign.Right;
				column2.DataPropertyName = "BalanceAsAt";
				column2.ShowSymbol = true;
				column2.Width = 100;
				column2.ReadOnly = true;
				column2.ColumnID = (int)ColumnIDs.Balance;
                column2.VisiblePropertyName = "ColumnVisible2";
				DataGridViewInfo.ColumnList.Add(column2);
			}

			// This runs after every column is added, so the display order covers one column or
			// three, depending on the ledger permission.
			DataGridViewInfo.SetDefaultDisplayOrder();
		}
		#endregion

		#region Private Properties

		// Column ID enum
		private enum ColumnIDs
		{
			/// <summary>
			/// The values follow the order in which FillDefaultGridInfo adds the columns, and each
			/// is cast into that column's ColumnID.
			/// </summary>
			VendorName = 0,
			Telephone = 1,
			Balance = 2,
		}

		private SortableBindingList<VendorListRec> m_vendorList;

        #endregion
    }
}
