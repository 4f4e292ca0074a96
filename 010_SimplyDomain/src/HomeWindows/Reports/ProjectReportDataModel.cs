using Simply.Framework.Domain;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using System.Windows.Forms;
using Sage.Simply.WebService;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Reports
{
	/// <summary>
	/// Lists the project reports this user may open.
	/// </summary>
	public class ProjectReportDataModel : ReportDataModel
	{
		public ProjectReportDataModel()
		{

		}

		/// <summary>
		/// Cleared and refilled on each call; the order of the checks sets the order shown.
		/// </summary>
		public override void UpdateAvailableReportList()
		{
			AvailableReports.ListCollection.Clear();

			//Project
			if (ReportSecurityUtil.ProjectListEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(226)); //Project List
				// Needs both ProjectListEnabled and GroupListVisible.
				if (ReportSecurityUtil.GroupListVisible)
				{
					AvailableReports.AddOneItem(new ReportItem(359)); //Job Group List
				}
			}

			// ProjectEnabled is tested twice; the history reports go before time billing and
			// unallocated costs.
			if (ReportSecurityUtil.ProjectEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(271)); //Job History By Job
				AvailableReports.AddOneItem(new ReportItem(330)); //Job History By Date 
				AvailableReports.AddOneItem(new ReportItem(272)); //Step History By Job
				AvailableReports.AddOneItem(new ReportItem(331)); //Step History By Date
			}

			if (ReportSecurityUtil.ProjHoursByEmpEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(444)); //Time Billing By Emp
				AvailableReports.AddOneItem(new ReportItem(445)); //Time Billing By Job
			}

			if (ReportSecurityUtil.ProjUnallocEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(274)); //Unallocated Costs
			}

			// This second ProjectEnabled block sits last so the cost and bid reports follow the
			// time billing and unallocated cost entries.
			if (ReportSecurityUtil.ProjectEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(273)); //Cost To Complete Report
				AvailableReports.AddOneItem(new ReportItem(422)); // Cost Revenue Schedule
				AvailableReports.AddOneItem(new ReportItem(409)); // Worksheet Rpt
				AvailableReports.AddOneItem(new ReportItem(423)); // Original Bid
			}
		}
	}
}
