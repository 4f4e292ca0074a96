using Sage.Simply.Common;
using Simply.Domain.MiscFeatures;


namespace SimplySDK.Support
{
    /// <summary>
    /// Purpose:    Represent a general search in Simply business. \n
    /// </summary>
    public abstract class Search
    {
        private SearchModel m_model;


        /* Constructors */
        #region Constructors

        public Search(SearchModel model)
        {
            m_model = model;
        }

        #endregion


        /* Public Properties */
        #region Public Properties

        /// <summary>
        /// Get or set the name of the current search type.
        /// </summary>
        /// <remarks>
        /// Setting can only be done when SearchTypeEnabled is true.
        /// </remarks>
        public string SearchTypeName
        {
            get
            {
                return GetBasicSearchTypeName();
            }
            set
            {
                // Changing the type is refused with an access exception when the model offers only
                // one option.
                if (SearchTypeEnabled)
                    SetBasicSearchTypeByName(value);
                else
                    throw new SimplyNoAccessException();
            }
        }

        /// <summary>
        /// Find out whether or not this is a basic search.
        /// </summary>
        public bool IsBasicSearch
        {
            get
            {
                // Reports the model's basic-only flag; it is independent of whether the search
                // type can be changed.
                return m_model.BasicOnly;
            }
        }

        /// <summary>
        /// Find out whether or not the search type can be changed.
        /// </summary>
        public bool SearchTypeEnabled
        {
            get
            {
                return !m_model.OneOptionOnly;
            }
        }

        #endregion


        /* Protected Properties */
        #region Protected Properties

        protected SearchModel SearchModel
        {
            get
            {
                return m_model;
            }
        }

        #endregion


        /* Private Functions */
        #region Private Functions

        /// <summary>
        /// Called by set_SearchTypeName() to internally change the search type
        /// to the type specified by the user-visible name.
        /// </summary>
        /// <param name="searchTypeName">The string Unicode literal specifying the type of search.</param>
        private void SetBasicSearchTypeByName(string searchTypeName)
        {
            ListItemCollection basicSearchTypeList = m_model.GetBasicSearchTypeList();

            foreach (IListItem item in basicSearchTypeList.ListCollection)
            {
                // The match is case-sensitive and uses culture-aware comparison against the
                // display text shown to users.
                if (string.Compare(item.DisplayString, searchTypeName) == 0)
                {
                    m_model.CurrentSearchType = (SearchModel.SearchType)item.ID;
                    return;
                }
            }

            // A name that matches no list entry does not fail; it silently falls back to the
            // selected-transaction search type.
            m_model.CurrentSearchType = SearchModel.SearchType.SelectedTransaction;
        }

        /// <summary>
        /// Called by this.get_SearchTypeName() to obtain the display string of the current
        /// search type.
        /// </summary>
        /// <returns>The current search type's display string.</returns>
        private string GetBasicSearchTypeName()
        {
            ListItemCollection basicSearchTypeList = m_model.GetBasicSearchTypeList();

            foreach (IListItem item in basicSearchTypeList.ListCollection)
                if (item.ID == (int) m_model.CurrentSearchType)
                    return item.DisplayString;

            // An empty string means the current type is not in the basic list, for example a type
            // that was set without a name.
            return "";
        }

        #endregion
    }
}
