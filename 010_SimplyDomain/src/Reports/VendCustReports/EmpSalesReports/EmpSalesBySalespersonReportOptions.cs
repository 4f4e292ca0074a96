/*
 * Holds the options for the employee sales report sorted by salesperson, storing each setting in
 * the shared ReportOptions record through numbered check boxes and the second radio button.
 * GroupBySalesItem picks between item-based and customer-based report info classes for both
 * summary and detail, and changing it rebuilds the current report info. The category check boxes
 * read as true whenever EnableCatChkBox is false, which is a summary grouped by customer. A
 * SalesPersonCategory bound to this instance tracks the selected salespeople, and EnableOKButton
 * needs at least one salesperson and one category.
 */
using System;

using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;


namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
	/// <summary>
	/// Report Options for Employee Sales Report - Sorted by Salesperson
	/// </summary>
	public class EmpSalesBySalespersonReportOptions : EmpSalesReportOptions
	{
		#region EmpSalesBySalespersonReportOptions Members

		/// <summary>
		/// IDs of the check box options inside ReportOptions; the salesperson category is given the
		/// inactive and show-all IDs.
		/// </summary>
		private const int SHOWALLEMP_CHKID = 1;
		private const int CATINV_CHKID = 2;
		private const int CATFREIGHT_CHKID = 3;
		private const int CATOTHER_CHKID = 4;
		private const int INACTEMP_CHKID = 5;

		private SalesPersonCategory m_selectSalespersonCategory;

		public EmpSalesBySalespersonReportOptions()
			: base()
		{
			// The category is built with this instance as its owner, so Clone builds a new one for
			// the clone.
			m_selectSalespersonCategory = new SalesPersonCategory(this, INACTEMP_CHKID, SHOWALLEMP_CHKID);
		}

		public override bool EnableOKButton
		{
			get
			{
				// Must select at least one Salesperson
				if (SelectSalespersonCategory.SelectedItemIdList.Count <= 0)
				{
					return false;
				}

				// Must select at least one CategoryCheckBox
				if (IncludeCatInventory == false && IncludeCatFreight == false && IncludeCatOther == false)
				{
					return false;
				}

				return true;
			}
		}

		public SalesPersonCategory SelectSalespersonCategory
		{
			get
			{
				return m_selectSalespersonCategory;
			}
		}

		[DependsOn("EnableCatChkBox")]
		public bool IncludeCatInventory
		{
			get
			{
				// Force to true if summary by cust
				if (EnableCatChkBox == false && ReportOptions.GetCheckBoxOption(CATINV_CHKID) == false)
				{
					// Reading the property writes to the stored options, so a saved false becomes
					// true once the check boxes are disabled.
					ReportOptions.SetCheckBoxOption(CATINV_CHKID, true);
				}

				return ReportOptions.GetCheckBoxOption(CATINV_CHKID);
			}

			set
			{
				ReportOptions.SetCheckBoxOption(CATINV_CHKID, value);

				// Only this setter refreshes column visibility; the freight and other setters just
				// store the value.
				ShowHideColumns();
			}
		}

		[DependsOn("EnableCatChkBox")]
		public bool IncludeCatFreight
		{
			get
			{
				// Force to true if summary by cust
				if (EnableCatChkBox == false && ReportOptions.GetCheckBoxOption(CATFREIGHT_CHKID) == false)
				{
					ReportOptions.SetCheckBoxOption(CATFREIGHT_CHKID, true);
				}

				// Returns true whenever the check boxes are disabled, whatever value is stored.
				return ReportOptions.GetCheckBoxOption(CATFREIGHT_CHKID) || EnableCatChkBox == false;
			}

			set
			{
				ReportOptions.SetCheckBoxOption(CATFREIGHT_CHKID, value);
			}
		}

		[DependsOn("EnableCatChkBox")]
		public bool IncludeCatOther
		{
			get
			{
				// Force to true if summary by cust
				if (EnableCatChkBox == false && ReportOptions.GetCheckBoxOption(CATOTHER_CHKID) == false)
				{
					ReportOptions.SetCheckBoxOption(CATOTHER_CHKID, true);
				}

				return ReportOptions.GetCheckBoxOption(CATOTHER_CHKID) || EnableCatChkBox == false;
			}
			set
			{
				ReportOptions.SetCheckBoxOption(CATOTHER_CHKID, value);
			}
		}

		public bool GroupBySalesItem
		{
			get
			{
				// Radio button value 1 means grouping by sales item; the setter writes 2 for the
				// customer grouping.
				return ReportOptions.RadioBtn2 == 1;
			}
			set
			{
				if (GroupBySalesItem != value)
				{
					// PrePropertySet and PostPropertySet bracket the change, and the finally block
					// makes the post notification run even if rebuilding the report info throws.
					PrePropertySet("GroupBySalesItem", GroupBySalesItem, value);

					try
					{
						ReportOptions.RadioBtn2 = (short)(value ? 1 : 2);

						// A rebuild is needed because CreateSummaryReportInfo and
						// CreateDetailReportInfo choose their class from GroupBySalesItem.
						CreateAndSetReportInfo();
					}
					finally
					{
						PostPropertySet("GroupBySalesItem", value);
					}
				}
			}
		}

		[DependsOn("GroupBySalesItem")]
		[DependsOn("IsSummary")]
		public bool EnableCatChkBox
		{
			get
			{
				// False only for a customer-grouped summary: GroupBySalesItem false with IsSummary
				// true gives false, and any other combination gives true.
				return GroupBySalesItem || IsSummary == false;
			}
		}

		protected override int SummaryReportID
		{
			get
			{
				// Both IDs come from the item-based info classes regardless of GroupBySalesItem,
				// and a new info object is built on each read.
				return new EmpSalesBySalespersonItemSummReportInfo(this).CreateReportID();
			}
		}

		protected override int DetailReportID
		{
			get
			{
				return new EmpSalesBySalespersonItemDetReportInfo(this).CreateReportID();
			}
		}

		public override void InitForVerticalReport(string name)
		{
			base.InitForVerticalReport(name);

			// Defaults for the vertical report entry: both radio buttons are set to 1, which is
			// item grouping for RadioBtn2, show-all is off and all three categories are on.
			ReportOptions.RadioBtn1 = 1;
			ReportOptions.RadioBtn2 = 1;

			ReportOptions.SetCheckBoxOption(SHOWALLEMP_CHKID, false);
			ReportOptions.SetCheckBoxOption(CATINV_CHKID, true);
			ReportOptions.SetCheckBoxOption(CATFREIGHT_CHKID, true);
			ReportOptions.SetCheckBoxOption(CATOTHER_CHKID, true);

			// The ID list at key 3 gets the ALL pseudo-selection; the cast assumes that entry
			// exists and is an IBasicList.
			IBasicList empSalesId = IDLists[(short)3] as IBasicList;
			empSalesId.Add((int)PSUEDO_SELECTIONS.ALL);
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();
			m_selectSalespersonCategory.Initialize();
			// Unlike InitForVerticalReport, this goes through the setters, so ShowHideColumns runs
			// and the report info is rebuilt if the grouping changes.
			IncludeCatInventory = true;
			IncludeCatFreight = true;
			IncludeCatOther = true;
			GroupBySalesItem = true;
		}

		public override string ReportOptionsTitle
		{
			get
			{
				return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Custsale", "SALESPERSONRPTNAME");
			}
		}

		protected override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo()
		{
			if (GroupBySalesItem)
			{
				return new EmpSalesBySalespersonItemSummReportInfo(this);
			}
			else
			{
				return new EmpSalesBySalespersonCustSummReportInfo(this);
			}
		}

		protected override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo()
		{
			if (GroupBySalesItem)
			{
				return new EmpSalesBySalespersonItemDetReportInfo(this);
			}
			else
			{
				return new EmpSalesBySalespersonCustDetReportInfo(this);
			}
		}

		#endregion

		protected override int CreateReportTypeID()
		{
			return ReportTypeIDs.SaleSalespersonReport;
		}

		public override object Clone()
		{
			EmpSalesBySalespersonReportOptions cloneOpt =
				base.Clone() as EmpSalesBySalespersonReportOptions;

			// The clone holds its own category instance, bound to the clone.
			cloneOpt.m_selectSalespersonCategory = new SalesPersonCategory(cloneOpt, INACTEMP_CHKID, SHOWALLEMP_CHKID);

			return cloneOpt;
		}

		public override bool Equals(object o)
		{
			if (o == null)
			{
				return false;
			}

			if (this.GetType() != o.GetType())
			{
				return false;
			}

			EmpSalesBySalespersonReportOptions opt = (EmpSalesBySalespersonReportOptions)o;

			// Equal only when the runtime type matches, the base options are equal and the
			// salesperson categories are equal.
			if (base.Equals(opt) == false ||
				m_selectSalespersonCategory.Equals(opt.m_selectSalespersonCategory) == false)
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// The hash ignores the salesperson category, so options that differ only in their
			// selection share a hash, and Equals still tells them apart.
			return base.GetHashCode();
		}
	}
}
