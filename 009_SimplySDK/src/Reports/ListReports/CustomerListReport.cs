/*
 * Adds customer-specific settings on top of the list report options. An internal-customer flag is
 * kept on the shared ListReportOptions view, and a ship-to address flag is read through a
 * CustomerListReportOptions cast. CustomerListReportSDK supplies a fresh options object.
 */
namespace SimplySDK.Reports.ListReports
{
	#region Options

	public class CustomerListReportOptionsSDK : ListReportOptionsSDK
	{
		#region Constructors
		public CustomerListReportOptionsSDK()
			: base()
		{
			SetReportOptionsModel(new Simply.Domain.Reports.GroupedListReports.CustomerListReportOptions());
		}
		#endregion

		#region Public Interface

        /// <summary>
        /// Goes through the base class's ListReportOptions cast, so it relies on the installed
        /// CustomerListReportOptions also being a ListReportOptions.
        /// </summary>
        public bool IncludeInternalCustomers
        {
            get
            {

                return ListReportOptions.IncludeInternal;
            }
            set
            {
                ListReportOptions.IncludeInternal = value;
            }
        }

        public bool IncludeShipToAddress
        {
            get
            {
                // Casts inline to CustomerListReportOptions on every access.
                return (ReportOptions as Simply.Domain.Reports.GroupedListReports.CustomerListReportOptions).IncludeShipToAddress;
            }
            set
            {
                (ReportOptions as Simply.Domain.Reports.GroupedListReports.CustomerListReportOptions).IncludeShipToAddress = value;
            }
        }


		#endregion
    }

	#endregion

	#region Report

	public class CustomerListReportSDK : Support.ReportSDK
	{
		protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
		{
			return new CustomerListReportOptionsSDK();
		}
	}

	#endregion
}
