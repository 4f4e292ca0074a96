/*
 * Inventory list options install an InventoryListReportOptions model and add one flag on top of
 * the inherited inactive settings. InventoryListReportSDK supplies a new instance.
 */
namespace SimplySDK.Reports.ListReports
{
    #region Options
	public class InventoryListReportOptionsSDK : ListReportOptionsSDK
	{
		#region Constructors
		public InventoryListReportOptionsSDK()
			: base()
		{

            SetReportOptionsModel(new Simply.Domain.Reports.GroupedListReports.InventoryListReportOptions());

		}
		#endregion

		#region Public Interface

        /// <summary>
        /// Stored in the same IncludeInternal field that CustomerListReportOptionsSDK exposes as
        /// IncludeInternalCustomers, reached through the base ListReportOptions cast.
        /// </summary>
        public bool IncludeInternalServiceActivities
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

        #endregion
	}
    #endregion

    #region Report
	public class InventoryListReportSDK : Support.ReportSDK
	{
		protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
		{
			return new InventoryListReportOptionsSDK();
		}
	}

    #endregion
}
