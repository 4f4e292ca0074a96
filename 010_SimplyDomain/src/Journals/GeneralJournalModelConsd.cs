/*
 * Accepts and hides project allocation unconditionally, and takes account-list qualifiers from
 * GetAcctEnterListQualifierBase.
 */
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Simply.Domain.Journals
{
	public class GeneralJournalModelConsd : GeneralJournalModel
	{
		protected override int GetAcctEnterListQualifier()
		{
			return GetAcctEnterListQualifierBase();
		}

		override protected bool IsProjectAllocationOK()
		{
			return true;
		}

		override public bool HideProjAlloc
		{
			get
			{
				return true;
			}
		}	
	}
}
