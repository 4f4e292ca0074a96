namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// The inventory key order (CompOther.InvWhichKey): 1 shows the description first; 2, the part
	/// code first (CompOther.SortInventByPartCode).
	/// </summary>
	public enum InventKeys
	{
		TYPE1 = 1
	}
}
