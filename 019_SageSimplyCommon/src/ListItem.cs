/*
 * Supports pick lists of display-string and ID pairs. ListItemBase is the item, ComparerBase and
 * the comparer classes order items, and ListItemCollectionBase wraps an IBasicList with sorting
 * and lookup. FindNdxForDisplayItem and FindNdxByDisplayString run a binary search that expects
 * the list to be ordered by MiscDll.CompareForSort on DisplayString. FindItemByDisplayString and
 * FindItem scan linearly instead. SortByDisplayString orders with plain string CompareTo, a
 * different comparer from the one the search uses. For that reason the binary search falls back to
 * a full scan when its landing slot does not match.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Common
{
	#region ComparerBase : Abstract Class
	/// <summary>
	/// This abstract class is the base functionality for creating comparers. It implements
	/// the IComparer interface.
	/// </summary>
    public abstract class ComparerBase : IComparer
	{
		//-- Member variables.
		private bool m_descending; // Sort in Descending order if set to true.

		/// <summary>
		/// all sub class need to implement this function
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns>given two objects X and Y, we return back the comparison result in ascending order
		/// even if we need the comparison result in descending order</returns>
        protected abstract int CompareInAscending(object x, object y);

        /// <summary>
        /// Constructor ....
        /// </summary>
        /// <param name="descending">bool value saying what order to sort in.</param>
        public ComparerBase(bool descending)
		{
			// Descending can also be changed later through the property, and every later Compare
			// follows the new setting.
			m_descending = descending;
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Member Variables Accessors.
		/// </summary>
		public bool Descending { get { return m_descending; } set { m_descending = value; } }
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Implement the IComparer interface - actually call virtual Compare.
		/// </summary>
		/// <param name="x">first object to compare</param>
		/// <param name="y">second object to compare against first</param>
		/// <returns>the difference between x and y</returns>
		public int Compare( object x, object y )
		{
			// Subclasses define only ascending order. Descending order is produced by negating the
			// result, so an ascending -1 becomes 1.
			int compareResult = CompareInAscending( x, y );

			if ( m_descending == false )
				return compareResult;

			return compareResult * -1;
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Method to compare two integers.
		/// </summary>
		/// <param name="x">First integer to be compared.</param>
		/// <param name="y">Second integer to be compared.</param>
		/// <returns>-1 if x is less than y<br />
		/// 0 if x equals y<br />
		/// 1 if x is greater than y</returns>
		protected int CompareTwoInts(int x, int y)
		{
			// A three-way comparison without subtraction, so far-apart values such as int.MinValue
			// and int.MaxValue cannot overflow.
			if (x == y)
				return 0;
			else if (x < y)
				return -1;

			return 1;
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Method to compare two doubles.
		/// </summary>
		/// <param name="x">First double to be compared</param>
		/// <param name="y">Second double to be compared.</param>
		/// <returns>-1 if x is less than y
		/// 0 if x equals y
		/// 1 if x is greater than y</returns>
		protected int CompareTwoDoubles(double x, double y)
		{
			// Any comparison involving NaN is false, so NaN against anything yields 1.
			if ( x == y )
				return 0;
			else if ( x < y )
				return -1;

			return 1;
		}
		//----------------------------------------------------------------------------------
		/// <summary>
		/// Method to compare two date values.
		/// </summary>
		/// <param name="x">First DateTime to be compared.</param>
		/// <param name="y">Second DateTime to be compared.</param>
		/// <returns>-1 if x is less than y
		/// 0 if x equals y
		/// 1 if x is greater than y</returns>
		protected int CompareTwoDates(DateTime? x, DateTime? y)
		{
			// No date....
			bool bXnull = (x == null || ((DateTime) x).Year < 1900);
			// Null and any date before year 1900 both count as no date and sort before every real
			// date, while two such values tie. For example, a pre-1900 value against null gives 0,
			// and null against any later date gives -1.
			bool bYnull = (y == null || ((DateTime) y).Year < 1900);

			if (bXnull && bYnull) 
				return 0;
			else if (bXnull)
				return -1;
			else if (bYnull)
				return 1;

            // Both are real dates at this point, so the lifted == and < compare the underlying
            // DateTime values.
            if (x == y)
				return 0;
			else if (x < y)
				return -1;

			return 1;
		}

		protected int CompareTwoStrings(string x, string y)
		{
			// Culture-sensitive CompareTo. x must not be null, while a null y sorts after any x.
			return x.CompareTo(y);
		}
	}
	#endregion

	#region ListItemBase Definition

	/// <summary>
	/// Only sort count can implement IComparable, not customer comparable class
	/// Cool!!! since BasicList also implement IComparable
	///       IBasicList could contain cutomized comparable class, and keep sorted!!!!
	/// </summary>
	[System.Diagnostics.DebuggerDisplay( "{DisplayString}" )]
    public class ListItemBase : IListItem, ICloneable
	{
        /// <summary>
        /// Marks an unfilled item with placeholder text and ID -1.
        /// </summary>
        public ListItemBase()
        {
            m_display = "Uninitialized ListItemBase";
            m_value = -1;
        }

        public ListItemBase(string display, int value)
		{
			m_display = display;
			m_value = value;
		} 

		/// <summary>
		/// DisplayString is what the user sees on the UI
		/// Under certain case(i.e. SoBilAdd.DefaultFederalTax) the underlying value
		/// is a combination of two attributes combined with "%%%%" between
		/// They are located by BasicFindCriteria.DisplayAttributeName property
        /// 
        /// One should move the method that determines if the user has selected a
        /// group item, to ListItemBase and have all subclasses override it for
        /// their group type!!
		/// </summary>
        public string DisplayString 
		{
			get { return m_display; }
			set { m_display = value; }
		}
	
		/// <summary>
		/// m_value is an unique integeter associtated with DisplayString even when
		/// the displayString is not unique. The m_value presents itself as 
		/// DataView Identity some place.
		/// there are multiple GetID functions in different classes which is badly 
		/// named. For example, the id in ChartOfAccountsInfoNode class is correct.
		///  thus it has no relations with the functions in this class
		/// </summary>
		public int ID
		{
			get { return m_value; }
			set { m_value = value; }
		}

		// object accessor.
		//------------------------------------------
        /// <summary>
        /// All magic numbers defined here will be overridden in derived classes:
        /// BilFreight, InvItem, CdtTerm, CstCarrier, GLAccount(In SubLedgerComboBox), and IcAccess
        /// Any others???
        /// </summary>
        protected virtual void CopyTo(object obj)
        {          
            // Copies both fields directly. The cast throws if obj is not a ListItemBase.
            ListItemBase target=(ListItemBase)obj;
            target.m_display=this.m_display;
            target.m_value=this.m_value;
        }

        public virtual object Clone()
        {
            // The copy starts with the same display text and ID and then goes through the virtual
            // CopyTo. The result is always a plain ListItemBase, so a subclass needs its own Clone
            // to get its own type back.
            ListItemBase target=new ListItemBase(this.DisplayString, this.ID);
            this.CopyTo(target);
            return target;
        }

        public override bool Equals(object o)
        {
            if(o==null) 
                return false;

            // Requires the exact same runtime type, so a ListItemBase never equals a
            // ListItemComparer with the same fields.
            if(this.GetType() != o.GetType())	
                return false;

            ListItemBase rhs=o as ListItemBase;
            // Compares the display text ordinally and the ID. This side's m_display must not be
            // null, while a null on the other side just gives false.
            if( !m_display.Equals(rhs.m_display) || !m_value.Equals(rhs.m_value) )  return false;

            return true;
        }

        public override int GetHashCode()
        {
            // XORs the display hash with the ID, which matches Equals because both use the same
            // two fields. A null display counts as 0.
            return (m_display == null ? 0 : m_display.GetHashCode()) ^ m_value.GetHashCode();
        }
	
		#region Members
		private string m_display;
		private int m_value;
        #endregion

	}

	//------------------------------------------------------------------------------
	/// <summary>
	/// This type is ListItemBase with functionality to compare.
	/// </summary>
	public class ListItemComparer : ListItemBase
	{
		private ComparerBase m_compare;

        //------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        public ListItemComparer(string display, int value, ComparerBase comparer)
            : base(display, value)
		{
			// The comparer is only held for callers. Equals and GetHashCode ignore it.
			m_compare = comparer;
		}
		//------------------------------------------------------------------------------
		public ComparerBase Comparer
		{
			get { return m_compare; }
			set { m_compare = value; }
		}
	}
	#endregion

	#region ListItemCollectionBase
	//------------------------------------------------------------------
	/// <summary>
	/// Base class for collections of ListItem. An ugly class, with non-generic conventions.
	/// </summary>
    public abstract class ListItemCollectionBase
	{
        /// <summary>
        /// Constructor for base class
        /// </summary>
        public ListItemCollectionBase()
        {
        }

		//------------------------------------------------------------------
		/// <summary>
		/// Returns the number of items in this collection.
		/// </summary>
		public int Count 
		{ 
			get
			{
				// A collection with no list reports 0 items instead of throwing.
				if (m_list == null)
					return 0;

				return m_list.Count;
			}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ListCollection accessors
		/// </summary>
		public IBasicList ListCollection
		{
			get {return m_list;}
			set {m_list=value;}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Implements set functionality on the list. Make sure it's named uniquely.
		/// </summary>
		/// <param name="item">the item to insert in the list.</param>
		/// <param name="index"> insert at this location.</param>
		public bool FindNdxForDisplayItem(IListItem item, ref int index)
		{
			// index receives the match or the insertion point. The result is true only when index
			// lies inside the list and the item there compares equal, so an empty list gives index
			// 0 and false.
			IComparer compare = new ListItemCompareByDisplayString();

			// Look for it.
			index = BinarySearch(compare, item);

			return index < Count && compare.Compare(item, m_list[index]) == 0;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Implements the find functionality on the list. Make sure it's named uniquely.
		/// </summary>
		/// <param name="item">the item to insert in the list.</param>
		/// <returns>the location to insert the item.</returns>
		public int FindNdxByDisplayString(IListItem item)
		{
			// Returns the BinarySearch position without checking for a match. It may be an
			// insertion point equal to Count.
			IComparer compare = new ListItemCompareByDisplayString();

			// Look for it.
			return BinarySearch(compare, item);
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Find the ListItem based on the DisplayString.
		/// </summary>
		/// <param name="display">the string value to look for in the list.</param>
		/// <returns>the item that contains display as its DisplayString, or null if not found.</returns>
		public virtual IListItem FindItemByDisplayString( string display )
		{
			// An empty combine string means the whole display text is compared.
			return FindItemByDisplayString( display, "" );
		}

		public static string CodeBeforeCombineString(string detailedCode, string combineString)
		{
			// Returns the part of detailedCode before the first occurrence of combineString. For
			// example, "A100%%%%X" with "%%%%" gives "A100". With no occurrence, or an empty
			// combineString, the text comes back whole.
			if(combineString.Length>0  && detailedCode.Contains(combineString) )
			{
				int index=detailedCode.IndexOf(combineString);
				return detailedCode.Substring(0, index);
			}
			else
				return detailedCode;
		}
		public IListItem FindItemByDisplayString( string display, string combineString )
		{
			// Linear scan in list order that returns the first match, or null if none. m_list must
			// be set, because a foreach over null throws.
			foreach (IListItem item in m_list)
			{
				if ( CompareItemDisplayString(item, display, combineString) == true )
					return item;				
			}
			
			return null;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Sort the items based on the DisplayString for each item.
		/// </summary>
		public virtual void SortByDisplayString()
		{
			// m_list is assumed to be a valid IList, populated with ListItems.
			m_list.Sort( new ComparerByDisplayString() );
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Sort the items based on the ID for each item.
		/// </summary>
		public void SortByID()
		{
			// m_list is assumed to be a valid IList, populated with IListItems.
			m_list.Sort( new ComparerByID() );
		}
		//------------------------------------------------------------------
		public string NearestStringToSelect(string findStr)
		{
			// Try to find exact match.
			IListItem lookedup = FindItem(findStr);

			// With no prefix match the typed text comes back unchanged; otherwise the matching
			// item's full text is returned. For example, "ca" against an item "Cash" returns
			// "Cash".
			if (lookedup == null)
				return findStr;
			else
				return lookedup.DisplayString;
		}
		//------------------------------------------------------------------
		public virtual IListItem FindItem(string findStr)
		{
			// Nothing to look for.
			if (findStr.Length == 0) 
				return null;

			// Try to find exact match.
			string item;
            
			// An empty findStr has already returned null. The loop returns the first item whose
			// lowercased DisplayString starts with the lowercased findStr, so list order decides
			// between several matches.
			for (int i=0; i < this.ListCollection.Count; i++)
			{
				item = ((IListItem)this.ListCollection[i]).DisplayString.ToLower();
				// IndexOf == 0 is the prefix test, so an item containing findStr later in its text
				// does not match.
				if (item.IndexOf( findStr.ToLower() ) == 0) 
				{
					return (IListItem)this.ListCollection[i];
				}
				//this needs to be looped because the index CAN BE 0 for other items thus returning this item which could be 
				//wrong.
			}

			return null;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Take a list item and compare its DisplayString to the given string.
		/// </summary>
		/// <param name="item">The ListItem from which to get the DisplayString.</param>
		/// <param name="display">The given string to compare with the ListItems DisplayString.</param>
		/// <returns>bool if the strings are equal.</returns>
		protected virtual bool CompareItemDisplayString( IListItem item, string display, string combineString)
		{
			 // Cuts the item's text at the combine string first, then treats a zero from
			 // MiscDll.CompareForSort as equality.
			 string ditem=CodeBeforeCombineString(item.DisplayString, combineString);
				
				if ( MiscDll.CompareForSort(ditem, display) == 0) 
					return true;

			return false;
		}
		//------------------------------------------------------------------
        protected virtual IListItem CreateListItem()
        {
            // The default factory gives an item with empty text and ID 0. Derived collections can
            // override it to create their own item type.
            return new ListItemBase("", 0);
        }

		//------------------------------------------------------------------
		/// <summary>
		/// Implements find functionality over a list of ListItem.
		/// </summary>
		/// <param name="comparer">An IComparer</param>
		/// <param name="item">The item to find.</param>
		/// <returns></returns>
		protected int BinarySearch(IComparer compare, IListItem item)
		{
			// An absent or empty list gives 0, the only possible insertion point.
			if ((ListCollection == null) || (ListCollection.Count == 0)) 
				return 0;

			int startLoc = 0;
			int endLoc = ListCollection.Count - 1;
			// Halves the range [startLoc, endLoc]. The loop stops when the range is down to one
			// slot or a match collapses both ends onto diskLoc.
			int diskLoc = startLoc + ((endLoc - startLoc) / 2);
			
			while ((endLoc > startLoc) && ((diskLoc != startLoc) || (diskLoc != endLoc)))
			{
				int compareRes = compare.Compare(item, ListCollection[diskLoc]);

				if (compareRes == 0)
				{
					startLoc = endLoc = diskLoc;
				}
				else 
				{
					// Math.Max and Math.Min keep the bounds inside the list.
					if (compareRes < 0) // Item comes first.
						endLoc = Math.Max(0, diskLoc-1);
					else // Item comes last. 
						startLoc = Math.Min(ListCollection.Count - 1, diskLoc+1);

					diskLoc = startLoc + ((endLoc - startLoc) / 2);
				}
			}

			// After the loop, diskLoc is the last slot examined. Stepping past it when the item is
			// larger turns it into an insertion point. For example, with items [B, C], searching D
			// ends at 1 and steps to 2, which equals Count, while searching A ends at 0 and stays
			// there.
			if (compare.Compare(item, ListCollection[diskLoc]) > 0)
				diskLoc++;

			// There's a pain in the ass where IOM sorts #s before U.S. list ids (!?), 
			// so we should do another check and see if the item exists later in 
			// the list and return that if it does
			if (diskLoc < ListCollection.Count && compare.Compare(item, ListCollection[diskLoc]) != 0)
			{
				// When the landing slot holds a different item, the whole list is scanned for an
				// exact comparer match and its index returned. With no match, diskLoc stays the
				// insertion point.
				for (int i = 0; i < ListCollection.Count; i++)
				{
					if (compare.Compare(item, ListCollection[i]) == 0)
						return i;
				}
			}

			return diskLoc;
		}

		#region member variables
		/// <summary>
		/// Shared backing store for every derived collection. It may be null until assigned through
		/// ListCollection. Only Count and the BinarySearch-based lookups handle that case.
		/// </summary>
		private IBasicList m_list; //the list that holds the items
		#endregion				// all derived classes will use this

		/// <summary>
		/// are we going to keep this, since ListItem is not bound any more
		/// to IlistDisplay
		/// Class for comparing different ListItem's DisplayStrings.
		/// </summary>
		private class ComparerByDisplayString : IComparer
		{
			//------------------------------------------------------------------
			/// <summary>
			/// Comparer implementation for DisplayString attribute of ListItem.
			/// </summary>
			/// <param name="x">First object to compare.</param>
			/// <param name="y">Second object to compare.</param>
			/// <returns>0 if equal, -1 if x < y, 1 otherwise.</returns>
			public int Compare( object x, object y )
			{
				// The as casts turn a non-IListItem argument into null, which makes the next
				// member access throw. Ordering is culture-sensitive CompareTo on DisplayString.
				IListItem ldx = x as IListItem;
				IListItem ldy = y as IListItem;

				return ldx.DisplayString.CompareTo(ldy.DisplayString);
			}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Class for comparing different ListItem's ids.
		/// </summary>
		private class ComparerByID : IComparer
		{
			//------------------------------------------------------------------
			/// <summary>
			/// Comparer implementation for ID attribute of ListItem.
			/// </summary>
			/// <param name="x">First object to compare.</param>
			/// <param name="y">Second object to compare.</param>
			/// <returns>0 if equal, -1 if x < y, 1 otherwise.</returns>
			public int Compare( object x, object y )
			{
				IListItem ldx = x as IListItem;
				IListItem ldy = y as IListItem;

				// Compares with < and > rather than subtraction, so extreme IDs cannot overflow.
				if (ldx.ID < ldy.ID)
					return -1;
				else if (ldx.ID > ldy.ID)
					return 1;
				else 
					return 0;
			}
		}
	}
	#endregion

	#region Comparer Classes for ListItems ...
	/// <summary>
	/// Class for comparing different ListItem's by their DisplayStrings.
	/// </summary>
	public class ListItemCompareByDisplayString : IComparer
	{
		/// <summary>
		/// Comparer implementation for DisplayString attribute of ListItem.
		/// </summary>
		/// <param name="x">First object to compare.</param>
		/// <param name="y">Second object to compare.</param>
		/// <returns>0 if equal, -1 if x < y, 1 otherwise.</returns>
		public int Compare( object x ,object y )
		{
			// Asserts that both arguments are list items, then orders the two DisplayStrings with
			// MiscDll.CompareForSort. CompareItemDisplayString uses the same rule for equality.
			Sage.Simply.Common.SimplyAssert.Precondition( x is IListItem && y is IListItem, "This comparer compares only IListDisplay objects" );
			return MiscDll.CompareForSort( ((IListItem)x).DisplayString, ((IListItem)y).DisplayString );
		}
	}
	#endregion
}
