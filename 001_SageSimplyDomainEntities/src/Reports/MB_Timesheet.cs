/*
 * Wraps rows from the report data layer as domain entities for four reports: time billing,
 * timesheet, time allocation, and record lines. No entity stores values of its own. Every property
 * reads or writes a field on a holder object kept in TransientDHO, and that holder is either
 * created empty by the parameterless constructor or passed in by the list. Each list's Load
 * creates a DLO and calls it with ConnectionManager's GlobalOperation and the caller's options. It
 * then passes the returned holders to TransformDHOList, while TransformDHO turns one holder into
 * an entity by casting and wrapping it. TSAllocRptData also converts, sums and looks up values by
 * name for display.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess.Reports;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Pay-status codes compared against PayStatus. Only TB_PAID is tested in this file, so
	/// TB_NONE, TB_NOTPAID and any unlisted value all take the estimated-rate branch of the payroll
	/// calculations.
	/// </summary>
	public class TBConst
	{
		/// <summary>
		/// On preview, none of the controls affected, on print, if invoiced, regardless of paid-ness, this record is filtered
		/// </summary>
		public const int TB_NONE = 0;
		/// <summary>
		/// On preview, if invoiced, only paid-time will be displayed, on print, if invoiced, regardless of paid-ness, this record is filtered
		/// </summary>
		public const int TB_PAID = 1;
		/// <summary>
		/// On preview, if invoiced, only not paid-time will be displayed, on print, if invoiced, regardless of paid-ness, this record is filtered
		/// </summary>
		public const int TB_NOTPAID = 2;
	}

	/// <summary>
	/// Class TimeBillingRptData
	/// </summary>
	[System.Serializable()]
	public class TimeBillingRptData : TransientEntity
	{
		#region TimeBillingRptData constructor
		/// <summary>
		/// Gives a new row its own empty holder, so every property has something to read and write
		/// before any value is set.
		/// </summary>
		public TimeBillingRptData()
			: base()
		{
			// Setup the DHO.
			TimeBillingRptDataDHO timeBillingRptDataDho = new TimeBillingRptDataDHO();
			this.TransientDHO = timeBillingRptDataDho;
		}
		/// <summary>
		/// Used by TransformDHO when a list loads. The entity works directly on the given holder,
		/// so a setter changes that holder's field rather than a copy.
		/// </summary>
		public TimeBillingRptData(TimeBillingRptDataDHO dho)
			: base(dho)
		{
		}
		#endregion
	
		#region Properties

		public string Emp_sName 
		{
			get
			{
				return MyTransientDHO.EmpName;
			}
			set
			{
				MyTransientDHO.EmpName = value;
			}
		}
		public string Customr_sName 
		{
			get
			{
				return MyTransientDHO.CustName;
			}
			set
			{
				MyTransientDHO.CustName = value;
			}
		}
		/// <summary>
		/// Customer currency, kept in lCurrncyId. This is a different holder field from CurrId,
		/// which reads lCurrId.
		/// </summary>
		public Int32 CustCurrncyId
		{
			get
			{
				return MyTransientDHO.lCurrncyId;
			}
			set
			{
				MyTransientDHO.lCurrncyId = value;
			}
		}
		public string PartCode 
		{
			get
			{
				return MyTransientDHO.sPartCode;
			}
			set
			{
				MyTransientDHO.sPartCode = value;
			}
		}
		public string Invent_sName 
		{
			get
			{
				return MyTransientDHO.InventName;
			}
			set
			{
				MyTransientDHO.InventName = value;
			}
		}
		/// <summary>
		/// Row key from the holder's lId; the entity does not check it for uniqueness.
		/// </summary>
		public Int32 ID
		{
			get
			{
				return MyTransientDHO.lId;
			}
			set
			{
				MyTransientDHO.lId = value;
			}
		}
		public Int32 EmpId
		{
			get
			{
				return MyTransientDHO.lEmpId;
			}
			set
			{
				MyTransientDHO.lEmpId = value;
			}
		}
		public DateTime? Date
		{
			get
			{
				return MyTransientDHO.dtDate;
			}
			set
			{
				MyTransientDHO.dtDate = value;
			}
		}
		public string Source 
		{
			get
			{
				return MyTransientDHO.sSource;
			}
			set
			{
				MyTransientDHO.sSource = value;
			}
		}
		public Int32 CustId
		{
			get
			{
				return MyTransientDHO.lCustId;
			}
			set
			{
				MyTransientDHO.lCustId = value;
			}
		}
		public Int32 InventId
		{
			get
			{
				return MyTransientDHO.lInventId;
			}
			set
			{
				MyTransientDHO.lInventId = value;
			}
		}
		public Int16 Status
		{
			get
			{
				return MyTransientDHO.nStatus;
			}
			set
			{
				MyTransientDHO.nStatus = value;
			}
		}
		public Int32 CurrId
		{
			get
			{
				return MyTransientDHO.lCurrId;
			}
			set
			{
				MyTransientDHO.lCurrId = value;
			}
		}
		public Int32 ITRecId
		{
			get
			{
				return MyTransientDHO.lITRecId;
			}
			set
			{
				MyTransientDHO.lITRecId = value;
			}
		}
		/// <summary>
		/// ActTime, BillTime and PayTime are whole numbers. PayrollExpense treats PayTime as
		/// seconds by dividing it by 3600 to get hours.
		/// </summary>
		public Int32 ActTime
		{
			get
			{
				return MyTransientDHO.lActTime;
			}
			set
			{
				MyTransientDHO.lActTime = value;
			}
		}
		public Int32 BillTime
		{
			get
			{
				return MyTransientDHO.lBillTime;
			}
			set
			{
				MyTransientDHO.lBillTime = value;
			}
		}
		public double Amount
		{
			get
			{
				return MyTransientDHO.dAmount;
			}
			set
			{
				MyTransientDHO.dAmount = value;
			}
		}
		public double AmtInv
		{
			get
			{
				return MyTransientDHO.dAmtInv;
			}
			set
			{
				MyTransientDHO.dAmtInv = value;
			}
		}
		/// <summary>
		/// Input to PayrollExpense, which converts this value to hours.
		/// </summary>
		public Int32 PayTime
		{
			get
			{
				return MyTransientDHO.lPayTime;
			}
			set
			{
				MyTransientDHO.lPayTime = value;
			}
		}
		public Int16 PayRate
		{
			get
			{
				return MyTransientDHO.nPayRate;
			}
			set
			{
				MyTransientDHO.nPayRate = value;
			}
		}
		/// <summary>
		/// Selects the rate used by PayrollExpense: TB_PAID uses ActRate, and every other value
		/// uses EstRate.
		/// </summary>
		public Int16 PayStatus
		{
			get
			{
				return MyTransientDHO.nPayStatus;
			}
			set
			{
				MyTransientDHO.nPayStatus = value;
			}
		}
		public double EstRate
		{
			get
			{
				return MyTransientDHO.dEstRate;
			}
			set
			{
				MyTransientDHO.dEstRate = value;
			}
		}
		public double ActRate
		{
			get
			{
				return MyTransientDHO.dActRate;
			}
			set
			{
				MyTransientDHO.dActRate = value;
			}
		}
		/// <summary>
		/// Read-only value computed on every read and never stored in the holder. It multiplies the
		/// rate chosen by PayStatus by the hours in PayTime, then passes the result to
		/// MiscDll.DiscardDecs with the home currency's decimal count. For example, a paid row with
		/// ActRate 20 and PayTime 5400 gives 20 × 1.5 = 30 before the decimal step.
		/// </summary>
		public double PayrollExpense
		{
			get
			{
				if (this.PayStatus == TBConst.TB_PAID)
				{
					// The 3600d literal forces floating-point division. With an integer 3600, a
					// PayTime of 5400 would yield 1 hour instead of 1.5.
					return MiscDll.DiscardDecs((this.ActRate * (this.PayTime / 3600d)), Currencies.Instance.GetHomeCurrencyDec());   
				}
				else
				{
					return MiscDll.DiscardDecs((this.EstRate * (this.PayTime / 3600d)), Currencies.Instance.GetHomeCurrencyDec());    
				}
			}
		}
		#endregion

		#region Custom Methods

		#endregion

		#region My TransientDHO
		/// <summary>
		/// Casts the base TransientDHO on every access. The holder must be a TimeBillingRptDataDHO,
		/// because a direct cast to any other type throws InvalidCastException.
		/// </summary>
		public TimeBillingRptDataDHO MyTransientDHO
		{
			get
			{
				return (TimeBillingRptDataDHO)this.TransientDHO;
			}
		}
		#endregion
	}

	/// <summary>
	/// Class TimeBillingRptDataList
	/// </summary>
	public class TimeBillingRptDataList : TransientEntityList<TimeBillingRptData>
	{
		#region Public methods

		/// <summary>
		/// Does no filtering of its own. Every date, sort, filter, order and include flag goes
		/// unchanged to TimeBillingRptDataDLO.Load over the shared GlobalOperation, and the holders
		/// it returns are wrapped through TransformDHO.
		/// </summary>
		public void Load(DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria, IBasicList orderByArray, bool sortByPartCode, bool includeInvoiced, bool includeUnInvoiced, bool includePaid, bool includeNotPaid, bool includeNonPayroll)
		{
			TimeBillingRptDataDLO timeBillingRptDataDLO = new TimeBillingRptDataDLO();
			base.TransformDHOList(timeBillingRptDataDLO.Load(ConnectionManager.Instance.GlobalOperation, startDate, endDate, sortCriteria, filterCriteria, orderByArray, sortByPartCode, includeInvoiced, includeUnInvoiced, includePaid, includeNotPaid, includeNonPayroll));
		}
 

		/// <summary>
		/// Builds an empty list of the same type and lets the base CopyTo fill it. The return type
		/// is object, so callers must cast the result back to TimeBillingRptDataList.
		/// </summary>
		public override object Clone()
		{
			TimeBillingRptDataList clone = new TimeBillingRptDataList();
			this.CopyTo(clone);
			return clone;
		}
		#endregion

		#region BusinessCollection
		/// <summary>
		/// Called for each loaded holder. A holder of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		protected override TimeBillingRptData TransformDHO(TransientDHO dho)
		{
			TimeBillingRptDataDHO timeBillingRptDataDho = (TimeBillingRptDataDHO)dho;
			return new TimeBillingRptData(timeBillingRptDataDho);
		}
		#endregion
	}
}

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Class TimeSheetRptData
	/// </summary>
	public class TimeSheetRptData : TransientEntity
	{
		#region TimeSheet constructor
		/// <summary>
		/// Same holder pattern as TimeBillingRptData, but this class has no Serializable attribute
		/// and no computed members; every property is a direct pass-through.
		/// </summary>
		public TimeSheetRptData()
			: base()
		{
			// Setup the DHO.
			TimeSheetRptDataDHO timeSheetRptDataDho = new TimeSheetRptDataDHO();
			this.TransientDHO = timeSheetRptDataDho;
		}
		public TimeSheetRptData(TimeSheetRptDataDHO dho)
			: base(dho)
		{
		}
		#endregion
	
		#region Properties

		/// <summary>
		/// Reads the holder's sName field.
		/// </summary>
		public String Name 
		{
			get
			{
				return MyTransientDHO.sName;
			}
			set
			{
				MyTransientDHO.sName = value;
			}
		}
		public Int32 ID
		{
			get
			{
				return MyTransientDHO.lId;
			}
			set
			{
				MyTransientDHO.lId = value;
			}
		}
		public Int32 EmpId
		{
			get
			{
				return MyTransientDHO.lEmpId;
			}
			set
			{
				MyTransientDHO.lEmpId = value;
			}
		}
		public DateTime? Date
		{
			get
			{
				return MyTransientDHO.dtDate;
			}
			set
			{
				MyTransientDHO.dtDate = value;
			}
		}
		public string Source 
		{
			get
			{
				return MyTransientDHO.sSource;
			}
			set
			{
				MyTransientDHO.sSource = value;
			}
		}
		public Int32 CustId
		{
			get
			{
				return MyTransientDHO.lCustId;
			}
			set
			{
				MyTransientDHO.lCustId = value;
			}
		}
		public Int32 InventId
		{
			get
			{
				return MyTransientDHO.lInventId;
			}
			set
			{
				MyTransientDHO.lInventId = value;
			}
		}
		public Int16 Status
		{
			get
			{
				return MyTransientDHO.nStatus;
			}
			set
			{
				MyTransientDHO.nStatus = value;
			}
		}
		public Int32 CurrId
		{
			get
			{
				return MyTransientDHO.lCurrId;
			}
			set
			{
				MyTransientDHO.lCurrId = value;
			}
		}
		public Int32 ITRecId
		{
			get
			{
				return MyTransientDHO.lITRecId;
			}
			set
			{
				MyTransientDHO.lITRecId = value;
			}
		}
		public Int32 ActTime
		{
			get
			{
				return MyTransientDHO.lActTime;
			}
			set
			{
				MyTransientDHO.lActTime = value;
			}
		}
		public Int32 BillTime
		{
			get
			{
				return MyTransientDHO.lBillTime;
			}
			set
			{
				MyTransientDHO.lBillTime = value;
			}
		}
		public double Amount
		{
			get
			{
				return MyTransientDHO.dAmount;
			}
			set
			{
				MyTransientDHO.dAmount = value;
			}
		}
		public double AmtInv
		{
			get
			{
				return MyTransientDHO.dAmtInv;
			}
			set
			{
				MyTransientDHO.dAmtInv = value;
			}
		}
		public Int32 PayTime
		{
			get
			{
				return MyTransientDHO.lPayTime;
			}
			set
			{
				MyTransientDHO.lPayTime = value;
			}
		}
		public Int16 PayRate
		{
			get
			{
				return MyTransientDHO.nPayRate;
			}
			set
			{
				MyTransientDHO.nPayRate = value;
			}
		}
		public Int16 PayStatus
		{
			get
			{
				return MyTransientDHO.nPayStatus;
			}
			set
			{
				MyTransientDHO.nPayStatus = value;
			}
		}
		public double EstRate
		{
			get
			{
				return MyTransientDHO.dEstRate;
			}
			set
			{
				MyTransientDHO.dEstRate = value;
			}
		}
		public double ActRate
		{
			get
			{
				return MyTransientDHO.dActRate;
			}
			set
			{
				MyTransientDHO.dActRate = value;
			}
		}
		#endregion

		#region Custom Methods

		#endregion

		#region My TransientDHO
		public TimeSheetRptDataDHO MyTransientDHO
		{
			get
			{
				return (TimeSheetRptDataDHO)this.TransientDHO;
			}
		}
		#endregion
	}

	/// <summary>
	/// Class TimeSheetRptDataList
	/// </summary>
	public class TimeSheetRptDataList : TransientEntityList<TimeSheetRptData>
	{
		#region Public methods

		/// <summary>
		/// Takes only a date range and the sort and filter lists. Both go straight to
		/// TimeSheetRptDataDLO over GlobalOperation.
		/// </summary>
		public void Load(DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			TimeSheetRptDataDLO timeSheetRptDataDLO = new TimeSheetRptDataDLO();
			base.TransformDHOList(timeSheetRptDataDLO.Load(ConnectionManager.Instance.GlobalOperation, startDate, endDate, sortCriteria, filterCriteria));
		}

		public override object Clone()
		{
			TimeSheetRptDataList clone = new TimeSheetRptDataList();
			this.CopyTo(clone);
			return clone;
		}
		#endregion

		#region BusinessCollection
		/// <summary>
		/// Cast-and-wrap step for each holder; a holder that is not a TimeSheetRptDataDHO throws
		/// InvalidCastException.
		/// </summary>
		protected override TimeSheetRptData TransformDHO(TransientDHO dho)
		{
			TimeSheetRptDataDHO timeSheetRptDataDho = (TimeSheetRptDataDHO)dho;
			return new TimeSheetRptData(timeSheetRptDataDho);
		}
		#endregion
	}
}

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Class TSAllocRptData
	/// </summary>
	[System.Serializable()]
	public class TSAllocRptData : TransientEntity, IPropValLookup
	{
		#region TSAllocRpt constructor
		/// <summary>
		/// Gives a new row an empty TSAllocRptDataDHO. Rows built this way can serve as totals that
		/// Add accumulates into.
		/// </summary>
		public TSAllocRptData()
			: base()
		{
			// Setup the DHO.
			TSAllocRptDataDHO tsAllocRptDataDho = new TSAllocRptDataDHO();
			this.TransientDHO = tsAllocRptDataDho;
		}
		public TSAllocRptData(TSAllocRptDataDHO dho)
			: base(dho)
		{
		}
		#endregion
	
		#region Properties

		public Int32 ProjId
		{
			get
			{
				return MyTransientDHO.lProjId;
			}
			set
			{
				MyTransientDHO.lProjId = value;
			}
		}
		public Int32 ID
		{
			get
			{
				return MyTransientDHO.lId;
			}
			set
			{
				MyTransientDHO.lId = value;
			}
		}
		public String EmpName 
		{
			get
			{
				return MyTransientDHO.sEmpName;
			}
			set
			{
				MyTransientDHO.sEmpName = value;
			}
		}
		/// <summary>
		/// Reads the holder's sName field.
		/// </summary>
		public String ProjectName 
		{
			get
			{
				return MyTransientDHO.sName;
			}
			set
			{
				MyTransientDHO.sName = value;
			}
		}
		/// <summary>
		/// Always returns an empty string and has no setter or holder field. GetPropertyValue can
		/// still return it when asked for "NoValue".
		/// </summary>
		public String NoValue
		{
			get
			{
				return "";
			}
		}
		public String Source 
		{
			get
			{
				return MyTransientDHO.sSource;
			}
			set
			{
				MyTransientDHO.sSource = value;
			}
		}
		public DateTime? Date
		{
			get
			{
				return MyTransientDHO.dtDate;
			}
			set
			{
				MyTransientDHO.dtDate = value;
			}
		}
		public Int32 CurrId
		{
			get
			{
				return MyTransientDHO.lCurrId;
			}
			set
			{
				MyTransientDHO.lCurrId = value;
			}
		}
		/// <summary>
		/// ActTime, BillTime and PayTime map to the holder's t-prefixed fields. PrepForDisplay
		/// treats PayTime as seconds.
		/// </summary>
		public Int32 ActTime
		{
			get
			{
				return MyTransientDHO.tActTime;
			}
			set
			{
				MyTransientDHO.tActTime = value;
			}
		}
		public Int32 BillTime
		{
			get
			{
				return MyTransientDHO.tBillTime;
			}
			set
			{
				MyTransientDHO.tBillTime = value;
			}
		}
		/// <summary>
		/// Holds the amount in the row's own currency until PrepForDisplay replaces it with the
		/// home-currency amount.
		/// </summary>
		public double BillAmt
		{
			get
			{
				return MyTransientDHO.dBillAmt;
			}
			set
			{
				MyTransientDHO.dBillAmt = value;
			}
		}
		public Int32 PayTime
		{
			get
			{
				return MyTransientDHO.tPayTime;
			}
			set
			{
				MyTransientDHO.tPayTime = value;
			}
		}
		public double ActRate
		{
			get
			{
				return MyTransientDHO.dActRate;
			}
			set
			{
				MyTransientDHO.dActRate = value;
			}
		}
		/// <summary>
		/// Holds a rate on load, but PrepForDisplay overwrites it with the payroll amount. Add then
		/// sums it as an amount.
		/// </summary>
		public double EstRate
		{
			get
			{
				return MyTransientDHO.dEstRate;
			}
			set
			{
				MyTransientDHO.dEstRate = value;
			}
		}
		/// <summary>
		/// PrepForDisplay compares this with TB_PAID to choose between ActRate and EstRate.
		/// </summary>
		public Int16 PayStatus
		{
			get
			{
				return MyTransientDHO.nPayStatus;
			}
			set
			{
				MyTransientDHO.nPayStatus = value;
			}
		}
		public Int32 EmpId
		{
			get
			{
				return MyTransientDHO.lEmpId;
			}
			set
			{
				MyTransientDHO.lEmpId = value;
			}
		}
		#endregion

		#region Custom Methods

		#endregion

		#region My TransientDHO
		/// <summary>
		/// Direct cast of the base holder on each access; it requires a TSAllocRptDataDHO.
		/// </summary>
		public TSAllocRptDataDHO MyTransientDHO
		{
			get
			{
				return (TSAllocRptDataDHO)this.TransientDHO;
			}
		}
		#endregion

		#region Utility Methods

		/// <summary>
		/// Rewrites two fields in place. EstRate becomes the payroll amount (rate times PayTime
		/// hours, reduced to home-currency decimals), and BillAmt becomes home currency when CurrId
		/// differs from the home currency. Because the inputs are overwritten, a row must pass
		/// through here only once: a second call would multiply BillAmt by the rate again and treat
		/// the payroll amount as a rate. For example, an unpaid row with EstRate 15 and PayTime
		/// 7200 gets EstRate 30. A foreign BillAmt of 100 with exchangeRate 1.3 becomes 130.
		/// </summary>
		public void PrepForDisplay(double exchangeRate)
		{
			// Same paid/unpaid rule as TimeBillingRptData.PayrollExpense: ActRate for TB_PAID, and
			// EstRate otherwise.
			double payroll = 0;
			//update rates depending on paid or not paid info
			if (this.PayStatus == TBConst.TB_PAID)
			{
				payroll = MiscDll.DiscardDecs((this.ActRate * (this.PayTime / 3600d)), Currencies.Instance.GetHomeCurrencyDec());   
			}
			else
			{
				payroll = MiscDll.DiscardDecs((this.EstRate * (this.PayTime / 3600d)), Currencies.Instance.GetHomeCurrencyDec());    
			}


			//convert amts
			//convert bill amt
			double costBillAmt = this.BillAmt;
			// Home-currency rows keep BillAmt as loaded and ignore exchangeRate completely.
			if (this.CurrId != CompOther.Instance.HomeCurrencyID)
			{
				costBillAmt = MiscDll.DiscardDecs((this.BillAmt * exchangeRate), Currencies.Instance.GetHomeCurrencyDec());
			}


			//set local variables
			this.BillAmt = costBillAmt;
			// ActRate and PayStatus stay unchanged, so the row still shows which rate produced the
			// payroll value.
			this.EstRate = payroll;
		}

		#endregion

		/// <summary>
		/// Adds the given row's ActTime, PayTime, BillAmt, EstRate and BillTime to this row. IDs,
		/// names, dates, ActRate and PayStatus stay as they are on this row. EstRate is summed as
		/// an amount, which is meaningful once PrepForDisplay has run on each row. For example,
		/// ActTime 3600 plus 1800 gives 5400. The given row is not modified.
		/// </summary>
		public void Add(Sage.Simply.Domain.Entities.Reports.TSAllocRptData data)
		{
			this.ActTime += data.ActTime;
			this.PayTime += data.PayTime;
			this.BillAmt += data.BillAmt;
			this.EstRate += data.EstRate;
			this.BillTime += data.BillTime;
		}

		/// <summary>
		/// Name-to-value lookup through a switch on exact, case-sensitive property names, returning
		/// value types boxed. If a property is renamed, its case string must change too. Otherwise
		/// requests for the new name fall to the reflection path in the default branch.
		/// </summary>
		public object GetPropertyValue(string property)
		{
			switch(property)
			{
				case "ProjId": return this.ProjId;
				case "ID": return this.ID;
				case "EmpName": return this.EmpName;
				case "ProjectName": return this.ProjectName;
				case "NoValue": return this.NoValue;
				case "Source": return this.Source;
				case "Date": return this.Date;
				case "CurrId": return this.CurrId;
				case "ActTime": return this.ActTime;
				case "BillTime": return this.BillTime;
				case "BillAmt": return this.BillAmt;
				case "PayTime": return this.PayTime;
				case "ActRate": return this.ActRate;
				case "EstRate": return this.EstRate;
				case "PayStatus": return this.PayStatus;
				case "EmpId": return this.EmpId;
				
				// Any name not listed above, including differences only in case, goes to
				// GetPropertyByReflectionAndAssert with this row and the name.
				default: return Sage.Simply.DataViewerFramework.Data.PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this,property);
			}
		}
	}


	/// <summary>
	/// Class TSAllocRptDataList
	/// </summary>
	public class TSAllocRptDataList : TransientEntityList<TSAllocRptData>
	{
		#region Public methods

		/// <summary>
		/// Besides the dates, sort and filter lists and the employee-order flag, this passes
		/// SimplyLanguage.Instance.UseFrench() to the DLO, so the load depends on the language
		/// active at call time.
		/// </summary>
		public void Load(DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria, bool orderByEmp)
		{
			TSAllocRptDataDLO tsAllocRptDataDLO = new TSAllocRptDataDLO();
			base.TransformDHOList(tsAllocRptDataDLO.Load(ConnectionManager.Instance.GlobalOperation, startDate, endDate, sortCriteria, filterCriteria, orderByEmp, SimplyLanguage.Instance.UseFrench()));
		}

		public override object Clone()
		{
			TSAllocRptDataList clone = new TSAllocRptDataList();
			this.CopyTo(clone);
			return clone;
		}
		#endregion

		#region BusinessCollection
		/// <summary>
		/// Wraps each loaded TSAllocRptDataDHO; any other holder type throws InvalidCastException
		/// on the cast.
		/// </summary>
		protected override TSAllocRptData TransformDHO(TransientDHO dho)
		{
			TSAllocRptDataDHO tsAllocRptDataDho = (TSAllocRptDataDHO)dho;
			return new TSAllocRptData(tsAllocRptDataDho);
		}
		#endregion
	}
}


namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Class ITRecLineRptData
	/// </summary>
	public class ITRecLineRptData : TransientEntity
	{
		#region ITRecLine constructor
		/// <summary>
		/// Same holder pattern as the other entities. Every member of this class is a pass-through
		/// to ITRecLineRptDataDHO.
		/// </summary>
		public ITRecLineRptData()
			: base()
		{
			// Setup the DHO.
			ITRecLineRptDataDHO iTRecLineRptDataDho = new ITRecLineRptDataDHO();
			this.TransientDHO = iTRecLineRptDataDho;
		}
		public ITRecLineRptData(ITRecLineRptDataDHO dho)
			: base(dho)
		{
		}
		#endregion
	
		#region Properties

		public Int32 ITRecId
		{
			get
			{
				return MyTransientDHO.lITRecId;
			}
			set
			{
				MyTransientDHO.lITRecId = value;
			}
		}
		/// <summary>
		/// Int16 line number from the holder's nLineNum.
		/// </summary>
		public Int16 LineNum
		{
			get
			{
				return MyTransientDHO.nLineNum;
			}
			set
			{
				MyTransientDHO.nLineNum = value;
			}
		}
		public String Source
		{
			get
			{
				return MyTransientDHO.sSource;
			}
			set
			{
				MyTransientDHO.sSource = value;
			}
		}
		public Int32 InventId
		{
			get
			{
				return MyTransientDHO.lInventId;
			}
			set
			{
				MyTransientDHO.lInventId = value;
			}
		}
		public Int32 AcctId
		{
			get
			{
				return MyTransientDHO.lAcctId;
			}
			set
			{
				MyTransientDHO.lAcctId = value;
			}
		}
		public double Qty
		{
			get
			{
				return MyTransientDHO.dQty;
			}
			set
			{
				MyTransientDHO.dQty = value;
			}
		}
		public double Price
		{
			get
			{
				return MyTransientDHO.dPrice;
			}
			set
			{
				MyTransientDHO.dPrice = value;
			}
		}
		public double Amt
		{
			get
			{
				return MyTransientDHO.dAmt;
			}
			set
			{
				MyTransientDHO.dAmt = value;
			}
		}
		public double Cost
		{
			get
			{
				return MyTransientDHO.dCost;
			}
			set
			{
				MyTransientDHO.dCost = value;
			}
		}
		public double Rev
		{
			get
			{
				return MyTransientDHO.dRev;
			}
			set
			{
				MyTransientDHO.dRev = value;
			}
		}
		/// <summary>
		/// TsfIn, VarLine, Reversal, Service, DefPrc and DefBsPric are stored Boolean flags that
		/// the entity returns without interpreting.
		/// </summary>
		public Boolean TsfIn
		{
			get
			{
				return MyTransientDHO.bTsfIn;
			}
			set
			{
				MyTransientDHO.bTsfIn = value;
			}
		}
		public Boolean VarLine
		{
			get
			{
				return MyTransientDHO.bVarLine;
			}
			set
			{
				MyTransientDHO.bVarLine = value;
			}
		}
		public Boolean Reversal
		{
			get
			{
				return MyTransientDHO.bReversal;
			}
			set
			{
				MyTransientDHO.bReversal = value;
			}
		}
		public Boolean Service
		{
			get
			{
				return MyTransientDHO.bService;
			}
			set
			{
				MyTransientDHO.bService = value;
			}
		}
		public Int32 AcctDptId
		{
			get
			{
				return MyTransientDHO.lAcctDptId;
			}
			set
			{
				MyTransientDHO.lAcctDptId = value;
			}
		}
		public Int32 InvLocId
		{
			get
			{
				return MyTransientDHO.lInvLocId;
			}
			set
			{
				MyTransientDHO.lInvLocId = value;
			}
		}
		public Boolean DefPrc
		{
			get
			{
				return MyTransientDHO.bDefPrc;
			}
			set
			{
				MyTransientDHO.bDefPrc = value;
			}
		}
		public Int32 PrcListId
		{
			get
			{
				return MyTransientDHO.lPrcListId;
			}
			set
			{
				MyTransientDHO.lPrcListId = value;
			}
		}
		/// <summary>
		/// BasePrice and LineDisc are returned as stored. Nothing here derives Price or Amt from
		/// them.
		/// </summary>
		public double BasePrice
		{
			get
			{
				return MyTransientDHO.dBasePrice;
			}
			set
			{
				MyTransientDHO.dBasePrice = value;
			}
		}
		public double LineDisc
		{
			get
			{
				return MyTransientDHO.dLineDisc;
			}
			set
			{
				MyTransientDHO.dLineDisc = value;
			}
		}
		public Boolean DefBsPric
		{
			get
			{
				return MyTransientDHO.bDefBsPric;
			}
			set
			{
				MyTransientDHO.bDefBsPric = value;
			}
		}
		#endregion

		#region Custom Methods

		#endregion

		#region My TransientDHO
		public ITRecLineRptDataDHO MyTransientDHO
		{
			get
			{
				return (ITRecLineRptDataDHO)this.TransientDHO;
			}
		}
		#endregion
	}

	/// <summary>
	/// Class ITRecLineRptDataList
	/// </summary>
	public class ITRecLineRptDataList : TransientEntityList<ITRecLineRptData>
	{
		#region Public methods

		/// <summary>
		/// The single integer is the only selection input. The DLO receives it with
		/// GlobalOperation, and this method applies no date, sort or filter criteria.
		/// </summary>
		public void Load(int ITRecID)
		{
			ITRecLineRptDataDLO iTRecLineRptDataDLO = new ITRecLineRptDataDLO();
			base.TransformDHOList(iTRecLineRptDataDLO.Load(ConnectionManager.Instance.GlobalOperation, ITRecID));
		}

		public override object Clone()
		{
			ITRecLineRptDataList clone = new ITRecLineRptDataList();
			this.CopyTo(clone);
			return clone;
		}
		#endregion

		#region BusinessCollection
		/// <summary>
		/// Cast-and-wrap for each loaded holder; the holder must be an ITRecLineRptDataDHO.
		/// </summary>
		protected override ITRecLineRptData TransformDHO(TransientDHO dho)
		{
			ITRecLineRptDataDHO iTRecLineRptDataDho = (ITRecLineRptDataDHO)dho;
			return new ITRecLineRptData(iTRecLineRptDataDho);
		}
		#endregion
	}
}
