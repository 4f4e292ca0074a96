/*
 * Base class for the column layouts of the time slip allocation reports. It builds localized
 * two-line headers from a qualifier string, a line break and then the "time" or "amount" string.
 * It also declares abstract column positions that each derived layout must return. The name-column
 * width constants come in a summary and a detail pair.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Support;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc 
{
	public abstract class TimeSlipAllocReportColumns : ReportColumns
	{


        /// <summary>
        /// Width constants for the name column in summary and detail layouts; the derived layout
        /// picks the one that matches its report kind.
        /// </summary>
        protected const int TSNameSumWidth = 35;
        protected const int TSNameDetWidth = 25;

		protected TimeSlipAllocReportColumns()
			: base()
		{

		}

        
		#region properties
		protected string ActualTimeHeader
		{
			get
			{
				// Both resource strings are read on each get and joined with Environment.NewLine,
				// so the header takes two lines, the qualifier above "time".
				return SimplyLanguage.Instance.GetString("TimeRep", "TBR_ACTUAL") + Environment.NewLine +
					SimplyLanguage.Instance.GetString("TimeRep", "TBR_TIME");
			}
		}

		protected string BillableTimeHeader
		{
			get
			{
				return SimplyLanguage.Instance.GetString("TimeRep", "TBR_BILLABLE") + Environment.NewLine +
				  SimplyLanguage.Instance.GetString("TimeRep", "TBR_TIME");
			}
		}

		protected string PayrollTimeHeader
		{
			get
			{
				// The payroll headers use the TBR_PRLTIME_STR qualifier for both the time and the
				// amount columns; only the second line differs.
				return SimplyLanguage.Instance.GetString("TimeRep", "TBR_PRLTIME_STR") + Environment.NewLine +
					SimplyLanguage.Instance.GetString("TimeRep", "TBR_TIME");
			}
		}

		protected string BillableAmountHeader
		{
			get
			{
				return SimplyLanguage.Instance.GetString("TimeRep", "TBR_BILLABLE") + Environment.NewLine + 
                    SimplyLanguage.Instance.GetString("TimeRep", "TBR_AMOUNT");
			}
		}

		protected string PayrollAmountHeader
		{
			get
			{
				return SimplyLanguage.Instance.GetString("TimeRep", "TBR_PRLTIME_STR") + Environment.NewLine +
					SimplyLanguage.Instance.GetString("TimeRep", "TBR_AMOUNT");
			}
		}

		/// <summary>
		/// Abstract column positions; each derived layout returns where its time, amount and name
		/// columns sit in its own column order.
		/// </summary>
		public abstract int ActualTimeCol { get;}

		public abstract int BillableTimeCol { get;}

		public abstract int PayrollTimeCol { get;}

		public abstract int BillableAmountCol {get;}

		public abstract int PayrollAmountCol {get;}

		public abstract int NameCol {get;}
		#endregion

		
		
	}
}
