/*
 * Builds a report's data viewer and keeps the report options in step with what the user later
 * changes in that viewer. BuildReport stores the report and progress sink, runs InitBeforeBuild,
 * then CreateReportDataViewer asks subclasses for raw data and turns the report's column set into
 * a tabular descriptor. After that it adds the page headers, rows, footers and note. Column widths
 * are kept in average characters and converted to points through the detail-row font, in both
 * directions. The reverse path (UpdateColumnStatesFromReportViewer,
 * UpdateSortStatesFromReportViewer) writes viewer order, width, visibility and sort back into the
 * options. Every decimal format built here is cached so ResetColumnBasedOnStyle can recolour it in
 * place, and progress updates throw ReportAbortedException once the sink reports an abort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	/// Abstract base for report builders; subclasses supply data and rows through the virtual hooks
	/// (CreateRawData, CreateColumns/CreateColumnForID, AddReportRows and others). Report,
	/// OptionsModel and most helpers read m_reportToBuild, so they need BuildReport to have run
	/// first or they fail on a null reference.
	/// </summary>
	public abstract class ReportBuilder
	{

		#region Constants
		/// <summary>
		/// Default gap between columns, in average characters; SetViewerColumnsInfo converts it to
		/// points with the detail-row font.
		/// </summary>
		private const int COLUMNGAPAVGCHARWIDTH		= 2;	// 1 character (in xp)
		/// <summary>
		/// Upper bound handed to the viewer as MaxColumnWidth after conversion to points.
		/// </summary>
		private const int MAXCOLUMNAVGCHARWIDTH		= 99; // 99 average characters (in xp)
		/// <summary>
		/// Lower bound handed to the viewer as MinColumnWidth after conversion to points.
		/// </summary>
		private const int MINCOLUMNAVGCHARWIDTH		= 1;	// 1 average character (in xp)
		#endregion

		
		/// <summary>
		/// Thrown from the progress helpers so a long build can unwind from any depth; BuildReport
		/// does not catch it, so the caller of BuildReport must.
		/// </summary>
		public class ReportAbortedException : Exception
		{
			public ReportAbortedException():base("Report was aborted")
			{
			}
		}

		/// <summary>
		/// Used by CombineData: addTo is the first row of a run of rows with equal group values,
		/// and addFrom is each later row of that run that must be merged into it.
		/// </summary>
		protected delegate void CombineDataDelegate(object addTo, object addFrom);

		#region Members


		/// <summary>
		/// Set only by BuildReport; until then it is null and every member that reads OptionsModel
		/// or Report will throw.
		/// </summary>
		private Report				 m_reportToBuild;
		/// <summary>
		/// May be null, and each progress helper skips reporting when it is.
		/// </summary>
		private IProgress			 m_progress;

		/// <summary>
		/// Denominator for CalculateAndUpdateProgress; a subclass has to set it through RecCount
		/// before it reports per-record progress.
		/// </summary>
		private int					 m_recCount;
		/// <summary>
		/// Count of records processed so far in the current build; reset to 0 by BuildReport.
		/// </summary>
		private int					 m_recIndex;
		private	bool				m_hideTitle;

		/// <summary>
		/// Published only after a successful CreateReportDataViewer, so a failed build leaves the
		/// previous viewer (or null) in place.
		/// </summary>
		private ReportDataViewer		 m_viewer;

		/// <summary>
		/// Holds every format made by CloneDecFormat or CreateCurrencyDecFormat, so
		/// ResetColumnBasedOnStyle can reach formats already attached to columns; nothing here
		/// removes entries.
		/// </summary>
		private List<DecFormat>			m_decFormatCache;

		#endregion

		#region Con/Destructor

		public ReportBuilder()
		{
			
			m_progress			= null;

			m_hideTitle			= false;

			m_decFormatCache	= new List<DecFormat>();

		}

		#endregion


		#region Properties

		/// <summary>
		/// The viewer that this report builder creates
		/// </summary>
		public virtual ReportDataViewer Viewer
		{
			get { return m_viewer; }
		}

		public Report Report { get { return m_reportToBuild;} }

		public ReportOptionsModel OptionsModel { get { return m_reportToBuild.OptionsModel; } }

		protected bool HideTitle { get { return m_hideTitle; } set { m_hideTitle = value; } }

		protected int RecCount { get { return m_recCount; } set { m_recCount = value; } }

		#endregion

		#region Virtual/Abstract Interface
		/// <summary>
		/// Copied onto a tabular viewer by CreateReportDataViewer; override to indent detail rows.
		/// </summary>
		protected virtual int DetailIndent
		{
			get{ return 0; }
		}

		protected virtual bool DetailIndentOnHorizontalPage
		{
			get{ return false; }
		}

		/// <summary>
		/// Measured in average characters, not points; SetViewerColumnsInfo does the conversion.
		/// </summary>
		protected virtual int ColumnGap { get { return COLUMNGAPAVGCHARWIDTH; } }


		/// <summary> Allows report builders that needs special export behaivior to have that
		/// behaivor. </summary>
		/// <returns> null if the report builder needs to handle the exporting itself. </returns>
		public virtual ReportDataViewer GetExportViewer(EXPORTTYPE type)
		{
			// The base class exports with the same viewer used for display.
			return m_viewer;
		}


		/// <summary>
		/// Called to retrieve help / status text for the specified drill down location
		/// </summary>
		/// <param name="e">Args identifying what column / location is being hovered over</param>
		/// <returns>Help text</returns>
		public virtual string GetDrillDownStatusString (ReportItemEventArgs e)
		{
			// The base GetDrillDownInfoForArgs returns null, so without an override this always
			// yields the empty string.
			DrillDownInfo info = GetDrillDownInfoForArgs (e);
			if (info != null)
			{
				return info.StatusString;
			}
			// If doesn't have text then the old viewers will just use the generic drill down text
			return "";
		}

		/// <summary>
		/// Called to retrieve help / status text for the specified collapse location
		/// </summary>
		/// <param name="e">Args identifying what column / location is being hovered over</param>
		/// <returns>Help text</returns>
		public virtual string GetCollapseViewStatusString(ReportItemEventArgs e)
		{
			// Unlike the drill-down variant, this passes through null when the glyph hook (null in
			// the base) has no text.
			string strGlyph = GetCollapseViewGlyphStatusString(e);			
			return strGlyph;
		}

		/// <summary>
		/// Called to retrieve help / status text for the specified drill down location
		/// </summary>
		/// <param name="e">Args identifying what column / location is being hovered over</param>
		/// <returns>Help text</returns>
		protected virtual DrillDownInfo GetDrillDownInfoForArgs (ReportItemEventArgs e)
		{
			return null;
		}

		/// <summary>
		/// Called to retrieve help / status text for the specified drill down location
		/// </summary>
		/// <param name="e">Args identifying what column / location is being hovered over</param>
		/// <returns>Help text</returns>
		protected virtual string GetCollapseViewGlyphStatusString (ReportItemEventArgs e)
		{
			return null;
		}

		

		/// <summary>
		/// Called when a link in the report should be drilled down into.
		/// </summary>
		/// <param name="e">Args identifying what column / location is being hovered over</param>
		/// <returns>An object describing what should be drilled down into now, a string, or null to perform a default drill down</returns>
		public virtual object GetDrillDownOption(ReportItemEventArgs e)
		{
			DrillDownInfo info = GetDrillDownInfoForArgs (e);
			// Locations the user cannot access give null, which per the summary means a default
			// drill down rather than a specific target.
			if (info != null && info.CanAccess())
			{
				return ConvertDrillDownInfo (info, OptionsModel);
			}
			return null;
		}
		#endregion

		#region Public Interface

		/// <summary>
		/// Build the report.  This method calls InitBeforeBuild, then if that passes, it calls
		/// CreateReportDataViewer.  If both pass, it will continue, setting the Viewer property and adding
		/// the report rows, footers and note.
		/// </summary>
		/// <param name="report">The report to build. </param>
		/// <param name="progress">The progress manager. </param>
		/// <returns>true if report was succesfully built, false otherwise </returns>
		public bool BuildReport(Report report, IProgress progress)
		{
			// Registers a process-wide callback on ExcelFormat before anything else, so later
			// exports use the custom format factory.
			ExcelFormat.SetGlobalCreateFormatCallBack(SimplyExcelFormat.CreateSimplyExportFormat);

			// Reset per build so progress for a rebuild starts again from zero.
			m_recIndex			= 0;
			m_progress			= progress;
			m_reportToBuild		= report;

			// A failed init returns before any data is created, and the viewer and caption stay
			// untouched.
			if(!InitBeforeBuild())
				return false;
				
			// Null when the subclass supplies no raw data or no tabular descriptor.
			ReportDataViewer viewer		= CreateReportDataViewer();

			if(viewer != null)
			{
				// Checked after the viewer is made so an abort requested meanwhile returns false
				// without publishing the new viewer.
				if(IsAborted == true)
				{
					return false;
				}
				
				// The options name, when not empty, is appended; for example caption "Sales" and
				// name "East" give "Sales - East".
				Report.ReportCaption = BuildReportCaption();

				if (OptionsModel.ReportOptions.Name != null && OptionsModel.ReportOptions.Name != "")
					Report.ReportCaption += " - " + OptionsModel.ReportOptions.Name;

				m_viewer			= viewer;

				InitDataViewer(m_viewer);

				// With no raw data, HasDataToReport has already put a no-data alert row in the
				// viewer; rows, footers and note are skipped, but the build still counts as
				// successful.
				if(HasDataToReport(m_viewer))
				{
					AddReportRows();
					AddPageFooter(m_viewer);
					AddReportFooter(m_viewer);
					AddReportNote();
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Updates the simply report column state given the actual used state of the report viewer.
		/// </summary>
		/// <param name="reportOptions"></param>
		/// <param name="viewer"></param>
		/// <returns></returns>
		public virtual bool UpdateColumnStatesFromReportViewer(ReportOptionsData reportOptions, ReportDataViewer viewer)
		{
			// Only tabular viewers carry column state; any other viewer returns false and nothing
			// is changed.
			TabularReportViewer tableViewer = viewer as TabularReportViewer;	

			if(tableViewer == null)
			{
				return false;
			}

			// Visible columns are numbered first and hidden ones after them, so hidden columns
			// always sort to the end of the saved order.
			List<TableColumn> origColumns = tableViewer.GetOrigColumns();
			List<TableColumn> sortedColumns = new List<TableColumn>();
			List<TableColumn> hiddenColumns = new List<TableColumn>();

			foreach(TableColumn i in origColumns)
			{
				if (i.Hidden)
					hiddenColumns.Add(i);
				else 
					sortedColumns.Add(i);
			}

			// ord rises by one per matched column, but an attached column first steps it back so
			// it shares its anchor's number; for A, B attached to A, then C, the orders are A=0,
			// B=0, C=1.
			int ord = 0;
			// Both the options and the column collection are flagged as customised so the saved
			// layout is used instead of the defaults.
			reportOptions.CustomizedColumns = true;

			// Assumes the first entry of ReportColumnsColl is a ReportColumns; the cast yields
			// null otherwise and the next line would throw.
			ReportColumns simplyCols = m_reportToBuild.ReportColumnsColl[0] as ReportColumns;
			simplyCols.CustomizedColumns = true;

			foreach (TableColumn column in sortedColumns)
			{
				SimplyReportColumn simplyCol = simplyCols.GetColumnByID(column.ID) as SimplyReportColumn;

				if (simplyCol != null)
				{
					if (column.AttachLeft != null)
						ord--;

					simplyCol.Order		= ord;
					simplyCol.Selected	= true;
					simplyCol.ColCharWidth = CalcColWidthInChars(column);

					// A visible column is never saved narrower than one average character; hidden
					// columns keep whatever width was computed.
					if(simplyCol.ColCharWidth <= 0)
						simplyCol.ColCharWidth = 1;	

					ord++;
				}
			}

			foreach (TableColumn column in hiddenColumns)
			{
				SimplyReportColumn simplyCol = simplyCols.GetColumnByID(column.ID) as SimplyReportColumn;

				if (simplyCol != null)
				{	
					if (column.AttachLeft != null)
						ord--;

					simplyCol.Order		= ord;
					simplyCol.Selected	= false;
					simplyCol.ColCharWidth = CalcColWidthInChars(column);

					ord++;
				}
			}
	
			// Re-applies each anchor's order to its attached column, which matters when the two
			// landed in different lists (one hidden, one shown) and so got different numbers
			// above.
			foreach (TableColumn column in origColumns)
			{
				if (column.AttachLeft != null)
				{
					SimplyReportColumn firstCol = simplyCols.GetColumnByID(column.AttachLeft.ID) as SimplyReportColumn;
					SimplyReportColumn secondCol = simplyCols.GetColumnByID(column.ID) as SimplyReportColumn;

					if(firstCol != null && secondCol != null)
						secondCol.Order = firstCol.Order;

				}
			}

			// Point widths are recomputed from the rounded character widths, so the viewer snaps
			// each column to a whole number of average characters.
			foreach(TableColumn i in origColumns)
			{
				SimplyReportColumn simplyCol = simplyCols.GetColumnByID(i.ID) as SimplyReportColumn;

				if (simplyCol != null)
				{
					i.Width = CalcColWidthInPts(simplyCol);
				}
			}

			tableViewer.RefreshColumns();

			//this will cause report options to be saved
			m_reportToBuild.OptionsModel.ColumnsModel.IsDirty = true;

			return true;
		}

		public virtual bool UpdateSortStatesFromReportViewer(ReportSortFilter sortFilter, ReportDataViewer viewer)
		{
			TabularReportViewer tableViewer = viewer as TabularReportViewer;	

			if(tableViewer == null)
			{
				return false;
			}

			// Only one sorted column can be stored, so all sorted columns are gathered to check
			// the count.
			List<TableColumn> sortedColumns = new List<TableColumn>();

			foreach(TableColumn i in tableViewer.GetOrigColumns())
			{
				if(i.SortState != SortState.Unsorted)
				{
					sortedColumns.Add(i);
				}
			}

			// dont support multiple sorts.
			if(sortedColumns.Count == 0)
			{
				// No sorted column clears the user-defined sort and counts as success.
				sortFilter.ReportSort.UserDefined = false;

				return true;
			}

			// Two or more sorted columns are rejected and the options stay as they were.
			if(sortedColumns.Count != 1)
				return false;

			TableColumn colInfo =  sortedColumns[0];

			SortFilterField sf = sortFilter.FindSortFilterByColId(colInfo.ID);
			// A column with no matching sort/filter field cannot be expressed in the options, so
			// the update fails.
			if (sf == null) return false;

			sortFilter.ReportSort.UserDefined = true;
			// The field ID is narrowed to short to fit Sort1; the descending flag comes straight
			// from the viewer state.
			sortFilter.ReportSort.Sort1 = (short)sf.ID;
			sortFilter.ReportSort.Descend1 = (colInfo.SortState == SortState.Descending);

		    // Secondary sort slots are cleared so only the single viewer sort remains.
		    sortFilter.ReportSort.Sort2 = 0;
			sortFilter.ReportSort.Sort3 = 0;
			sortFilter.ReportSort.Sort4 = 0;

			return true;
		}

		public int CalcColWidthInPts(SimplyReportColumn col)
		{
			return CalcColWidthInPts (col.ColCharWidth);
		}

		public virtual void ResetColumnBasedOnStyle()
		{
			// Expects the built viewer to be tabular; both the column loop and
			// SetViewerColumnsInfo use this reference.
			TabularReportViewer viewer = m_viewer as TabularReportViewer;

			// The style cache is cleared first so every CreateTextualStyle call below, including
			// the width conversions, sees the new font.
			OptionsModel.ResetTextualStyleCache();

            // Formats are updated in place, so columns already holding them show the new colours
            // and negative format without being rebuilt; digits and separators are left as they
            // were.
            foreach(DecFormat df in m_decFormatCache)
			{
				df.NegativeColor = ColorTranslator.FromWin32(OptionsModel.DisplayOptions.NegColor);
				df.PositiveColor = ColorTranslator.FromWin32(OptionsModel.DisplayOptions.PosColor);
				df.NegativeFormat= ConvertNegFormat(OptionsModel.DisplayOptions.NegFormat);
			}

			if (OptionsModel.ReportColumnsColl != null && OptionsModel.ReportColumnsColl.Count > 0)
			{
				ReportColumns columns = OptionsModel.ReportColumnsColl[0] as ReportColumns;

				foreach(SimplyReportColumn i in columns.AllColumns)
				{
					TableColumn col = viewer.FindColumnByID(i.ID);

					if (col != null)
					{
						col.Header		= i.Header;
						// Width is re-derived from the stored character count with the new detail
						// font, so a larger font widens every column.
						col.Width		= CalcColWidthInPts(i);
					}
				}
			}
            // Gap and min/max widths are in average characters too, so they must also be
            // re-measured with the new font.
            SetViewerColumnsInfo(viewer);
		}

		/// <summary>
		/// For a specified char width, calculated the pointwidth that should be set
		/// </summary>
		/// <param name="charWidth">The char width</param>
		/// <returns>The pointwidth</returns>
		public int CalcColWidthInPts(int charWidth)
		{
			// Always measured with the detail-row font, whatever row the column is shown in.
			return ConvertAvgCharsToPoints(charWidth , CreateTextualStyle(RowType.DetailRow));
		}


		public int ConvertAvgCharsToPoints(int charWidth, TextualStyle style)
		{
			int result = charWidth;
			// The font exists only for the measurement and is disposed as soon as the conversion
			// is done.
			using(Font theFont = style.CreateFont())
			{
				result = PointAvgCharHelper.AvgCharWidthsToPoints(theFont, result);
			}

			return result;
		}


		public virtual void InitDataViewer(ReportDataViewer viewer)
		{
			// Headers use the detail-row style as well, so header and data share one font and
			// width scale.
			viewer.DefaultStyle	= CreateTextualStyle(RowType.DetailRow);

			if (viewer is TabularReportViewer)
				(viewer as TabularReportViewer).HeaderStyle	= CreateTextualStyle(RowType.DetailRow);

			// Cleared first so a rebuild does not stack a second set of headers.
			viewer.GetPageHeaderInfo().Clear();

			// Headers are added in a fixed order: company name, full title, then subtitle, and the
			// subtitle line is added even when empty.
			string stCompanyName				= BuildCompanyName();
			
			{
				// company name is bold. (title)
				TextualStyle style				= CreateTextualStyle(RowType.CompanyNameRow);

				viewer.AddPageHeader(stCompanyName, style);
			}

			{
				// rest of titles are not bold.
				TextualStyle style				= CreateTextualStyle(RowType.TitleRow);

				// report title, report sub title
				viewer.AddPageHeader(BuildFullReportTitle(), style);
				viewer.AddPageHeader(BuildReportSubTitle(), style);
			}
		}

		/// <summary>
		/// Called to initialize properties of the data viewer that have to do with a printed page
		/// </summary>
		/// <param name="viewer">The viewer being created</param>
		public void InitDataViewerPageSetup(ReportDataViewer viewer)
		{
			// Progress slots 1 and 2 mark the steps around page setup; an abort seen at either
			// point throws out of CreateReportDataViewer.
			if (m_progress != null)
			{
				m_progress.SetProgress(1, 0);
				if (m_progress.IsAborted)
				{
					throw new ReportAbortedException();
				}
			}

			// which means the Report class is reponsible for setting the page setup
			viewer.PageSetupInfo	= m_reportToBuild.PageSetupInfo;
		
			if (m_progress != null)
			{
				m_progress.SetProgress(2, 0);
				if (m_progress.IsAborted)
				{
					throw new ReportAbortedException();
				}
			}
		}

		public virtual string BuildReportCaption()
		{
			return OptionsModel.ReportCaption;
		}
		#endregion

	
		public void CollapseExpandGroups(ReportItemEventArgs e)
		{
			// Only the collapse entry for the clicked row matters; an expanded group collapses
			// from its start row and a collapsed one expands from its end row.
			foreach (CollapseRowInfo info in Viewer.CollapseRowInfos)
			{
				if (info.RowInfo == e.RowInfo && info.IsCollapsable)
				{
					if (!info.ParentNode.IsCollapsed && info.IsGroupStart)
					{
						info.ParentNode.Collapse();
						// The group's data ID is stored in (or removed from) the options, and the
						// options are saved at once so the collapse state survives a rebuild.
						OptionsModel.CollapseGroupsModel.SelectedGroupsToCollapse.Add(info.ParentNode.DataID);
						OptionsModel.SaveLastUsedOnChange();
						// Stops after the first change so one click toggles at most one group.
						break;
					}
					else if (info.ParentNode.IsCollapsed && info.IsGroupEnd)
					{
						info.ParentNode.Expand();
						OptionsModel.CollapseGroupsModel.SelectedGroupsToCollapse.Remove(info.ParentNode.DataID);
						OptionsModel.SaveLastUsedOnChange();
						break;
					}	
				}
			}
			// Runs whether or not a group changed, so the viewer structure is refreshed each time.
			Viewer.PostCreateStructure();
		}

		#region Protected Interface

		protected bool HasDataToReport(ReportDataViewer viewer)
		{
			// Uses LINQ Count() over the raw data, so the whole sequence may be walked just to
			// test for emptiness.
			if(viewer.RawData.Count() > 0)
				return true;
			else
			{
				// The no-data alert is shown in the company-name style.
				viewer.AddReportRow(SimplyLanguage.Instance.GetString("Alert", "ALRTNODATA"), CreateTextualStyle(RowType.CompanyNameRow));

				return false;
			}
		}
		#endregion


		#region Code that translates from Simply Report Columns to the new DataViewer columns.

		protected TotalColumn ConvertToTotalColumn(SimplyReportColumn col)
		{
			return ConvertToTotalColumn(col, null);
		}

		protected TotalColumn ConvertToTotalColumn(SimplyReportColumn col, string zeroString)
		{
			// A total column has no property name; its width comes from the stored character
			// count.
			TotalColumn result = new TotalColumn(col.ID, col.Header, CalcColWidthInPts(col));

			// Replaces the column's default format with a home-currency one that is also
			// registered in the format cache.
			result.DecFormat = CreateHomeCurrencyDecFormat(result.DecFormat, zeroString);

			AddAdditionalHeaderInfo(col, result);

			return result;
		}
		
		protected TextColumn ConvertToTextColumn(SimplyReportColumn col, string propertyName)
		{
			TextColumn result = new TextColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalHeaderInfo(col, result);

			return result;
		}

		protected DateColumn ConvertToDateColumn(SimplyReportColumn col, string propertyName)
		{
			DateColumn result = new DateColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalHeaderInfo(col, result);

			return result;
		}

		protected DoubleColumn ConvertToDoubleColumn(SimplyReportColumn col, string propertyName)
		{
			DoubleColumn result = new DoubleColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalDoubleInfo(col, result, null);
			
			return result;
		}

		protected DoubleColumn ConvertToDoubleColumn(SimplyReportColumn col, string propertyName, string zeroString)
		{
			DoubleColumn result = new DoubleColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalDoubleInfo(col, result, zeroString);
			
			return result;
		}

		protected CurrencyColumn ConvertToCurrencyColumn(SimplyReportColumn col, string propertyName, string zeroString, bool checkCurrency)
		{
			// The builder itself is handed to the currency column, and CheckCurrency is copied
			// straight from the caller.
			CurrencyColumn result = new CurrencyColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col), this);
			result.CheckCurrency = checkCurrency;	
			
			AddAdditionalDoubleInfo(col, result, zeroString);
			
			return result;
		}

        /// <summary>
        /// Like the other overloads, but also gives totals their own format with a separate zero
        /// string.
        /// </summary>
        protected DoubleColumn ConvertToDoubleColumn(SimplyReportColumn col, string propertyName, string zeroString, string totalZeroString)
		{
			DoubleColumn result = new DoubleColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalDoubleInfo(col, result, zeroString, totalZeroString);

			return result;
		}

		protected MoneyColumn ConvertToMoneyColumn(SimplyReportColumn col, string propertyName, string zeroString)
		{
			MoneyColumn result = new MoneyColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalDoubleInfo(col, result, zeroString);

			return result;
		}

		protected CreditLimitColumn ConvertToCreditLimitColumn(SimplyReportColumn col, string propertyName, string zeroString)
		{
			CreditLimitColumn result = new CreditLimitColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalDoubleInfo(col, result, zeroString);

			return result;
		}	
			
		protected TimeColumn ConvertToTimeColumn(SimplyReportColumn col, string propertyName)
		{
			TimeColumn result = new TimeColumn(col.ID, col.Header, propertyName, CalcColWidthInPts(col));

			AddAdditionalDoubleInfo(col, result, null);

			return result;
		}

		protected PercentColumn ConvertToPercentColumn(SimplyReportColumn col, ISummaryValue over, ISummaryValue under)
		{
			PercentColumn result = new PercentColumn(col.ID, col.Header, CalcColWidthInPts(col), over, under);
			// Keeps the zero string the column was built with while adding currency digits and
			// colours.
			result.DecFormat = CreateHomeCurrencyDecFormat(result.DecFormat, result.DecFormat.ZeroString);

			AddAdditionalHeaderInfo(col, result);

			return result;
		}

		protected DivColumn ConvertToDivColumn(SimplyReportColumn col, ISummaryValue over, ISummaryValue under)
		{
			DivColumn result = new DivColumn(col.ID, col.Header, CalcColWidthInPts(col), over, under);
			result.DecFormat = CreateHomeCurrencyDecFormat(result.DecFormat, result.DecFormat.ZeroString);

			AddAdditionalHeaderInfo(col, result);

			return result;

		}

		/// <summary>
		/// Inverse of CalcColWidthInPts using the same detail-row font; for example a column
		/// dragged to some point width becomes the nearest count of average characters that the
		/// helper reports.
		/// </summary>
		public int CalcColWidthInChars(TableColumn col)
		{
			int result = col.Width;

			TextualStyle style	= CreateTextualStyle(RowType.DetailRow);

			using(Font theFont = style.CreateFont())
			{
				result = PointAvgCharHelper.PointsToAvgCharWidths(theFont, result);
			}

			return result;
		}

		public void AddAdditionalHeaderInfo(SimplyReportColumn col, TableColumn tableColumn)
		{
			// Alignments are converted from the options' enum to the viewer framework's HAlign.
			Sage.Simply.DataViewerFramework.Domain.HAlign headerHAlign					= OptionsModel.ConvertHAlign(col.HeaderAlign.HAlign);
			
			Sage.Simply.DataViewerFramework.Domain.HAlign dataHAlign					= OptionsModel.ConvertHAlign( col.DataAlign.HAlign );

			tableColumn.HeaderAlign				= headerHAlign;

			tableColumn.DataAlign				= dataHAlign;

			// Hidden in the viewer means not selected in the options, which
			// UpdateColumnStatesFromReportViewer reverses.
			tableColumn.Hidden					= !col.Selected;

			// The column shows the sort arrow from the first sort criterion that names its ID, or
			// Unsorted.
			tableColumn.SortState				= this.GetSortState(col.ID);
			
			tableColumn.IsPrimarySort			= this.IsPrimarySort(col.ID); 
		}

		protected virtual ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
		{
			SimplyTabularReportViewer viewer = new SimplyTabularReportViewer(data, descriptor);
			return viewer; 
		}

		protected virtual void AddDataSort(ReportDataViewer viewer) 
		{
			IBasicList sortCriteria = null;
			// Sorting is applied only when the user defined it and more than one field was
			// available to choose from.
			if (OptionsModel.ReportSortFilter.AvailableFields.Count > 1 && OptionsModel.ReportSortFilter.ReportSort.UserDefined)
			{
				sortCriteria = OptionsModel.ReportSortFilter.GetSortCriteria();
			}

			if (sortCriteria != null)
			{
				List <DataSort> dataSorts = new List <DataSort> (sortCriteria.Count);
				bool nonColumnSort = false;
				foreach (SortCriteria criteria in sortCriteria)
				{
					List<DataSort> newSort = new List < DataSort > (1);

					// create the actual sort info
					DataSort dataSort = null;
					// A ColumnID of -1 means no column; also, a column ID missing from the
					// descriptor falls through to the non-column sort below.
					if (criteria.ColumnID != -1)
					{
						dataSort = CreateColumnSort(criteria.ColumnID, (viewer.Descriptor as TabularDescriptor), criteria.Descending);
					}

					if (dataSort == null)
					{
						newSort = CreateNonColumnSort(criteria.ID, criteria.Descending);
						// The base CreateNonColumnSort returns null, so the flag is set only when
						// a subclass supplies a sort.
						if (newSort != null)
							nonColumnSort = true;
					}
					else
					{
						newSort.Add(dataSort);	
					}


					if((newSort != null) && ((newSort.Count >= 1)))
						dataSorts.AddRange(newSort);
				}
				// A single plain column sort is not set here; that column already carries its
				// SortState from AddAdditionalHeaderInfo.
				if ((dataSorts.Count > 1) || nonColumnSort)
					viewer.AdditionalSort = dataSorts;
			}
		}

		protected DataSort CreateColumnSort(int columnID, TabularDescriptor descriptor, bool descending)
		{
			// Returns a sort on the first descriptor column with the given ID, or null when none
			// matches.
			foreach (TableColumn col in descriptor.Columns)
			{
				if (col.ID == columnID)
				{
					return new Sage.Simply.DataViewerFramework.Data.DataSort(col, (descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING));
				}
			}

			return null;
		}

		protected virtual List<DataSort> CreateNonColumnSort(short sortID, bool descending)
		{
			return null;
		}


		protected virtual DataViewerDescriptor CreateDescriptor()
		{
			List <TableColumn> columns = CreateColumns ();
			// No columns means no descriptor, which makes CreateReportDataViewer and therefore
			// BuildReport fail.
			if (columns == null) return null;

			TabularDescriptor descriptor = new TabularDescriptor(columns);

			AddColumnGroups(descriptor);
			// With more than one group, the column list is rebuilt as the groups' columns in group
			// order, so any column in no group is left out.
			if (descriptor.ColumnGroups.Count > 1)
			{
				descriptor.Columns = new List<TableColumn>();
				foreach (ColumnGroup group in descriptor.ColumnGroups)
				{
					foreach (TableColumn col in group.Columns)
					{
						descriptor.Columns.Add(col);
					}
				}
			}
			return descriptor;
		}



		protected virtual RawData CreateRawData()
		{
			return null;
		}

		protected virtual void AddColumnGroups(TabularDescriptor descriptor)
		{
		}

		protected virtual List<TableColumn> CreateColumns()
		{
			// we are adding new summaries, clear them out.
			List<ColSummary> summaryList			= GetSummaryList();

			// The list is emptied because AddColumnSummary refills it during this pass.
			if(summaryList != null)
			{
				// we just clear them, as they all have been copied in to the UI's summary list.
				// there are no information left in them.
				summaryList.Clear();
			}

			List<TableColumn> columns				= new List<TableColumn>();

			// Attached columns are emitted right after their owner and recorded here, so the
			// sorted list skips them when it reaches them on their own.
			List<int> processedColumnIDs			= new List<int>();

			IBasicList sortedCols					= (m_reportToBuild.ReportColumnsColl[0]as ReportColumns).CreateAllColumnsSorted();

			//we set the bool till here, so we know which is the latest mode. (all columns mode / non-all columns mode)
			//Instead, the reportoptionsmodel2, which holds the copy, may actually be changed. and so, what we intended to check is incorrect.
			bool canHideColumns						= (m_reportToBuild.ReportColumnsColl[0] as ReportColumns).CanHideColumns;

		    foreach(SimplyReportColumn simplyCol in sortedCols)
			{
				if(processedColumnIDs.Contains(simplyCol.ID) == false)
				{
                    TableColumn newCol = null;
					
					// The base hidden-column hook returns null, so hidden columns are left out
					// unless a subclass overrides it.
					if(simplyCol.Hidden == true)
					{
						// dynamic columns may have different widths based on the data.
						newCol					= CreateHiddenDynamicColumnForID(simplyCol);
					}
					else
					{
						// non-hidden cols' width do not change.
						newCol					= CreateColumnForID(simplyCol);
					}

					if(newCol != null)
					{

						columns.Add(newCol);

						if(simplyCol is SimplyReportColumnWithAttached)
						{
							TableColumn attachedCol	= CreateAttachedColumnForID(newCol, (simplyCol as SimplyReportColumnWithAttached).AttachedCol);

							// An attached column that cannot be built aborts descriptor creation
							// with an exception rather than being skipped.
							if(attachedCol == null)
								throw new Exception("Can not translate attached column!");
							
							columns.Add(attachedCol);

							processedColumnIDs.Add(attachedCol.ID);
						}

						// Determine which sort filter field was used to build this column.  Set column to be
						// sortable if such a field exists.
						SortFilterField sf = OptionsModel.ReportSortFilter.FindSortFilterByColId(simplyCol.ID);
						// Only columns backed by a sort/filter field can be sorted from the
						// viewer.
						newCol.Sortable		= (sf != null);
						
						// Hidable needs an ID from 0 to 999, a shown column and a collection that
						// allows hiding; ID 1000, for example, is never hidable.
						newCol.Hidable = simplyCol.ID >= 0 && 
							simplyCol.ID < 1000 &&
							!simplyCol.Hidden &&
							canHideColumns;
					}
				}
			}

			return columns;
		}

		protected virtual TableColumn CreateHiddenDynamicColumnForID(SimplyReportColumn col)
		{
			// does not support. so simply return null, and the caller will ignore the column.
			return null;
		}

		protected virtual TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			// Only columns that describe a property can be converted; anything else returns null
			// and CreateColumns skips it.
			PropertyColumnInfo propInfo				= col as PropertyColumnInfo; 

			if (propInfo == null)
				return null;

			PropertyColumn result					= propInfo.ConvertToPropertyColumn(this);

			// Summaries are collected as a side effect of column creation, which is why
			// CreateColumns empties the list first.
			AddColumnSummary(propInfo, result);

			return result;
		}

		protected virtual void AddColumnSummary(PropertyColumnInfo info, PropertyColumn column)
		{
			// Nothing is added when the info has no summary, the subclass gives no list, or the
			// summary factory returns null.
			if (info.HasSummary)
			{
				List<ColSummary> summaryList		= GetSummaryList();

				if(summaryList != null)
				{
					ColSummary summary				= CreateColSummary(info, column);

					if(summary != null)
					{
						summaryList.Add(summary);
					}
				}
			}
		}

		protected virtual ColSummary CreateColSummary(PropertyColumnInfo info, PropertyColumn column)
		{
			return info.CreateSummary(column);
		}

		protected virtual List<ColSummary> GetSummaryList()
		{
			return null;
		}

		protected virtual TableColumn CreateAttachedColumnForID(TableColumn colWithAttach, SimplyReportColumn attachedCol)
		{
			TableColumn result						= CreateColumnForID(attachedCol);

			if (result != null)
			{
				// The attached column follows its owner: same visibility, and no resizing, sorting
				// or hiding of its own.
				result.AttachLeft					= colWithAttach;
				result.Hidden						= colWithAttach.Hidden;
				// An empty header makes the owner's header span both columns.
				result.SharedLeftHeader				= attachedCol.Header.Length == 0; // this is the case for period columns
				result.Resizable					= false;
				result.Sortable						= false;
				result.Hidable						= false;
			}
			
			return result;
		}

		protected void CalculateAndUpdateProgress()
		{
			m_recIndex++;
			// Progress runs on a 0 to 1000 scale: record 50 of 200 gives 50 * 1000 / 200 = 250. A
			// RecCount of zero throws DivideByZeroException, and the int product goes past int
			// range once the index exceeds 2,147,483.
			UpdateProgress (m_recIndex * 1000 / m_recCount);
		}


		protected void UpdateProgress(int progress)
		{
			if (m_progress != null)
			{
				// Slot 0 carries the record progress; slots 1 and 2 are used for page setup.
				m_progress.SetProgress(0, progress);
				if (m_progress.IsAborted)
				{
					throw new ReportAbortedException();
				}
			}
		}

		protected bool IsAborted
		{
			get
			{
				// Without a progress sink the build can never be aborted.
				bool isAborted					= false;
				if (m_progress != null)
				{
					isAborted					= m_progress.IsAborted;
				}

				return isAborted;
			}
		}

		protected IProgress ProgressManager
		{
			get
			{
				return m_progress;
			}
		}

		/// <remarks>
		/// An equivalent of this method was previously called Init which was used to 
		/// denote the virtual interface on how all reports are built.
		/// </remarks>
		protected virtual bool InitBeforeBuild()
		{
			// The report's own init decides; false stops BuildReport before any data is created.
			if(!m_reportToBuild.InitBeforeBuild())
				return false;
			else
				return true;
		}

		protected virtual bool BuildReportBody()
		{
			return true;
		}

		#region Record Building Methods

		private string BuildFullReportTitle()
		{
			string	theTitle					= BuildReportTitle();

			// The options name is appended for personal templates, or whenever the user preference
			// asks for it.
			if (OptionsModel.ReportOptions.TmplType == TemplateType.TMPL_MYREPORT|| UserPreference.Instance.MyRptName)
			{
				if (OptionsModel.ReportOptions.Name != null && OptionsModel.ReportOptions.Name != "")
					theTitle				= theTitle + " - " + OptionsModel.ReportOptions.Name;
			}

			// The as-of text, when not empty, follows the title after a single space; the hook is
			// called twice, so an override should return the same value each time.
			if(ReportAsOfDate() != "")
				theTitle					= theTitle + " " + ReportAsOfDate();

			return theTitle;
		}

		protected virtual string BuildReportTitle()
		{
			// A title delegate set on the options takes priority over the fixed title.
			if (OptionsModel.BuildReportTitleDelegate != null)
			{
				return OptionsModel.BuildReportTitleDelegate();
			}
			else
			{
				return OptionsModel.ReportTitle;
			}
		}

		protected virtual string BuildReportSubTitle()
		{
			return "";
		}

		protected virtual string ReportAsOfDate()
		{
			return "";
		}

		protected virtual void AddReportNote()
		{

		}

		protected virtual void AddReportRows()
		{

		}

		protected virtual void AddPageFooter(ReportDataViewer viewer)
		{
			TextualStyle style = CreateTextualStyle(RowType.FooterRow);
			// The generated-on line always comes first and is told whether a user-defined filter
			// is active.
			viewer.GetPageFooterInfo().Add(new GeneratedOnAdditionalRow(style, 0, OptionsModel.FilterModel.UserDefined));

			if (OptionsModel.HasFooterCustomization &&
				OptionsModel.FooterModel.UseCustomPageFooter)
			{
				string footerText		= OptionsModel.FooterModel.PageFooter;

				// The custom footer text is split at each newline and every piece becomes its own
				// footer line.
				foreach(string footerPart in footerText.Split('\n'))
				{
					viewer.AddPageFooter(footerPart, style);
				}
			}

		}

		protected virtual void AddReportFooter(ReportDataViewer viewer)
		{
			INonInventTransFooterOptions nonInventOptions = OptionsModel as INonInventTransFooterOptions;
			// The non-inventory notice needs options that support it, the option switched on, and
			// a built viewer.
			if (nonInventOptions != null
				&& nonInventOptions.ShowNonInventTransFooter
				&& Viewer != null)
			{
				string msg1 = SimplyLanguage.Instance.GetString("Invloc", "INVLOC_RPT_NO_NONINVENTTRANS");
				string msg2 = SimplyLanguage.Instance.GetString("Invloc", "INVLOC_RPT_NO_NONINVENTTRANS_1");
				string msg3;
				// The third line depends on whether the footer should mention the check box or the
				// grouping.
				if (nonInventOptions.ShowCheckBoxMsgInFooter)
				{
					msg3 = SimplyLanguage.Instance.GetString("Invloc", "INVLOC_RPT_NO_NONINVENTTRANS_CONT");
				}
				else
				{
					msg3 = SimplyLanguage.Instance.GetString("Invloc", "INVLOC_RPT_NO_NONINVENTTRANS_CONT_GRPBY");
				}
				
				TextualStyle style = CreateTextualStyle(RowType.FooterRow);
				Viewer.AddReportFooter(msg1, style);
				Viewer.AddReportFooter(msg2, style);
				Viewer.AddReportFooter(msg3, style);
			}

			// A custom report footer is added after the non-inventory notice, one line per
			// newline-separated piece.
			if (OptionsModel.HasFooterCustomization &&
				OptionsModel.FooterModel.UseCustomReportFooter)
			{
				TextualStyle style		= CreateTextualStyle(RowType.FooterRow);

				string footerText		= OptionsModel.FooterModel.ReportFooter;

				foreach(string footerPart in footerText.Split('\n'))
				{
					viewer.AddReportFooter(footerPart, style);
				}
			}

		}

		protected List<object> CombineData(List<object> oldData, List<DataGrouping> collapseGroups, CombineDataDelegate combineRows, bool sortData)
		{
			List<object> combinedData = new List<object>();
			// With no groups the input list itself is returned, not a copy.
			if (collapseGroups == null) return oldData;
			if (sortData && collapseGroups != null)
			{
				ListData dataList = new ListData(oldData);
				foreach (DataGrouping group in collapseGroups)
				{
					dataList.Sort.Add(new DataSort(new PropertySort(group.Property)));
				}
				dataList.ApplySortFilter();
			}

			object lastData = null;
			foreach (object data in oldData)
			{
				// Runs of rows with equal group values become one row; for groups by account, rows
				// A, A, B give two rows, the second A merged into the first.
				if (ChangingGroups(collapseGroups, lastData, data))
				{
					combinedData.Add(data);
				}
				else if (combinedData.Count > 0)
				{
					// Merges into the row already kept, so the first object of each run is changed
					// in place.
					combineRows (combinedData[combinedData.Count - 1], data);
				}
				lastData = data;
			}
			return combinedData;
		}

		protected bool ChangingGroups(List<DataGrouping> collapseGroups, object lastDataObj, object currDataObj)
		{
			// A null on either side, such as the first row, always starts a new group.
			if (lastDataObj == null || currDataObj == null)
				return true;

			// Compares from the last grouping to the first; any difference counts as a change.
			for (int i = collapseGroups.Count - 1; i >= 0; i--)
			{
				IComparable lastGroup = collapseGroups[i].GetGroupData(lastDataObj) as IComparable;
				IComparable currGroup = collapseGroups[i].GetGroupData(currDataObj) as IComparable;
				if (lastGroup.CompareTo(currGroup) != 0)
					return true;
			}
			return false;
		}

		protected SimplyReportColumn FindSimplyColumn(int id, IBasicList sortedColumns)
		{
			// Linear search that returns the first column with the ID, or null.
			foreach (SimplyReportColumn simpCol in sortedColumns)
			{
				if (simpCol.ID == id)
					return simpCol;
			}
			return null;
		}


		virtual protected object ConvertDrillDownInfo (DrillDownInfo info, ReportOptionsModel option)
		{
			// The base hands back the info unchanged; overrides can turn it into a string or
			// another target.
			return info;
		}

		#endregion

		#endregion

		private ReportDataViewer CreateReportDataViewer()
		{
			// Order matters: data, then descriptor, then viewer, then tabular settings, then sort,
			// and page setup last.
			RawData data				= CreateRawData();

			if(data == null)
				return null;
			

			TabularDescriptor descriptor		= CreateDescriptor() as TabularDescriptor;

			if(descriptor == null)
				return null;

			ReportDataViewer viewer				= CreateReportDataViewerInstance(data, descriptor);

			// Whether collapse-group customisation exists is copied onto the viewer before
			// anything else uses it.
			viewer.HasCollapseGroupsCustomization = OptionsModel.HasCollapseGroupsCustomization;
			
			TabularReportViewer tabularView		= viewer as TabularReportViewer;
			
			if (tabularView != null)
			{
				// there are some misc properties that needs to be initialized.

				tabularView.DetailIndent		= this.DetailIndent;

				tabularView.DetailIndentOnHorizontalPage = this.DetailIndentOnHorizontalPage;

				this.SetViewerColumnsInfo(tabularView);
			}

			this.AddDataSort(viewer);

			// this must be called last, as it calls RecalcColumnWidths which will recalculate how wide
			// all the columns are
			InitDataViewerPageSetup(viewer);

			return viewer;
		}

		private void SetViewerColumnsInfo(TabularReportViewer viewer)
		{
			TextualStyle style					= CreateTextualStyle (RowType.DetailRow);
			
			// Each limit goes from average characters to points with the detail font; for example
			// the gap of 2 becomes two average character widths of that font.
			viewer.ColumnGap					= ConvertAvgCharsToPoints(ColumnGap, style);
			
			viewer.MaxColumnWidth				= ConvertAvgCharsToPoints(MAXCOLUMNAVGCHARWIDTH, style);
			
			viewer.MinColumnWidth				= ConvertAvgCharsToPoints(MINCOLUMNAVGCHARWIDTH, style);
		}

		private DecFormat.NEGFORMAT ConvertNegFormat(NEG_FORMAT negFormat)
		{
			switch(negFormat)
			{
				case NEG_FORMAT.NEG_BRACKET:
					return DecFormat.NEGFORMAT.BRACKETS;
				case NEG_FORMAT.NEG_NORMAL:
					return DecFormat.NEGFORMAT.MINUSBEFORE;
				case NEG_FORMAT.NEG_BEHIND:
					return DecFormat.NEGFORMAT.MINUSAFTER;
				default:
					// Any value outside the three known formats throws, which propagates out of
					// CreateCurrencyDecFormat and ResetColumnBasedOnStyle.
					throw new Exception("Negative Format not defined.");
			}
		}

		private string BuildCompanyName()
		{
			return Company.Instance.CompName;
		}


		public void AddAdditionalDoubleInfo(SimplyReportColumn tableColumn, DoubleColumn doubleColumn)
		{
			// Same as the three-argument overload with no zero string.
			AddAdditionalDoubleInfo(tableColumn, doubleColumn, null);
		}

		public void AddAdditionalDoubleInfo(SimplyReportColumn tableColumn, DoubleColumn doubleColumn, string zeroString)
		{
			doubleColumn.DecFormat		= CreateHomeCurrencyDecFormat(doubleColumn.DecFormat, zeroString);

			AddAdditionalHeaderInfo(tableColumn, doubleColumn);
		}

        public void AddAdditionalDoubleInfo(SimplyReportColumn tableColumn, DoubleColumn doubleColumn, string zeroString, string totalZeroString)
		{
			doubleColumn.DecFormat		= CreateHomeCurrencyDecFormat(doubleColumn.DecFormat, zeroString);
			doubleColumn.TotalDecFormat = CreateHomeCurrencyDecFormat(doubleColumn.TotalDecFormat, totalZeroString);

			AddAdditionalHeaderInfo(tableColumn, doubleColumn);
		}

		public DecFormat CloneDecFormat(DecFormat oldFormat)
		{
			// The clone is cached so a later style reset recolours it too.
			DecFormat result				= oldFormat.Clone() as DecFormat;

			m_decFormatCache.Add(result);

			return result;
		}



		/// <summary>
		/// makes sure the newly created decimal formatter and all future decimal formatters
		/// update their colors per style when reset column based on style is called.
		/// </summary>
		/// <param name="oldFormat"></param>
		/// <returns></returns>
		public SimplyDecFormat CreateHomeCurrencyDecFormat(DecFormat oldFormat)
		{
		    return CreateHomeCurrencyDecFormat(oldFormat, null);
		}

		public SimplyDecFormat CreateHomeCurrencyDecFormat(DecFormat oldFormat, string zeroString)
		{
		    // Uses the home currency for digits and separators.
		    return CreateCurrencyDecFormat(oldFormat, zeroString, Currencies.Instance.GetHomeCurrency());
		}

        public SimplyDecFormat CreateCurrencyDecFormat(DecFormat oldFormat, String zeroString, CurrencyInfo currInfo)
        {
            // Copies the given format, then overrides the zero string, colours and negative style
            // from the display options, and the digits and separators from the currency.
            SimplyDecFormat result = new SimplyDecFormat(oldFormat);
            result.ZeroString = zeroString;
            // Colours are stored as Win32 colour values and converted with ColorTranslator.
            result.NegativeColor = ColorTranslator.FromWin32(OptionsModel.DisplayOptions.NegColor);
            result.PositiveColor = ColorTranslator.FromWin32(OptionsModel.DisplayOptions.PosColor);
            result.NegativeFormat = ConvertNegFormat(OptionsModel.DisplayOptions.NegFormat);

            result.NumDecs = currInfo.DecPlace;
            result.ThousandSeparator = currInfo.ThouSep;
            result.DecimalSeparator = currInfo.DecSep;

            // Registered so ResetColumnBasedOnStyle can later update its colours and negative
            // format.
            m_decFormatCache.Add(result);

            return result;
        }
        
        private SortCriteria GetSortCriteria(int columnID)
		{
			// No criteria at all means no column is sorted.
			IBasicList sortCrits = OptionsModel.ReportSortFilter.GetSortCriteria();
			if (sortCrits == null)
				return null;

			foreach (SortCriteria criteria in sortCrits)
			{
				// The first criterion naming the column wins; null entries are skipped.
				if (criteria != null && criteria.ColumnID == columnID)
				{
					return criteria;
				}
			}
			return null;
		}

		private SortState GetSortState(int columnID)
		{
			SortCriteria crit = GetSortCriteria (columnID);
			if (crit != null)
			{
				// A matching criterion maps to Ascending or Descending by its flag; no match gives
				// Unsorted.
				if (!crit.Descending)
					return SortState.Ascending;
				else
					return SortState.Descending;
			}
			return SortState.Unsorted;
		}

		// for UO
		// this is a temp fix to get the formats correct from the viewer to the report options model
		// and viewer is expected to sort it after the FormattingCompleted is called.
		// =======================================================================================
		private bool IsPrimarySort(int columnId)
		{
			IBasicList sortCrits = OptionsModel.ReportSortFilter.GetSortCriteria();
			if (sortCrits == null || sortCrits.Count == 0)
				return false;

			return(sortCrits.Count == 1);
		}


		protected TextualStyle CreateTextualStyle(RowType rowType)
		{
			// All styles come from the options model, whose cache ResetColumnBasedOnStyle clears.
			return OptionsModel.CreateTextualStyle(rowType);
		}


	}
}
