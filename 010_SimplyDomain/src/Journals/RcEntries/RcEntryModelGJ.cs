using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.Journals.RcEntries
{
	/// <summary>
	/// Recurring entries of the general journal: the headers are general journal entries
	/// (tRCGen with their account, project and tax lines).
	/// </summary>
	public class RcEntryModelGJ : RcEntryModelBase
	{
		public RcEntryModelGJ(GeneralJournalModel journal) : base(journal)
		{
		}

		public override RcEntryHeader CreateRcEntryBlockRecord()
		{
			return new RcEntryGJ();
		}

		protected override RcEntryHeader CreateRcEntryHeader()
		{
			return new RcEntryGJ();
		}

		protected override EntityList CreateRcEntryHeaderList()
		{
			return new RcEntryGJList();
		}
	}
}
