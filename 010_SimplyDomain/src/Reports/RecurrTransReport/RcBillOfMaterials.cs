using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for RcBillOfMaterials.
	/// </summary>
	public class RcBillOfMaterials : RcInventory
	{
		/// <summary>
		/// Bill of materials inherits the inventory permission rules and only supplies its own text
		/// and book.
		/// </summary>
		protected override string Description => SimplyLanguage.Instance.GetString("Todolist", "TODOBOM");

		public override SIMPLY_BOOK_ID BookId => SIMPLY_BOOK_ID.BOM;
	} // RcBillOfMaterials
} // name space
