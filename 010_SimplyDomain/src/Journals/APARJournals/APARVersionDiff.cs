using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals
{
	/// <summary>
	/// Summary description for APARVersionDiff. This class was created
	/// so we could have an App version where the ACC field didn't exist
	/// </summary>
	public class APARVersionDiff
	{
		public APARVersionDiff()
		{
		}

		/// <summary>
		/// Virtual members let an edition substitute its own column header and message IDs.
		/// </summary>
		public virtual string AccountColumnHeader
		{
			get{return SimplyLanguage.Instance.GetString("Containr", "CNTACCT");}
		}

		public virtual string JournalLineNoAcctMsgID
		{
			get{return "JOURINVALIDACCT";}
		}

		public virtual string JourNoAcctHiddenMsgID
		{
			get{return "JOURNOACCTHIDN";}
		}

		public virtual string JourNoItemAcctMsgID
		{
			get{return "JOURNOITEMACCT";}
		}

		/// <summary>
		/// adjustFlag is not used here. The result depends only on whether a last fiscal year
		/// exists and posting to it is allowed.
		/// </summary>
		public virtual bool CheckLastYearDate(bool adjustFlag)
		{
			return 
				CompOther.Instance.HaveLYFiscal && 
				CompOther.Instance.AllowPostLY();
		}

		public virtual string GetNoPurchaseJourEntMessage()
		{
			return SimplyLanguage.Instance.GetString("Error", "NOPURENT");

		}
	}
}
