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

		SALES = CEN,
		MOD_SALESTAX = CEN,
		MODULE_PURCHASE = VEN,
		ACS_MODULE_INVENTORY = INVENT,
		ACS_MODULE_RECEIVABLES = CEN,
		ACS_MODULE_PAYABLES = VEN,
		// the sales, purchases and point-of-sale sides of the inventory journals
		M_SALES = CEN,
		M_PURCHASES = VEN,
		M_POS = 13
	}
}
