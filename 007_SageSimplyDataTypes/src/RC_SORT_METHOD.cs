/*
 * Gives four sort orders, 0 to 3, each with a second name, such as DueDate, that shares its value.
 */
namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// Sort Criteria.
	/// </summary>
	public enum RC_SORT_METHOD
	{
		RC_SORTBYNAME = 0,
		RC_SORTBYFREQ = 1,
		RC_SORTBYDATEPROCESSED = 2,
		RC_SORTBYDATEDUE = 3,
		TransactionName = RC_SORTBYNAME,
		Frequency = RC_SORTBYFREQ,
		DateProcessed = RC_SORTBYDATEPROCESSED,
		DueDate = RC_SORTBYDATEDUE,
	}
}
