/*
 * Fixes the column layout of the in-memory journal entries report. Account number, description,
 * project name, foreign amount, project foreign amount, debits, credits and project amount take
 * positions 0 through 7, and the project name column is 35 wide. Users can neither customize nor
 * hide columns. The report info classes hide columns by these same positions, so changing an order
 * here changes which column they affect.
 */
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
	public class InMemJourEntriesReportColumns : JourEntriesReportColumns
	{
		public override int AcctNumOrder
		{
			get
			{
				return 0;
			}
		}

		public override int AcctDescOrder
		{
			get
			{
				return 1;
			}
		}

		public override int ProjNameOrder
		{
			get
			{
				return 2;
			}
		}

		public override int ForeignAmtOrder
		{
			get
			{
				return 3;
			}
		}

		public override int ProjForeignAmtOrder
		{
			get
			{
				return 4;
			}
		}

		public override int DebitsOrder
		{
			get
			{
				return 5;
			}
		}

		public override int CreditsOrder
		{
			get
			{
				return 6;
			}
		}

		public override int ProjAmtOrder
		{
			get
			{
				return 7;
			}
		}

		public override int ProjNameWidth
		{
			get
			{
				return 35;
			}
		}

		public override bool CanHideColumns
		{
			get
			{
				return false;
			}
		}

		public override void InitDefault()
		{
			// Customizing is turned off before the base defaults are applied.
			CanCustomize = false;
			base.InitDefault();
		}

		protected override void CopyTo(object obj)
		{
			base.CopyTo(obj);
		}

		public override object Clone()
		{
			// Creates this type so the copy keeps the fixed layout overrides.
			InMemJourEntriesReportColumns clone = new InMemJourEntriesReportColumns();
			CopyTo(clone);
			return clone;
		}

		public override bool Equals(object o)
		{
			if(o == null)
				return false;
			if(GetType() != o.GetType())
				return false;
			InMemJourEntriesReportColumns b = (InMemJourEntriesReportColumns)o;
			if(!base.Equals(o))
				return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
