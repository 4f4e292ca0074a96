using System;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
	/// <summary>
	/// SearchEndedHandler
	/// </summary>
	public delegate void SearchEndedHandler(object sender,SearchArgs e);

	/// <summary>
	/// SearchResumedHandler
	/// </summary>
	public delegate void SearchResumedHandler(object sender,SearchArgs e);

	/// <summary>
	/// SearchStartedHandler
	/// </summary>
	public delegate void SearchStartedHandler(object sender,System.EventArgs e);

	/// <summary>
	/// SearchStatus
	/// </summary>
	[Flags]
	public enum SearchStatus
	{
		/// <summary>
		/// InProgress is 0 and the others take implicit values 1 through 8 in declaration order, so
		/// UserAbort is 8. Inserting or reordering a member renumbers every member after it.
		/// </summary>
		InProgress=0,
		FolderSkipped,
		FileSkipped,
		NotFound,
		Suspended,
		Resumed,
		DriveComplete,
		Ended,
		UserAbort
	}

	/// <summary>
	/// SearchSuspendedHandler
	/// </summary>
	public delegate void SearchSuspendedHandler(object sender,SearchArgs e);

	/// <summary>
	/// SearchingHandler
	/// </summary>
	public delegate void SearchingHandler(object sender,SearchArgs e);
}
