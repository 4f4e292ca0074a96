using System;
using System.Collections;
using System.Collections.Generic;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.ReportsForms;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;

namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	/// Model of the Columns
	/// </summary>
	public abstract class ReportColumns : IColumns, ICloneable
	{
        #region Class variables
		/// <summary>
		/// IDs at or above this value are treated as system columns. CustomizableColumns, Read and
		/// the saved set skip them, along with negative IDs, so valid user column IDs run from 0 to
		/// 999.
		/// </summary>
		public const int SysEmptyCol			= 1000;

		/// <summary>
		/// Indexes of a report's column sets in its ReportColumnsColl; the layout is the first.
		/// </summary>
		public enum TheColumns
		{
			ReportLayout = 0
		}
		public const int LeftCol				= 2000;
		protected static readonly int	DateWidth				= 16;
		public static readonly int		MoneyWidth				= 15;
		protected static readonly int	BigMoneyWidth			= 15+3;
		protected static readonly int   SourceWidth             = 13;
		public static readonly int		AcctNameWidth			= 35;
		protected static readonly int	NumTransWidth			= 15;
		protected static readonly int	BiggerMoneyWidth		= 15+3+4;
		protected static readonly int	SinWidth				= 12;
		protected static readonly int	StatusWidth				= 25;
		protected static readonly int	InvLocationWidth		= 35;
		public static readonly  int		ITSourceCodeWidth		= 21;
		public static readonly  int		GenNameWidth			= 36;
		protected static readonly int	TimeWidth				= 17;
		protected static readonly int	AmountWidth				= 16;
		protected static readonly int   PercentWidth            = 15;
		protected static readonly int	JourNumWidth			= 10;
		protected static readonly int	LabelWidth				= 19;
		protected static readonly int	colSpace				= 2;//this is twice what it appears to be
		protected static readonly int	MoneyWidthEx			= 15+3+2;
		protected static readonly int	TermWidth				= 40;
		public static readonly int		ITMarginWidth			= 10;
		public static readonly int		ITJNumWidth				= 7;
		public static readonly int		ITJNameWidth			= 32;
		public static readonly int		ITNumWidth				= 14;
		public static readonly int		ITUnitWidth				= 10;
		public static readonly int		ITTextWidth				= 25;
		public static readonly int		InvSNumWidth			= 52;
		public static readonly int		CurrCodeWidth			= 6;
		public static readonly int		CompNameWidth			= 52;

		public static int AcctNumWidth
        {
            // One and a half characters per digit, rounded up. An account number length of 7 gives
            // Ceiling(10.5) = 11.
            get { return (int)Math.Ceiling((CompOther.Instance.AcctNumLen + 0) * 1.5);}
        }

        public static int AcctDeptNameWidth
        {
            // Combined account and department names get 30 more characters than a plain account
            // name.
            get { return (CompOther.Instance.HasDepartments) ? 65 : 35; }
        }
        
        public static int AcctDeptNumWidth
        {
            // With departments, six extra characters are allowed before scaling. A length of 4
            // gives Ceiling(15.0) = 15 with departments and Ceiling(6.0) = 6 without.
            get { return (CompOther.Instance.HasDepartments) ?
                ((int)Math.Ceiling((CompOther.Instance.AcctNumLen + 6) * 1.5)) :
                ((int)Math.Ceiling(CompOther.Instance.AcctNumLen * 1.5)); }
        }
        #endregion

        private int						m_columnCharGap;
		private int						m_columnsID;
		//allColumn is full set of columns, no matter selected or unselected.
		private IBasicList				m_allColumns;
		//default columns is based on reportID.Each report has it's own default columns.
		private IBasicList				m_defaultColumns;
		//columnsToDisplay is subset of allColumns, based on selection(true).It may be customized columns.
		private IBasicList				m_columnsToDisplay;
		//the total width of all selected columns
		private int						m_columnsToDisplayCharWidth;
		//whether is user customized columns, or using default columns for report
		private bool						m_customizedColumns;
		//whether user can change columns for report
		private bool						m_canCustomize;

		public ReportColumns()
		{
			m_allColumns = new BasicList<SimplyReportColumn>();
			m_defaultColumns = new BasicList<SimplyReportColumn>();
			m_columnsToDisplay = new BasicList<SimplyReportColumn>();
			m_columnsID = 0;
			m_canCustomize = true;
		}

		/// <summary>
		/// Initialize the default columns at start of application
		/// </summary>
		public abstract void InitDefault();

        public bool IsEdited
        {
            get
            {
                foreach (SimplyReportColumn che in AllColumns)
                {
                    if (che.IsEdited)
                        return true;
                }
                return false;
            }
        }

		/// <summary>
		/// This is used to return ColumnID, wich is read from/save to database.
		/// It may be different form ReportID
		/// </summary>
		public int ColumnsID
		{
			get { return m_columnsID; }
			set { m_columnsID = value; }
		}
        
        /// <summary>
        ///  original m_charSpace
        /// </summary>
        public int ColumnCharGap
        {
            get { return m_columnCharGap; }
            set { m_columnCharGap = value; }
        }

		public bool CustomizedColumns
		{
			get { return m_customizedColumns; }
			set { m_customizedColumns = value; }
		}

		public bool CanCustomize
		{
			get { return m_canCustomize; }
			set { m_canCustomize = value; }
		}

		public IBasicList DefaultColumns
		{
			get { return m_defaultColumns; }
			set { m_defaultColumns = value; }
		} 

		#region IColumns Members
		public int Count	{ get { return m_allColumns.Count; } }
		public IBasicList AllColumns { get { return m_allColumns; } }
		public IBasicList ColumnsToDisplay { get { return m_columnsToDisplay; } }

		/// <summary>
		/// Properties to show all customizable columns  - not hidden and have valid id for column, 
		/// this is used in hide/show columns
		/// </summary>
		public IBasicList CustomizableColumns
		{
			get
			{
				IBasicList collection = new BasicList<SimplyReportColumn>();
				foreach (SimplyReportColumn column in m_allColumns)
				{
					// Only IDs in [0, SysEmptyCol) that are not hidden are offered to the user.
					// This is also the set that SaveColumnsTransaction writes.
					if (column.ID >= 0 && column.ID < SysEmptyCol &&
						!column.Hidden)
					{
						collection.Add(column);
					}
				}
				// A fresh list is built on each call, so sorting it leaves the order of
				// m_allColumns untouched.
				collection.Sort(new CompareByColumnOrder());
				return collection;
			}
		}

		/// <summary>
		/// This must be called after changing what is selected
		/// </summary>
		public void PrepareColumnsToDisplay()
		{
			m_columnsToDisplay = new BasicList<SimplyReportColumn>();
			// Until the user customizes, the display is built from the default snapshot, so edits
			// to m_allColumns have no effect until CustomizedColumns is set.
			IBasicList columns = m_customizedColumns ? m_allColumns : m_defaultColumns;
			foreach (SimplyReportColumn column in columns)
			{
				if (column.Selected && !column.Hidden)
				{
					// The column adds itself, which lets a column type control how it enters the
					// display list.
					column.AddToColumnCollection(m_columnsToDisplay);
				}
			}
			m_columnsToDisplay.Sort(new CompareByColumnOrder());

			// The cached width must be recomputed after the display list is rebuilt, because it is
			// summed from that list.
			m_columnsToDisplayCharWidth = CalcTotalCharWidth();
		}

        /// <summary>
        /// This creates an sorted IBasicList.  List is sorted by Column's order property..
        /// </summary>
        /// <returns></returns>
        public virtual IBasicList CreateAllColumnsSorted()
        {
            IBasicList allColumns = m_customizedColumns ? m_allColumns : m_defaultColumns;
            // A clone is sorted so the caller can reorder the result without disturbing the stored
            // order.
            allColumns = allColumns.Clone() as IBasicList;
            allColumns.Sort(new CompareByColumnOrder());
            return allColumns;
        }

		public IColumn GetColumnByID(int ID)
		{
			foreach (IColumn column in m_allColumns)
			{
				if (column.ID == ID)
				{
					return column;
				}
			}
			return null;
		}

		public IColumn GetDefaultColumnByID(int ID)
		{
			foreach (IColumn column in m_defaultColumns)
			{
				if (column.ID == ID)
				{
					return column;
				}
			}
			return null;
		}

		public IColumn GetColumnToDisplayByID(int ID)
		{
			foreach (IColumn column in m_columnsToDisplay)
			{
				if (column.ID == ID)
				{
					return column;
				}
			}
			return null;
		}

		/// <summary>
		/// This must be called when opening a new screen
		/// </summary>
		public void Initialize()
		{
			m_defaultColumns.Clear();
			m_columnsToDisplay.Clear();
            // The IDs of hidden columns are gathered before the list is cleared, so the user's
            // hidden state can be reapplied to the columns that InitDefault rebuilds.
            ArrayList deleteCols = new ArrayList();
            for (int i = 0; i < m_allColumns.Count; ++i)
            {
                SimplyReportColumn column = m_allColumns[i] as SimplyReportColumn;
                if (column.Hidden)
                {
                    deleteCols.Add(column.ID);
                }
            }
            //We need to remove all columns from the AllColumns list in case
            //InitDefault tries to do an AddUnique.
            m_allColumns.Clear();
            // The gap is reset before InitDefault, so a subclass can override it there.
            ColumnCharGap = 1;
			//set all options to default
			InitDefault();
            foreach (int id in deleteCols)
            {
                foreach (SimplyReportColumn column in m_allColumns)
                {
                    if (column.ID == id)
                    {
                        column.Hidden = true;
                    }
                }
            }
			//save a copy of all columns, since my be revert back to defaults
			m_defaultColumns = m_allColumns.Clone() as IBasicList;
			PrepareColumnsToDisplay();

		}

		/// <summary>
		/// Refresh the column name, ex. after a name change
		/// Added to the IColumns interface
		/// </summary>
		public void RefreshColNames()
		{
            
            // A clone is rebuilt so InitDefault can run without disturbing this instance's lists.
            // Only the headers and names are copied back by ID.
            ReportColumns refreshed = Clone() as ReportColumns;
            // remove all the columns in the existing list 
            // then call init
            refreshed.AllColumns.Clear();
            if (refreshed is ReportColumns)
            {
                refreshed.InitDefault();
            }
            foreach (SimplyReportColumn col in refreshed.AllColumns)
            {
                foreach (SimplyReportColumn changecol in m_allColumns)
                {
                    if (col.ID == changecol.ID)
                    {
                        changecol.Header = col.Header;
                        changecol.Name = col.Name;
                        break;
                    }
                }
                foreach (SimplyReportColumn changecol in m_defaultColumns)
                {
                    if (col.ID == changecol.ID)
                    {
                        changecol.Header = col.Header;
                        changecol.Name = col.Name;
                        break;
                    }
                }
                foreach (SimplyReportColumn changecol in m_columnsToDisplay)
                {
                    if (col.ID == changecol.ID)
                    {
                        changecol.Header = col.Header;
                        changecol.Name = col.Name;
                        break;
                    }
                }
            }
		}

		public int CalcTotalCharWidth()
		{
			int totalCharWidth = 0;
			IBasicList columns = ColumnsToDisplay;
			foreach (IColumn column in columns)
			{
				SimplyReportColumn c = column as SimplyReportColumn;
				SimplyAssert.IsTrue(c != null, "One of the columns is not a ReportColumn object. "); 
				// Each column adds its own width plus one gap. Widths of 10 and 15 with a gap of 1
				// total 27.
				totalCharWidth += c.ColCharWidth + ColumnCharGap;
			}

			return totalCharWidth;
		}		

		public int GetColumnPosition(int columnID)
		{
		    int position = 0;
			foreach (SimplyReportColumn column in m_columnsToDisplay)
			{
				if (column.ID == columnID)
				{
					// The result is the character offset of the column's left edge within the
					// display list.
					return position;
				}	
				position += (column.ColCharWidth + ColumnCharGap);
			}
			// For an ID that is not displayed, this returns the total width rather than a sentinel
			// value.
			return position;
		}

		public void HideColumn(int ColumnID, bool hide)
		{
			// Existing gaps are compacted before the hidden flag changes, so the orders the
			// remaining visible columns take account of all columns hidden so far.
			if(CanReorderColumns)
			{
				//fill in gap before ordering
				ReorderForHiddenColumns();
			}

            foreach (SimplyReportColumn column in m_allColumns)
            {
                if (column.ID == ColumnID)
                {
                    column.Hidden = hide;
                    break;
                }
            }
            // The default snapshot is updated too, so the hidden state holds whether or not the
            // columns are customized.
            foreach (SimplyReportColumn column in m_defaultColumns)
            {
                if (column.ID == ColumnID)
                {
                    column.Hidden = hide;
                    break;
                }
            }
			PrepareColumnsToDisplay();
		}

		public void Read(int reportOptionsID, int reportID, int userID)
		{
			ReportColumnList columnData = new ReportColumnList();
			columnData.Load(new ReportColumnDataByOptIdRptIdUserIdFilter(reportOptionsID, reportID, userID));

			// If no saved rows exist, the columns keep the state InitDefault gave them.
			if (columnData.Count > 0)
			{
				List<int> customizedCols = new List<int>(columnData.Count);
				//try to find an associated database value for each of the
				//current list items
				for (int i = 0; i < AllColumns.Count; ++i)
				{
					SimplyReportColumn colCurrent = m_allColumns[i] as SimplyReportColumn;
					SimplyReportColumn colFromDB = null;
					foreach (ReportColumn ColData in columnData)
					{
						if (ColData.ID == colCurrent.ID)
						{
							colFromDB = new SimplyReportColumn(ColData);
							//add the matched id to our master list
							customizedCols.Add(ColData.ID);
							break;
						}
					}
					//if we found a DB item, update the current column
					if (colFromDB != null)
					{
						colCurrent.CopyDBFieldsFrom(colFromDB);
					}
				}
                //Ok, we're back from our little field exchange thing.  Now we need to fudge the order
                //to make the User's selected columns consecutive at the front.  Generate a list of occupied 
                //positions based on the selected columns
                List<int> occupiedPositions = new List<int>();
                foreach(SimplyReportColumn col in AllColumns)
                {
                    if (col.ID >= 0 && col.ID < SysEmptyCol &&
					    !customizedCols.Contains(col.ID))
                    {
                        // Order slots of columns the user never saved are reserved, so they keep
                        // their default positions.
                        occupiedPositions.Add(col.Order);
                    }
                }
                AllColumns.Sort(new CompareByColumnOrder());
                int x = 0;
                foreach (SimplyReportColumn col in AllColumns)
                {
                    // Saved columns and system columns fill the remaining free slots in their
                    // current order. With reserved slots {1, 3}, the others take 0, 2, 4 and so
                    // on.
                    if (!customizedCols.Contains(col.ID) && col.ID >= 0 && col.ID < SysEmptyCol)
                        continue;
                    while (occupiedPositions.Contains(x))
                        ++x;
                    col.Order = x++;
                }

				//now make this consistent with what is in the database
				PrepareColumnsToDisplay();
			}
		}
       
        public void SaveColumnsTransaction(int reportOptionsID, int reportID, int userID)
		{
			// All prior rows for this key are deleted and rewritten, so the stored set always
			// matches CustomizableColumns.
			ReportColumn.Delete(new ReportColumnDataByOptIdRptIdUserIdFilter(reportOptionsID, reportID, userID));
			
			IBasicList columns = CustomizableColumns;
			foreach (SimplyReportColumn column in columns)
			{
				column.SaveAsAdded(userID, reportID, reportOptionsID);
			}
		}
        #endregion

		/// <summary>
		/// Move all the shown columns to top, based on the columnOrder
		/// </summary>
		private void ReorderForHiddenColumns()
		{
			//fill in gap before ordering
			List<int> hiddenPositions = new List<int>();
			//first get a list of the hidden columns desired positions, so we don't squash them
			foreach (SimplyReportColumn column in m_allColumns)
			{
				if (column.Hidden)
				{
					// Hidden columns keep their order values, and visible columns step around
					// those slots.
					hiddenPositions.Add(column.Order);
				}
			}
			m_allColumns.Sort(new CompareByColumnOrder());
			int position = 0;
			foreach (SimplyReportColumn column in m_allColumns)
			{
				if (!column.Hidden)
				{
					//skip over positions that we want hidden columns to consume
					while (hiddenPositions.Contains(position))
						++position;
					// The pre-increment value goes into Order, then position moves on to the next
					// slot.
					column.Order = position++; //note that this behaves just like "position++;" but writes to 'Order' first
				}
			}
		}

		#region ICloneable Members
		/// <summary>
		/// Copys this instance of ReportColumns object to another object.
		/// </summary>
		/// <param name="obj">Target for the copy of this object</param>
		protected virtual void CopyTo(Object obj)
		{
			//we assume that the copy here will always be of an inherited type, and
			//therefore is garunteed to have these datamembers.  So we cast it
			//in as a generic now (but keep the references to it and this as their original types).
			ReportColumns destReport = (ReportColumns)obj;
			destReport.m_columnCharGap = m_columnCharGap;
			destReport.m_columnsID = m_columnsID;
			// The lists are cloned so the copy's sorting and clearing cannot affect this
			// instance's list objects.
			destReport.m_allColumns = m_allColumns.Clone() as IBasicList;
			destReport.m_defaultColumns = m_defaultColumns.Clone() as IBasicList;
			destReport.m_columnsToDisplay = m_columnsToDisplay.Clone() as IBasicList;
			destReport.m_columnsToDisplayCharWidth = m_columnsToDisplayCharWidth;
			destReport.m_customizedColumns = m_customizedColumns;
			destReport.m_canCustomize = m_canCustomize;
		}

		/// <summary>
		/// Copy This instance of ReportColumns object and return to caller. 
		/// Target of copy,must be of the same type of original. 
		/// </summary>
		/// <returns></returns>
		public virtual Object Clone()
		{
            // MemberwiseClone keeps the runtime subclass and any subclass fields. CopyTo then
            // replaces the shared lists.
            object clone = this.MemberwiseClone() as ReportColumns;
            CopyTo(clone);
            return clone;
		}
		#endregion

        #region Equals method overload
        public override bool Equals(object o)
		{
			if (o == null) return false;
			if (this.GetType() != o.GetType()) return false;
		
            ReportColumns rc = (ReportColumns)o;
            if (this.m_columnCharGap != rc.m_columnCharGap ||
                this.m_columnsID != rc.m_columnsID ||
                !this.m_allColumns.Equals(rc.m_allColumns) ||
                !this.m_defaultColumns.Equals(rc.DefaultColumns) ||
                !this.m_columnsToDisplay.Equals(rc.m_columnsToDisplay) ||
                this.m_columnsToDisplayCharWidth != rc.m_columnsToDisplayCharWidth ||
                this.m_customizedColumns != rc.m_customizedColumns ||
                this.m_canCustomize != rc.m_canCustomize)
                return false;

			return true;
		}

		public override int GetHashCode()
		{
			// Equality compares state, but the hash is identity-based, so equal instances can hash
			// differently.
			return base.GetHashCode ();
		}
        #endregion

		//IColumns interface
		public virtual bool CanReorderColumns
		{
			get { return true; }
		}

		public virtual bool CanHideColumns
		{
			get { return true; }
		}

		/// <summary>
		/// Implements the System.Collections.IComparer interface for sorting one
		/// or more ReportData objects.
		/// </summary>
		protected class CompareByColumnOrder : IComparer
		{
			#region IComparer Members

			public int Compare(object x, object y)
			{
				SimplyReportColumn first = (SimplyReportColumn)x;
				SimplyReportColumn second = (SimplyReportColumn)y;
				return first.CompareOrder(second);
			}

			#endregion
		}
    
		/// <summary>
		/// Indents of the detail rows under the report's groupings: none, or 10 per grouping level
		/// (the indent the report builders give their groupings).
		/// </summary>
		public enum Indent
		{
			None = 0,
			IndentFirstLevel = 10,
			IndentSecondLevel = 20
		}
}    
}
