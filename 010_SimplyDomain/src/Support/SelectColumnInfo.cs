using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.Support
{
	/// <summary>
	/// Summary description for SelectColumnInfo.
	/// </summary>
	public class SelectColumnInfo : TextGridColumnInfo
	{
		string				m_unboundProperty; 
		ListItemCollection	m_listItems;
		string				m_recordName;
		GridEventHandler	m_buildList;
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		string				m_notInListProperty = "";
		bool				m_combineWithDash;
		/// <summary>
		/// Initial values of these flags are false, the default for a bool field.
		/// </summary>
		bool				m_resetIfInvalid;
		bool				m_showImageLeft;
		bool				m_allowValueNotInList;
		bool				m_useBilingual;

		/// <summary>
		/// SelectColumnInfo constructor
		/// </summary>
		public SelectColumnInfo()
		{
			GridColumnType = ColumnType.SelectColumn;
		}

		/// <summary>
		/// Returns whether or not a value not currently in the list is allowed
		/// </summary>
		public bool AllowValueNotInList
		{
			get{return m_allowValueNotInList;}
			set{m_allowValueNotInList = value;}
		}

		/// <summary>
		/// Property for showing a value not currently in the list
		/// </summary>
		public string NotInListProperty
		{
			get{return m_notInListProperty;}
			set{m_notInListProperty = value;}
		}

		/// <summary>
		/// Flag signifying whether the column consists of a combination of Account and Description
		/// </summary>
		public bool CombineWithDash
		{
			get{return m_combineWithDash;}
			set{m_combineWithDash = value;}
		}

		/// <summary>
		/// Sets the unbound property for this column
		/// </summary>
		public string UnboundProperty
		{
			get{return m_unboundProperty;}
			set{m_unboundProperty = value;}
		}

		/// <summary>
		/// Gets/sets the list items
		/// </summary>
		public ListItemCollection ListItems
		{
			get{return m_listItems;}
			set{m_listItems = value;}
		}

		/// <summary>
		/// Gets/sets the name of the powerlist
		/// </summary>
		public string RecordName
		{
			get{return m_recordName;}
			set{m_recordName = value;}
		}

		/// <summary>
		/// Sets the method for building the list
		/// </summary>
		public GridEventHandler BuildList
		{
			get{return m_buildList;}
			set{m_buildList = value;}
		}

		/// <summary>
		/// gets/sets flag for resetting to old value if the new value is not in the list
		/// </summary>
		public bool ResetIfInvalid
		{
			get{return m_resetIfInvalid;}
			set{m_resetIfInvalid = value;}
		}

		/// <summary>
		/// gets/sets flag for showing the image on the left
		/// </summary>
		public bool ShowImageLeft
		{
			get{return m_showImageLeft;}
			set{m_showImageLeft = value;}
		}

		/// <summary>
		/// gets/sets flag for using a bilingual list item
		/// </summary>
		public bool UseBilingual
		{
			get{return m_useBilingual;}
			set{m_useBilingual = value;}
		}
	}
}
