namespace Sage.Simply.DataTypes
{
	/// <summary>
	//Role: Provide enum representing methods of distributing journal entry amounts across projects
	//      in Generaljournal entries.
	/// </summary>
	public enum ProjAllocMethod
	{
		/// <summary>
		/// Explicit values 0 to 3; keep them fixed because the chosen method is stored as a number.
		/// </summary>
		DISTAMT	=	0,		//Distribute by amount
		DISTPER	=	1,		//Distribute by percentage
		DISTHRS	=	2,		//Distribute by hours
		DISTTS	=	3,		//Distribute by time and service
		Ignore	=	4,		//No allocation (returned, never stored: see CompOther.GetGJProjAllocMethod)
		ByJournalEntry	=	5,	//Allocation by journal entry: no stored value is known for it
		// names the journals use for the same methods
		AMOUNT	=	DISTAMT,
		Amount	=	DISTAMT,
		WORKSHEETS_ACCT_PROJ_ALLOC_BY_AMT	=	DISTAMT,
		EXCHANGE_RATE	=	DISTAMT,	//amounts entered (home amounts follow the exchange rate)
		PERCENTAGE	=	DISTPER,
		Percent	=	DISTPER,
		Emp	=	DISTHRS		//The reports' name: payroll distributed by the employees' hours
	}
}
