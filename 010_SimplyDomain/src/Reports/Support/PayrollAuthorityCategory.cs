/*
 * Reuses the vendor category selection for payroll authorities. It passes false to the vendor base
 * and supplies payroll-specific resource strings. Its list is built from vendors filtered with the
 * current include-inactive choice.
 */
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Reports.Support
{
	public class PayrollAuthorityCategory : VendorCategory
	{
		public PayrollAuthorityCategory(ReportOptionsModel opts, int includeInactiveChkID)
			: base(opts, includeInactiveChkID, false)
		{
		}

		public override string DisplayName
		{
			get
			{
                string temp = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_PAYROLLREMIT_SELECTPAYROLLAUTH");
                // Drops the last three characters of the select string. Precondition: the resource
                // must be at least three characters long, or Substring throws.
                return temp.Substring(0, temp.Length - 3); // remove (S)
			}
		}
		public override string SelectString
		{
            get
            {
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_PAYROLLREMIT_SELECTPAYROLLAUTH");
            }
		}
		public override string InactiveString
		{
			get
			{
                return SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_PAYROLLREMIT_INCLUDEINACTIVEPAYROLLAUTH");
			}
		}
		public override ListItemCollection CreateList()
		{
            // IncludeInactive is read on each call, so the list follows the checkbox's state when
            // it is built.
            VendorListModel list = new VendorListModel(new VendorRecFilter(false, true, IncludeInactive), false);
			return list;
		}
	}
}
