namespace Sage.Simply.Entities.Support
{
	/// <summary>
	/// The help topics an entity's alert points at (the help id a SimplyMessage carries).
	/// </summary>
	public enum SimplyHelpId
	{
		BUDGET_YEARBEYONDYREND
	}
}
