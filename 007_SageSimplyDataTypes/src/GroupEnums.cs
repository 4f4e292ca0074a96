namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Column group numbers that DLOs name when they select, fill and save a DHO.
	/// The framework loads and saves every table through group 0 (all fields).
	/// </summary>
	public static class GroupEnums
	{
		/// <summary>The groups holding all fields of a table.</summary>
		public enum FullGroups
		{
			RcEntryInvtAdjLine = 0
		}
	}
}
