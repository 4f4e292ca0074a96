using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;


using Simply.Domain.Utility;

namespace Simply.Domain.Journals
{
	/// <external/>
	/// <summary>
	/// Accountant Edition diffs for <see cref="GeneralJournalModel"/> Regular account.
	/// <para>
	/// Replaces the <see cref="GeneralJournalAEDiffRegular"/> client on Regular account.
	/// </para>
	/// </summary>
	public class GeneralJournalAEDiffRegular : IGeneralJournalAEDiff
	{

		/// <summary>
		/// Adjust a valid line if this entry originally has a control account line
		/// </summary>
		public bool CanAdjustWithCtrlAcct(JourEntryNonCash entry, bool hasControlAcct)
		{
			// Only accountant entries are blocked; any other entry may always be adjusted, with or
			// without a control account line.
			if (entry.IsAccountantEntry)
            {
                if (hasControlAcct)
                {
	                // The user is warned before the adjustment is refused.
	                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.GeneralJournalControlAccountNoAdjust, "Journal", "GJ_CONTROLACCT_NOADJ"));
                    return false;
                }
            }

		    return true;
		}

		/// <summary>
		/// Regular edition never posts straight to a control account.
		/// </summary>
		public bool PostToControlAccount(IAcctNum acctNum)
		{
			return false;
		}

	    /// <summary>
	    /// Zero means no extra account filter is applied in this edition.
	    /// </summary>
	    public int AccountFilterFlag()
	    {
	        return 0;
	    }
	}
}
