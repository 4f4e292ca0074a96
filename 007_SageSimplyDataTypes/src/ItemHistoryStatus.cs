namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// The status a serial number's history record takes; the numbers are those
	/// TransactionUtil.GetSerialNumberStatusForPost gives (an adjustment out: 3).
	/// </summary>
	public enum ItemHistoryStatus : byte
	{
		Adjusted = 3
	}
}
