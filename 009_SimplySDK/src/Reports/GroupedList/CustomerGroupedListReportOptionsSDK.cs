/*
 * Binds the grouped list options to a CustomerGroupedListReportOptions model and adds an
 * internal-customers switch on top of the inherited inactive and group-by members.
 */
using Simply.Domain.Reports.GroupedListReports;
using SimplySDK.Reports.Support;


namespace SimplySDK.Reports.GroupedList
{
    public class CustomerGroupedListReportOptionsSDK : GroupedListReportOptionsSDK
    {
        public CustomerGroupedListReportOptionsSDK()
        {
            SetReportOptionsModel(new CustomerGroupedListReportOptions());
        }

       // ********************************************************************
        //                    internal
        // ********************************************************************
        public bool IncludeInternalCustomers
        {
            get
            {
                return GroupedListReportOptions.IncludeInternal;
            }
            set
            {
                // Writes the model's IncludeInternal flag, the same flag the inventory options
                // expose under another name.
                GroupedListReportOptions.IncludeInternal = value;
            }
        }
    }
}
