namespace Simply.Domain.Reports.Support {
    using System;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Reports.TimeBilling.TBReports;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;
    using Sage.Simply.DataTypes;

    /// <summary>
    /// ActivityCategory replaces Projects to TB Category Selection
    /// </summary>
    public class ActivityCategory : InventoryCategory {
        /// <summary>
        /// Shows activities in place of projects while reusing the inventory category's selection
        /// and inactive handling.
        /// </summary>
        public ActivityCategory(Simply.Framework.Domain.Reports.ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID) {
                // The value 4 and IncludeInteral are passed to the base category as they stand;
                // what they filter on lives in InventoryCategory.
                InventTypes = 4;
                IncludeInteral = true;
        }     
        
        #region public properties

        /// <summary>
        /// Overridden to indicate inactive projects
        /// </summary>
        public override string InactiveString {
            get { 
                string inactiveStr = SimplyLanguage.Instance.GetString("TimeRep", "TBR_ITEM_INACTPRJS");
                // The "&" puts an access-key marker in front of the lowercased display name, so
                // the checkbox caption gets a keyboard shortcut on the activity term.
                return string.Format(inactiveStr, "&" + DisplayName.ToLower()); 
            }
        }

        /// <summary>
        /// We override DisplayName to display the TERM Activity
        /// </summary>
        public override string DisplayName {
            get {
                return SimplyLanguage.Instance.GetString("TimeRep", "TBR_ACTIVITIES");    
            }
        }
        #endregion
    }

    /// <summary>
    /// Income selection category; it takes the select IDs but supplies no persisted options ID of
    /// its own.
    /// </summary>
    public class IncomesCategory : SelectCategory {
        public IncomesCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID) {
        }

        #region public properties

        /// <summary>
        /// Overridable Property for getting the Display Name for the instance of SelectCategory
        /// </summary>
        public override string DisplayName {
            get {
                return SimplyLanguage.Instance.GetString("TimeRep", "TBR_INCOMES_STR");     
            }
        }              

        /// <summary>
        /// We no longer need this property because ReportOptionsIDType should not
        /// be persisted; however, it's an abstract property and must still be
        /// implemented in the derived classes; thus, we return a
        /// -1 in .NET to identify an uninitialized value.
        /// </summary>
        public override ReportOptionsIDType ReportOptionsIDType {
            get {
                // -1 is outside the defined enum values and marks this category as having no
                // persisted options ID; code comparing against real IDs never matches it.
                return ((ReportOptionsIDType)(-1));  
            }
        }
        #endregion

        /// <summary>
        /// The incomes a time slip can pay, by pay rate as IncTBGrouping groups them: 0 for the
        /// non-payroll slips, then each payroll income that has a pay rate.
        /// </summary>
        public override Sage.Simply.Common.ListItemCollection CreateList() {
            Sage.Simply.Common.ListItemCollection list = new Sage.Simply.Common.ListItemCollection();
            list.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "TBNONPAYROLL"), 0);
            foreach (IncomePrlSetting setting in IncomePrlSettings.Instance.Settings) {
                if (setting.PayRate != 0 && IncomePrlSettings.Instance.GetByPayRate(setting.PayRate) == setting)
                    list.AddOneDataLine(setting.EditableNameToUse, setting.PayRate);
            }
            return list;
        }
    }
}
