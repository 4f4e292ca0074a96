/*
 * Sets up the inventory grouped list with an InventoryGroupedListReportOptions model and exposes
 * the model's IncludeInternal flag as IncludeInternalServiceActivities.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class InventoryGroupedListReportOptionsSDK : GroupedListReportOptionsSDK
    {
        public InventoryGroupedListReportOptionsSDK()
        {
            SetReportOptionsModel(new InventoryGroupedListReportOptions());
        }

        public bool IncludeInternalServiceActivities
        {
            get
            {
                return GroupedListReportOptions.IncludeInternal;
            }
            set
            {
                // This is the same model flag that the customer options call
                // IncludeInternalCustomers.
                GroupedListReportOptions.IncludeInternal = value;
            }
        }
    }
}
