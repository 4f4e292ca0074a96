/*
 * Adjusts the Lite model's screen rules. The service type is visible, and it is editable only when
 * both Switchable and SwitchableActivity hold. Asset and variance accounts show only for
 * non-service items. Each linked account is editable when IsEditableLinkedAccount accepts the
 * account stored on the original record, and the asset and variance accounts must also be visible.
 * Price lists are used.
 */
using Sage.Simply.DataTypes;

namespace Simply.Domain.Ledgers.InventLedger
{
	public class InventoryLedgerModelBasic : InventoryLedgerModelLite
	{
		#region Initialization


		#endregion

		#region Properties

		public override bool IsEditableServiceType
		{
			get{ return this.Switchable && this.SwitchableActivity; }
		}
		public override bool IsVisibleServiceType
		{
			get{ return true; }
		}
		public override bool IsEditableAssetAccount
		{
			get{ return this.IsVisibleAssetAccount && this.IsEditableLinkedAccount( this.OriginalInventoryLedRec.AcNAsset ); }
		}
		public override bool IsVisibleAssetAccount
		{
			get{ return !this.Service; }
		}
		public override bool IsEditableRevenueAccount
		{
			get{ return this.IsEditableLinkedAccount( this.OriginalInventoryLedRec.AcNRev ); }
		}
		public override bool IsEditableExpenseAccount
		{
			get{ return this.IsEditableLinkedAccount( this.OriginalInventoryLedRec.AcNExp ); }
		}
		public override bool IsEditableVarianceAccount
		{
			get{ return this.IsVisibleVarianceAccount && this.IsEditableLinkedAccount( this.OriginalInventoryLedRec.AcNVar ); }
		}
		public override bool IsVisibleVarianceAccount
		{
			get{ return !this.Service; }
		}
		
		public override bool UsePriceList
		{
			get{ return true; }
		}
		#endregion Properties

		/// <summary>
		/// The empty body replaces the Lite defaults, so new records are neither forced to the
		/// service type nor given default revenue and expense accounts.
		/// </summary>
		protected override void InitInventoryVersionDefaults( InventoryLedRec rec )
		{
		}
	}
}
