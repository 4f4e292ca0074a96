using Sage.Simply.DataTypes;
using Simply.Domain.General;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.WebService;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.InventoryReports.Synopsis;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Inventory Status report options screen 
	/// </summary>
	public class InvtStatRptOptions : InvtSynopStatRptOptions
	{
		#region Constructor

		/// <summary>
		/// Constructor that sets the default report options.
		/// </summary>
		public InvtStatRptOptions()
		{
			// The earliest as-at date allowed is the start of last fiscal year; GetStartDate
			// depends on that.
			RptOnAsAt.ReportAsAtDate.MinDate = Company.Instance.FiscalStartLY;
				//the min date can be last year's date
			RptOnAsAt.ReportAsAtDate.MaxDate = CompShared.Instance.GetLatestOfTransOrSession();
				// always must match transaction date
			// pre-populate date collections and set the default as 'as at' date to be the New Book date and current operating date
			RptOnAsAt.ReportAsAtDate.AsAtDatesList.Add(SimplyBaseDate.NEWBDATE);
			// The two preset dates are the new-book date and the latest transaction or session
			// date.
			RptOnAsAt.ReportAsAtDate.AsAtDatesList.Add(RptOnAsAt.ReportAsAtDate.MaxDate);
		}
		#endregion

		#region Override Inherited
		/// <summary>
		/// Gets the 0 based index of the checkbox to show location based inventory.
		/// </summary>
		public override int ShowLocationCheckBoxIndx
		{
			// This is a zero-based checkbox index on the options screen; it must stay in step with
			// the screen's checkbox order.
			get { return 11; }
		}

		/// <summary>
		/// Gets the report options title.
		/// </summary>
		public override string ReportOptionsTitle
		{
			get { return SimplyLanguage.Instance.GetString("Invrep", "INVDETAIL"); }
		}
		/// <summary>
		/// Gets or sets the InventoryTypeRdBtn, this takes in consideration that
		/// the report does not show service information, but shows inv, invAndLabour
		/// and inv and services items.
		/// </summary>
		public override short InventoryTypeRdBtn
		{
			get
			{
				// The stored value and the value shown are swapped here: a stored ONLY_INVENTORY
				// is shown as ONLY_SERVICE, and the setter maps it back.
				if (ReportOptions.RadioBtn1 == (short) InventoryType.ONLY_INVENTORY)
				{
					return (short)InvTypeBasedInvtSelect.ONLY_SERVICE;
				}
				return ReportOptions.RadioBtn1;
			}
			set
			{
				if (value == (short) InvTypeBasedInvtSelect.ONLY_SERVICE)
				{
					ReportOptions.RadioBtn1 = (short) InventoryType.ONLY_INVENTORY;
				}
				else
				{
					ReportOptions.RadioBtn1 = value;
				}
				// Changing the type can hide the COGS columns, so the column visibility is
				// recomputed after every change.
				ShowHideColumns();
			}
		}

		/// <summary>
		///  Gets a specific value to the report type. It is stored in the options
        ///  file and is returned by the RPTS DLL API call COM_RPT_GetReportID.
		/// </summary>
		/// <returns>the report type id for This report.</returns>
		protected override int CreateReportTypeID()
		{
			// This ID must match the 268 passed to InvtStatReportInfo.
			return 268;
		}

		/// <summary>
		/// Return true as the inventory based report can select services.
		/// </summary>
		protected override bool CanSelectServices
		{
			get { return true; }
		}

		/// <summary>
		/// Create the detail report info based on whether it is an AsAt report or not. 
		/// </summary>
		/// <returns>a report info.</returns>
		protected override ReportInfo CreateDetailReportInfo()
		{
			return new InvtStatAsAtReportInfo(this);
		}

		/// <summary>
		/// Create the summary report info based on whether it is an AsAt report or not. 
		/// </summary>
		/// <returns>a report info.</returns>
		protected override ReportInfo CreateSummaryReportInfo()
		{
			return new InvtStatReportInfo(this);
		}
		#endregion
	}
}
