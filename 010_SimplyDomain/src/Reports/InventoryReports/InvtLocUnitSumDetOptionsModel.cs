using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.EntityFilters;

namespace Simply.Domain.Reports.InventoryReports
{
	/// <summary>
	/// Base for inventory report options with summary/detail, location grouping and quantity units.
	/// It owns an InvtSelectFromWithLocUnit bound to itself.
	/// </summary>
	public abstract class InvtLocUnitSumDetOptionsModel : OptionsModelSummaryDetail, IInvtSelectFromWithLocUnit
	{
        /// <summary>
        /// Values of the inventory type radio button (RadioBtn2): the stored service choice, and
        /// the type it reads back as (services including activities).
        /// </summary>
        public static class RadioBtns
        {
            public const short ItemAndService = InvtSelectFrom.INVENTTYPE_SERVICE;
            public const short Service = InvtSelectFrom.INVENTTYPE_SERVICE_INCLUDING_ACTIVITY;
        }

        /// <summary>
        /// Check boxes of the options.
        /// </summary>
        public static class Checks
        {
            public const int IncludeInactiveItem = (int)ChkIndex.ShowIncInactiveInvts;
        }

		private const short STOCKING_UNIT = 1;
		private const short SELLING_UNIT = 2;
		private const short BUYING_UNIT = 3;

		private ReportDateRange m_dateRange;
        private InvtSelectFromWithLocUnit m_inventorySelect;

        public abstract int ShowLocationCheckBoxIndx{get;}
		/// <summary>
		/// Constructor
		/// </summary>
		public InvtLocUnitSumDetOptionsModel()
		{
			// This passes this to the selector before the derived constructor has run, so the
			// selector must not read derived state while it is being built.
			m_inventorySelect = new InvtSelectFromWithLocUnit(this, true);
		}

		public ReportDateRange DateRange
		{
			get
            {
                // The date range is created on first use, so InitAsDefaultTemplate and callers
                // always get a non-null value.
                if (m_dateRange == null)
                    InitDateRange();
    			return m_dateRange;
			}
		}

		public InvtSelectFrom InventorySelect
		{
			get { return m_inventorySelect; }
		}

		/// <summary>
		/// Group By Location Radio button flag
		/// </summary>
		public short GroupByLocationRdBtn
		{
			get { return this.ReportOptions.RadioBtn4; }
			set { 
				this.ReportOptions.RadioBtn4 = value;
				// Changing the grouping changes which columns the report shows.
				this.ShowHideColumns();
			}
		}

		/// <summary>
		/// get the location flag to display the quantities of sales... get/pay
		/// </summary>
		public short ReportQuantitiesInUnit
		{
			get
			{
				// RadioBtn3 stores selling and buying the other way round from the public values.
				// For example, a stored 3 reads as 2 (selling) and a stored 2 reads as 3 (buying).
				// Stocking and any other value pass through unchanged.
				switch (this.ReportOptions.RadioBtn3)
				{
					case BUYING_UNIT:
						return SELLING_UNIT;
					case SELLING_UNIT:
						return BUYING_UNIT;
					default:
						return this.ReportOptions.RadioBtn3;
				}
	
			}
			set
			{
				// This is the exact inverse of the getter, so reading a value back after setting
				// it returns the same value.
				switch (value)
				{
					case SELLING_UNIT:
						this.ReportOptions.RadioBtn3 = BUYING_UNIT;
						break;
					case BUYING_UNIT:
						this.ReportOptions.RadioBtn3 = SELLING_UNIT;
						break;
					default:
						this.ReportOptions.RadioBtn3 = value;
						break;
				}
			}
		}
        public InvtSelectFromWithLocUnit InvtSelectWithLocUnit
        {
            get { return m_inventorySelect; }
        }

		/// <summary>
		/// Inventory type radio button ，override it in child class
		/// </summary>
		public virtual short InventoryTypeRdBtn
		{
			get
			{
				// 3 is service only from the UI perspective, and we treat service including activity as 7
				// so need to do some special work here.
				if(this.ReportOptions.RadioBtn2 == 3)
					return InvtSelectFrom.INVENTTYPE_SERVICE_INCLUDING_ACTIVITY;
				return this.ReportOptions.RadioBtn2;
			}
			set 
			{
				// Type 7 is stored as the plain Service radio value, and the getter maps a stored
				// 3 back to 7. A plain type 3 therefore cannot be stored.
				if(value == InvtSelectFrom.INVENTTYPE_SERVICE_INCLUDING_ACTIVITY)
					this.ReportOptions.RadioBtn2 = RadioBtns.ItemAndService;
				else
					this.ReportOptions.RadioBtn2 = value;
			}
		}
		
		/// <summary>
		/// Inceclude Inactive Check Box Id. If return 0 mean the Check Box is not on the GUI.
		/// </summary>
		public virtual int IncludeInactiveChkId
		{
			get { return (int)ChkIndex.ShowIncInactiveInvts; } 
		}

		/// <summary>
		/// Automatically called by the DailyInvtSalesReport and WeeklyInvtSalesReportBase to do sample work.
		/// (this is overridden in TotalCostCalculator.)
		/// </summary>
        public virtual void BeginNewITRecord(InvtSalesRawData rawData, InvtSalesReportData rptData, List<Object> rptEntries)
		{
			// nada...
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			// The dates are set before the selector is initialized. Reading DateRange also creates
			// it if needed.
			ReportMiscUtil.ITRptInitializeStartEndDates(this.DateRange);
			m_inventorySelect.Initialize();
		}

		/// <summary>
		/// initialize the date and time data
		/// </summary>
		private void InitDateRange()
		{
			m_dateRange = new ReportDateRange(this);
			ReportMiscUtil.ITRptInitializeDateRange(m_dateRange);
		}
	}
}
