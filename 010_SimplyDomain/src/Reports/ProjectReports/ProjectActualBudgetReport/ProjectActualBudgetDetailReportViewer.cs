/*
 * Detail-report viewer that gives every detail row a custom row info. Rows whose line has
 * AccountNumber 0, such as the header-only and unassigned lines from the builder, get blank
 * zero-height cells in columns with ID 2, 4 or 5. All other cells are built by the base viewer.
 */
using System.Data;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Framework.Domain.Reports.DataViewers;


namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
	public class ProjectActualBudgetDetailReportViewer : SimplyTabularReportViewer
	{
		/// <summary>
		/// A blank text cell whose Formula getter always returns null, so no formula is shown for
		/// it even if one is assigned.
		/// </summary>
		class EmptyTextCell : TextCell
		{
			public EmptyTextCell( Bounds bounds ) : base( null, "", bounds, 0 ) { }

			public override Formula Formula
			{
				get { return null; }
				set { base.Formula = value; }
			}
		}

		class ProjectActualBudgetRowInfo : TableRowInfo
		{
			#region Constructor
			public ProjectActualBudgetRowInfo( int origRowIdx, TabularReportViewer viewer ) : base( origRowIdx, viewer ) { }
			#endregion Constructor

			#region Override
			/// <summary>
			/// Reads the report line at this row's original index. The blank-cell choice depends
			/// only on AccountNumber being 0 and on the column ID.
			/// </summary>
			protected override CellComponent CreateCellForColumn( RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo )
			{
				ProjectActualBudgetDetailRptLine line = data.GetData( OrigRowIdx ) as ProjectActualBudgetDetailRptLine;
				bool isProjectNumOrName = line.AccountNumber == 0;
				bool isAccountNumberOrName = col.ID == 2;

				bool isAmountColumnHeader = col.ID == 5 || col.ID == 4;

				if ( isProjectNumOrName )
				{
					if ( isAccountNumberOrName || isAmountColumnHeader )
						return new EmptyTextCell( new Bounds( x, y, col.Width, 0 ) );
				}

				return base.CreateCellForColumn( data, col, x, y, displayInfo );
			}
			#endregion Override
		}
		public ProjectActualBudgetDetailReportViewer( RawData rawData, DataViewerDescriptor descriptor ) : base( rawData, descriptor ) { }

		/// <summary>
		/// Called for each detail row, so every detail row uses the custom cell rule.
		/// </summary>
		protected override TableRowInfo CreateDetailRowInfo( int rawDataIdx )
		{
			return new ProjectActualBudgetRowInfo( rawDataIdx, this );
		}
	}
}
