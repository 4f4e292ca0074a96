/*
 * Supplies the vendor-specific parts of the secondary-setup grid model: module and book ids,
 * localized ledger names, the payables and purchase-prepayment linked accounts, observers and a
 * history helper. CreateGridLines builds one row per vendor list record, pairing each record with
 * its full Vendor entity and its balance. Each row creates a VendorLedgerModel when it needs a
 * ledger. Company.Instance.ReadyVEN decides whether opening history can still be entered: while it
 * is unset, the drill-to-balance option, the module-complete control and the historical tab are
 * all offered.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.MiscFeatures;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Simply.Domain.Ledgers;
using Simply.Domain.Ledgers.VendorLedger;

namespace Simply.Domain.HomeWindows.SecondarySetup
{
	public class SecSetupVendorModel : SecSetupVCModel
	{
		#region VendSecSetupGridLine Class
		/// <summary>
		/// A grid row bound to one Vendor entity. It adds vendor address defaults and ties the row
		/// to a vendor ledger model.
		/// </summary>
		protected class VendSecSetupGridLine : VCSecSetupGridLine
		{
			public VendSecSetupGridLine(Sage.Simply.Domain.Entities.Vendor vendor,
				System.Collections.IList parentList, SecSetupLedgerModel parentModel)
				: base(vendor, parentList, parentModel)
			{
			}

			/// <summary>
			/// When fill is true, the company's default vendor city, province/state and country are
			/// written first and the base class then applies its own defaults. When fill is false,
			/// only the base class runs.
			/// </summary>
			public override void FillOrClearRowDefaults(bool fill)
			{
				if (fill)
				{
					City = Sage.Simply.Domain.Entities.CompVC.Instance.DfVenCity;
					ProvState = Sage.Simply.Domain.Entities.CompVC.Instance.DfVenProv;
					Country = Sage.Simply.Domain.Entities.CompVC.Instance.DfVenCoun;
				}

				base.FillOrClearRowDefaults(fill);
			}

			protected override Simply.Domain.Ledgers.LedgerModel CreateLedgerModel()
			{
				return new VendorLedgerModel();
			}
		}
		#endregion

		/// <summary>
		/// These overrides follow ReadyVEN. Drill-down and the module-complete control are offered
		/// only while it is unset, and ModuleHistoryComplete reports the flag itself.
		/// </summary>
		public override bool AllowDrillToBalanceOwing
		{
			get { return !Company.Instance.ReadyVEN; }
		}

		public override MODULES Module
		{            
			get { return MODULES.VEN; }
		}

		public override Sage.Simply.Common.SIMPLY_BOOK_ID BookId
		{
			get { return Sage.Simply.Common.SIMPLY_BOOK_ID.IDS_VEN; }
		}

		public override string LedgerName
		{
			get
			{
				return SimplyLanguage.Instance.GetString("journal", "JOURMENUVEND");
			}
		}

		public override string LedgerNameVar
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Menu", "MENU_TERM_VEN");
			}
		}

		public override string LedgerNamePlural
		{
			get
			{
				return SimplyLanguage.Instance.GetString("compwind", "COMPPAYL");
			}
		}

		public override string LedgerNamePluralVar
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_secsetup", "VEN_PLURAL");
			}
		}

		public override string SecSetupTutorial
		{
			get { return "vendor.exe"; }
		}

		public override bool ModuleCompleteVisible
		{
			get
			{
				return !Sage.Simply.Domain.Entities.Company.Instance.ReadyVEN;
			}
		}

		public override bool ModuleHistoryComplete
		{
			get
			{
				return Sage.Simply.Domain.Entities.Company.Instance.ReadyVEN;
			}
		}

		public override Sage.Simply.Domain.Entities.ListRecMgr ListRecManager
		{
			get
			{
				return Sage.Simply.Domain.Entities.VendorListRecMgr.Instance;
			}
		}

		/// <summary>
		/// Returns -1 (no historical tab) once ReadyVEN is set, like the rest of this class.
		/// </summary>
		public override int HistoricalTabId
		{
			get
			{
				// Once history is marked ready, -1 hides the tab. Otherwise the vendor ledger's
				// history tab, index 7, is used.
				if (Company.Instance.ReadyVEN)
					return -1;

				return VendorLedgerModel.VL_HIST_TAB;
			}
		}

        public override int ContainerId => 6001; 

		protected override LedgerObserver LedgerObserver
		{
			get { return Sage.Simply.Domain.Entities.VendorLedgerObserver.Instance; }
		}

		protected override LedgerObserver GridLedgerObserver
		{
			get { return Sage.Simply.Domain.Entities.VendorListGridViewObserver.Instance; }
		}

		protected override IAcctNum APARAcctNum
		{
			get
			{
				return LinkedAccounts.Instance.AccountPayable;
			}
		}

		protected override IAcctNum PrePayAcctNum
		{
			get
			{
				return LinkedAccounts.Instance.AcNPrePaymentPUJ;
			}
		}

		protected override string APARAcctName
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Ledger", "ACLACCTPAY");
			}
		}

        /// <summary>
        /// A new VendHistory is created on each access, so no history state carries over from one
        /// use to the next.
        /// </summary>
        protected override VendCustHistory HistoryHelper
        {
            get
            {
                return new VendHistory();
            }
        }
        
        /// <summary>
        /// The row argument is ignored. Every inserted line wraps a new blank Vendor and belongs to
        /// GridLines.
        /// </summary>
        public override Sage.Simply.Common.DataGridLine CreateNewLineForInsert(int row)
		{
			Sage.Simply.Domain.Entities.Vendor vendor = new Vendor();
			return new VendSecSetupGridLine(vendor, GridLines, this);
		}

		/// <summary>
		/// The base call's return value is discarded. Rows follow the order of the vendor list
		/// record collection, one row per record.
		/// </summary>
		protected override SecSetupLedgerModel.SortableGridRecordBindingList CreateGridLines()
		{
			base.CreateGridLines();

			SortableGridRecordBindingList retCol = new SortableGridRecordBindingList();

			IList List = Sage.Simply.Domain.Entities.VendorListRecMgr.Instance.ListCollection;

			Sage.Simply.Domain.Entities.Collections.VendorList Vendors = new Sage.Simply.Domain.Entities.Collections.VendorList();
			// All vendors are loaded once, up front, so each list record's ID can be resolved with
			// GetByKey rather than with one load per row.
			Vendors.LoadAll();

			foreach (Sage.Simply.Domain.Entities.VendorListRec vendorListRec in List)
			{
				SecSetupVendorModel.VendSecSetupGridLine line = new VendSecSetupGridLine(Vendors.GetByKey(vendorListRec.ID), retCol, this);
				// The displayed balance comes from the list record's Balance, not from the vendor
				// entity.
				line.BalanceOwingAsAt = new MoneyForDisplay(vendorListRec.Balance, true);
				retCol.Add(line);
			}

			return retCol;
		}

		protected override string CreateDepositFootnote()
		{
			return SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_VEN_DEPOSIT_FOOTNOTE");
		}
	}
}
