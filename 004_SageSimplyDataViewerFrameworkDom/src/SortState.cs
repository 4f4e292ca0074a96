namespace Sage.Simply.DataViewerFramework.Domain
{
	///<summary>
	/// Defines which eSortState is being applied to a Column
	///</summary>
	public enum SortState
	{
		///<summary>
		/// Eliminate  sorts
		///</summary>
		Unsorted,

		///<summary>
		/// Sort Ascending
		///</summary>
		Ascending,

		///<summary>
		///  Sort Descending
		///</summary>
		Descending
	}
}
