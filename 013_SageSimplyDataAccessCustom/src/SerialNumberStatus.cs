namespace Sage.Simply.DataAccess.Custom
{
	/// <summary>
	/// Values of the serial number status column (nStatus) that the data services write into SQL
	/// text; a unit taken into stock is available (status 0).
	/// </summary>
	public static class SerialNumberStatus
	{
		public const short Available = 0;
	}
}
