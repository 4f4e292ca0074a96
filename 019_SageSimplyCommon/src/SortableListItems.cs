using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Common
{
    /// <summary>
    ///	 This class contains a ListItemCollection that is used by combo boxes to show the different 
    /// sorting options available for a datagrid, and a collection of comparison class instances 
    /// representing the different possible comparisons. The user can also
    /// sort in ascending or descending order, as represented by the Descending boolean property.
    /// 
    /// Whenever the user selects a new sorting option, the data is resorted using the comparer
    /// associated with the currently selected index of the ListCollection.
    /// 
    /// Also, when the user switches ascending to descending, the data is resorted using the comparer
    /// this time with Descending set to true/false.
    /// 
    /// When the user toggles the Rows Changed button, the data is resorted using the Comparer and
    /// the current value of the Descending field.
    /// 
    /// Since the comparers are sorted using the dataTable rows of the 2 rows being compared, this comparison
    /// should remain correct no matter what is done to the underlying
    /// ArrayList that holds the comparers. For example, additions/modifications/deletions do not 
    /// affect the accuracy of the comparison information, since the comparison information stays 
    /// with the DataTableRow. 
    /// </summary>
    public class SortableListItems : ListItemCollection
    {
        #region Fields
        /// <summary>
        /// This holds the ID of the selected ListItemComparer, not a position in the list.
        /// </summary>
        private int m_sortingType;
        private bool m_descending;
        private IBasicList m_toSort; 
        #endregion

        #region Constructors
        /// <summary>
        /// This constructor uses the base default constructor, so the list is typed as
        /// ListItemComparer.
        /// </summary>
        public SortableListItems(IBasicList toSort) 
        {
            m_toSort = toSort;
        }
        #endregion // Constructors

        #region Properties
        public int SortingType
        {
            get { return m_sortingType; }
            set { m_sortingType = value; }
        }
        
        public bool Descending
        {
            get { return m_descending; }
            set { m_descending = value; }
        }
        
        public IBasicList ListToSort
        {
            get { return m_toSort; }
            set { m_toSort = value; }
        }

        protected override Type BindingClassType
        {
            get
            {
                return typeof(ListItemComparer);
            }
        }
        #endregion //Properties

        #region Public Methods

        /// <summary>
        /// This method is called by all the DataGrid widgets when a new sorting order has
        /// been chosen by the user in the combo box. The method resorts the list
        /// using the comparer of the currently selected sorting type.
        /// </summary>
        public void SortData()
        {
            ComparerBase comparer = null;
            // Every item is cast to ListItemComparer, so adding plain ListItemBase entries through
            // the base methods makes this throw.
            foreach (ListItemComparer itemComparer in (IEnumerable)ListCollection)
            {
                if (itemComparer.ID == m_sortingType) 
                {
                    comparer = itemComparer.Comparer;
                    break;
                }
            }
            // When no comparer matches the sorting type, ResortData does nothing.
            ResortData(comparer);
        }

        public void AddOneDataLine(string displayString, int selValue, ComparerBase comparer)
        {
            ListCollection.Add(new ListItemComparer(displayString, selValue, comparer));
        }


        /// <summary>
        /// This method finds the row index of the comparison type specified by "selected"
        /// parameter and resorts the data according to the new index.
        /// </summary>
        /// <param name="selected"></param>
        public void SortingTypeChanged(ListItemComparer selected)
        {
            // Picking the current type again does not re-sort.
            if (selected.ID == m_sortingType)
                return;

            // The ID must be stored before sorting, because SortData later looks up the comparer
            // by this value.
            m_sortingType = selected.ID;
            ResortData(selected.Comparer);
        }


        /// <summary>
        /// This method is called by the FrameDataGridSortCB when the user changes between
        /// ascending and descending order of comparison. 
        /// This method resorts the data in the new direction.
        /// </summary>
        /// <param name="descending"></param>
        public void SortingOrderChanged(bool descending)
        {
			if(descending == m_descending )
				return;
            
			m_descending = descending;
            // The comparer is looked up again by ID so the new direction is applied.
            SortData();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// This method uses the given comparer to resort the data.
        /// </summary>
        /// <param name="comparer"></param>
        private void ResortData(ComparerBase comparer) 
        {
            if (comparer == null)
                return;

            // Descending is written onto the shared comparer before each sort, because the
            // comparer object keeps its last direction.
            comparer.Descending = m_descending;
            m_toSort.Sort(comparer);
        }
        #endregion

    } // SortableListItems
}
