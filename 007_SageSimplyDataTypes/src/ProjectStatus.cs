namespace Sage.Simply.Common
{
	/// <summary>
	/// A project's (job's) status as the project record stores it (nStatus).
	/// </summary>
	public enum ProjectStatus : short
	{
		Pending = 0,
		InProgress = 1,
		NotAwarded = 2,
		Closed = 3
	}
}
