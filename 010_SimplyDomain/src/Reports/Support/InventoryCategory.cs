/*
 * Inventory ledger picker for report options, used as the customer-analysis multi-select. The
 * effective inventory type code comes from the options model when it implements IInvtSelectFrom,
 * and otherwise from a settable field that defaults to 7. That code drives the display name,
 * display member, tab stops, column layout and list filter, and code 7 adds an item-type column.
 * CreateList uses a preset filter when one is set and otherwise builds a fresh one.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    public class InventoryCategory : LedgerSelectCategory, IMultiColumnsSelect
    {
        /// <summary>
        /// Fallback type code, used when the options model does not implement IInvtSelectFrom or
        /// supplies a value the switch does not map.
        /// </summary>
        private int m_inventTypes = 7;
        private bool m_includeInternal = false;
        /// <summary>
        /// Optional preset filter; when it is null, CreateList builds its own.
        /// </summary>
        private InventListRecFilter m_filter;
        /// <summary>
        /// Consulted only when a preset filter exists, in which case a serialized-items filter
        /// replaces that preset.
        /// </summary>
        private bool m_serialized;

		public InventoryCategory(ReportOptionsModel opts, int includeInactiveChkID) : 
            base(opts, includeInactiveChkID)
		{}

        public bool Serialized
        {
            get { return m_serialized; }
            set { m_serialized = value; }
        }

        public InventListRecFilter ListRecFilter
        {
            get { return m_filter; }
            set { m_filter = value; }
        }

        #region LedgerSelect related
        public override string InactiveString
        {
            get { return SimplyLanguage.Instance.GetString("NET_Reports", "MISCGRPINVINACT"); }
        }

		public override string DisplayName
		{
			get
			{
				string retVal; 
					retVal = retVal = SimplyLanguage.Instance.GetString(
					"invrep", "INVSELINV");

				// Code 1 and any unlisted code keep the default text. Codes 2 and 6 switch to
				// services, 4 to inventory, and 7 to items.
				if ((InventTypes == 2) || (InventTypes == 6))
				{
					retVal = SimplyLanguage.Instance.GetString(
					"invrep", "INVSELSERV");
				}
				if (InventTypes == 4)
				{
					retVal = SimplyLanguage.Instance.GetString(
					"invrep", "INVSELINV");
				}
                if (InventTypes == 7)
                {
                    retVal = SimplyLanguage.Instance.GetString(
                    "invrep", "INVSELITEMS");
                }
				// Drops the last three characters of whichever resource string was chosen.
				return retVal.Substring(0, retVal.Length - 3);
			}
		}

        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.Inventory; }
        }

        public override ListRecMgr ListRecManager
        {
            get { return InventListRecMgr.Instance; }
        }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.Inventory; }
        }

        public int InventTypes
        {
            get
            {
                return GetInventoryType();
            }
            set { m_inventTypes = value; }
        }

        public bool IncludeInteral
        {
            get { return m_includeInternal; }
            set { m_includeInternal = value; }
        }

        public override string DisplayMember
		{
			get
			{
                // Code 7 mixes item types, so each entry is shown with its type.
                if (GetInventoryType() == 7)
					return "DisplayStringWithType";
				else
				return base.DisplayMember;
			}
		}
		
        public int[] TabStops 
		{
			get
			{
				// Example: the TYPE1 key with code 7 gives {155, 205}, and any other key with code
				// 1 gives {80}.
				int[] tabstops = new int[InventTypes == 7 ? 2 : 1];
                if (CompOther.Instance.InvWhichKey == (int)InventKeys.TYPE1)
                    tabstops.SetValue(155, 0);
                else
				    tabstops.SetValue(80, 0);
                if (InventTypes == 7)
                    tabstops.SetValue(tabstops[0] + 50, 1);
                return tabstops;	
			}
		}

        public Dictionary<string, int> Columns
		{
			get
			{
                Dictionary<string, int> columns = new Dictionary<string, int>();
				List<ListItemBase> columnsList = new List<ListItemBase>();
				columnsList.Add(new ListItemBase("NameInCurrLang", 232));
				
                // PartCode goes after the name under the TYPE1 key and before it otherwise.
                // Example: a non-TYPE1 key with code 7 ends as PartCode, InventoryType,
                // NameInCurrLang, while TYPE1 with code 7 ends as NameInCurrLang, InventoryType,
                // PartCode.
                columnsList.Insert(CompOther.Instance.InvWhichKey == (short)InventKeys.TYPE1 ? 1 : 0,  
                                    new ListItemBase("PartCode", 120));

                if (InventTypes == 7)
                    columnsList.Insert(1, 
                        new ListItemBase("InventoryType", 75));

				// Each dictionary key is an item's DisplayString and each value its ID.
				foreach (ListItemBase columnItem in columnsList)
                    columns.Add(columnItem.DisplayString, columnItem.ID);

				return columns;
			}
		}

        public override ListItemCollection CreateList()
        {
            InventListRecFilter filter = ListRecFilter;
            // Without a preset filter, a new one is built from the current inactive, internal and
            // type settings. With a preset, Serialized replaces it for this call only. Otherwise
            // the preset's IncludeInactive is updated in place, so any other holder of that filter
            // object sees the change.
            if (filter == null)
                filter = new InventListRecFilter(IncludeInactive, m_includeInternal, GetInventoryType());
            else
            {
                if (Serialized)
                    filter = new SerializedInvFilter(IncludeInactive);
                else
                    filter.IncludeInactive = IncludeInactive;
            }

            InventListModel list = new InventListModel(filter);
            return list;
        }
        #endregion

        private int GetInventoryType()
        {
            // Example: a model selecting SERVICES yields 2 and DISBURSEMENTS yields 4. A model
            // without IInvtSelectFrom, or with an unmatched value, falls back to m_inventTypes.
            IInvtSelectFrom selectInvt = OptionsModel as IInvtSelectFrom;
            if (selectInvt != null)
                switch (selectInvt.InventorySelect.InventoryType)
                {
                    case (int)InventorySelect.KIT: return 7;//for kit, must display all
                    case (int)InventorySelect.PRODUCTS: return 1;
                    case (int)InventorySelect.SERVICES: return 2;
                    case (int)InventorySelect.DISBURSEMENTS: return 4;
                    case (int)InventorySelect.PROMOTIONS_KITS: return 6;
                }
            return m_inventTypes;
        }
    }
}
