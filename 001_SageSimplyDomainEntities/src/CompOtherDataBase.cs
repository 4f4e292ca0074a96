namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Values of the company settings (CompOther) the reports compare with.
	/// </summary>
	public static class CompOtherDataBase
	{
		/// <summary>
		/// How inventory items are keyed (CompOther.InvWhichKey): 2 by item number (part code), as
		/// CompOther.SortInventByPartCode reads it; any other value by description (1).
		/// </summary>
		public static class WhichInventoryKey
		{
			public const short BYDESC = 1;
			public const short BYPARTCODE = 2;
		}
	}

	/// <summary>The inventory key of the company (CompOther.InvWhichKey): 2 is the item number.</summary>
	public enum WHICH_KEY : short
	{
		WhichKeyDesc = CompOtherDataBase.WhichInventoryKey.BYDESC,
		WhichKeyItem = CompOtherDataBase.WhichInventoryKey.BYPARTCODE
	}

	/// <summary>Journal-entry constants the ledgers pass on.</summary>
	public static class Entry
	{
		/// <summary>
		/// The vendor grouped list passes DEF_TYPE.Payments where the year's payment total takes its
		/// number of decimals; the value is two decimals, the amounts' precision.
		/// </summary>
		public enum DEF_TYPE : short
		{
			Payments = 2
		}
	}
}
