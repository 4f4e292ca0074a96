/*
 * This is the lowest tier of journal menu flags. Every feature switch returns false except
 * IsLiteVersion, which returns true, and the sales reversal text comes from the REV_MENUARINV_NAC
 * key. Higher tiers override single properties to turn features on. A caller reads each flag from
 * whichever tier object it holds and gets that tier's combined answer.
 */
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals
{
	public class JournalMenuVersionDiff
	{
		public virtual bool IsLiteVersion
		{
			get
			{
				return true;
			}
		}

		public virtual bool HasPackingSlip
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasRefreshLists
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasAdditionalInfo
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasHelpAdvice
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasRecurringEntry
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasTrackShipment
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasOrderQuote
		{
			get
			{
				return false;
			}
		}

		public virtual bool HasKeepSalesperson
		{
			get
			{
				return false;
			}
		}
		public virtual bool HasAllocation
		{
			get
			{
				return false;
			}
		}
		public virtual string SalesReverseMenuText
		{
			get
			{
				return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Adjust", "REV_MENUARINV_NAC");
			}
		}

		public virtual bool HasTimeSlips
		{
			get
			{
				return false;
			}
		}
	}
}
