/*
 * Extends the basic tier by also turning on packing slips, list refreshing and time slips.
 */
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals
{
	public class PremiumJournalMenuVersionDiff:BasicJournalMenuVersionDiff
	{
		public override bool HasPackingSlip
		{
			get
			{
				return true;
			}
		}

		public override bool HasRefreshLists
		{
			get
			{
				return true;
			}
		}

		public override bool HasTimeSlips
		{
			get
			{
				return true;
			}
		}
	}
}
