/*
 * Describes the balance sheet report: its title, caption, export name, builder, columns and the
 * account tree used to collapse groups. The title and the comparative column headers both take
 * their as-at dates from the balance sheet options model. The collapse-groups model first builds
 * asset, liability and equity root nodes from the account list, then places each account node
 * under the root whose range its number falls in. The Pro variant swaps in its own builder. The
 * departments category picks a historical or current department list from the fiscal year option.
 */
using System;
using System.Text;

using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportInfo : FinancialStateReportInfo
	{
		public BalanceSheetReportInfo(ReportOptionsModel option)
			: base(option)
		{
		}
		public override string ExportFileName
		{
			get { return SimplyLanguage.Instance.GetString("Expfiles", "BALSHEET_FILE"); }
		}

		/// <summary>
		/// Starts from the cash-basis title when cash accounting is on, and from the balance sheet
		/// title otherwise. Non-comparative reports append the as-at label and the formatted as-at
		/// date, giving title, space, label, space, date. Comparative reports pass the title into
		/// the compare template as its first argument and add no date here, since the dates go into
		/// the column headers.
		/// </summary>
		public override string ReportTitle
		{
			get
			{
				string rTitle = "";
				if (CompOther.Instance.IsCashAccounting)
				{
					rTitle = SimplyLanguage.Instance.GetString("Cash", "CASHBSTITLE");
				}
				else
				{
					rTitle = SimplyLanguage.Instance.GetString("Balance", "BALSHEET");
				}

				if (BalanceSheetReportOptionsModel.NotComparative)
				{
					rTitle += " ";
					rTitle += SimplyLanguage.Instance.GetString("Balance", "BALASAT");
					rTitle += " ";
					rTitle += new DateFormatReport().FormatDate(BalanceSheetReportOptionsModel.FiscalAsAtDate.AsAtDate);
				}
				else
				{
					rTitle = String.Format(SimplyLanguage.Instance.GetString("Misc", "MISCCOMPARE"), rTitle);
				}
				return rTitle;
			}
		}

		public override string ReportCaption
		{
			get
			{
				if (CompOther.Instance.IsCashAccounting)
				{
					return SimplyLanguage.Instance.GetString("Cash", "CASHBSTITLE");
				}
				return SimplyLanguage.Instance.GetString("Balance", "BALSHEET");
			}
		}

		/// <summary>
		/// The as cast gives null when OptionsModel is some other options type.
		/// </summary>
		protected BalanceSheetReportOptionsModel BalanceSheetReportOptionsModel
		{
			get { return OptionsModel as BalanceSheetReportOptionsModel; }
		}

		public override int CreateReportID()
		{
			return 240;
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new BalanceSheetReportBuilder();
		}

		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList columns = new BasicList<ReportColumns>();

			columns.Add(new BalanceTrialReportColumns());

			return columns;
		}
		protected override CollapseGroupsModel CreateCollapseGroupsModel(Simply.Framework.Domain.Reports.ReportOptionsModel model)
		{
			return new BalanceSheetCollapseGroupsModel(model);
		}

	}

	public class BalanceTrialReportColumns : FinancialStateReportColumns
	{
		public BalanceTrialReportColumns()
		{
		}

		/// <summary>
		/// Empties the header before the base class builds the single balance column, so that
		/// column carries no as-at heading.
		/// </summary>
		protected override void CreateNonComparativeColumn(FinancialStateReportOptionsModel options)
		{
			LeftBalanceColumnHeaderName = "";

			base.CreateNonComparativeColumn(options);
		}

		/// <summary>
		/// Builds the header from the as-at label and a space, then adds the first comparative date
		/// for index 0 or the second for index 1. Any other index leaves just the label and the
		/// space. As with the non-comparative column, the header is filled before the base call.
		/// </summary>
		protected override void CreateComparativeBalanceColumn(FinancialStateReportOptionsModel options,
															   int balanceIndex, bool useTwoColumns)
		{
			BalanceTrialReportOptionsModel bstOptions = options as BalanceTrialReportOptionsModel;

			LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Balance", "BALASAT");
			LeftBalanceColumnHeaderName += " ";

			Sage.Simply.Domain.Entities.Support.DateFormat dateFormat = new DateFormatReport();

			if (balanceIndex == 0)
			{
				LeftBalanceColumnHeaderName += dateFormat.FormatDate(bstOptions.FirstComparativeDate.AsAtDate);
			}
			else if (balanceIndex == 1)
			{
				LeftBalanceColumnHeaderName += dateFormat.FormatDate(bstOptions.SecondComparativeDate.AsAtDate);
			}

			base.CreateComparativeBalanceColumn(options, balanceIndex, useTwoColumns);
		}

		/// <summary>
		/// Creates a fresh instance and lets CopyTo move this object's state into it, so the clone
		/// keeps the derived type.
		/// </summary>
		public override object Clone()
		{
			BalanceTrialReportColumns clone = new BalanceTrialReportColumns();
			CopyTo(clone);
			return clone;
		}
	}

	public class BalanceSheetCollapseGroupsModel : FinancialStateCollapseGroupsModel
	{
		/// <summary>
		/// Root nodes set by AddRootNodes and read by AddToRootNodes. A root is set only once an
		/// account of its kind has been seen, so AddRootNodes must run first, over a list that
		/// covers the accounts being placed.
		/// </summary>
		private Sage.Simply.Common.ListItemNodes m_assetNode;
		private Sage.Simply.Common.ListItemNodes m_liabilityNode;
		private Sage.Simply.Common.ListItemNodes m_equityNode;

		public BalanceSheetCollapseGroupsModel(Simply.Framework.Domain.Reports.ReportOptionsModel options)
			: base(options)
		{
		}

		protected override AcctEnterListFilter AcctFilter
		{
			get
			{
				return new AcctEnterListFilter(56);
			}
		}

		/// <summary>
		/// Resets AllGroupings, then walks the account list and adds each of the asset, liability
		/// and equity roots at most once, the first time an account of that kind appears. Root
		/// order follows first appearance: accounts ordered liability, asset, equity give the roots
		/// in that same order. A kind with no accounts gets no root, and its field keeps its
		/// earlier value.
		/// </summary>
		protected override void AddRootNodes(ListItemCollection acctList)
		{
			AllGroupings = new ListItemCollection();

			// we need to add the asset/liability/equity accounts, based
			// on the account list
			bool addedAsset = false;
			bool addedLiability = false;
			bool addedEquity = false;

			foreach (AccountListRec accountsItem in acctList.ListCollection)
			{
				if (!addedAsset && AccountRanges.Instance.IsAssetAcct(accountsItem.AcctNum))
				{
					m_assetNode = new ListItemNodes(SimplyLanguage.Instance.GetString("Ledger", "ACASSET").ToUpper(),
						-1, AcctCategoryLevel);
					AllGroupings.AddOneItem(m_assetNode);
					addedAsset = true;
				}
				if (!addedLiability && AccountRanges.Instance.IsLiabilityAcct(accountsItem.AcctNum))
				{
					m_liabilityNode = new ListItemNodes(SimplyLanguage.Instance.GetString("Ledger", "ACLIAB").ToUpper(),
						-2, AcctCategoryLevel);
					AllGroupings.AddOneItem(m_liabilityNode);
					addedLiability = true;
				}
				if (!addedEquity && AccountRanges.Instance.IsEquityAcct(accountsItem.AcctNum))
				{
					m_equityNode = new ListItemNodes(SimplyLanguage.Instance.GetString("Ledger", "ACEQUITY").ToUpper(),
						-3, AcctCategoryLevel);
					AllGroupings.AddOneItem(m_equityNode);
					addedEquity = true;
				}
			}
		}

		/// <summary>
		/// Checks the asset, liability and equity ranges in that order and appends the node to the
		/// children of the first match. A number in none of the ranges is not placed anywhere.
		/// </summary>
		protected override void AddToRootNodes(AcctNum acctNum, ListItemNodes nodeToAdd)
		{
			// add the nodeToAdd to the correct root node
			if (AccountRanges.Instance.IsAssetAcct(acctNum))
			{
				m_assetNode.ChildItems.AddOneItem(nodeToAdd);
			}
			else if (AccountRanges.Instance.IsLiabilityAcct(acctNum))
			{
				m_liabilityNode.ChildItems.AddOneItem(nodeToAdd);
			}
			else if (AccountRanges.Instance.IsEquityAcct(acctNum))
			{
				m_equityNode.ChildItems.AddOneItem(nodeToAdd);
			}
		}
	}

	/// <summary>
	/// Uses the same title rules as its base and differs only in the builder it creates.
	/// </summary>
	public class BalanceSheetReportInfoPro : BalanceSheetReportInfo
	{
		public BalanceSheetReportInfoPro(ReportOptionsModel option)
			: base(option)
		{
		}

		public override string ReportTitle
		{
			get
			{
				string rTitle = "";
				if (CompOther.Instance.IsCashAccounting)
				{
					rTitle = SimplyLanguage.Instance.GetString("Cash", "CASHBSTITLE");
				}
				else
				{
					rTitle = SimplyLanguage.Instance.GetString("Balance", "BALSHEET");
				}

				if (BalanceSheetReportOptionsModel.NotComparative)
				{
					rTitle += " ";
					rTitle += SimplyLanguage.Instance.GetString("Balance", "BALASAT");
					rTitle += " ";
					rTitle += new DateFormatReport().FormatDate(BalanceSheetReportOptionsModel.FiscalAsAtDate.AsAtDate);
				}
				else
				{
					rTitle = String.Format(SimplyLanguage.Instance.GetString("Misc", "MISCCOMPARE"), rTitle);
				}
				return rTitle;
			}
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new BalanceSheetReportBuilderPro();
		}

	}

	public class FinancialDepartmentsCategory : Simply.Domain.Reports.Support.DepartmentsCategory
	{
		public FinancialDepartmentsCategory(ReportOptionsModel option)
			: base(option)
		{
		}

		private FinancialStateReportOptionsModel FinancialReportOptions
		{
			get { return this.OptionsModel as FinancialStateReportOptionsModel; }
		}

		/// <summary>
		/// Normal mode returns the fiscal year chosen in the options. Summary mode returns 1000,
		/// which CreateList does not treat as a history set.
		/// </summary>
		protected virtual int FiscalYear
		{
			get
			{
				if (FinancialReportOptions.IsNormal)
				{
					return FinancialReportOptions.FiscalYearOptions.FiscalYear;
				}
				else //IsSummary:
				{
					return 1000;
				}
			}
		}

		/// <summary>
		/// A value below 1000 is used as a history set number and loaded from history. A value of
		/// 1000 or above falls back to the base department list.
		/// </summary>
		public override Sage.Simply.Common.ListItemCollection CreateList()
		{
			if (FiscalYear < 1000)
			{
				return CreateHistList(FiscalYear);
			}
			else
			{
				return base.CreateList();
			}
		}

		/// <summary>
		/// Loads the departments for history set nHistSet and lists the active ones, or all of them
		/// when IncludeInactive is set. Each line holds the code, a space and the English or
		/// foreign name, as the language setting picks; for example, code 100 with name Sales gives
		/// "100 Sales". The line's value is the department ID.
		/// </summary>
		private Sage.Simply.Common.ListItemCollection CreateHistList(int nHistSet)
		{
			string sCode;
			bool isLang;

			Sage.Simply.Common.ListItemCollection selList = new Sage.Simply.Common.ListItemCollection();

			DepartmentDataList deptHistList = new DepartmentDataList();
			deptHistList.LoadHist(nHistSet);

			foreach (DepartmentData deptData in deptHistList)
			{
				if (deptData.IsActive || IncludeInactive)
				{
					isLang = SimplyLanguage.Instance.UseEnglish();
					sCode = isLang ? deptData.Name : deptData.ForeignName;
					sCode = deptData.DeptCode + " " + sCode;
					selList.AddOneDataLine(sCode, deptData.DeptId);
				}
			}
			return selList;
		}
	}
}
