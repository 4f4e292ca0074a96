/*
 * Supplies the project-specific pieces that LedgerRecallUtil needs: the ProjectListRecMgr list
 * manager, the alert string chosen by IsRecEntry, new Project records, and a fixed not-available
 * message. It also shows a stop alert naming the line whose project was deleted.
 */
using System;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.JournalSupport
{
public class ProjectRecallUtil : LedgerRecallUtil
{
	protected override SimplyString ActiveString
	{
		get
		{
			if(IsRecEntry)
			{
				return new SimplyString("Alert", "ALRTRCPROJSETACTIVE");
			}
			return new SimplyString("Alert", "ALRTNOLOADPROJINACT");
		}
	}

	protected override ListRecMgr ListRecManager
	{
		get { return ProjectListRecMgr.Instance; }
	}
	
    public ProjectRecallUtil() {}
    
	public ProjectRecallUtil(ListRecFilter filter) : base(filter) {}
    
	public ProjectRecallUtil(ListRecFilter filter, bool checkInactive) : base(filter, checkInactive){}

	//shows a message about a deleted project line
	public void DisplayLedgerMissingMessage(int lineNum)
	{
		String msg = SimplyLanguage.Instance.GetString("InvTrack", "ITPROJDELETED");
		// The line number fills the placeholder in the localized message.
		msg = System.String.Format(msg, lineNum);
		SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITEM_WAS_DELETED, msg));
	}
    
	protected override Ledger CreateLedgerRecord()
	{
		return new Project();
	}

	protected override String GetDefalultLedgerNotAvailableMsg(Object key)
	{
		// The key is ignored, so every missing project gets the same text, unlike the account
		// version.
		return SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOPROJ");
	}

}	//class ProjectRecallUtil
}
