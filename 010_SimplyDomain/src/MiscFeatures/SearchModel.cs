/*
 * Backs the search dialog by tracking the current search type and option. It also builds the list
 * of search types the user may pick, each entry carrying its SearchType value as an int. The
 * parameterless constructor starts on accounts with both restriction flags off; the other adopts a
 * given option's type and turns on BasicOnly and OneOptionOnly. On OK, the current option's
 * ChecksOut decides whether the dialog may close.
 */
using System.ComponentModel;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using System.Text;
using Simply.Domain.Utility;

namespace Simply.Domain.MiscFeatures
{
	public class SearchModel : GenericDialogModel
	{
		/// <summary>
		/// List entries carry these members as ints, so a member's position sets its number.
		/// </summary>
		public enum SearchType
		{
			SFL_ACCTFLDS,
			SFL_VENDFLDS,
			SFL_CUSTFLDS,
			SFL_EMPFLDS,
			SFL_INVFLDS,
			SFL_PROJFLDS,
			SFL_GJFLDS,
			SFL_DSFLDS,
			SFL_PJFLDS,
			SFL_POFLDS,
			SFL_PQFLDS,
			SFL_PMTFLDS,
			SFL_SJFLDS,
			SFL_SOFLDS,
			SFL_SQFLDS,
			SFL_RJFLDS,
			SFL_TSFLDS,
			// The SDK's type when a name matches no list entry; numbered after the others.
			SelectedTransaction
		}

		SearchType m_currentType;
		bool m_basicOnly;
		bool m_oneOptionOnly;

		SearchOption m_currentOption;
	
		public SearchModel()
			: base()
		{
			m_currentType = SearchType.SFL_ACCTFLDS;
		}
		
		public SearchModel(SearchOption option)
		{
			// The dialog is tied to this option, and its type becomes the current type.
			m_currentOption = option;
			m_currentType = option.SearchType;

			m_basicOnly = true;
			m_oneOptionOnly = true;
		}

		public override bool IsDirty
		{
			get
			{
				// Always reports dirty whatever was set; the setter still forwards to the base.
				return true;
			}
			set
			{
				base.IsDirty = value;
			}
		}

		public bool BasicOnly
		{
			get
			{
				return m_basicOnly;
			}
		}

		public bool OneOptionOnly
		{
			get
			{
				return m_oneOptionOnly;
			}
		}

		public SearchType CurrentSearchType
		{
			get
			{
				return m_currentType;
			}
			set
			{
				m_currentType = value;
			}
		}

		public SearchOption CurrentOption
		{
			get
			{
				return m_currentOption;
			}
			set
			{
				m_currentOption = value;
			}
		}

		public ListItemCollection GetBasicSearchTypeList()
		{
			ListItemCollection list = new ListItemCollection();

			// Each entry needs the user's view permission and the matching Hide preference off;
			// entries are added in the enum's order.
			if (User.Instance.CanViewAccountLedger() && !UserPreference.Instance.HideGEN)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPGENL"), (int)SearchType.SFL_ACCTFLDS);

			if (User.Instance.CanViewVendorLedger() && !UserPreference.Instance.HideVEN)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPPAYL"), (int)SearchType.SFL_VENDFLDS);

			if (User.Instance.CanViewCustomerLedger() && !UserPreference.Instance.HideCEN)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPRECL"), (int)SearchType.SFL_CUSTFLDS);

			if (User.Instance.CanViewEmployeeLedger() && !UserPreference.Instance.HideMEN)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPEMPL"), (int)SearchType.SFL_EMPFLDS);

			// The inventory entry is added with the inventory search type value, so picking it yields
			// SFL_INVFLDS.
			if (User.Instance.CanViewInventoryLedger() && !UserPreference.Instance.HideINV)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPINVL"), (int)SearchType.SFL_INVFLDS);

			// Projects also need the company-wide project hide setting off.
			if (User.Instance.CanViewProjectLedger() && !UserPreference.Instance.HideJEN &&
                !CompOther.Instance.HideProject)
				list.AddOneDataLine(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName, (int)SearchType.SFL_PROJFLDS);

			// The general journal entry is gated by the deposit slip permission and HideGEN; the
			// deposit slip entry also needs version support.
			if (User.Instance.CanViewDepositSlip() && !UserPreference.Instance.HideGEN)
			{
				list.AddOneDataLine(TerminologyBridge.Create().GeneralJournalName, (int)SearchType.SFL_GJFLDS);

				if (VersionInfo.Instance.HasDepositSlip)
					list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPDEPOSIT"), (int)SearchType.SFL_DSFLDS);
			}

			if (User.Instance.CanViewPurchaseJournal() && !UserPreference.Instance.HideVEN)
			{
				// Orders and quotes appear only when purchase invoices do, and each is also gated
				// by its own company hide setting.
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("SearchOpt", "TYPE_PURINV"), (int)SearchType.SFL_PJFLDS);

				if (!CompVC.Instance.HidePurchaseOrder)
					list.AddOneDataLine(SimplyLanguage.Instance.GetString("SearchOpt", "TYPE_PURORDER"), (int)SearchType.SFL_POFLDS);

				if (!CompVC.Instance.HidePurchaseQuote)
					list.AddOneDataLine(SimplyLanguage.Instance.GetString("SearchOpt", "TYPE_PURQUOTE"), (int)SearchType.SFL_PQFLDS);
			}

			if (User.Instance.CanViewPaymentJournal() && !UserPreference.Instance.HideVEN)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPPAYJ"), (int)SearchType.SFL_PMTFLDS);

			if (User.Instance.CanViewSalesJournal() && !UserPreference.Instance.HideCEN)
			{
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("SearchOpt", "TYPE_SALINV"), (int)SearchType.SFL_SJFLDS);

				if (!CompVC.Instance.HideSalesOrder)
					list.AddOneDataLine(SimplyLanguage.Instance.GetString("SearchOpt", "TYPE_SALORDER"), (int)SearchType.SFL_SOFLDS);

				if (!CompVC.Instance.HideSalesQuote)
					list.AddOneDataLine(SimplyLanguage.Instance.GetString("SearchOpt", "TYPE_SALQUOTE"), (int)SearchType.SFL_SQFLDS);
			}

			if (User.Instance.CanViewReceiptsJournal() && !UserPreference.Instance.HideCEN)
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPRECJ"), (int)SearchType.SFL_RJFLDS);

            // Time slips also need version support.
            if (VersionInfo.Instance.HasTimeSlip && User.Instance.CanViewTimeBillingJournal() && !UserPreference.Instance.HideTIM)
                list.AddOneDataLine(SimplyLanguage.Instance.GetString("Compwind", "COMPTIMEBILL"), (int)SearchType.SFL_TSFLDS);

			return list;
		}

		public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling keeps the dialog open; CurrentOption must be set first, since the
			// parameterless constructor leaves it null.
			if (!CurrentOption.ChecksOut())
				e.Cancel = true;			
		}
	}
}
