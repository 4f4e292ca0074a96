/*
 * Declares a column contract whose only member exposes the integer ID of a parent column.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
	public interface IDynamicColumn
	{
		int ParentColumnId { get; }
	}

}
