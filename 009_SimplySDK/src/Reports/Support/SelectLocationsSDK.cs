/*
 * Drives location selection for a report. The constructor wraps the given LocationCategory in a
 * SelectLocationsModel. Every selection query and change then passes that model's category to a
 * SelectCategorySDK helper, so the model and the helper act on one shared category state.
 * Index-based methods pass the index through unchanged, while the by-name path adds one to the
 * helper's returned index before checking it.
 */
namespace SimplySDK.Reports.Support
{
    using System.Collections;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Simply.Domain.Reports.Support;
    using Simply.Framework.Domain.Reports;

    public class SelectLocationsSDK
    {
        private SelectLocationsModel m_model;
        private ICategorySDK m_category;

        public SelectLocationsSDK(LocationCategory selectLocations)
        {
            this.m_model = new SelectLocationsModel(selectLocations);
            m_category = new SelectCategorySDK();
        }

        private ICategorySDK Category
        { 
            get { return m_category; }
        }

        private LocationCategory LocationOptions 
        {
            get { return this.m_model.LocationCategory; }
        }

        public bool AreAllLocationsSelected()
        {
            return (Category.AreAllSelected(LocationOptions));
        }

        public bool AnyLocationsAreSelected()
        {
            return (!Category.AreNoneSelected(LocationOptions));
        }

        public void ClickSelectAllLocations()
        {
            Category.ClickSelectAll(LocationOptions);
        }

        public IBasicList SelectedLocations()
        {
            return Category.Selected(LocationOptions);
        }

        public void SelectLocations(ArrayList list)
        {
            Category.Select(LocationOptions, list);
        }

        public string LocationInactiveString
        {
            get { return Category.ItemInactive(LocationOptions); }
        }

        public bool IsLocationSelected(int index)
        {
            return (Category.IsSelected(LocationOptions, index));
        }

        public bool SelectLocationByNdx(int index)
        {
            Category.SelectByNdx(LocationOptions, index);
            // Reports whether the item at the same index is now selected, rather than returning
            // anything from the select call itself.
            return IsLocationSelected(index);
        }

        public bool SelectLocationByName(string LocationName)
        {
            int index = 0;
            index = Category.SelectByName(LocationOptions, LocationName);
            // SelectByName's result is shifted by one before being passed to IsSelected; for
            // example, a returned 0 is checked as index 1.
            return IsLocationSelected(index + 1);
        }

        public bool IncludeInactiveLocations
        {
            get { return LocationOptions.IncludeInactive; }
            set { LocationOptions.IncludeInactive = value; }
        }

        public bool IsOKEnabled()
        {
            // The OK state is read from the model, not from the category helper used by the other
            // methods.
            return (m_model.EnableOKButton);
        }
    }
}
