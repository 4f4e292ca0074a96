using System.Text;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
	public class UnallocatedProjectAmountsReportOptions : ReportOptionsModel
	{
		/*************** Name: UnallocatedProjectAmounts - Member variable ***************/
		private const int REPORT_TYPE_ID = 274;
		/// <summary>
		/// These IDs are the check-box slots in the stored report options; changing them reads
		/// other saved settings.
		/// </summary>
		private const int INCLUDE_PARTIALLY_ALLOCATED_ID = 1;
		private const int INCLUDE_UNALLOCATED_ID = 2;

		private FiscalDateRange			m_dateRange = null;
		private UnallocModuleCategory	m_moduleCategory = null;
		protected ListItemCollection	m_yearList = null;
		//*************** End of UnallocatedProjectAmounts - Member variable ***************


		//*************** Name: UnallocatedProjectAmounts - Construction ***************
		public UnallocatedProjectAmountsReportOptions()
		{
			m_dateRange = new UnallocatedProjectAmountsReportDateRange(this);
			m_moduleCategory = new UnallocModuleCategory(this, 0);
		}
		//*************** End of UnallocatedProjectAmounts - Construction ***************


		//*************** Name: Unallocated Project Amounts.xls - methods overriden ***************
		protected override int CreateReportTypeID()
		{
			return REPORT_TYPE_ID;
		}

		protected override ReportInfo CreateDefaultReportInfo()
		{
			return new UnallocatedProjectAmountsReportInfo<UnallocatedProjectAmountsReportBuilder, UnallocatedProjectAmountsReportColumns>(
					this,
					"expFiles",
					"PRJUNALLOC_FILE",
					"NET_UnallocatedProjectAmounts",
					"UNALLOCATEDPROJECT_RPT_OPTTITLE",
					REPORT_TYPE_ID);
        }

        public override string ReportOptionsTitle
        {
            get 
            { 
                return SimplyLanguage.Instance.GetString("NET_UnallocatedProjectAmounts", "UNALLOCATEDPROJECT_RPT_OPTTITLE"); 
            }
        }


        public FiscalDateRange FiscalData
        {
            get { return m_dateRange; }
        }

        //
        public int FiscalYear
        {
            get { return m_dateRange.FiscalYear; }
            set { m_dateRange.FiscalYear = value; }
        }

        public UnallocModuleCategory ModuleCategory
		{
			get { return m_moduleCategory; }
		}

		public bool ShowPartiallyAllocated
		{
			get {return this.ReportOptions.GetCheckBoxOption(INCLUDE_PARTIALLY_ALLOCATED_ID);}
			set 
			{
				if (this.ShowPartiallyAllocated != value)
				{
					try
					{
						PrePropertySet("ShowPartiallyAllocated", this.ShowPartiallyAllocated, value);
						this.ReportOptions.SetCheckBoxOption(INCLUDE_PARTIALLY_ALLOCATED_ID, value);
					}
					finally
					{
						PostPropertySet("ShowPartiallyAllocated", value);
					}
				}
			}
		}

        public bool ShowUnallocated
		{
			get {return this.ReportOptions.GetCheckBoxOption(INCLUDE_UNALLOCATED_ID);}
			set 
			{
				if (this.ShowUnallocated != value)
				{
					try
					{
						PrePropertySet("ShowUnallocated", this.ShowUnallocated, value);
						this.ReportOptions.SetCheckBoxOption(INCLUDE_UNALLOCATED_ID, value);
					}
					finally
					{
						PostPropertySet("ShowUnallocated", value);
					}
				}
			}
		}

		public override bool EnableOKButton
		{
			get
			{
				// At least one allocation state and one module must be chosen, otherwise the
				// report could only come out empty.
				return (ShowPartiallyAllocated || ShowUnallocated) && (m_moduleCategory.SelectedItemIdList.Count > 0);
			}
		}
		//*************** End of Name: Unallocated Project Amounts.xls - methods overriden ***************


		//This method is just for the "samples", which are formed by default values.
		public override void InitForVerticalReport(string name)
		{
			base.InitForVerticalReport(name);
			InitAsDefaultTemplate();

			// Sample reports start with only the purchase and sales modules, overriding the
			// select-all done by InitAsDefaultTemplate.
			ModuleCategory.SelectedItemIdList.Clear();
			ModuleCategory.SelectedItemIdList.Add((int)UnallocatedProjectAmountsReportData.MODULE_PURCHASE);
			ModuleCategory.SelectedItemIdList.Add((int)UnallocatedProjectAmountsReportData.MODULE_SALES);
		}

		public virtual ListItemCollection CreateYearListCollection()
		{
			// The year list is built on first request and then reused for the life of these
			// options.
			if (m_yearList == null)
				m_yearList = FiscYearModel.GetSelectionList(true);

			return m_yearList;
		}

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			// The default template stores the value 1000 as the fiscal year.
			FiscalYear = 1000;
			ShowPartiallyAllocated = true;
			ShowUnallocated = true;

			m_moduleCategory.Initialize();
		}

		//*************** Name: UnallocatedProjectAmounts - start ***************
		/**
		 * Name:	UnallocatedProjectAmountsDateRange Helper Class
		 * Desc:	This class is used to adapt the generic FiscalDateRange class for the Unallocated Project Amounts
		 *			Report, so that it reads and writes the fiscal year in the report data box.
		 */
		protected class UnallocatedProjectAmountsReportDateRange : FiscalDateRange
		{
			public UnallocatedProjectAmountsReportDateRange(ReportOptionsModel option) : base(option)
			{
			}

			protected override int FiscalYearInReportData
			{
				// The fiscal year is kept in the first combo box slot of the stored option data.
				get { return OptionData.ComboBox1; }
				set
				{
					//notify clients of attempted change to DataBase,
					//here for example, Date position in the Report Option Data Box
					if (FiscalYear != value)
					{
						PrePropertySet("FiscalYear", FiscalYear, value);
						try
						{
							OptionData.ComboBox1 = value;
						}
						finally
						{
							PostPropertySet("FiscalYear", value);
						}
					}
				}
			}
		}
		//*************** Name: UnallocatedProjectAmounts - End ***************		

	}
}
