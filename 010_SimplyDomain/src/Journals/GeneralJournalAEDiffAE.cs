using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;


namespace Simply.Domain.Journals
{
	/// <external/>
	/// <summary>
	/// Accountant Edition diffs for <see cref="GeneralJournalModel"/> on AE account.
	/// <para>
	/// 	Replaces the <see cref="GeneralJournalAEDiffAE"/> client on AE account.
	/// </para>
	/// </summary>
	public class GeneralJournalAEDiffAE : IGeneralJournalAEDiff
	{

		/// <summary>
		/// Always true, do not adjust with control account for AE journal
		/// </summary>
		public bool CanAdjustWithCtrlAcct(JourEntryNonCash entry, bool hasControlAcct)
		{
		    return true;
		}



	    /// <summary>
	    /// In Accountant Edition, posting is allowed exactly when the account is a control account.
	    /// </summary>
	    public bool PostToControlAccount(IAcctNum acctNum)
	    {
            return AccountListRecMgr.Instance.IsControlAccount(acctNum);
	    }


	    /// <summary>
	    /// Flag value this edition passes to the account filter, where Regular passes zero.
	    /// </summary>
	    public int AccountFilterFlag()
	    {
	        return 65536;
	    }
	}
}
