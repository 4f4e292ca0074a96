using System;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Common.Interfaces;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// A class to store a single sort option, encompassing
    /// the sql required for sorting (ascending or descending)
    /// as well as the (localised) string representation (i.e. Text)
    /// </summary>
    public class SortCriteria : SortFilterCriteriaBase, ISortCriteria
    {
        /// <summary>
        /// Default id to use
        /// </summary>
        public const int DefaultID = -1;
        /// <summary>
        /// Marks a sort option not used for linking; the same -1 as DefaultID, and used by
        /// SortFilterField as its default.
        /// </summary>
        public const int NOLINKEDCOLUMN = -1;
        /// <summary>
        /// Indicates whether this should be sorted descending 
        /// or ascending
        /// </summary>
        private bool m_descending = false;

        /// <summary>
        /// The id indictating which column to use to link and sort, when sorting
        /// </summary>
        private int m_columnID = NOLINKEDCOLUMN;

        /// <summary>
        /// Blank constructor
        /// 
        /// mainly used to create an object to copy into
        /// </summary>
        public SortCriteria()
        {
        }

        /// <summary>
        /// Initialises this criteria with the given display string and 
        /// sql
        /// </summary>
        /// <param name="ID" type="short">
        /// <para>
        /// ID of this criteria
        /// </para>
        /// </param>
        /// <param name="defSortResId" type="string">
        /// <para>
        /// The string representation of the already existing localised id (defsort)
        /// </para>
        /// </param>
        /// <param name="descending" type="bool">
        /// <para>
        /// Indicates whether this is a descending sort or not
        /// </para>
        /// </param>
        public SortCriteria(short ID, string defSortResId, bool descending):
            this (ID, new SimplySQLString("sbl_filter", defSortResId), descending)
        {
        }

        /// <summary>
        /// Initialises this criteria with the given display string and 
        /// sql
        /// </summary>
        /// <param name="ID">The ID of this criteria</param>
        /// <param name="defSortResFile">The resource file id</param>
        /// <param name="defSortResId">Id to lookup in the resource file</param>
        /// <param name="descending">Whether to sort in ascending or descending mode</param>
        public SortCriteria(short ID, string defSortResFile, string defSortResId, bool descending):
            this (ID, new SimplySQLString(defSortResFile, defSortResId), descending)
        {
        }

        /// <summary>
        /// Passes through the three-part constructor first, so the column id is set after the
        /// descending flag.
        /// </summary>
        public SortCriteria(short ID, string defSortResFile, string defSortResId, bool descending, int colID) :
            this(ID, new SimplySQLString(defSortResFile, defSortResId), descending)
        {
            m_columnID = colID;
        }
        /// <summary>The default sort given by its SQL string alone, ascending.</summary>
        public SortCriteria(short ID, ISimplyString SQLString) :
            this(ID, SQLString, false)
        {
        }

        public SortCriteria(short ID, ISimplyString SQLString, bool descending) :
            base(ID, SQLString)
        {
            m_descending = descending;
        }
        public SortCriteria(short ID, ISimplyString SQLString, bool descending, int colID) :
            this(ID, SQLString, descending)
        {
            m_columnID = colID;
        }

        /// <summary>
        /// Returns whether this should be sorted descending or
        /// ascending
        /// </summary>
        public bool Descending
        {
            get { return m_descending; }
        }

        /// <summary>
        /// Gets the column to sort by (for some reports that wish to link).
        /// -1 means not used for linking.
        /// </summary>
        public int ColumnID
        {
            get { return m_columnID; }
        }

        /// <summary>
        /// The column a default sort orders by (the item or description column of the inventory
        /// reports); the same value as ColumnID, settable after construction.
        /// </summary>
        public int SortOrder
        {
            get { return m_columnID; }
            set { m_columnID = value; }
        }

        /// <summary>
        /// Overrides the default behaviour to include descending
        /// </summary>
        /// <param name="obj">The object to copy to</param>
        protected override void CopyTo(Object obj)
        {
            base.CopyTo(obj);
            SortCriteria criteria = (SortCriteria)obj;
            // Copies both flags the base does not know about, so a clone keeps direction and
            // linked column.
            criteria.m_descending = m_descending;
            criteria.m_columnID = m_columnID;
        }

        /// <summary>
        /// Overrides default clone behaviour
        /// 
        /// Creates a new object and copy's this objects attributes into the 
        /// dest.
        /// </summary>
        /// <returns>A copy of this object</returns>
        public override object Clone()
        {
            // Starts from the blank constructor; every field comes from CopyTo.
            SortCriteria dest = new SortCriteria();
            this.CopyTo(dest);
            return dest;
        }

        /// <summary>
        /// Overrides the equals method.
        /// 
        /// TRUE: if SQLString and descending are the same.
        /// If o is null or another type, false is returned.
        /// </summary>
        /// <param name="o">The object to compare against</param>
        /// <returns>True if the two objects are equal otherwise false</returns>
        public override bool Equals(object o)
        {
            if (o == null) { return false; }
            // check the type at this level
            if (this.GetType() != o.GetType()) { return false; }

            SortCriteria compare = (SortCriteria)o;
            // use base behaviour - class based comparison
            if (!base.Equals(compare) ||
                !m_descending.Equals(compare.m_descending)) { return false; }

            return true; // all parts are the same
        }

        // Override the Object.GetHashCode() method: 
        public override int GetHashCode()
        {
            // Uses only the base hash; that is consistent because equal objects are equal at base
            // level too.
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// A basic class which contains an id (for sorting) and a localised display string
    /// </summary>
    public class SortFilterField : Sage.Simply.Common.ListItemBase
    {
        /// <summary>
        /// Whether the SQLString member is a field or an expression (i.e. Q0!COL)
        /// </summary>
        private ISimplyString m_SQLString;

        /// <summary>
        /// is the type of this column (i.e. Bool Text or Numerical - used for filters)
        /// </summary>
        private IReportFilterType m_valueType;

        /// <summary>
        /// Initialises this field with its id, display string, sql and value type
        /// </summary>
        public SortFilterField(short ID, string displayString, ISimplyString SQLString, IReportFilterType valueType)
            : base(displayString, ID)
        {
            m_SQLString = SQLString;
            m_valueType = valueType;
        }

        /// <summary>
        /// Initialises this field with its id, display string, sql, value type
        /// and the column used for linking
        /// </summary>
        public SortFilterField(short ID, string displayString, ISimplyString SQLString, IReportFilterType valueType, int colID)
            : this(ID, displayString, SQLString, valueType)
        {
            // Set after the main constructor, which leaves the column at NOLINKEDCOLUMN.
            m_columnID = colID;
        }

        /// <summary>
        /// Gets or sets the type of value (i.e. bool, num or text) - used mostly for filter types
        /// </summary>
        public IReportFilterType ValueType
        {
            get { return m_valueType; }
            set { m_valueType = value; }
        }

        /// <summary>
        /// The id indictating which column to use to link and sort, when sorting
        /// </summary>
        private int m_columnID = SortCriteria.NOLINKEDCOLUMN;

        /// <summary>
        /// Gets whether the SQLString member is a field or an expression (i.e. Q0!COL)
        /// </summary>
        public ISimplyString SQLString
        {
            get { return m_SQLString;}
            set { m_SQLString = value; }
        }

        /// <summary>
        /// Gets the column to sort by.  -1 means not used for linking.
        /// </summary>
        public int ColumnID
        {
            get { return m_columnID; }
        }

        /// <summary>
        /// Overrides the default behaviour to include columns
        /// </summary>
        protected override void CopyTo(Object obj)
        {
            base.CopyTo(obj);
            SortFilterField itemToCopyInto = (SortFilterField)obj;
            itemToCopyInto.m_SQLString = m_SQLString;
            itemToCopyInto.m_valueType = m_valueType;
            itemToCopyInto.m_columnID = m_columnID;
        }

        /// <summary>
        /// Overrides the clone method.
        /// Required for copying
        /// </summary>
        /// <returns>A copy of this object</returns>
        public override object Clone()
        {
            // The constructor already sets the main fields; CopyTo then adds the base state and
            // the column id, which the constructor cannot take.
            SortFilterField dest = new SortFilterField((short)this.ID, this.DisplayString, this.SQLString, this.ValueType);
            CopyTo(dest);
            return dest;
        }

        /// <summary>
        /// Overrides the Equals behaviour for this object.
        /// 
        /// TRUE: If the SQLString and the value type are the same.
        /// </summary>
        /// <param name="o">The object to test against</param>
        /// <returns>True if both objects are the equal, otheriwse false</returns>
        public override bool Equals(Object o)
        {
            if (o == null) { return false; }
            // check the type at this level
            if (this.GetType() != o.GetType()) { return false; }

            SortFilterField compare = (SortFilterField)o;

            // Throws if this object's SQL string or value type is null; the display text and
            // column id are not compared.
            if (!m_SQLString.Equals(compare.m_SQLString) ||
                !m_valueType.Equals(compare.m_valueType)) { return false; }

            return true; // all parts are the same
        }

        // Override the Object.GetHashCode() method: 
        public override int GetHashCode()
        {
            // The hash ignores the SQL string and value type that Equals compares.
            return base.GetHashCode();
        }
    }
}
