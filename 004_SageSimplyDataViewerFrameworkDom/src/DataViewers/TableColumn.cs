using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	/// <summary>
	/// Describes a column that can be placed in a table formatted report viewer.
	/// </summary>
	public abstract class TableColumn : ISortable, ICountValue
	{
		/// <summary>
		/// Reserved ID for the grouping column; other columns should not use it.
		/// </summary>
		public const int GROUPCOLUMNID = -1;

		private int m_ID;
		private string m_header;
		private int m_width;
		private bool m_hidden;
		private HAlign m_headerAlign;
		private HAlign m_dataAlign;

		private SortState m_sortState;
		private bool m_isPrimarySort;

		private TableColumn m_attachLeft;
		private TableColumn m_attachRight;

		private bool m_sharedLeftHeader;
		private bool m_sharedLeftHeaderOnPrint;
		private bool m_sharedLeftHeaderOnExport;

		private bool m_connectLineToAttached;
		private bool m_repeatHorizontal;

		private bool m_resizable = true;
		private bool m_sortable = true;
		private bool m_hidable = true;
		private bool m_reorderable = true;
		private bool m_activeHeader = true;

		private bool m_suppressSameValue;

		/// <summary>
		/// Sets up the basic column values.
		/// - id - An identifier that can be used to distinguish the columns from each other.
		/// - header - The name of the column used when displaying in the table display.
		/// - width - The display width of the column in pixels. 
		/// </summary>
		public TableColumn(int id, string header, int width)
		{
			m_ID = id;
			m_header = header;
			m_width = width;
			m_hidden = false;
		}

		/// <summary>
		/// If the data within this column is the same as the column before it, then the text for this column will not
		/// be displayed for a given row.  This allows rows to get wider displaying data from columns further across the
		/// screen.
		/// </summary>
		public bool SuppressSameValue
		{
			get { return m_suppressSameValue; }
			set { m_suppressSameValue = value; }
		}

		public int ID
		{
			get { return m_ID; }
		}

		public string Header
		{
			get { return m_header; }
			set { m_header = value; }
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		public bool Hidden
		{
			get { return m_hidden; }
			set { m_hidden = value; }
		}

		/// <summary>
		/// Indicates what type of alignment this column will use for the header.
		/// </summary>
		public HAlign HeaderAlign
		{
			get { return m_headerAlign; }
			set { m_headerAlign = value; }
		}

		/// <summary>
		/// Indicates what type of alignment this column will use for cell contents.
		/// </summary>
		public HAlign DataAlign
		{
			get { return m_dataAlign; }
			set { m_dataAlign = value; }
		}

		public SortState SortState
		{
			get { return m_sortState; }
			set { m_sortState = value; }
		}

		public bool IsPrimarySort
		{
			get { return m_isPrimarySort; }
			set { m_isPrimarySort = value; }
		}

		/// <summary>
		/// Determines if the column is able to be resized by the user.  Default is true
		/// </summary>
		public bool Resizable
		{
			get { return m_resizable; }
			set { m_resizable = value; }
		}

		/// <summary>
		/// Determines if the column is able to be resorted by the user.  Default is true
		/// </summary>
		public bool Sortable
		{
			get { return m_sortable; }
			set { m_sortable = value; }
		}

		/// <summary>
		/// Determines if the column is able to be hidden by the user.  Default is true
		/// </summary>
		public bool Hidable
		{
			get { return m_hidable; }
			set { m_hidable = value; }
		}

		/// <summary>
		/// Determines if the column can be reordered by the user.  Default is true
		/// </summary>
		public bool Reorderable
		{
			get { return m_reorderable; }
			set { m_reorderable = value; }
		}

		/// <summary>
		/// Determines if the column header is active.  Default is true.  Some applications
		/// might have the header as static text, where the default is to click on the
		/// header to initiate some sort order.
		/// </summary>
		public bool ActiveHeader
		{
			get { return m_activeHeader; }
			set { m_activeHeader = value; }
		}

		/// <summary>
		/// Allows a column to be connected with another column to the left.  The left to right
		/// relationship can be determined externally, in which this property should not be modified
		/// after the column is constructed.
		/// </summary>
		public TableColumn AttachLeft
		{
			get { return m_attachLeft; }
			set
			{
				m_attachLeft = value;

				if ((value != null) && (value.AttachRight != this))
				{
					value.AttachRight = this;
				}
			}
		}

		/// <summary>
		/// Allows a column to be connected with another column to the right.  The left to right
		/// relationship can be determined externally, in which this property should not be modified
		/// after the column is constructed.
		/// </summary>
		public TableColumn AttachRight
		{
			get { return m_attachRight; }
			set
			{
				m_attachRight = value;

				if ((value != null) && (value.AttachLeft != this))
				{
					value.AttachLeft = this;
				}
			}
		}

		/// <summary>
		/// Allows a column shared a left header with the attached column.  Default is false.
		/// </summary>
		public bool SharedLeftHeader
		{
			get { return m_sharedLeftHeader; }
			set { m_sharedLeftHeader = value; }
		}

		/// <summary>
		/// Allows a column shared a left header with the attached column when printing.  Default is false.
		/// </summary>
		public bool SharedLeftHeaderOnPrint
		{
			get { return m_sharedLeftHeaderOnPrint; }
			set { m_sharedLeftHeaderOnPrint = value; }
		}

		/// <summary>
		/// Allows a column shared a left header with the attached column when exporting.  Default is false.
		/// </summary>
		public bool SharedLeftHeaderOnExport
		{
			get { return m_sharedLeftHeaderOnExport; }
			set { m_sharedLeftHeaderOnExport = value; }
		}

		/// <summary>
		/// Allows the lines to be connected across the attached columns.  Default is false.
		/// </summary>
		public bool ConnectLineToAttached
		{
			get { return m_connectLineToAttached; }
			set { m_connectLineToAttached = value; }
		}

		/// <summary>
		/// Allows the same text to be repeated in horizontally attached columns.  Default is false.
		/// </summary>
		public bool RepeatHorizontal
		{
			get { return m_repeatHorizontal; }
			set { m_repeatHorizontal = value; }
		}

		/// <summary>
		/// Returns a summary cell, this method can be overridden to ensure that
		/// a particular cell formatting is created for summarys.  On default just 
		/// returns the data as a text cell.
		/// </summary>
		public virtual CellComponent CreateSummaryCell(object value)
		{
			return new TextCell(((double)value).ToString());
		}

		/// <summary>
		/// Used to create a cell for a given column, containing the object that
		/// is expected to be within the cell.  Some columns may override this
		/// method so that the returned cell renders differently.  For example
		/// A date column could conditionally color the cell depending on how
		/// close the expected date is.
		/// </summary>
		public abstract CellComponent CreateCell(object obj);

		/// <summary>
		/// Used to return a common comparable value of the given object.
		/// </summary>
		public abstract IComparable GetCompareValue(object obj);

		/// <summary>
		/// Shared by all columns, so it should not be changed by any one column.
		/// </summary>
		protected static readonly DecFormat DEFAULTDECFORMAT = new DecFormat();
	}
}
