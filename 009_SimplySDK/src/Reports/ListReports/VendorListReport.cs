/*
 * Vendor list options only install a VendorListReportOptions model, so all settings come from the
 * inherited IncludeInactive and InactiveString. VendorListReportSDK hands out a new instance.
 */
namespace SimplySDK.Reports.ListReports
{
  	#region Options
	
	public class VendorListReportOptionsSDK : ListReportOptionsSDK
	{
        #region Constructors
        public VendorListReportOptionsSDK()
            : base()
        {
            SetReportOptionsModel(new Simply.Domain.Reports.GroupedListReports.VendorListReportOptions());
        }
		#endregion
			
	}

	#endregion

	#region report

	public class VendorListReportSDK : Support.ReportSDK
	{
		protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
		{
			return new VendorListReportOptionsSDK();
		}
	}

	#endregion
}
