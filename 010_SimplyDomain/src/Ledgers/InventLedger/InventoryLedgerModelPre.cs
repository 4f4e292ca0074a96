/*
 * Adds activity-type rules to the Basic model. The activity type shows only for service items. It
 * is editable only when it is visible, the service type is editable, the HideTIM preference is off
 * and the user may edit the time-billing journal.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Ledgers.InventLedger
{
	/// <summary>
	/// State machine for Inventory Ledger Screen
	/// </summary>
	public class InventoryLedgerModelPre : InventoryLedgerModelBasic
	{
		#region Initialization

		#endregion

		#region Properties 		

		public override bool IsEditableActivityType
		{
			get{ return this.IsVisibleActivityType && this.IsEditableServiceType && !UserPreference.Instance.HideTIM && User.Instance.CanEditTimeBillingJournal(); }
		}
		public override bool IsVisibleActivityType
		{
			get{ return this.Service; }
		}
		#endregion Properties
	}
}
