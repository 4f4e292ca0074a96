/*
 * Builds the consolidated statement's dynamic balance columns from the report options.
 * AddDynamicColumns lays down one left/right balance pair per source in a fixed order:
 * consolidated parent, parent, each selected company, then other companies. Each pair takes the
 * next balance index. When percentages are requested, each pair after the first is followed by a
 * percent column comparing it with the consolidated parent's left column. Header text reaches each
 * pair through LeftBalanceColumnHeaderName and RightBalanceColumnHeaderName, which are set just
 * before each CreateBalanceColumns call.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
	public class ConsdFinancialStmtReportColumns : FinancialStateReportColumnsBase
	{
		public ConsdFinancialStmtReportColumns()
			: base()
		{ }

		override public void AddDynamicColumns(Framework.Domain.Reports.ReportOptionsModel options)
		{
			// options must be a ConsdFinancialStmtReportOptions; any other type leaves cfsOptions
			// null, and the first SelectCompanies access throws.
			ConsdFinancialStmtReportOptions cfsOptions = options as ConsdFinancialStmtReportOptions;

			// Goes up once per pair. With the parent, two companies and other companies all
			// included, the pairs get balance indexes 0 to 4; without the parent, the companies
			// take 1 and 2.
			int balanceColumnIndex = 0;

			// Consolidated parent
			this.LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Genledre", "GLCONPARENT");
			this.RightBalanceColumnHeaderName = "";

			// Captured before the pair is created, so it equals the ID the consolidated parent's
			// left column receives, which every percent column compares against.
			int columnIndex1 = this.CurrentColumnIndex;
			this.CreateBalanceColumns(balanceColumnIndex++, true);

			// The pair is always built so the following balance indexes stay the same. When it is
			// excluded, the last two default columns, which are exactly this pair, are only
			// deselected.
			if (!cfsOptions.SelectCompanies.IncludeConsolidatedParent)
			{
				int columnIndex = this.DefaultColumns.Count - 1;
				((this.DefaultColumns[columnIndex]) as SimplyReportColumn).Selected = false;
				((this.DefaultColumns[columnIndex - 1]) as SimplyReportColumn).Selected = false;
			}

			int columnIndex2 = 0;

			// Parent
			if (cfsOptions.SelectCompanies.IncludeParent)
			{
				this.LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Genledre", "GLPARENT");
				this.RightBalanceColumnHeaderName = "";

				columnIndex2 = this.CurrentColumnIndex;
				this.CreateBalanceColumns(balanceColumnIndex++, true);

				if (cfsOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
					this.CreatePercentColumn(columnIndex1, columnIndex2);
			}

			CompanyList chartCompanys = new CompanyList();
			chartCompanys.LoadAll();
			IBasicList companyIdList = cfsOptions.SelectCompanies.SelectedItemIdList;

			for (int i = 0; i < companyIdList.Count; i++)
			{
				this.LeftBalanceColumnHeaderName = "";
				this.RightBalanceColumnHeaderName = "";

				// Searches every company for the selected Id; if none matches, the left header
				// stays empty.
				foreach (Company cmp in chartCompanys)
				{
					if (cmp.Id == (int)companyIdList[i])
					{
						this.LeftBalanceColumnHeaderName = cmp.CompName;
						break;
					}
				}

				columnIndex2 = this.CurrentColumnIndex;
				this.CreateBalanceColumns(balanceColumnIndex++, true);

				if (cfsOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
					this.CreatePercentColumn(columnIndex1, columnIndex2);
			}

			// Other Companies
			if (cfsOptions.SelectCompanies.IncludeOtherCompanies)
			{
				this.LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Balance", "BALOTHERCOMP");
				this.RightBalanceColumnHeaderName = "";

				columnIndex2 = this.CurrentColumnIndex;
				this.CreateBalanceColumns(balanceColumnIndex++, true);

				if (cfsOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
					this.CreatePercentColumn(columnIndex1, columnIndex2);
			}

		}

		public override Object Clone()
		{
			// A new instance of this class receives a copy of the state, so the clone keeps the
			// derived type.
			ConsdFinancialStmtReportColumns ct = new ConsdFinancialStmtReportColumns();
			this.CopyTo(ct);
			return ct;
		}
	}
}
