namespace Simply.Domain.Reports
{
	/// <summary>
	/// Names of the report record properties that report columns show (ColumnInfo property names).
	/// </summary>
	public static class DataColumnName
	{
		public const string AvgInventValue = "AvgInventValue";
		public const string COGS = "COGS";
		public const string CustName = "CustName";
		public const string ItemDescription = "ItemDescription";
		public const string ItemNo = "ItemNo";
		public const string LocationName = "LocationName";
		public const string NoTrans = "NoTrans";
		public const string Profit = "Profit";
		public const string Qty = "Qty";
		public const string Revenue = "Revenue";
	}
}
