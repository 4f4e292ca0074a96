/*
 * Rebuilds the employee report list by clearing AvailableReports and then appending ReportItem
 * entries for each ReportSecurityUtil flag that is true, in the order the checks are written. The
 * constructor does no work; the list is filled only when UpdateAvailableReportList runs.
 */
using Simply.Framework.Domain;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using System.Windows.Forms;
using Sage.Simply.WebService;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports;

namespace Simply.Domain.HomeWindows.Reports
{
	public class EmployeeReportDataModel : ReportDataModel
	{
		public EmployeeReportDataModel()
		{

		}

		public override void UpdateAvailableReportList()
		{
			// The list is emptied first, so each call yields only the entries the current flags
			// allow, with no duplicates left from an earlier call.
			AvailableReports.ListCollection.Clear();

			//Employee
			if (ReportSecurityUtil.EmployeeListEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(224)); //Employee List
				// GroupListVisible is read only when EmployeeListEnabled is true, so 357 can
				// appear only directly after 224.
				if (ReportSecurityUtil.GroupListVisible)
				{
					AvailableReports.AddOneItem(new ReportItem(357)); // Employee Group List
				}
			}

			if (ReportSecurityUtil.EmployeeEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(259)); //Pay History

				AvailableReports.AddOneItem(new ReportItem(333)); //EIP Summary
			}

			if (ReportSecurityUtil.DedExpEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(375)); //Deduction & Expense Schedule

				AvailableReports.AddOneItem(new ReportItem(376)); //Deduction & Expense History
			}

			if (ReportSecurityUtil.JobCatEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(394)); //Job Cost Age

				AvailableReports.AddOneItem(new ReportItem(395)); //Job Expense
			}

			// For example, with only this flag and EmployeeEnabled true, the list is 259, 333,
			// 360, 361.
			if (ReportSecurityUtil.RemittanceEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(360)); //Employee Remittance

				AvailableReports.AddOneItem(new ReportItem(361)); //Remittance Summary
			}

			if (ReportSecurityUtil.PIEREnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(446)); //Payroll Icome and Expense Report
			}

			if (ReportSecurityUtil.PayrollEntriesEnabled)
			{
				AvailableReports.AddOneItem(new ReportItem(234)); //All Payroll Transactions
			}
		}
	}
}
