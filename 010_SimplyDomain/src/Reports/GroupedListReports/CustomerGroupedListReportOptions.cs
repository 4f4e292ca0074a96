/*
 * Configures the customer grouped list report. The constructor fills GroupOptions with the
 * grouping choices the user can pick, and the two overrides bind these options to the customer
 * list report type and to a CustomerGroupedListReportInfo built from this instance.
 */
using System.Collections.Generic;

using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

using Simply.Domain.Reports.ListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.Reports.GroupedListReports
{
	/// <summary>
	/// Grouped List Report - Customers List
	/// </summary>
	public class CustomerGroupedListReportOptions : VCGroupedListReportOptions
	{
		private IBasicList m_groupByOptions = new BasicList<GroupByOption>();

		public CustomerGroupedListReportOptions()
		{
			// The department choice is offered only when the company uses departments, so ID 0 may
			// be missing from the list.
			if (CompOther.Instance.UseDepartments)
			{
				GroupOptions.Add(new DepartmentGroupBy(0));
			}

			GroupOptions.Add(new CityGroupBy(1, "SBL_RPTFLTR_GRPCEN_CITY"));
			GroupOptions.Add(new ProvinceGroupBy(2));
			GroupOptions.Add(new CountryGroupBy(3));
			GroupOptions.Add(new SalespersonGroupBy(9));

			// Adds grouping choices for the user-defined customer titles in the current language,
			// passing 4 as the ID argument. The fixed choices above use IDs 0 to 3 and 9.
			AddUserDefinedGroupOptions(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).CustomerTitles,
				GroupOptions, 4);
		}

		protected override int CreateReportTypeID()
		{
			return ReportTypeIDs.GroupedListCust;
		}

		protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
		{
			return new CustomerGroupedListReportInfo(this);
		}
	}
}
