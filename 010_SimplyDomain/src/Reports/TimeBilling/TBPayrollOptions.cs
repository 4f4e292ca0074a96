/*
 * Builds the options, report descriptors, column set and report builder for the payroll time
 * reports. An abstract options base adds three check boxes that choose which kinds of time slips
 * go into the report, and it keeps OK disabled while all three are cleared. Three concrete option
 * classes group by activity, employee or income; each supplies its main grouping, its secondary
 * groupings and its summary and detail descriptors. Every descriptor books under payroll, attaches
 * the payroll column set and hands out the payroll builder. The builder turns the chosen columns
 * into viewer columns, deriving percentage columns from pairs of base columns, and it loads rows
 * using the options' date range, sort, filter and the three slip-type flags.
 */
namespace Simply.Domain.Reports.TimeBilling {
	using System;
	using System.Collections.Generic;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Reports.Support;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.Common;


	/// <summary>
	///  Supports TimeBilling Payroll Options. 
	/// </summary>
	public abstract class TBPayrollOptions : TBOptions {

		/// <summary>
		/// Check box IDs in ReportOptions that back the three slip-type properties below. Each
		/// property reads and writes only the option with its own ID, so these IDs must not collide
		/// with the check boxes that derived classes use (11 and 12), or two properties would share
		/// one stored value.
		/// </summary>
		private const int RT_TIME_PAIDTOEMP		= 5;
		private const int RT_TIME_NOTPAIDTOEMP	= 6;
		private const int RT_TIME_NONPAYROLL	= 7;


		/// <summary>
		/// OK is enabled only when the base allows it and at least one slip kind is chosen. For
		/// example, if the base returns true but paid, not paid and non-payroll are all false, the
		/// result is false; if any one of them is true, the result is true.
		/// </summary>
		public override bool EnableOKButton {
			get {
				if (!base.EnableOKButton) {
					return false;
                } else if (!this.IncludeNonPayrollActivities && !this.IncludeNotPaidToEmployees 
                        && !this.IncludePaidToEmployees) {
                    return false;
                } else {
                    return true;
                }
			}
		}
		public bool IncludePaidToEmployees {
			get { return base.ReportOptions.GetCheckBoxOption(RT_TIME_PAIDTOEMP);  }
			set {        base.ReportOptions.SetCheckBoxOption(RT_TIME_PAIDTOEMP, value);}
		}
		public bool IncludeNotPaidToEmployees {
			get { return base.ReportOptions.GetCheckBoxOption(RT_TIME_NOTPAIDTOEMP);  }
			set {        base.ReportOptions.SetCheckBoxOption(RT_TIME_NOTPAIDTOEMP, value);}
		}
		public bool IncludeNonPayrollActivities {
			get { return base.ReportOptions.GetCheckBoxOption(RT_TIME_NONPAYROLL);  }
			set {        base.ReportOptions.SetCheckBoxOption(RT_TIME_NONPAYROLL, value);}
		}

		#region Public Overridden Methods
		/// <summary>
		/// The base defaults are applied first and then all three slip kinds are switched on. This
		/// order means a fresh template passes the EnableOKButton check without the user touching
		/// these boxes.
		/// </summary>
		public override void InitAsDefaultTemplate() {
			base.InitAsDefaultTemplate();
			
			//  time selections common to Payroll
			this.IncludePaidToEmployees			= true;
			this.IncludeNotPaidToEmployees		= true;
			this.IncludeNonPayrollActivities	= true;
		}
		#endregion
	}
}

namespace Simply.Domain.Reports.TimeBilling.TBReports {
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;

	/// <summary>
	///  Supports TimeBilling Payroll Options.  Payroll adds another column to the present
	///  columns available for Time and Billing.  After creation, the PPersist service is
	///  also responsible for using DecoratedStringSelector to override certain column captions
	///  with more Entity Based column names.  
	/// </summary>
	public class TBPayrollActOptions : TBPayrollOptions {
		/// <summary>
		/// Activity-grouped payroll report. The title comes from the language table, as all the
		/// visible strings in this document do.
		/// </summary>
		public override string  ReportOptionsTitle			{ get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_TITLEACT_PRL"); } }
		/// <summary>
		/// Stored under check box 12, the same number this class passes to ActTBGrouping in
		/// TBReportGrouping.
		/// </summary>
		public bool IncludeInactive {
			get { return base.ReportOptions.GetCheckBoxOption(12);  }
			set { base.ReportOptions.SetCheckBoxOption(12, value);}
		}
		
		/// <summary>
		/// A new grouping object is built on every read, so no grouping instance is shared between
		/// callers.
		/// </summary>
		public override TBGroupingWithCategory TBReportGrouping { get { return new ActTBGrouping(12); } }
		/// <summary>
		/// These are the secondary groupings offered beside the main activity grouping: customer,
		/// employee and income. Activity is not listed here because it is already the main
		/// grouping.
		/// </summary>
		public override IBasicList CreateCategoryCollection() {
			//  create the collection of TBGrouping objects to correspond to the column IDs
			IBasicList categoryCollection = new BasicList<TBGroupingWithCategory>();
				categoryCollection.Add(new CustTBGrouping(15)); 
				categoryCollection.Add(new EmpTBGrouping(16)); 
				categoryCollection.Add(new IncTBGrouping(0)); 
            //  there are no longer projects
			return categoryCollection;
		}
		#region Public Overridden Methods
		/// <summary>
		/// Inactive items are off by default. This runs after the base has turned on all three slip
		/// kinds.
		/// </summary>
		public override void InitAsDefaultTemplate() {
			base.InitAsDefaultTemplate();
			IncludeInactive = false;
		}
		#endregion


		/// <summary>
		/// The summary and detail descriptors differ only in export key, title key and report ID:
		/// 315 for summary and 339 for detail. CreateReportTypeID returns the summary ID, 315.
		/// </summary>
		protected override ReportInfo CreateSummaryReportInfo() {
			return new TBPayrollReportInfo(this, "Expfiles", "TIMEACTSUM_FILE", "TimeRep", "TBR_ACTSUM", 315); 
		}
		protected override ReportInfo CreateDetailReportInfo() {
			return new TBPayrollReportInfo(this, "Expfiles", "TIMEACTDET_FILE", "TimeRep", "TBR_ACTDET", 339); 
		}
		protected override int CreateReportTypeID() {
			return 315;
		}
	}
}

namespace Simply.Domain.Reports.TimeBilling {
	using Simply.Framework.Domain.Reports;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.Common;
	
	/// <summary>
	/// Shared descriptor for all three payroll option classes. It ties the options to the payroll
	/// book, the payroll column set and the payroll builder.
	/// </summary>
	public class TBPayrollReportInfo : ReportInfoConcrete {
		public TBPayrollReportInfo() : base() {
		}

		public TBPayrollReportInfo(TBOptions option, string exportNameFile, string exportNameID, string reportTitleFile,
										string reportTitleID, int reportID) 
										: base(option, exportNameFile, exportNameID, reportTitleFile,
										       reportTitleID, reportID) {
		}

		/// <summary>
		/// Files these reports under the payroll book rather than time and billing.
		/// </summary>
		public override SIMPLY_BOOK_ID BookID { get { return SIMPLY_BOOK_ID.PAYROLL; } }	


		/// <summary>
		/// Returns a list with exactly one entry. TBPayrollReportBuilder reads
		/// ReportColumnsColl[0], so this entry must stay first. The time slip column is requested
		/// only for detail reports, that is, when IsSummary is false.
		/// </summary>
		public override IBasicList CreateReportColumnsColl() {
			IBasicList retVal = new BasicList<ReportColumns>();
			retVal.Add(new TBPayrollColumns((OptionsModel as TBOptions).IsSummary == false));
			return retVal;
		}

		public override ReportBuilder CreateReportBuilder() {
			return new TBPayrollReportBuilder();
		}
	}
}

namespace Simply.Domain.Reports.TimeBilling.TBReports {
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;

	/// <summary>
	///  Supports TimeBilling Payroll Options.  Payroll adds another column to the present
	///  columns available for Time and Billing.  After creation, the PPersist service is
	///  also responsible for using DecoratedStringSelector to override certain column captions
	///  with more Entity Based column names.  
	/// </summary>
	public class TBPayrollEmpOptions : TBPayrollOptions {
		/// <summary>
		/// Employee-grouped payroll report. Apart from the keys and IDs below, it is built the same
		/// way as the activity version.
		/// </summary>
		public override string  ReportOptionsTitle			{ get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_TITLEEMP_PRL"); } }
		/// <summary>
		/// Stored under check box 11, the same number passed to EmpTBGrouping in TBReportGrouping.
		/// </summary>
		public bool IncludeInactive {
			get { return base.ReportOptions.GetCheckBoxOption(11);  }
			set { base.ReportOptions.SetCheckBoxOption(11, value);}
		}
		public override TBGroupingWithCategory TBReportGrouping	{ get { return new EmpTBGrouping(11); } }
		public override IBasicList CreateCategoryCollection() {
			//  create the collection of TBGrouping objects to correspond to the column IDs
			IBasicList categoryCollection = new BasicList<TBGroupingWithCategory>();
				// The secondary groupings are activity, customer and income. Activity is given 17
				// here, while the activity-grouped report uses 12 for its main grouping.
				categoryCollection.Add(new ActTBGrouping(17)); 
				categoryCollection.Add(new CustTBGrouping(15)); 
				categoryCollection.Add(new IncTBGrouping(0));            
			return categoryCollection;
		}
		#region Public Overridden Methods
		public override void InitAsDefaultTemplate() {
			base.InitAsDefaultTemplate();
			this.IncludeInactive = false;
		}
		#endregion


		/// <summary>
		/// The summary ID is 314 and the detail ID is 338. CreateReportTypeID returns 314.
		/// </summary>
		protected override ReportInfo CreateSummaryReportInfo() {
			return new TBPayrollReportInfo(this, "Expfiles", "TIMEEMPSUM_FILE", "TimeRep", "TBR_EMPSUM", 314); 
		}
		protected override ReportInfo CreateDetailReportInfo() {
			return new TBPayrollReportInfo(this, "Expfiles", "TIMEEMPDET_FILE", "TimeRep", "TBR_EMPDET", 338); 
		}
		protected override int CreateReportTypeID() {
			return 314;
		}
	}
}

namespace Simply.Domain.Reports.TimeBilling.TBReports {
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;

	/// <summary>
	///  Supports TimeBilling Payroll Options.  Payroll adds another column to the present
	///  columns available for Time and Billing.  After creation, the PPersist service is
	///  also responsible for using DecoratedStringSelector to override certain column captions
    ///  with more Entity Based column names.  
	/// </summary>
	public class TBPayrollIncOptions : TBPayrollOptions {
		/// <summary>
		/// Income-grouped payroll report. It defines no IncludeInactive property, so no inactive
		/// check box is tied to this grouping.
		/// </summary>
		public override string  ReportOptionsTitle			{ get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_TITLEINC_PRL"); } }

		/// <summary>
		/// The main grouping is income. The other reports offer income only as a secondary
		/// grouping.
		/// </summary>
		public override TBGroupingWithCategory TBReportGrouping	{ get { return new IncTBGrouping(0); } }
		/// <summary>
		/// The secondary groupings are activity, employee and customer.
		/// </summary>
		public override IBasicList CreateCategoryCollection() {
			//  create the collection of TBGrouping objects to correspond to the column IDs
			IBasicList categoryCollection = new BasicList<TBGrouping>();
				categoryCollection.Add(new ActTBGrouping(17)); 
				categoryCollection.Add(new EmpTBGrouping(16)); 
				categoryCollection.Add(new CustTBGrouping(15));            
			return categoryCollection;
		}
		#region Public Overridden Methods
		/// <summary>
		/// Only the base defaults apply here, since this class has no inactive option of its own.
		/// </summary>
		public override void InitAsDefaultTemplate() {
			base.InitAsDefaultTemplate();
		}
		#endregion


		/// <summary>
		/// The summary ID is 316 and the detail ID is 340. CreateReportTypeID returns 316.
		/// </summary>
		protected override ReportInfo CreateSummaryReportInfo() {
			return new TBPayrollReportInfo(this, "Expfiles", "TIMEINCSUM_FILE", "TimeRep", "TBR_INCSUM", 316); 
		}
		protected override ReportInfo CreateDetailReportInfo() {
			return new TBPayrollReportInfo(this, "Expfiles", "TIMEINCDET_FILE", "TimeRep", "TBR_INCDET", 340); 
		}
		protected override int CreateReportTypeID() {
			return 316;
		}
	}
}

namespace Simply.Domain.Reports.TimeBilling {
	using System;
	using Sage.Simply.DataTypes;
	using Simply.Domain.Utility;

	/// <summary>
	/// Payroll column set that replaces the base time-and-billing columns with ten time, amount and
	/// percentage columns.
	/// </summary>
	public class TBPayrollColumns : TBColumns {
		/// <summary>
		/// Hides the base ColumnID. The values run from 0 to 9 in declaration order and must match
		/// the IDs given to SimplyReportColumn in InitDefault and the cases in the builder's
		/// switch, so reordering or inserting a member would break that matching.
		/// </summary>
		new public enum ColumnID {
								Actual				= 0,
                                PayrollTime         = Actual + 1,
                                PayrollPercent      ,
                                BillableTime		,
		                        BillablePct			,
		                        BillableAmt			,
								PayrollExpense    , 
								ProductRatio      , 
								InvoiceAmt        ,
								Effective         ,
		}

		public TBPayrollColumns(bool includeTimeSlipCol) : base(includeTimeSlipCol) { }
        
		/// <summary>
		/// After the base setup, each column gets two captions: one from the "rpt_options" table
		/// and a header from the "NET_rpt_options" table.
		/// </summary>
		public override void InitDefault() {
			base.InitDefault();

			String actualCaption			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_ACTUAL");
			String payrollCaption           = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_PAYROLLTIME");
			String payrollPercCaption       = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_PAYROLLPERC");
			String billCaption				= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_BILLABLETIME");
			String billPctCaption			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_BILLABLEPERC");
			String billAmtCaption			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_BILLABLEAMT");
			String payrollExpCaption        = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_PAYEXPENSE");
			String ratioCaption             = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_PRODUCTRATIO");
			String invAmtCaption			= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_INVOICEDAMT");
			String effCaption				= SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_TIMEPAY_EFFECTIVE");

			String actualCaptionHeader			= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_ACTUAL_HEADER");
            String payrollCaptionHeader           = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_PAYROLLTIME_HEADER");
            String payrollPercCaptionHeader       = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_PAYROLLPERC_HEADER");
			String billCaptionHeader				= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_BILLABLETIME_HEADER");
			String billPctCaptionHeader			= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_BILLABLEPERC_HEADER");
			String billAmtCaptionHeader			= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_BILLABLEAMT_HEADER");
			String payrollExpCaptionHeader			= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_PAYEXPENSE_HEADER");
			String ratioCaptionHeader				= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_PRODUCTRATIO_HEADER");
			String invAmtCaptionHeader			= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_INVOICEDAMT_HEADER");
			String effCaptionHeader				= SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_TIMEPAY_EFFECTIVE_HEADER");
	 
			// For each column the first two arguments equal its ColumnID value. For example,
			// PayrollExpense is 6, so its column is built with (6, 6, ...).
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(0,0,TimeWidth,actualCaption,actualCaptionHeader,HAlign.Right,HAlign.Right));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(1, 1, TimeWidth, payrollCaption, payrollCaptionHeader, HAlign.Right, HAlign.Right));
            this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(2, 2, PercentWidth, payrollPercCaption, payrollPercCaptionHeader, HAlign.Right, HAlign.Right, false));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(3, 3, TimeWidth, billCaption, billCaptionHeader, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(4, 4, PercentWidth, billPctCaption, billPctCaptionHeader, HAlign.Right, HAlign.Right, false));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(5, 5, AmountWidth, billAmtCaption, billAmtCaptionHeader, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(6, 6, AmountWidth, payrollExpCaption, payrollExpCaptionHeader, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(7, 7, PercentWidth, ratioCaption, ratioCaptionHeader, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(8, 8, AmountWidth, invAmtCaption, invAmtCaptionHeader, HAlign.Right, HAlign.Right));
			this.AllColumns.Add(new global::Simply.Domain.Data.SimplyReportColumn(9, 9, PercentWidth, effCaption, effCaptionHeader, HAlign.Right, HAlign.Right));

		}
		#region Public Overridden Methods

		/// <summary>
		/// The clone is constructed with the same time-slip flag, and CopyTo then copies the
		/// remaining state into it.
		/// </summary>
		public override object Clone() {
			TBPayrollColumns retVal = new TBPayrollColumns(this.m_includeTimeSlipCol);
			this.CopyTo(retVal);
			return retVal;
		}
		/// <summary>
		/// Two objects are equal only if they have exactly the same runtime type and the base
		/// comparison also holds. So a TBPayrollColumns never equals a plain TBColumns, even when
		/// the base fields match.
		/// </summary>
		public override bool Equals(object o) {
			if (o == null) {
				return false; 
			}
			if (this.GetType()	!=  o.GetType()) {
				return false;
			}
			if (base.Equals(o) == false) {
				return false;
			}

			return true;
		}
		/// <summary>
		/// Delegating to the base is consistent with Equals, because Equals adds only the type
		/// check on top of the base comparison.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		#endregion
 

	}
}

namespace Simply.Domain.Reports.TimeBilling {
    using System.Collections.Generic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataViewerFramework.Domain.DataSummary;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Simply.Domain.Data;
    using Simply.Framework.Domain.Reports;
    using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
    using System.Data;
    using System;

	public class TBPayrollReportBuilder : TBReportBuilder {
        /// <summary>
        /// The base columns come first, then the payroll columns in the order returned by
        /// CreateAllColumnsSorted.
        /// </summary>
        protected override List<Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn> CreateColumns() {
            TBOptions opts = this.OptionsModel as TBOptions;
            List<TableColumn> retVal;
            retVal = base.CreateColumns();


            // Reads the single column set that TBPayrollReportInfo.CreateReportColumnsColl puts at
            // index 0.
            IBasicList colRepColumns = ((ReportColumns)opts.ReportColumnsColl[0]).CreateAllColumnsSorted();
            // The six base columns are built once, before the loop. This lets each percentage
            // column point at the same column objects the loop adds, whatever order the sorted
            // list has.
            TimeColumn actTimeCol = this.ConvertToTimeColumn(this.FindSimplyColumn((int)TBPayrollColumns.ColumnID.Actual, colRepColumns), "ActualTime");
            TimeColumn prlTimeCol = this.ConvertToTimeColumn(this.FindSimplyColumn((int)TBPayrollColumns.ColumnID.PayrollTime, colRepColumns), "PrlTime");
            TimeColumn billTimeCol = this.ConvertToTimeColumn(this.FindSimplyColumn((int)TBPayrollColumns.ColumnID.BillableTime, colRepColumns), "BillTime");
            
            // The currency columns take the IncludeForeign flag from the options.
            DoubleColumn billAmtCol = this.ConvertToCurrencyColumn(this.FindSimplyColumn((int)TBPayrollColumns.ColumnID.BillableAmt, colRepColumns), "BillAmt", null, opts.IncludeForeign);
            DoubleColumn prlExpCol = this.ConvertToCurrencyColumn(this.FindSimplyColumn((int)TBPayrollColumns.ColumnID.PayrollExpense, colRepColumns), "PrlExp", null, opts.IncludeForeign);
            DoubleColumn invAmtCol = this.ConvertToCurrencyColumn(this.FindSimplyColumn((int)TBPayrollColumns.ColumnID.InvoiceAmt, colRepColumns), "Invoiced", null, opts.IncludeForeign);


            // Walks the chosen columns in sorted order and maps each ID to a viewer column.
            TableColumn simplyCol;
            foreach (SimplyReportColumn column in colRepColumns) {
                simplyCol = null;
                switch (column.ID) {
                    case ((int)TBPayrollColumns.ColumnID.Actual): simplyCol = actTimeCol; break;
                    case ((int)TBPayrollColumns.ColumnID.PayrollTime): simplyCol = prlTimeCol; break;
                    // Each percentage column is built from a pair of base columns. Payroll percent
                    // pairs payroll time with actual time, and billable percent pairs billable
                    // time with actual time. Product ratio pairs billable amount with payroll
                    // expense, and effective pairs invoiced amount with payroll expense.
                    case ((int)TBPayrollColumns.ColumnID.PayrollPercent): simplyCol = this.ConvertToPercentColumn(column, prlTimeCol, actTimeCol); break;
                    case ((int)TBPayrollColumns.ColumnID.BillableTime): simplyCol = billTimeCol; break;
                    case ((int)TBPayrollColumns.ColumnID.BillablePct): simplyCol = this.ConvertToPercentColumn(column, billTimeCol, actTimeCol); break;
                    case ((int)TBPayrollColumns.ColumnID.BillableAmt): simplyCol = billAmtCol; break;
                    case ((int)TBPayrollColumns.ColumnID.PayrollExpense): simplyCol = prlExpCol; break;
                    case ((int)TBPayrollColumns.ColumnID.ProductRatio): simplyCol = this.ConvertToPercentColumn(column, billAmtCol, prlExpCol); break;
                    case ((int)TBPayrollColumns.ColumnID.InvoiceAmt): simplyCol = invAmtCol; break;
                    case ((int)TBPayrollColumns.ColumnID.Effective): simplyCol = this.ConvertToPercentColumn(column, invAmtCol, prlExpCol); break;
                }
                // An ID that none of the cases match leaves simplyCol null, so that column is
                // skipped.
                if (simplyCol != null) {
                    retVal.Add(simplyCol);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Loads the report rows, and the loaded data list itself is returned as the row list.
        /// </summary>
        protected override IBasicList GetAllReportRows() {

            // The options are cast to TBPayrollOptions because the loader needs the three
            // slip-type flags, which only that class defines.
            TBPayrollOptions opts = this.OptionsModel as TBPayrollOptions;
            IBasicList sortCriteria = opts.ReportSortFilter.GetSortCriteria();
            IBasicList filterCriteria = opts.ReportSortFilter.GetFilterCriteria();
            IBasicList orderArray = opts.GetOrderArray();

            TimeBillingRptDataList dataList = new TimeBillingRptDataList();
            // Passes the date range, the sort, filter and order lists, and the company's part-code
            // sort setting. The last three arguments are the paid, not paid and non-payroll flags,
            // in that order.
            dataList.Load(opts.DateRange.StartDate, opts.DateRange.EndDate, sortCriteria, filterCriteria, orderArray,
                        CompOther.Instance.InventorySortByPartCode(), true, true, opts.IncludePaidToEmployees, 
                        opts.IncludeNotPaidToEmployees, opts.IncludeNonPayrollActivities);

            return dataList;
        }
	} 
}
