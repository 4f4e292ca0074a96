using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// A report's selection of the records of one ledger (accounts, vendors, customers, employees,
	/// items): the ledger's book and the manager of its list records.
	/// </summary>
	public abstract class LedgerSelectCategory : SelectCategory
	{
		public LedgerSelectCategory(ReportOptionsModel model)
			: base(model)
		{
		}

		public LedgerSelectCategory(ReportOptionsModel model, int includeInactiveChkID)
			: base(model, includeInactiveChkID)
		{
		}

		/// <summary>The book whose records are selected.</summary>
		public abstract SIMPLY_BOOK_ID BookID { get; }

		/// <summary>The manager of the ledger's list records (ID to record).</summary>
		public abstract ListRecMgr ListRecManager { get; }
	}
}
