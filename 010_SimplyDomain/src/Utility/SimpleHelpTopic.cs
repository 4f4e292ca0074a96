namespace Simply.Domain.Utility
{
	/// <summary>
	/// Help topics of the alerts raised when a book is opened: named after what the alert tells,
	/// each is the HelpID topic of that alert.
	/// </summary>
	public class SimpleHelpTopic
	{
		/// <summary>The linked accounts a journal needs are missing (integrity requirements).</summary>
		public const int INTEGRITY_REQUIREMENTS = HelpID.ALRT_NoInteg;
		/// <summary>The user may not open or change the entries of a book.</summary>
		public const int UPDATE_TRANS_ERR = HelpID.ALRT_NoAccess;
	}
}
