using System;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.InventoryReports.Sales;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
	/// <summary>
	/// When the VC name column is clicked on the detail report, this should drill down to
	/// a report showing their sales history for that item.
	/// </summary>
	[Serializable]
	public class DrillDownVCSaleDetail : DrillDownToInvtDetail
	{
		#region Members
		private InvtSalesReportData m_sumData;
		private bool m_isHeader;
		#endregion

		#region Construction / Destruction
		public DrillDownVCSaleDetail(InvtSalesReportData sumData, bool isHeader)
		{			
			m_sumData = sumData;
			m_isHeader = isHeader;
		}

		#endregion
		#region Methods

		public override void InitializeDrillToWithDrillFrom(
												ReportOptionsModel drillTo,
												ReportOptionsModel drillFrom
												) 
		{
			VCSaleReportOptions option = drillTo as VCSaleReportOptions;
			// The drill target is always the detail report, limited to the single name of the
			// clicked row.
			option.IsSummary = false;
            //Clear ther default references to all vend/cust
            option.VendCustList.Clear();
			//add ref vend corresponding to the row they clicked on
			option.VendCustList.Add(m_sumData.VendCustID);
            
            // A header row keeps every item category and only narrows to the name.
            if (m_isHeader)
            {				
                return;
            }

			// A positive InventID drills to that item's history, so freight and non-inventory
			// lines are turned off.
			if (m_sumData.InventID > 0)
			{
				DrillToID = m_sumData.InventID;
					
				base.InitializeDrillToWithDrillFrom(drillTo,	drillFrom);

				option.IncludeCatFreight = false;
				option.IncludeCatNonInv = false; 
			}
			//don't show items
			else
			{
                // Without an item, the row is either non-inventory (-1) or freight; only that one
                // category is left on.
                option.IncludeCatInventory = false;
				//show noninv only
				if (m_sumData.InventID == -1) 
				{
					option.IncludeCatNonInv = false;
				}
				// show freight only
				else 
				{
					option.IncludeCatFreight = false;
				}
			}
		}

		protected override bool DrillFromSummaryReport(ReportOptionsModel drillFrom)
		{
			// Drilling from this report counts as drilling from a summary whenever the source
			// options are sales report options.
			return drillFrom is VCSaleReportOptions;
		}

		protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
		{
			return new VCSaleReportOptions((drillFrom as VCSaleReportOptions).VCDiff);
		}

		#endregion
	}
}
