using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;



namespace Simply.Framework.Domain.Reports
{
	/// <summary>
	/// Contains information for sorting and filtering reports.  This class provides
	/// the fundamental capabilities for a set of report sort and filter entities.
	/// </summary>
	public class ReportSortFilter : ICloneable
	{
		/// <summary>
		///  A list of SortFilterField entities.
		/// </summary>
		private IBasicList m_availableFields;
		/// <summary>
		/// The default sort criteria.
		/// </summary>
		private SortCriteria m_defaultSortCriteria;
		/// <summary>
		/// The report sort criteria.
		/// </summary>
		private ReportSort m_sort;
		/// <summary>
		/// The report filter criteria.
		/// </summary>
		private ReportFilter m_filter;
		
		/// <summary>
		/// Initializes a new instance of the ReportSortFilter class.
		/// </summary>
		public ReportSortFilter()
		{

		}
		
		/// <summary>
		/// Available fields where report can sort/filter by, filtered by template.
		/// </summary>
		public IBasicList AvailableFields
		{
			get
			{
				return m_availableFields;
			}
		}

		public ReportSort ReportSort
		{
			get
			{
				return this.m_sort;
			}
			set
			{
				this.m_sort = value;
			}
		}


		public ReportFilter ReportFilter
		{
			get
			{
				return this.m_filter;
			}
			set
			{
				this.m_filter = value;
			}
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		public void Initialize()
		{			
			// Initialize must run before any other member is used. Until then the field list, sort
			// and filter are null, and GetSortCriteria, GetFilterCriteria and Equals would throw.
			m_sort = new ReportSort();
			m_filter = new ReportFilter();			

			m_availableFields = new BasicList<SortFilterField>();
			
			// This line for adding "None" string must always be the first line here.
			AvailableFields.Add(new SortFilterField(0, "", new SimplySQLString("","") , new ReportFilterStringType()));
			
			// Subclasses can override InitDefault to supply a different default sort.
			m_defaultSortCriteria= InitDefault();
		}

		/// <summary>
		/// Initializes the default.
		/// </summary>
		/// <returns>A (-1,"") sort criteria.</returns>
		public virtual SortCriteria InitDefault()
		{
			// ID -1 never matches a real field, and the sort slots treat IDs of 0 or less as
			// unused.
			return new SortCriteria(-1, new SimplySQLString("",""),false);
		}

		/// <summary>
		/// Gets the list of sort criteria; if there was no user-installed (i.e., customized)
		/// sort defined, the caller is handed back the default sort.
		/// </summary>
		/// <returns>A list of sort criteria.</returns>
		public IBasicList GetSortCriteria()
		{	
			// No available field (only none); no sort/filter to be done.
			if(AvailableFields.Count <= 1)
			{
				return null;
			}

			IBasicList sortcriteria = new BasicList<SortCriteria>();
			
			// A user-defined sort replaces the default completely; the default is used only when
			// no user sort exists.
			if(m_sort.UserDefined)
			{
				SortCriteria crit;

				// sort 1, 2, 3 and 4.
				if(m_sort.Sort1 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_sort.Sort1);
					if(sortField != null)
					{
						crit = new SortCriteria(m_sort.Sort1, sortField.SQLString, m_sort.Descend1, sortField.ColumnID);
 						sortcriteria.Add(crit);
					}
				}
				if(m_sort.Sort2 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_sort.Sort2);
					if(sortField != null)
					{
						crit = new SortCriteria(m_sort.Sort2, sortField.SQLString, m_sort.Descend2, sortField.ColumnID);
						sortcriteria.Add(crit);
					}
				}
				
				// The order of the Add calls sets the sort precedence in the returned list.
				if(m_sort.Sort4 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_sort.Sort4);
					if(sortField != null)
					{
						crit = new SortCriteria(m_sort.Sort4, sortField.SQLString, m_sort.Descend3, sortField.ColumnID);
						sortcriteria.Add(crit);
					}
				}
				if(m_sort.Sort3 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_sort.Sort3);
					if(sortField != null)
					{
						crit = new SortCriteria(m_sort.Sort3, sortField.SQLString, m_sort.Descend4, sortField.ColumnID);
						sortcriteria.Add(crit);
					}
				}					
			}
			else if(m_defaultSortCriteria != null)
			{
				// use default sorting criteria.
				sortcriteria.Add(m_defaultSortCriteria);
			}
			
			return sortcriteria;
		}

		/// <summary>
		/// Gets the list of filter criteria; if there are no user-installed filter
		/// fields, then filter is empty (i.e., no filters have been set).  There
		/// are no default filters, unlike default sorts.
		/// </summary>
		/// <returns>A list of filter criteria.</returns>
		public IBasicList GetFilterCriteria()
		{
			// No available field (only none); no sort/filter to be done.
			if(AvailableFields.Count <= 1)
			{
				return null;
			}
			
			IBasicList filtercriteria = new BasicList<FilterCriteria>();
			
			// Unlike sorting, there is no default filter; if nothing is user-defined the list
			// stays empty.
			if(m_filter.UserDefined)
			{
				FilterCriteria crit;

				if(m_filter.Field1 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_filter.Field1);
					if(sortField != null)
					{
						crit = new FilterCriteria(m_filter.Field1, sortField.SQLString,
							m_filter.Criteria1, m_filter.SQLValue1, sortField.ValueType, m_filter.Option1);	
						filtercriteria.Add(crit);
					}
				}
				if(m_filter.Field2 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_filter.Field2);
					if(sortField != null)
					{
						crit = new FilterCriteria(m_filter.Field2, sortField.SQLString,
							m_filter.Criteria2, m_filter.SQLValue2, sortField.ValueType, m_filter.Option2);	
						filtercriteria.Add(crit);
					}
				}
				if(m_filter.Field3 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_filter.Field3);
					if(sortField != null)
					{
						crit = new FilterCriteria(m_filter.Field3, sortField.SQLString,
							m_filter.Criteria3, m_filter.SQLValue3, sortField.ValueType, m_filter.Option3);	
						filtercriteria.Add(crit);
					}
				}
				// Filter field 4 has a static option (AND/OR)
				if(m_filter.Field4 > 0)
				{
					SortFilterField sortField = FindSortFilter(m_filter.Field4);
					if(sortField != null)
					{
						crit = new FilterCriteria(m_filter.Field4, sortField.SQLString, 
							m_filter.Criteria4, m_filter.SQLValue4, sortField.ValueType, true);
						filtercriteria.Add(crit);
					}
				}
			}
			return filtercriteria;
		}

		/// <summary>
		/// Finds the sort filter based on column ID - assume no duplicates
		/// </summary>
		/// <param name="columnId">The column ID.</param>
		/// <returns>The corresponding reference: sort filter in the list, or null if not found.</returns>
		public SortFilterField FindSortFilterByColId(int columnId)
		{
			// Linear scan; if two fields share a column ID, the first one added wins.
			foreach(SortFilterField field in AvailableFields)
			{
				if(field.ColumnID == columnId)
				{
					return field;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds the sort filter by it's identifier.
		/// </summary>
		/// <param name="ID">The identifier.</param>
		/// <returns>The corresponding reference: sort filter in the list, or null if not found.</returns>
		public SortFilterField FindSortFilter(short ID)
		{
			// ID 0 returns the "None" entry added by Initialize.
			foreach(SortFilterField field in AvailableFields)
			{
				if(field.ID == ID)
				{
					return field;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds a new sort/filter field for one report type, where the
		/// display string and SQL string IDs are never bilingual.
		/// </summary>
		/// <param name="order">The order.</param>
		/// <param name="dispStrId">The disp string id.</param>
		/// <param name="SQLId">The SQL id.</param>
		/// <param name="filterType">Type of the filter.</param>
		/// <param name="colID">The col ID.</param>
		protected void AddField(short order, string dispStrId, string SQLId, IReportFilterType filterType, int colID)
		{
			// Display text comes from the "rpt_options" resources; the SQL text is resolved from
			// "sbl_filter".
			string dispString = SimplyLanguage.Instance.GetString("rpt_options", dispStrId);
			ISimplyString ss = new SimplySQLString("sbl_filter", SQLId);
			AddField(order, dispString, ss, filterType, colID);
		}


		/// <summary>
		/// Adds a new sort/filter field for one report type, particularly using
		/// bilingual identifier.
		/// </summary>
		/// <param name="order">The order.</param>
		/// <param name="dispStrId">The disp string id.</param>
		/// <param name="SQLId">The SQL id.</param>
		/// <param name="filterType">Type of the filter.</param>
		/// <param name="colID">The col ID.</param>
		/// <param name="hasBilingual">if set to <c>true</c> [has bilingual].</param>
		protected void AddField(short order, string dispStrId, string SQLId, IReportFilterType filterType, 
			int colID, bool hasBilingual)
		{
			// Assume string ID is the same; only the ending "_FR" differs between English and French.
			if (hasBilingual && SimplyLanguage.Instance.UseFrench())
			{
				// Only the SQL identifier gets the French suffix; the display string ID is used
				// unchanged.
				SQLId += "_FR";
			}

			AddField(order, dispStrId, SQLId, filterType, colID);
		}

		/// <summary>The same, for field IDs a report counts in an int.</summary>
		protected void AddField(int order, string dispStrId, string SQLId, IReportFilterType filterType,
			int colID, bool hasBilingual)
		{
			AddField((short)order, dispStrId, SQLId, filterType, colID, hasBilingual);
		}

		/// <summary>The same, for field IDs a report counts in an int.</summary>
		protected void AddField(int ID, string displayString, ISimplyString SQLString,
			IReportFilterType valueType, int colID, bool hasBilingual)
		{
			AddField((short)ID, displayString, SQLString, valueType, colID, hasBilingual);
		}

		protected void AddField(short order, string dispStrFile, string dispStrId, string SQLFile, string SQLId,
			IReportFilterType filterType, int colID)
		{
			string dispString = SimplyLanguage.Instance.GetString(dispStrFile, dispStrId);
			ISimplyString ss = new SimplySQLString(SQLFile, SQLId);
			AddField(order, dispString, ss, filterType, colID);
		}

		/// <summary>
		/// Adds a new sort/filter field for one report type having no row column dependency.
		/// </summary>
		/// <param name="order">The order.</param>
		/// <param name="dispStrId">The disp string id.</param>
		/// <param name="SQLId">The SQL id.</param>
		/// <param name="filterType">Type of the filter.</param>
		protected void AddField(short order, string dispStrId, string SQLId, IReportFilterType filterType)
		{
			// -1 represents independence: no row type and thereby no row column restricts its existence.
			AddField(order, dispStrId, SQLId, filterType, -1);
		}
		
		/// <summary>
		/// Adds a new sort/filter field for one report type, where the
		/// display string and SQL string IDs are never bilingual.
		/// </summary>
		/// <param name="ID">The ID.</param>
		/// <param name="displayString">The display string.</param>
		/// <param name="SQLString">The SQL string.</param>
		/// <param name="valueType">Type of the value.</param>
		/// <param name="colID">The col ID.</param>
		protected void AddField(short ID, string displayString, ISimplyString SQLString, 
			IReportFilterType valueType, int colID)
		{
			// No changes needed in this case, since they're the same.
			SortFilterField Filter = new SortFilterField(ID, displayString, SQLString, valueType, colID);
			AvailableFields.Add(Filter);
		}
		
		/// <summary>
		/// Adds a new sort/filter field for one report type, particularly using bilingual identifier
		/// </summary>
		/// <param name="ID">The ID.</param>
		/// <param name="displayString">The display string.</param>
		/// <param name="SQLString">The SQL string.</param>
		/// <param name="valueType">Type of the value.</param>
		/// <param name="colID">The col ID.</param>
		/// <param name="hasBilingual">if set to <c>true</c> [has bilingual].</param>
		protected void AddField(short ID, string displayString, ISimplyString SQLString, 
			IReportFilterType valueType, int colID, bool hasBilingual)
		{
			// Assume string ID is the same; only the ending "_FR" differs between English and French.
			if (hasBilingual && SimplyLanguage.Instance.UseFrench())
			{
				// This changes the ResourceID of the ISimplyString instance the caller passed in,
				// so reusing that instance for another field carries the suffix along.
				SQLString.ResourceID += "_FR";
			}
			// No changes needed in this case, since they're the same.
			SortFilterField Filter = new SortFilterField(ID, displayString, SQLString, valueType, colID);
			AvailableFields.Add(Filter);
		}

		/// <summary>
		/// Adds a new sort/filter field for one report type, having no row column dependency.
		/// </summary>
		protected void AddField(short ID, string displayString, ISimplyString SQLString, 
			IReportFilterType valueType)
		{
			// -1 marks a field with no row-column dependency, as in the string-ID overload.
			AddField(ID, displayString, SQLString, valueType, -1);
		}

		/// <summary>
		///  Finds a SQLString of a field determined by the ID provided
		/// </summary>
		/// <param name="ID">The ID.</param>
		/// <returns>The corresponding sql string identifier.</returns>
		protected ISimplyString FindSQLString(short ID)
		{
			// irrelevant report segment(s): didn't find the index/ID
			SortFilterField Filter = FindSortFilter(ID);
			// Returns null when the ID is not among the fields of the current report.
			if ( Filter != null ) 
				return Filter.SQLString;
			return null;
		}

		#region ICloneable Members

		/// <summary>
		/// Copies this instance's data to the given object.
		/// </summary>
		/// <param name="obj">The object.</param>
		protected virtual void CopyTo(object obj)
		{
			ReportSortFilter sortFilter=(ReportSortFilter)obj;
			
			// Null default criteria, sort or filter are not copied and stay null in the target.
			sortFilter.m_availableFields=((ICloneable)this.m_availableFields).Clone() as IBasicList;
			if(this.m_defaultSortCriteria!=null)
			{
				sortFilter.m_defaultSortCriteria=this.m_defaultSortCriteria.Clone() as SortCriteria;
			}
			if(this.m_sort!=null)
			{
				sortFilter.m_sort=this.m_sort.Clone() as ReportSort;
			}
			if(this.m_filter!=null)
			{
				sortFilter.m_filter=this.m_filter.Clone() as ReportFilter;
			}
		}
		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		public virtual object Clone()
		{
			// Always creates the base type. A subclass must override Clone to create its own type,
			// or Equals, which compares GetType, will not match the clone to its source.
			ReportSortFilter result=new ReportSortFilter();
			CopyTo(result);
			return result;	
		}
		#endregion


		#region Equals&&Hash
		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="o">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(Object o) 
		{
			//1:to compare two "is-dirty" to detect whether an object needs to be saved
			//2:If you override Equals, you must also override GetHashCode.
			
			if (o == null)
				return false;
			if (GetType() != o.GetType())
				return false;
			
			
			ReportSortFilter filter = (ReportSortFilter)o;			
			
			// Assumes both instances were initialized; a null field list, sort or filter throws
			// here.
			if(!m_availableFields.Equals(filter.m_availableFields))
			{
				return false;
			}
			if(this.m_defaultSortCriteria==null ? filter.m_defaultSortCriteria!=null :
				!(m_defaultSortCriteria.Equals(filter.m_defaultSortCriteria)))
			{
				return false;
			}
			if(!m_sort.Equals(filter.m_sort))
			{
				return false;
			}
			if(!m_filter.Equals(filter.m_filter))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		#endregion
	}
}
