namespace Sage.Simply.DataTypes
{
	public enum TAX_USE
	{
		/// <summary>
		/// Values are separate bits (1, 2, 4), so they can be combined with bitwise OR.
		/// </summary>
		TAX_USEDIN_ALL = 0x0001,
		TAX_USEDIN_AP  = 0x0002,
		TAX_USEDIN_AR  = 0x0004,

		Both = TAX_USEDIN_ALL,
		Purchases = TAX_USEDIN_AP,
		Sales = TAX_USEDIN_AR,
		// the name the conversion of another program's tax codes uses
		BOTH = TAX_USEDIN_ALL
	}
}
