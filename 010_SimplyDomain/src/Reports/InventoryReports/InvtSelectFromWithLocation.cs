/*
 * Adds location choices to the item selection: whether location info is shown, whether rows group
 * by location, and which locations are picked. Both flags live in the options model's check-box
 * and radio-button slots, named through IInvtSelectFromWithLocation. Each change reshows the
 * report's columns.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using LocationCategory = Simply.Domain.Reports.Support.LocationCategory;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports
{
	public class InvtSelectFromWithLocation : InvtSelectFrom
	{
		public const short GROUPBYNONE = 1;
		public const short GRPBYINVLOC = 2;

		private LocationCategory m_locationCategory;

		public InvtSelectFromWithLocation(ReportOptionsModel optionsModel)
			: base(optionsModel)
		{
			m_locationCategory = new LocationCategory(optionsModel);
		}

		public bool ShowLocationControls
		{
			get { return Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations; }
		}

		/// <summary>
		/// Always enabled when only inventory items are selectable; otherwise disabled while
		/// location info is shown.
		/// </summary>
		[DependsOn("ShowLocationInfo")]
		public bool EnableCategory
		{
			get
			{
				if (InventoryOnly)
					return true;
				return !ShowLocationInfo;
			}
		}

		[DependsOn("InventoryType")]
		public bool EnableShowLocationCheck
		{
			get
			{
				// Enabled when only inventory is selectable or when the type is 1 or 2.
				return InventoryOnly || InventoryType == 1 || InventoryType == 2;
			}
		}

		public LocationCategory LocationCategory
		{
			get { return m_locationCategory; }
			set { m_locationCategory = value; }
		}

		/// <summary>
		/// Reads false whenever the company does not use inventory locations, whatever the check
		/// box holds.
		/// </summary>
		public bool ShowLocationInfo
		{
			get 
			{
				if (!Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations)
					return false;
				else
					return OptionsModel.ReportOptions.GetCheckBoxOption(SelectWithLocation.ShowLocationCheckBoxIndx);
			}
			set
			{
				if (ShowLocationInfo != value)
				{
					PrePropertySet("ShowLocationInfo", ShowLocationInfo, value);
					try
					{
						OptionsModel.ReportOptions.SetCheckBoxOption(SelectWithLocation.ShowLocationCheckBoxIndx, value);
						// Turning location info off also clears location grouping, since
						// GroupByLocation cannot read true without it.
						if (!value)
						{
							GroupByLocation = false;
						}
						OptionsModel.ShowHideColumns();
						if (value && (LocationCategory.SelectedItemIdList.Count == 0))  // when the last location is disabled and re-enabled again
							LocationCategory.SelectAll();    // select all
					}
					finally
					{
						PostPropertySet("ShowLocationInfo", value);
					}
				}
			}
		}

		public bool GroupByLocation
		{
			// The getter also requires ShowLocationInfo, but the setter compares the raw radio
			// value. With locations hidden and the radio at 2, setting false still writes 1.
			get { return ShowLocationInfo && SelectWithLocation.GroupByLocationRdBtn == GRPBYINVLOC; }
			set
			{
				bool groupByLocation = SelectWithLocation.GroupByLocationRdBtn == GRPBYINVLOC;
				if (groupByLocation != value)
				{
					PrePropertySet("GroupByLocation", groupByLocation, value);
					try
					{
						SelectWithLocation.GroupByLocationRdBtn = value ? GRPBYINVLOC : GROUPBYNONE;
						OptionsModel.ShowHideColumns();
					}
					finally
					{
						PostPropertySet("GroupByLocation", value);
					}
				}
			}
		}

		IInvtSelectFromWithLocation SelectWithLocation
		{
			get { return OptionsModel as IInvtSelectFromWithLocation; }
		}

		public override void Initialize()
		{
			base.Initialize();
			// Goes through the property so notifications and column updates fire; the radio is
			// then reset directly, without them.
			ShowLocationInfo = false;
			SelectWithLocation.GroupByLocationRdBtn = GROUPBYNONE;
			m_locationCategory.Initialize();
		}

		/// <summary>
		/// The conditions an item-and-location selection is made under (the pending orders by item
		/// options name the type); the code names none of them.
		/// </summary>
		public static class ItemLocCategoryConditionClass
		{
			public enum ItemLocCategoryCondition
			{
			}
		}
	}
}
