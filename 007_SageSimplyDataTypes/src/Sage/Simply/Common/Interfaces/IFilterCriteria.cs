/*
 * Describes one filter condition: a matching criterion, a string value, the filter type that
 * builds its filter string, and the IsOR flag.
 */
using System;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Common.Interfaces
{
	/// <summary>
	/// Summary description for IFilterCriteria.
	/// </summary>
	public interface IFilterCriteria : ISortFilterCriteriaBase, ICloneable
	{
		FilterMatchingCriteria MatchingCriteria
		{
			get;
		}
		
		string Value			
		{
			get;
		}

		IReportFilterType ValueType
		{
			get;
		}

		bool IsOR
		{
			get;
		}
	}
}
