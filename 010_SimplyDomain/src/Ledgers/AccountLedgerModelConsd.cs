/*
 * Consolidated account ledger model. It hides the budget, bank reconciliation, history relations
 * and department tabs, and it disallows allocating the available amount. It also blocks deleting
 * an account that is mapped.
 */
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Ledgers
{
	public class AccountLedgerModelConsd : AccountLedgerModelPro 
	{
		#region Public/Internal Methods
		public override bool AllowAllocateAvailable()
		{
			return false;
		}

		public override bool ShowBudgetTab()
		{
			return false;
		}

		public override bool ShowBankRecTab()
		{
			return false;
		}
		
		public override bool ShowHistRelationsTab()
		{
			return false;
		}
		
		public override bool ShowDeptTab()
		{
			return false;
		}
		#endregion

		protected override bool CanRemoveCurrentLed(Ledger delLed)
		{
			if (!base.CanRemoveCurrentLed(delLed))
				return false;

			// A mapped account still cannot be deleted after the base checks pass; the user gets a
			// stop alert instead.
			if(AccountDataService.IsAccountMapped(delLed.ID))
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ErrAccountMapped, "Alert", "ALRTDELACCTMAPPED"));
				return false;
			}
			
			return true;
		}
		

	}
}
