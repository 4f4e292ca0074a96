/*
 * Supplies the value that one sort key compares for a row object.
 */
using System;

namespace Sage.Simply.DataViewerFramework.Data
{
	public interface ISortable
	{
		IComparable GetCompareValue(object obj);
	}
}
