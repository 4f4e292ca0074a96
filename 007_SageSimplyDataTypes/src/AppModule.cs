namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// A journal entry's module (nModule) under the ledger names the report utilities use; the values
	/// are those of MODULES, which the journals write.
	/// </summary>
	public static class AppModule
	{
		public const short AppGL = (short)MODULES.GEN;		// general ledger
		public const short AppPC = (short)MODULES.VEN;		// payables (vendors)
		public const short AppCU = (short)MODULES.CEN;		// receivables (customers)
		public const short AppPR = (short)MODULES.MEN;		// payroll (employees)
		public const short AppIC = (short)MODULES.INVENT;	// inventory
		public const short AppJC = (short)MODULES.JEN;		// projects (jobs)
	}
}
