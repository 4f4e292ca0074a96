/*
 * Generic base for list report info that binds a builder, a column set and a sort/filter type
 * through type parameters. It also exposes the labels and enable flags that the list options use.
 * Subclasses supply the options title, the inactive-item text and the list type name. The
 * internal-item option defaults to enabled with empty text.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
	/// <summary>
	/// General report info for the various details of vendors and customers lists
	/// </summary>
	public abstract class AllListReportInfo<BUILDER, COLUMNS, SORTFILTER>
		: ReportInfoConcreteGeneric<BUILDER, COLUMNS>
		, IAllListReportInfo
		where BUILDER : ReportBuilder, new()
		where COLUMNS : ReportColumns, new()
		where SORTFILTER : ReportSortFilter, new()
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="option">The report options</param>
		public AllListReportInfo(
			  ReportOptionsModel option
			, string exportNameFile
			, string exportNameID
			, string reportTitleFile
			, string reportTitleID
			, int reportID)
			: base (option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
		{
		}

		public virtual bool IncludeInactiveEnable { get { return true; } }
		public abstract string ReportOptionsTitle { get; }
		public abstract string IncludeInactiveText { get; }
		public virtual string IncludeInternalText { get { return ""; } }
		public virtual bool IncludeInternalEnable { get { return true; } }
		public abstract string ListTypeName { get; }

		public override ReportSortFilter CreateReportSortFilter()
		{
			// The new() constraint lets each call return a fresh sort/filter of the bound type.
			return new SORTFILTER();
		}
	}
}
