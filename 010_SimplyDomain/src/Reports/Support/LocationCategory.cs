/*
 * Provides the location selection category for report options, with localized prompt and
 * inactive-toggle strings and a location list sorted by Locations.Instance. Switching the
 * include-inactive flag rebuilds the choice as just the first entry of the new list.
 * SetDefaultLocationOptions fills an empty selection with every active location.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    public class LocationCategory : SelectCategory
    {
        public LocationCategory(ReportOptionsModel option)
			: base(option)
		{
            IncludeInactiveChkID = 105;
		}

        #region Base Class Overrides

        public override string SelectString
        {
            get { return SimplyLanguage.Instance.GetString("NET_rpt_options", "SELECT_LOCATION"); }
        }

        public override string InactiveString
        {
            get { return SimplyLanguage.Instance.GetString("NET_rpt_options", "INCLUDEINACTIVE_LOCATION"); }
        }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.Locations; }
        }


        public override bool IncludeInactive
        {
            get
            {
                return base.IncludeInactive;
            }
            set
            {
                // Acting only on a real change keeps an existing selection when the same value is
                // set again.
                if (IncludeInactive != value)
                {
                    base.IncludeInactive = value;

                    SelectPrimaryLocation();
                }
            }
        }

        #endregion

        #region Public Methods

        public override ListItemCollection CreateList()
        {
            // The list depends on IncludeInactive, so it grows or shrinks when that flag changes.
            return Locations.Instance.CreateSortedLocList(IncludeInactive, true);
        }

        /// <summary>
        /// Set the default location options, used when a report was refreshed
        /// The default location options are
        ///     Do not include inactive
        ///     All active locations are selected
        /// This function should be called after the location is initialized
        /// </summary>
        public void SetDefaultLocationOptions()
        {
            // Runs only on an empty selection, so a selection already made is kept.
            if (SelectedItemIdList.Count == 0)
            {
                Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList invLocCollection = Locations.Instance.InvLocCollection;

                foreach (InvLocation loc in invLocCollection)
                {
                    if (loc.Active)
                    {
                        SelectedItemIdList.Add(loc.ID);
                    }
                }
                IncludeInactive = false;
            }
        }

        public void SelectPrimaryLocation()                // Initialize the Locations selection
        {
            // The first entry of the sorted list becomes the only selection; with an empty list
            // the selection stays empty.
            SelectedItemIdList.Clear();
            ListItemCollection list = CreateList();
            if (list.Count > 0)
            {
                int locationId = (list.ListCollection[0] as Sage.Simply.Common.ListItemBase).ID;
                SelectedItemIdList.Add(locationId);
            }
        }
        #endregion
    }
}
