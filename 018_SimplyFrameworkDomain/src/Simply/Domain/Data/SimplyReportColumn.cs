using System;
using Simply.Framework.Domain.ReportsForms;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using DataTypes = Sage.Simply.DataTypes;

namespace Simply.Domain.Data
{
    /// <summary>
    /// A model structure that stores information about a column.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("id:{ID} order:{Order} header:{m_header}")]
    public class SimplyReportColumn : Simply.Framework.Domain.ReportsForms.IColumn, ICloneable 
    {
        /// <summary>
        /// Wrapped persisted entity. ID, Selected, width, order and the ownership keys live here,
        /// while the display fields below are held only in memory.
        /// </summary>
        private ReportColumn m_columnEntity;

        /// <summary>
        /// Creates a new report column dataobject.
        /// </summary>
        public SimplyReportColumn()
        {
            m_columnEntity = new ReportColumn();
        }

        public SimplyReportColumn(ReportColumn reportColumn) 
        {
            m_columnEntity = reportColumn;
        }
        /// <summary>
        /// Creates a new report column dataobject.
        /// </summary>
        public SimplyReportColumn(int rptOptId, int userId, int reportId, int columnID)
        {
            m_columnEntity = new ReportColumn(rptOptId,userId,reportId,columnID);
        }        
        /// <summary>
        /// Creates a new report column dataobject.
        /// </summary>
		public SimplyReportColumn(int columnID, int order, int width, string name, string header,
            Alignment headerAlign, Alignment dataAlign)
			: this(columnID, order, width, name, header, headerAlign, dataAlign, true)
		{}
        /// <summary>
        /// Creates a new report column dataobject.
        /// </summary>
		public SimplyReportColumn(int columnID, int order, int width, string name, string header, 
            Alignment headerAlign, Alignment dataAlign, bool selected)
		{
            m_columnEntity = new ReportColumn();

            // populate the "db" columns
            ID = columnID;
            Order = order;
            ColCharWidth = width;
            Selected = selected;

            // The display fields are set only by this constructor. Instances created from an
            // entity leave them at their defaults.
            m_hidden = false;
			m_name = name;
			m_header = header;
			m_headerAlign = headerAlign;
			m_dataAlign = dataAlign;
		}

        /// <summary>
        /// Creates a new report column dataobject aligned to the report's default alignment.
        /// </summary>
		public SimplyReportColumn(int ID, int order, int width, string name, string header)
            : this(ID, order, width, name, header, DataTypes.HAlign.Default, DataTypes.HAlign.Default)
		{}
        /// <summary>
        /// Creates a new report column dataobject, using DataTypes.HAlign instead of struct Alignment.
        /// </summary>
		public SimplyReportColumn(int ID, int order, int width, string name, string header,
            DataTypes.HAlign hHeaderAlign, DataTypes.HAlign hDataAlign) 
            : this(ID, order, width, name, header, hHeaderAlign, hDataAlign, true)
		{}
        /// <summary>
        /// Creates a new report column dataobject, using DataTypes.HAlign instead of struct Alignment.
        /// </summary>
		public SimplyReportColumn(int ID, int order, int width, string name, string header,
            DataTypes.HAlign hHeaderAlign, DataTypes.HAlign hDataAlign, bool selected) 
            : this(ID, order, width, name, header,
                new Alignment(hHeaderAlign, VAlign.Bottom),
                new Alignment(hDataAlign, VAlign.Bottom),
                selected)
		{}

        /// <summary>
        /// True if this instance has been edited (invalid/dirty/marked, etc)
        /// since last reset.
        /// </summary>
        public bool IsEdited
        {
            get { return m_columnEntity.IsModified; }
        }
        /// <summary>
        /// The row id in the ReportOptions tbl of which this column is a part
        /// </summary>
        /// <remarks>Used to look-up the ID and orderbyID</remarks>
        public int ReportOptionsID
        {
            get { return m_columnEntity.ReportOptionsID; }
            set { m_columnEntity.ReportOptionsID = value; }
        }
        /// <summary>
        /// The user id of the report options of which this column is a part
        /// </summary>
        /// <remarks>Used to look-up the ID and orderbyID</remarks>
        public int UserID
        {
            get { return m_columnEntity.UserId; }
            set { m_columnEntity.UserId = value; }
        }
        /// <summary>
        /// The id of the report options of which this column is a part
        /// </summary>
        /// <remarks>Used to look-up the ID and orderbyID</remarks>
        public int ReportID
        {
            get { return m_columnEntity.ReportId; }
            set { m_columnEntity.ReportId = value; }
        }
        /// <summary>
        /// Gets or sets the column number mapping to the database columns passed to the stored procedure
        /// </summary>
        public int ID
        {
            get { return m_columnEntity.ID; }
            set { m_columnEntity.ID = value; }
        }
        /// <summary>
        /// Gets or sets whether this field is to be displayed.
        /// </summary>
		public bool Selected
        {
			get { return m_columnEntity.Selected; }
			set { m_columnEntity.Selected = value; }
		}
        /// <summary>
        /// Gets or sets the width of the column member as an int.
        /// </summary>
		public int ColCharWidth
        {
			get { return m_columnEntity.ColCharWidth; }
			// The value is narrowed to short, so anything outside the short range wraps instead of
			// throwing.
			set { m_columnEntity.ColCharWidth = (short)value; }
		}
        /// <summary>
        /// Gets or sets the display order.
        /// </summary>
        /// <remarks>The lower the number, the higher the order.  The
        /// DataViewer (or consumer) is supposed to order these as the user views the collection 
        /// of this collection. </remarks>
        public int Order
        {
			get { return m_columnEntity.Order; }
			// Also narrowed to short. Order values come from UpdateOrders counting from 0 up.
			set { m_columnEntity.Order = (short)value; }
		}
        /// <summary>
        /// Gets or sets if the report column is hidden from the user.
        /// </summary>
		private bool m_hidden;
        public bool Hidden
        {
			get { return m_hidden; }
			set { m_hidden = value; }
		}

        /// <summary>
        /// Gets or sets the .net column name of the report column.
        /// </summary>
		private string m_name;
        public string Name
        {
			get { return m_name; }
			set { m_name = value; }
		}

        /// <summary>
        /// Gets or sets the display name/header of the report column.
        /// </summary>
		private string m_header;
        public string Header
        {
			get { return m_header; }
			set { m_header = value; }
		}
        /// <summary>
        /// Gets or sets the header alignment of the report column.
        /// </summary>
		private Alignment m_headerAlign;
        public Alignment HeaderAlign
        {
			get { return m_headerAlign; }
			set { m_headerAlign = value; }
		}
        /// <summary>
        /// Gets or sets the cell alignment of the report column.
        /// </summary>
		private Alignment m_dataAlign;
        public Alignment DataAlign
        {
			get { return m_dataAlign; }
			set { m_dataAlign = value; }
		}

        /// <summary>
        /// Saves this object as a new entity (used after the corrensponding 
        /// report options entity has been saved for the first time.)
        /// </summary>
        /// <param name="userID">the rep. options entity's user id</param>
        /// <param name="reportID">the rep. options entity's report (system) id</param>
        /// <param name="reportOptionsID">the rep. options entity's id</param>
        public void SaveAsAdded(int userID, int reportID, int reportOptionsID)
        {

            
            // The column ID is kept across ResetAsAdded so the new row still maps to the same
            // report column; the reset is assumed to clear it.
            int id = m_columnEntity.ID;
            m_columnEntity.ResetAsAdded();
            m_columnEntity.ID = id;

            // The owning keys are assigned after the reset so the fresh entity points at the newly
            // saved report options row.
            m_columnEntity.UserId = userID;
            m_columnEntity.ReportId = reportID;
            m_columnEntity.ReportOptionsID = reportOptionsID;

            m_columnEntity.Save();
        }

        /// <summary>
        /// Copy byproperties the "db persisted" fields to to this object.
        /// </summary>
        public void CopyDBFieldsFrom(SimplyReportColumn col)
        {
            // Only the persisted fields are copied. Name, header, alignment and Hidden stay as
            // they are on this instance.
            ReportOptionsID = col.ReportOptionsID;
            UserID = col.UserID;
            ReportID = col.ReportID;
            ID = col.ID;
            Selected = col.Selected;
            ColCharWidth = col.ColCharWidth;
            Order = col.Order;
        }
        

        /// <summary>
        /// Routine to encapsulate MergeColInsert, MergeCol Append and PrintAttach conditional logic
        /// for both Show logic but also for Sort logic
        /// </summary>
        /// <param name="columnColl">the final column list to be built and returned</param>
        /// <remarks>this virtual method of the SimplyReportColumn object allows callers to simply
        /// add regular (or) custom (or) attached cols w/o caring about which type they are. As well,
        /// new column variants in the future will not require maintance of this form.</remarks>
        public virtual void AddToColumnCollection(IBasicList columnColl)
        {
            // The base type adds only itself. Subclasses override this to add extra or attached
            // columns in the right place.
            columnColl.Add(this);
        }

        /// <summary>
        /// Compares the Order's of this column and the argument column.
        /// </summary>
        /// <remarks>The lower the number, the higher the order.</remarks>
        /// <param name="second">The column to compare to.</param>
        /// <returns>Negative if argument column has higher order, 0 if the two have
        /// the same orders, and positive if argument column has lower order.</returns>
        public virtual int CompareOrder(SimplyReportColumn second)
        {
            //sticky logic for ordering simple attached columns
            if (second is SimplyReportColumnWithAttached &&
                ((SimplyReportColumnWithAttached)second).AttachedCol.Equals(this))
            {
                // A column that is the attached column of the other one always sorts after it,
                // whatever the Order values, so it stays right behind its owner.
                return 1;
            }
            // The difference of two shorts widened to int cannot overflow.
            return Order - second.Order;
        }

        /// <summary>
        /// Copies all the properties to the object passed in.  
        /// </summary>
        /// <param name="obj">The instance that will be the copy of
        /// this instance.</param>
        protected virtual void CopyTo(object obj)
        {
            
            SimplyReportColumn newcol = (SimplyReportColumn)obj;

            // copy the "db fields" of the data object being wrapped
            newcol.m_columnEntity = (ReportColumn)m_columnEntity.Clone();
            // copy the "non-db" fields
            newcol.m_hidden = m_hidden;
            newcol.m_name = m_name;
            newcol.m_header = m_header;
            newcol.m_headerAlign = m_headerAlign;
            newcol.m_dataAlign = m_dataAlign;
        }

        /// <summary>
        /// Copies properties of this object properties to a new instance.
        /// </summary>
        /// <returns>A new instance with the properties of this instance.</returns>
        public virtual object Clone()
        {
            // Subclasses must override Clone to get their own type back, because this always
            // creates the base type.
            SimplyReportColumn newcol = new SimplyReportColumn();

            CopyTo(newcol);
            return newcol;
        }

        /// <summary>
        /// Tests this instance for equality w/ instance 'o'.
        /// </summary>
        /// <param name="o">The instance to test against this instance.</param>
        /// <returns>True if o is a SimplyReportColumn instance with the same column entity
        /// and display fields as this instance.</returns>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Exact type match is required, so a subclass instance never equals a base instance
            // with the same fields.
            if (GetType() != o.GetType())
            {
                return false;
            }

            SimplyReportColumn newcol = (SimplyReportColumn)o;

            if (!m_columnEntity.Equals(newcol.m_columnEntity) ||
                m_hidden != newcol.m_hidden ||
                m_name != newcol.m_name ||
                m_header != newcol.m_header ||
                !m_headerAlign.Equals(newcol.m_headerAlign) ||
                !m_dataAlign.Equals(newcol.m_dataAlign))
            {
                return false;
            } 

            return true;
        }

        /// <summary>
        /// Returns a hashcode for this object.
        /// </summary>
        /// <returns>A hashcode.</returns>
        public override int GetHashCode()
        {
            // The hash is based on reference identity while Equals compares by value, so equal
            // columns can have different hashes. Do not use them as keys in hash-based collections
            // that expect value equality.
            return base.GetHashCode();
        }
    }
}
