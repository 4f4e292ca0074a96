namespace Sage.Simply.DataTypes
{
	public enum MODULES:short
	{
		/// <summary>
		/// MYBUS is -1, outside the 0-based range used by the other modules.
		/// </summary>
		MYBUS = -1,
		GEN   = 0,
		VEN   = 1,
		CEN   = 2,
		MEN   = 3,
		INVENT= 4,
		JEN   = 5,
		TIM   = 6,
		JOURN = 7,
		DEPT  = 8,
		COMP  = 9,
		PRICELIST = 10,
		DSLIP = 11,
		INVLOCLIST = 12,
		// a general journal tax line's type: sales taxes belong to receivables (purchase taxes are VEN)
		SALES = CEN,
		MOD_SALESTAX = CEN
	}
}
