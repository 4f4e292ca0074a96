/*
 * Wraps an IBasicList of list items and adds helpers that append or insert items, or build a
 * ListItemBase from display text and a value, plus a lookup by ID. The default constructor creates
 * a list typed by BindingClassType; SortableListItems overrides that type with ListItemComparer.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Common
{
    /// <summary>
    /// ListItemCollection is a collection class of <see cref="IListItem"/>.
    /// </summary>
    public class ListItemCollection : ListItemCollectionBase
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ListItemCollection()
        {
            // BindingClassType is virtual and read here, so a subclass override runs before the
            // subclass constructor body and must not depend on its fields.
            this.ListCollection = ListUtil.CreateBasicListWithType(BindingClassType);
        }

        /// <summary>
        /// Specify the underlying list collection which should cantain types of <see cref="IListItem"/>.
        /// </summary>
        /// <param name="listCollection"></param>
        public ListItemCollection(IBasicList listCollection)
        {
            // The list is used as given; FindById casts each element to IListItem, so it must hold
            // only such items.
            this.ListCollection = listCollection;
        }
        #endregion // Constructors

        #region Properties
        protected virtual Type BindingClassType
		{
			get
			{
				return typeof(ListItemBase);
			}
		}
        #endregion //Properties

        #region Public Methods
        public void AddOneDataLine(string displayString, int selValue)
        {
            ListCollection.Add(new ListItemBase(displayString, selValue));
        }

        public void AddOneItem(ListItemBase item)
        {
            ListCollection.Add(item);
        }

        public void InsertOneDataLine(int index, string displayString, int selValue)
        {
            ListCollection.Insert(index, new ListItemBase(displayString, selValue));
        }
        
        public void InsertOneItem(int index, ListItemBase item)
        {
            ListCollection.Insert(index, item);
        }
        #endregion // Public Methods

        #region FindItem
        /// <summary>
        /// Linear scan that returns the first item with a matching ID, so the earliest of
        /// duplicates wins, or null when none matches.
        /// </summary>
        public IListItem FindById(int id)
        {
            foreach (IListItem aListItem in (IEnumerable)this.ListCollection)
            {
                if (aListItem.ID == id)
                {
                    return aListItem;
                }
            }
            return null;
        }
        #endregion

    } // ListItemCollection

} // Sage.Simply.Common
