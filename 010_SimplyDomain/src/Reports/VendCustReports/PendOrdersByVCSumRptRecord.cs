/*
 * Supplies row records and a shared builder for vendor and customer reports. Pending-order records
 * copy a vendor/customer row and an order row, and a detail subclass adds item lines with
 * quantities converted from stock units; records expose values by name, falling back to
 * reflection. VCReportBuilderBase builds a tabular descriptor: department groupings first, then
 * grand totals, either one home-currency row or a heading plus one row per currency.
 * SumByUnpaidDeposit totals aged overdue detail records by currency and deposit flag.
 */
namespace Simply.Domain.Reports.VendCustReports
{
	using System;
	using System.Collections.Generic;
	using Sage.Simply.Domain.Entities.Reports;

	using Sage.Simply.DataViewerFramework.Data;

	using Sage.Simply.Domain.Entities;
	using Simply.Framework.Domain.Reports.CustomSummaries;
	using Simply.Domain.Reports.Support;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.DataViewerFramework.Domain.DataSummary;
    using Simply.Domain.Support;
    using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
    using Sage.Simply.DataTypes; 
    using Sage.Simply.Common;

	/// <summary>
	/// Summary description for PendOrdersByVCSumRptRecord.
	/// </summary>
	public class PendOrdersByVCSumRptRecord : ICurrencyRow, IPropValLookup
	{
		#region Fields
		/// <summary>
		/// ICurrencyRow interface
		/// </summary>
		private bool m_showForeign;

		/// <summary>
		/// VendCustRptData fields
		/// </summary>
		private int m_departmentId;
		/// <summary>
		/// PendOrdersByVCData fields
		/// </summary>
		private int m_lId;
		private int m_VCID;
		private string m_VCName;
		private int m_invLocId;
		private string m_SONum;
		private DateTime? m_SODate;
		private DateTime? m_ShipDate;
		private double m_total;
		private int m_currncyId;
		private double m_exchRate;
		#endregion

		#region Constructors and Destructors
		/// <summary>
		/// Creates the record from the vendor/customer data and the pending order data
		/// </summary>
		/// <param name="vendCustData"></param>
		/// <param name="pendOrderData"></param>
		public PendOrdersByVCSumRptRecord(VendCustRptData vendCustData, PendOrdersByVCRptData pendOrderData)
		{
			// Vendor/customer identity and department come from the first argument; every order
			// field comes from the second.
			this.m_VCID = vendCustData.ID;
			this.m_VCName = vendCustData.Name;
			this.m_departmentId = vendCustData.DepartmentID;

			this.m_lId = pendOrderData.ID;
			this.m_invLocId = pendOrderData.InvLocId;
			this.m_SONum = pendOrderData.SONum;
			this.m_SODate = pendOrderData.SODate;
			this.m_ShipDate = pendOrderData.ShipDate;
			this.m_total = pendOrderData.Total;
			this.m_currncyId = pendOrderData.CurrncyId;
			this.m_exchRate = pendOrderData.ExchRate;
		}
		#endregion

		#region Properties
		public int lId
		{
			get
			{
				return this.m_lId;
			}
		}

		public int DepartmentType
		{
			get
			{
				// Turns the department id into the outer grouping key used by CreateGroups: 0 for
				// the no-department value (0), 2 for the other-department value (-1), and 1 for
				// any real department. For example, DepartmentId -1 gives 2 and DepartmentId 7
				// gives 1.
				if (this.DepartmentId == VCReportBuilderBase.INCLUDE_NO_DEPT)
					return 0;
				if (this.DepartmentId == VCReportBuilderBase.INCLUDE_OTHER_DEPT)
					return 2;
				return 1;
			}
		}

		public int DepartmentId
		{
			get
			{
				return this.m_departmentId;
			}
			set
			{
				this.m_departmentId = value;
			}
		}

		public string DepartmentName
		{
			get
			{
				// Goes through GetDeptString, so both sentinel ids get localized labels and only
				// real ids are looked up in Departments.
				return VCReportBuilderBase.GetDeptString(this.DepartmentId);
			}
		}

		/// <summary>
		/// ICurrencyRow interface
		/// </summary>
		public string CurrencyCode
		{
			get
			{
				// Empty for home-currency rows and whenever ShowForeign is false; the currency
				// code only when foreign display is on and the row's currency differs from home.
				return VCReportBuilderBase.GetCurrCode(this.CurrencyID, this.ShowForeign);
			}
		}
		public bool ShowForeign
		{
			get
			{
				return this.m_showForeign;
			}
			set
			{
				this.m_showForeign = value;
			}
		}

		public int VCID
		{
			get
			{
				return this.m_VCID;
			}
            set
            {
                this.m_VCID = value;
            }
		}

		public string VCName
		{
			get
			{
				// The currency description is appended only when foreign amounts are shown for a
				// non-home currency; the setter always stores the plain name.
				int homeCurrencyID = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrency().ID;
				if(this.ShowForeign && this.CurrencyID != homeCurrencyID)
					return ReportMiscUtil.ConcatNameWithCurrencyDesc( m_VCName, this.CurrencyID);
				return m_VCName;
			}
            set 
            {
                this.m_VCName = value;
            }
		}

		public int InvLocId
		{
			get
			{
				return this.m_invLocId;
			}
			set
			{
				this.m_invLocId = value;
			}
		}
		public string Location
		{
			get
			{
				// The location is looked up on every read rather than stored, and only its group
				// code is returned.
				InvLocation invLocation = Sage.Simply.Domain.Entities.Locations.Instance.GetInvLocInfoById( this.InvLocId);
				return invLocation.GrpCode;
			}
		}

		public string SONum
		{
			get
			{
				return this.m_SONum;
			}
            set
            {
                this.m_SONum = value;
            }
		}

		public DateTime? SODate
		{
			get
			{
				return this.m_SODate;
			}
            set
            {
                this.m_SODate = value;
            }
		}

		public DateTime? ShipDate
		{
			get
			{
				return this.m_ShipDate;
			}
            set
            {
                this.m_ShipDate = value;
            }
		}

        public double Total
        {
            get
            {
                return this.m_total;
            }
            set
            {
                this.m_total = value;
            }
        }

        public int CurrencyID
        {
            get
            {
                return this.m_currncyId;
            }
            set
            {
                this.m_currncyId = value;
            }
        }

        public double ExchRate
        {
            get
            {
                return this.m_exchRate;
            }
            set
            {
                this.m_exchRate = value;
            }
        }

		public double TotalAmt
		{
			get
			{
				// Converts to home currency only when foreign amounts are hidden, multicurrency is
				// on and the row's currency is not home. For example, Total 100 and ExchRate 1.25
				// give 125; in every other case Total is returned unchanged.
				if (!this.ShowForeign &&
					Sage.Simply.Domain.Entities.CompOther.Instance.UseMultiCurr &&
					this.CurrencyID != Sage.Simply.Domain.Entities.CompOther.Instance.HomeCurrencyID)
					return this.Total * this.ExchRate;
				return this.Total;
			}
		}

		#region IPropValLookup Members

		/// <summary>
		/// Serves the property names used by report columns, groupings and summaries without
		/// reflection. Names must match exactly, since a string switch is case-sensitive.
		/// </summary>
		public virtual object GetPropertyValue(string property)
		{
			switch (property)
			{
				case "lId":
					return this.lId;
				case "DepartmentType":
					return this.DepartmentType;
				case "DepartmentId":
					return this.DepartmentId;               
				case "DepartmentName":
					return this.DepartmentName;
				case "CurrencyCode":
					return this.CurrencyCode;
				case "ShowForeign":
					return this.ShowForeign;
				case "VCID":
					return this.VCID;    
				case "VCName":
					return this.VCName;
				case "InvLocId":
					return this.InvLocId;
				case "Location":
					return this.Location;
				case "SONum":
					return this.SONum;
				case "SODate":
					return this.SODate;
				case "ShipDate":
					return this.ShipDate;               
				case "Total":
					return this.Total;              
				case "CurrencyID":
					return this.CurrencyID;
				case "ExchRate":
					return this.ExchRate;
				case "TotalAmt":
					return this.TotalAmt;               
				default:
					// Names not listed above are resolved by reflection through the helper, which
					// also asserts.
					return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
			}
		}

		#endregion
		#endregion
	}

	/// <summary>
	/// Summary description for VCReportBuilderBase.
	/// </summary>
	public abstract class VCReportBuilderBase : ReportBuilderDrillToReport
	{
        /// <summary>
        /// Values 0 and -1 are sentinel department ids, checked by DepartmentType and GetDeptString
        /// before any department lookup.
        /// </summary>
        public const int INCLUDE_NO_DEPT = 0;
        public const int INCLUDE_OTHER_DEPT = -1;
        /// <summary>
        /// Indent applied to department grouping rows in CreateGroups.
        /// </summary>
        protected const int INDENT = 10;

		/// <summary>
		/// Unified cell formatting for the largest number we expect
		/// </summary>
		protected DoubleColumn m_totalCol;
		/// <summary>
		/// Subclasses supply the grand-total labels: TotalRowLabel in home-currency mode and
		/// TotalForeignRowLabel when foreign amounts are shown.
		/// </summary>
		protected abstract string TotalRowLabel {get;}
		protected abstract string TotalForeignRowLabel {get;}
		private bool m_showForeign;

		/// <summary>
		/// Subclasses supply the vendor or customer rows the report is built from.
		/// </summary>
		protected abstract Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList GetVendCustRptDatas();

		#region Protected method
		/// <summary>
		/// Sentinel ids map to fixed localized labels; any other id is looked up in Departments and
		/// shown in the current language.
		/// </summary>
		public static string GetDeptString(int deptId)
		{
			switch (deptId)
			{
				case INCLUDE_NO_DEPT:
					return SimplyLanguage.Instance.GetString("Vencenag", "VENCENNODEPT");
				case INCLUDE_OTHER_DEPT:
					return SimplyLanguage.Instance.GetString("Vencenag", "VENCENOTHERDEPT");
				default:
					AccountDept dept = Departments.Instance.GetDeptInfoByDeptId( deptId);
					return dept.DeptDescInCurrentLang;
			}
		}

		/// <summary>
		/// Text of the department subtotal rows built in CreateGroups; empty unless a subclass
		/// overrides it.
		/// </summary>
		protected virtual string TotalDeptRowLabel
		{
			get
			{
				// defaults to no sub-total
				return "";
			}
		}

		/// <summary>
		/// Built from OptionsModel on the first IncludeVendCustData call and reused for every later
		/// row.
		/// </summary>
		private OnFlyFiltering m_onFlyFilter;

		/// <summary>
		/// True when a vendor or customer row is among those chosen in the options and passes the
		/// report's filter criteria; subclasses add their own conditions.
		/// </summary>
		protected virtual bool IncludeVendCustData(object data)
		{
			if (m_onFlyFilter == null)
			{
				m_onFlyFilter = new OnFlyFiltering(OptionsModel);
			}
			// data must be a VCAgedSumRptData or a VendCustRptData; any other type makes the cast
			// throw InvalidCastException. The row is kept only if its id is selected and it also
			// passes the filter.
			int id = data is VCAgedSumRptData ? ((VCAgedSumRptData)data).ID : ((VendCustRptData)data).ID;
			return ((VCReportOptionBase)OptionsModel).VCMultiSelect.IsIDSelected(id) && m_onFlyFilter.IncludeData(data);
		}

		protected bool ShowForeign
		{
			get
			{
				return this.m_showForeign;
			}
			set
			{
				this.m_showForeign = value;
			}
		}

		/// <summary>
		/// Returns an empty string for the home currency and whenever showForeign is false; only a
		/// foreign currency with showForeign set yields its code.
		/// </summary>
		public static string GetCurrCode(int currID, bool showForeign)
		{
			string currCode = "";
			int homeCurrencyID = Currencies.Instance.GetHomeCurrency().ID;

			if (currID != homeCurrencyID)
			{
				if (showForeign)
				{
					CurrencyInfo curr = Currencies.Instance.GetCurrency(currID);
					currCode = curr.CurrCode;
				}
			}
			return currCode;
		}
		#endregion

		/// <summary>
		/// This method gets called before any report initialization takes place.  Use this
		/// method to initialize any Report Data Wrapper fields.
		/// 
		/// Return true to continue with building otherwise return false.
		/// </summary>
		/// <returns></returns>
		protected override bool InitBeforeBuild()
		{
			// Copied from the options before base initialization so later build steps see it;
			// options that are not VCReportOptionWithDepts make the as-cast null and this line
			// throws NullReferenceException.
			this.ShowForeign = (this.OptionsModel as VCReportOptionWithDepts).ShowForeign;
			return base.InitBeforeBuild ();
		}

		/// <summary>
		/// Create a TabularDescriptor using the OptionsModel generated by the build wizard. 
		/// </summary>
		/// <returns></returns>
		protected override DataViewerDescriptor CreateDescriptor()
		{
			VCReportOptionWithDepts optionsModel = this.OptionsModel as VCReportOptionWithDepts;
			TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
			descriptor.Groupings = this.CreateGroups();	// before CreateSummaries - very important to the read order column indexing
			if (!optionsModel.ShowForeign)
			{
				//get the list of the grand total summaries
				List<ReportSummary> summaries = this.CreateHomeCurrSummary(this.TotalRowLabel);
				foreach (ReportSummary summary in summaries)
				{
					summary.SuppressForSingleItem = false;
					descriptor.AddReportSummary(summary);
				}
				//draw double line
				if (descriptor.ReportSummmaries.Count > 0)
					descriptor.ReportSummmaries[descriptor.ReportSummmaries.Count - 1].DoubleLineAfter = true;
			}
			else
			{
				//get the list of grand total summaries and by currency summaries
				List<ReportSummary> summaries = this.CreateForeignCurrSummary(this.TotalForeignRowLabel);
				// Index 1 is the first per-currency summary, the row right after the heading row.
				summaries[1].SearchForUnderlineRow = true;
				summaries[1].SingleLineBefore = true;

				foreach (ReportSummary summary in summaries)
				{
					summary.SuppressForSingleItem = false;
					descriptor.AddReportSummary(summary);
				}

			}
			// In both modes the final summary gets a blank row after it.
			if (descriptor.ReportSummmaries.Count > 0)
				// this should insert a blank line before starting the next ledger if there are more than one
				descriptor.ReportSummmaries[descriptor.ReportSummmaries.Count - 1].BlankRowAfter = true;
			return descriptor;
		}

		/// <summary>
		/// Returns an empty list when not grouping by department. Otherwise it returns two
		/// groupings: an outer one on DepartmentType with no label, and an inner one on
		/// DepartmentId labelled by DepartmentName, indented and styled as a total row that carries
		/// the subtotal summaries.
		/// </summary>
		protected virtual List<DataGrouping> CreateGroups()
		{
			VCReportOptionWithDepts optionsModel = this.OptionsModel as VCReportOptionWithDepts;

			List<DataGrouping> cols = new List<DataGrouping>();
			if (!optionsModel.GroupByDepartments)
				return cols;

			TabularReportGrouping gt = new TabularReportGrouping("DepartmentType", "", 0);
			cols.Add(gt);

			TabularReportGrouping grping = new TabularReportGrouping("DepartmentId", "DepartmentName", 0);
			grping.Style = optionsModel.CreateTextualStyle(RowType.TotalRow);
			grping.Indent = INDENT;

			// In home mode only the first summary gets a blank row before it; any later ones get
			// none.
			bool firstPass = false;

			if (!optionsModel.ShowForeign)
			{
				List<ReportSummary> list = this.CreateHomeCurrSummary(this.TotalDeptRowLabel);
				foreach (ReportSummary r in list)
				{
					if (!firstPass)
					{
						r.BlankRowBefore = true;
						firstPass = true;
					}
					else
					{
						r.BlankRowBefore = false;
					}

					// Department subtotals are hidden for single-item groups, unlike the grand
					// totals, which set this to false.
					r.SuppressForSingleItem = true;
					grping.AddSummary(r);
				}
													
			}
			else
			{
				List<ReportSummary> list = this.CreateForeignCurrSummary(this.TotalDeptRowLabel);
				foreach (ReportSummary r in list)
				{
					r.SuppressForSingleItem = true;
					grping.AddSummary(r);
				}
			}
			cols.Add(grping);

			return cols;
		}

        protected virtual List<ReportSummary> CreateHomeCurrSummary(string textLabel)
        {
            List<ReportSummary> reportSummaries = new List<ReportSummary>();

            // -1 is passed as the currency id for an all-currency total; SumByUnpaidDeposit treats
            // -1 as matching any currency.
            ReportSummary regSumm = new ReportSummary(this.CreateSummaryCols(-1));
            regSumm.SummaryText = textLabel;
            regSumm.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.TotalRow);
            regSumm.BlankRowBefore = true;
            regSumm.SingleLineBefore = true;

            reportSummaries.Add(regSumm);
            return reportSummaries;
        }

        protected virtual List<ReportSummary> CreateForeignCurrSummary(string textLabel)
        {
            List<ReportSummary> reportSummaries = new List<ReportSummary>(); 

            // The heading row has no column summaries; it only prints the label above the
            // per-currency rows.
            ReportSummary regSumm = new ReportSummary(new List<ColSummary>());
            regSumm.SummaryText = textLabel;
            regSumm.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.TotalRow);
            regSumm.BlankRowBefore = true;
            reportSummaries.Add(regSumm);

            // One summary row per configured currency, in Settings order, each labelled with the
            // currency description and given columns for that currency id.
            foreach (CurrencyInfo currInfo in Currencies.Instance.Settings)
            {
                CurrencyReportSummary currSumm = new CurrencyReportSummary(this.CreateSummaryCols(currInfo.ID), this, currInfo.ID);
                currSumm.SummaryText = currInfo.Description;
                currSumm.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(RowType.TotalRow);
                currSumm.SingleLineBefore = false;
                reportSummaries.Add(currSumm);
            }

            // Requires at least one entry in Currencies.Instance.Settings; with none the list
            // holds only the heading, and index 1 throws ArgumentOutOfRangeException.
            reportSummaries[1].SearchForUnderlineRow = true;
            reportSummaries[1].SingleLineBefore = true;

            return reportSummaries;
        }

		/// <summary>
		/// No columns by default; subclasses override this to supply the summed columns for a
		/// currency id, or -1 for all currencies.
		/// </summary>
		protected virtual List<ColSummary> CreateSummaryCols(int currencyID)
		{
			List<ColSummary> cols = new List<ColSummary>();
			return cols;
		}

		/// <summary>
		/// In home mode every total goes under the home currency, so currencyID 3 returns the home
		/// id; when foreign amounts are shown the id passed in is returned unchanged.
		/// </summary>
		protected int GetCurrencyIDForTotal(int currencyID)
		{
			VCReportOptionWithDepts optionsModel = this.OptionsModel as VCReportOptionWithDepts;
			int currIDTotal;
			if (!optionsModel.ShowForeign)
				currIDTotal = Currencies.Instance.GetHomeCurrency().ID;
			else
				currIDTotal = currencyID;
			return currIDTotal;
		}
	}

	public class PendOrdersByVCDetRptRecord : PendOrdersByVCSumRptRecord
	{
		#region Fields

		/// <summary>
		/// Not set by the constructor, so it stays 0 until assigned.
		/// </summary>
		private int m_itemLineOrder;
		private string m_partCode;
		private string m_itemDesc;
		private string m_unit;
		private double m_orderQuantity;
		private double m_backOrderedQty;
		#endregion

		#region Constructors and Destructors
		public PendOrdersByVCDetRptRecord(VendCustRptData vendCustData, PendOrdersByVCRptData pendOrderData, BackOrderedRptData backOrderItemData)
			: base(vendCustData, pendOrderData)
		{
			// The item is loaded so its unit helper can convert the ordered and remaining stock
			// quantities into the line's unit type.
			Invent inventInfo = new Invent(backOrderItemData.InventId);
			inventInfo.Load();
			this.m_partCode = backOrderItemData.PartCode;
			this.m_itemDesc = backOrderItemData.Desc;
			this.m_unit = backOrderItemData.Units;
			this.m_orderQuantity = InventUnitsSupport.CreateToUnitHelper(
				inventInfo, backOrderItemData.UnitType).ConvertFromStockQuantity(
				backOrderItemData.InventId,
				backOrderItemData.Ordered);
			this.m_backOrderedQty = InventUnitsSupport.CreateToUnitHelper(
				inventInfo, backOrderItemData.UnitType).ConvertFromStockQuantity(
				backOrderItemData.InventId,
				backOrderItemData.Remaining);
		}
		#endregion

		#region Properties
		public int ItemLineOrder
		{
			get
			{
				return this.m_itemLineOrder;
			}
            set
            {
                this.m_itemLineOrder = value;
            }
		}

		public string PartCode
		{
			get
			{
				return this.m_partCode;
			}
			set
			{
				this.m_partCode = value;
			}

		}

		public string ItemDesc
		{
			get
			{
				return this.m_itemDesc;
			}
            set
            {
                this.m_itemDesc = value;
            }
		}

		public string Unit
		{
			get
			{
				return this.m_unit;
			}
            set
            {
                this.m_unit = value;
            }
		}

		public double OrderQuantity
		{
			get
			{
				return this.m_orderQuantity;
			}
            set
            {
                this.m_orderQuantity = value;
            }
		}

		public double BackOrderedQty
		{
			get
			{
				return this.m_backOrderedQty;
			}
            set
            {
                this.m_backOrderedQty = value;
            }
		}

		#region IPropValLookup Members

		/// <summary>
		/// Detail names are checked first; anything else goes to the summary record, and from there
		/// to reflection.
		/// </summary>
		public override object GetPropertyValue(string property)
		{
			switch (property)
			{
				case "ItemLineOrder":
					return this.ItemLineOrder;
				case "PartCode":
					return this.PartCode;
				case "ItemDesc":
					return this.ItemDesc;
				case "Unit":
					return this.Unit;
				case "OrderQuantity":
					return this.OrderQuantity;
				case "BackOrderedQty":
					return this.BackOrderedQty;
				default:
					return base.GetPropertyValue(property);
			}
		}

		#endregion
		#endregion
	}

	public class SumByUnpaidDeposit : SumSummary
	{
		/// <summary>
		/// -1 means any currency; any other value limits the total to records in that currency.
		/// </summary>
		int m_currencyID;
		bool m_isDeposit;
		public SumByUnpaidDeposit(int colID, ISummaryValue summaryValue, bool isDeposit, int currencyID)
			: base(colID, summaryValue)
		{
			m_currencyID = currencyID;
			m_isDeposit = isDeposit;
		}

		public override void Accumulate(object obj)
		{
			VCAgedOverdueDetRptRecord rec = obj as VCAgedOverdueDetRptRecord;
			if (rec != null)
			{
				// Only VCAgedOverdueDetRptRecord rows count, and each must match on currency (or
				// the summary uses -1) and on deposit flag. For example, with currencyID -1 and
				// isDeposit false, every non-deposit record adds its value, whatever its currency.
				if (rec.CurrencyID == m_currencyID || m_currencyID == -1)
				{
					if (rec.IsDeposit == m_isDeposit)
						this.Total += this.SummaryValue.GetValue(obj);
				}
			}
		}

		/// <summary>
		/// This summary produces no formula.
		/// </summary>
		public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
		{
			return null;
		}
	}



	/// <summary>
	/// Summary description for VCAgedOverdueDetRptRecord.
	/// </summary>
	public class VCAgedOverdueDetRptRecord : VCAgedOverdueSumRptRecord
	{
		#region Fields
		private int m_TrlId;
		private int m_TrDtlId;
		private DateTime? m_trDtTransDate;
		private DateTime? m_tranDate;
		private DateTime? m_duedate;
		private string m_source;
		private VYDTYPE m_transType;
		private int m_ordId;
		private int m_chqId;
		private string m_transTypeStr;
		private string m_terms;
		private bool m_isDeposit;
		private bool m_asteriskInv;
		private double m_totalDue;

		private bool m_transTypeOrder;
		private DateTime? m_tranDateOrder;
		private int m_bnkAcctId;
		#endregion

		#region Constructors and Destructors
		/// <summary>
		/// The foreign-display flag is passed to the summary record base.
		/// </summary>
		public VCAgedOverdueDetRptRecord(bool showForeign) 
			: base(showForeign)
		{ 
		}
		#endregion

		#region Properties
		public int TrlId
		{
			get
			{
				return this.m_TrlId;
			}
			set
			{
				this.m_TrlId = value;
			}
		}
		public DateTime? TrDtTransDate
		{
			get
			{
				return this.m_trDtTransDate;
			}
			set
			{
				this.m_trDtTransDate = value;
			}
		}

		public int TrDtlId
		{
			get
			{
				return this.m_TrDtlId;
			}
			set
			{
				this.m_TrDtlId = value;
			}
		}

		public DateTime? TransDate
		{
			get
			{
				return this.m_tranDate;
			}
			set
			{
				this.m_tranDate = value;
			}
		}

		public DateTime? DueDate
		{
			get
			{
				return this.m_duedate;
			}
			set
			{
				this.m_duedate = value;
			}
		}

		public string Source
		{
			get
			{
				return this.m_source;
			}
			set
			{
				this.m_source = value;
			}
		}

		public string TransTypeStr
		{
			get
			{
				return this.m_transTypeStr;
			}
			set
			{
				this.m_transTypeStr = value;
			}
		}

		public VYDTYPE TransType
		{
			get
			{
				return this.m_transType;
			}
			set
			{
				this.m_transType = value;
			}
		}

		public int OrdId
		{
			get
			{
				return this.m_ordId;
			}
			set
			{
				this.m_ordId = value;
			}
		}

		public int ChqId
		{
			get
			{
				return this.m_chqId;
			}
			set
			{
				this.m_chqId = value;
			}
		}

		public string Terms
		{
			get
			{
				return this.m_terms;
			}
			set
			{
				this.m_terms = value;
			}
		}

		public bool IsDeposit
		{
			get
			{
				return this.m_isDeposit;
			}
			set
			{
				this.m_isDeposit = value;
			}
		}

		public bool AsteriskInv
		{
			get
			{
				return this.m_asteriskInv;
			}
			set
			{
				this.m_asteriskInv = value;
			}
		}

		public double TotalDue
		{
			get
			{
				return this.m_totalDue;
			}
			set
			{
				this.m_totalDue = value;
			}
		}

		public bool TransTypeOrder
		{
			get
			{
				return this.m_transTypeOrder;
			}
			set
			{
				this.m_transTypeOrder = value;
			}
		}
		public DateTime? TransDateOrder
		{
			get
			{
				return this.m_tranDateOrder;
			}
			set
			{
				this.m_tranDateOrder = value;
			}
		}
		public int BnkAcctId
		{
			get
			{
				return this.m_bnkAcctId;
			}
			set
			{
				this.m_bnkAcctId = value;
			}
		}

		#region IPropValLookup Members

		/// <summary>
		/// Detail fields are matched by exact name here before falling back.
		/// </summary>
		public override object GetPropertyValue(string property)
		{
			switch (property)
			{
				case "TrlId":
					return this.TrlId;
				case "TrDtTransDate":
					return this.TrDtTransDate;
				case "TrDtlId":
					return this.TrDtlId;
				case "TransDate":
					return this.TransDate;
				case "DueDate":
					return this.DueDate;
				case "Source":
					return this.Source;
				case "TransTypeStr":
					return this.TransTypeStr;
				case "TransType":
					return this.TransType;
				case "OrdId":
					return this.OrdId;
				case "ChqId":
					return this.ChqId;
				case "Terms":
					return this.Terms;
				case "IsDeposit":
					return this.IsDeposit;
				case "AsteriskInv":
					return this.AsteriskInv;
				case "TotalDue":
					return this.TotalDue;
				case "TransTypeOrder":
					return this.TransTypeOrder;
				case "BnkAcctId":
					return this.BnkAcctId;
				case "TransDateOrder":
					return this.TransDateOrder;
				default:
					// Names not handled here fall back to VCAgedOverdueSumRptRecord.
					return base.GetPropertyValue(property);
			}
		}

		#endregion
		#endregion
	}
}
