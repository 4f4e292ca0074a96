using System;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
	/// <summary>
	/// All objects that are GroupablebleByType must meet this interface
	/// </summary>
	public interface ICountValue
	{
		/// <summary>
		/// this is the only method needed to do compares on the objects generically
		///</summary>
		IComparable GetCompareValue(object obj);
	}
}
