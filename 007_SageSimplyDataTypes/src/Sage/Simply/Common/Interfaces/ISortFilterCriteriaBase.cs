using System;

namespace Sage.Simply.Common.Interfaces
{
	/// <summary>
	/// Summary description for ISortFilterCriteriaBase.
	/// </summary>
	public interface ISortFilterCriteriaBase : ICloneable
	{
		/// <summary>
		/// Identifies the criterion; SQLString supplies the field expression used in the query.
		/// </summary>
		short ID
		{
			get;
		}

		ISimplyString SQLString
		{
			get;
		}
	}
}
