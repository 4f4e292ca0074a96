using System;

namespace Sage.Simply.Common.Interfaces
{
	/// <summary>
	/// Summary description for ISortCriteria.
	/// </summary>
	public interface ISortCriteria : ISortFilterCriteriaBase, ICloneable
	{
		/// <summary>
		/// False means ascending order.
		/// </summary>
		bool Descending
		{
			get;
		}
	}
}
