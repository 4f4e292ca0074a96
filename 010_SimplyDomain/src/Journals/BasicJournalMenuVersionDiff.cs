/*
 * Switches on the journal menu features that the base class leaves off, reports this tier as not
 * lite, and uses a different sales reversal label. Packing slips, list refresh and time slips stay
 * off.
 */
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals
{
	public class BasicJournalMenuVersionDiff:JournalMenuVersionDiff
	{
		public override bool IsLiteVersion
		{
			get
			{
				return false;
			}
		}

		public override bool HasAdditionalInfo
		{
			get
			{
				return true;
			}
		}

		public override bool HasHelpAdvice
		{
			get
			{
				return true;
			}
		}

		public override bool HasRecurringEntry
		{
			get
			{
				return true;
			}
		}

		public override bool HasTrackShipment
		{
			get
			{
				return true;
			}
		}

		public override bool HasKeepSalesperson
		{
			get
			{
				return true;
			}
		}
		
		public override bool HasAllocation
		{
			get
			{
				return true;
			}
		}

		public override string SalesReverseMenuText
		{
			get
			{
				// This key has no _NAC suffix, unlike the base class key, so this tier gets a
				// different reversal label.
				return SimplyLanguage.Instance.GetString("Adjust", "REV_MENUARINV");
			}
		}

		public override bool HasOrderQuote
		{
			get
			{
				return true;
			}
		}
	}
}
