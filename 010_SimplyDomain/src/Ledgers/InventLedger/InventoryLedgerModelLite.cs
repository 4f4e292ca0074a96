/*
 * Sets the most restrictive inventory ledger rules: every service, activity and linked-account
 * field reports not editable and not visible, and price lists are off. New records become services
 * with default revenue and expense accounts. Each default first tries a fixed account number, then
 * the first journal-enterable account that AcctsForInvLinked accepts for the wanted account type,
 * and otherwise falls back to account number zero.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Ledgers.InventLedger
{
	public class InventoryLedgerModelLite : InventoryLedgerModel
	{
		#region Initialization

		#endregion

		#region Properties

		public override bool IsEditableServiceType
		{
			get{ return false; }
		}
		public override bool IsVisibleServiceType
		{
			get{ return false;}
		}
		public override bool IsEditableActivityType
		{
			get{ return false; }
		}
		public override bool IsVisibleActivityType
		{
			get{ return false; }
		}
		public override bool IsEditableAssetAccount
		{
			get{ return false; }
		}
		public override bool IsVisibleAssetAccount
		{
			get{ return false; }
		}
		public override bool IsEditableRevenueAccount
		{
			get{ return false; }
		}
		public override bool IsEditableExpenseAccount
		{
			get{ return false; }
		}
		public override bool IsEditableVarianceAccount
		{
			get{ return false; }
		}
		public override bool IsVisibleVarianceAccount
		{
			get{ return false; }
		}

		public override bool UsePriceList
		{
			get{ return false; }
		}
		#endregion Properties

		/// <summary>
		/// Runs on a new record and overwrites Service, AcNRev and AcNExp whatever they held
		/// before.
		/// </summary>
		protected override void InitInventoryVersionDefaults( InventoryLedRec rec )
		{
			rec.Service = true;

			// set revenue account
			rec.AcNRev = GetDefaultRevenueAccount().AcctNumAsID;

			// set expense account
			rec.AcNExp = GetDefaultExpenseAccount().AcctNumAsID;
		}

		/// <summary>
		/// Returns the fixed number when AccountListRecMgr finds a record for it. Otherwise it
		/// walks the journal-filtered account list in list order and returns the first account that
		/// passes the revenue check.
		/// </summary>
		private IAcctNum GetDefaultRevenueAccount()
		{
			IAcctNum defaultRevenueAccount = new AcctNum( 42000000 ); 
			if ( AccountListRecMgr.Instance.GetRecByAcctNum( defaultRevenueAccount ) != null )
				return defaultRevenueAccount;

			AccountListModel acctModel = new AccountListModel( new AcctEnterListFilter( (int)EnterSources.Journal ) );
 
			foreach( AccountListRec acctListRec in acctModel.ListCollection )
			{
				if ( ( AcctsForInvLinked( acctListRec, (int)AcctTypeFlags.Revenue ) ) )
					return acctListRec.AcctNum;
			}
	
			// Reached when no account qualifies, which includes an empty list, so callers get
			// account zero rather than null.
			return new AcctNum( 0 );
		}

		/// <summary>
		/// Uses the same search as the revenue default, with its own fixed number and the
		/// cost-of-goods-sold flag.
		/// </summary>
		private IAcctNum GetDefaultExpenseAccount()
		{
			IAcctNum defaultExpAccount = new AcctNum( 52000000 ); 
			if ( AccountListRecMgr.Instance.GetRecByAcctNum( defaultExpAccount ) != null )
				return defaultExpAccount;

			AccountListModel acctModel = new AccountListModel( new AcctEnterListFilter( (int)EnterSources.Journal ) );
 
			foreach( AccountListRec acctListRec in acctModel.ListCollection )
			{
				if ( ( AcctsForInvLinked( acctListRec, (int)AcctTypeFlags.CostOfGoodsSold ) ) )
					return acctListRec.AcctNum;
			}
	
			return new AcctNum( 0 );
		}
	}
}
