namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
	/// <summary>
	/// ID is read only here, so implementers fix its value themselves.
	/// </summary>
	public interface ISummaryValue
	{
		//"Get" Value operator, which can be used to calculate a summary value
		double GetValue(object obj);

		int ID
		{
			get;
		}
	}
}
