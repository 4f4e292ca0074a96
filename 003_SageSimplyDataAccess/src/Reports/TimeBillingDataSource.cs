namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// The groupings of the time and billing report, by the id each grouping gives
	/// (TBGrouping.GroupingID): the report data query joins and sorts by the ones chosen.
	/// </summary>
	public enum TimeBillingDataSource
	{
		date = 1,
		inventory = 2,
		client = 3,
		customer = 4,
		billInc = 5
	}
}
