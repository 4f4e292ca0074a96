/*
 * Extends the location-aware item selection with the unit that quantities are reported in and with
 * flags that enable or disable item-type choices. The unit is stored on the options model through
 * IInvtSelectFromWithLocUnit, and change notifications wrap each write.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports
{
	public class InvtSelectFromWithLocUnit : InvtSelectFromWithLocation
	{
		bool m_canReportOnServices;
		bool m_anyInventoryItems;
		bool m_anyServiceItems;

		/// <summary>
		/// Item and service counts are taken only when services can be reported on. Otherwise both
		/// flags stay false, so EnableAssetAndItemsType is true and the service and all-type
		/// choices stay disabled.
		/// </summary>
		public InvtSelectFromWithLocUnit(ReportOptionsModel optionsModel, bool canReportOnServices) : base(optionsModel) 
		{
			m_canReportOnServices = canReportOnServices;
			if (m_canReportOnServices) {
				ListRecFilter inventFilter = new InventListRecFilter(true, false, 1);
				ListRecFilter servFilter = new InventListRecFilter(true, false, 6);
				InventListModel inventModel = new InventListModel(inventFilter);
				InventListModel servModel = new InventListModel(servFilter);
				m_anyInventoryItems = inventModel.Count > 0;
				m_anyServiceItems = servModel.Count > 0;
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			ReportQuantitiesInUnit = 1;
		}

		public short ReportQuantitiesInUnit
		{
			get { return SelectWithLocation.ReportQuantitiesInUnit; }
			// Equal values are ignored, and the finally block makes PostPropertySet run even if
			// the write throws.
			set
			{
				if (ReportQuantitiesInUnit != value)
				{
					PrePropertySet("ReportQuantitiesInUnit", ReportQuantitiesInUnit, value);
					try
					{
						SelectWithLocation.ReportQuantitiesInUnit = value;
					}
					finally
					{
						PostPropertySet("ReportQuantitiesInUnit", value);
					}
				}
			}
		}

		[DependsOn("InventoryType")]
		public bool ShowUnitInfo
		{
			get
			{
				// False for inventory types 3, 6 and 7, and true for every other type.
				return ((InventoryType != 3) 
					&& (InventoryType != 6) 
					&& (InventoryType != 7));
			}
		}

		public bool EnableAssetAndItemsType
		{
			get { return !m_canReportOnServices || m_anyInventoryItems; }
		}

		[DependsOn("ShowLocationInfo")]
		public bool EnableAllInvtType
		{
			get { return !ShowLocationInfo && m_anyInventoryItems && m_anyServiceItems; }
		}

		[DependsOn("ShowLocationInfo")]
		public bool EnableServiceType
		{
			get { return !ShowLocationInfo && m_anyServiceItems; }
		}

		public bool HasAnyItemOrService
		{
			get { return (m_anyInventoryItems || m_anyServiceItems); }
		}

		public bool HasOnlyService
		{
			get { return (!m_anyInventoryItems && m_anyServiceItems); }
		}

		IInvtSelectFromWithLocUnit SelectWithLocation
		{
			get { return OptionsModel as IInvtSelectFromWithLocUnit; }
		}
	}
}
