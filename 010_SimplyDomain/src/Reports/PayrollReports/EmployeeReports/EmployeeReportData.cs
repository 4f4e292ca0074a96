/*
 * Per-row payroll values for employee reports, looked up by name through GetPropertyValue. The
 * method matches fixed property names to fields and sends any other name to a reflection helper.
 * Income and deduction amounts live in dictionaries keyed by ID, filled by subclasses through the
 * exposed dictionaries and read back through getters that return zero for unknown IDs. Subclasses
 * extend the lookup by handling their own names first and calling this version for the rest.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using System;
using System.Collections.Generic;
namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
	[Serializable]
	public abstract class EmployeeReportData : IPropValLookup, IPenEarnings
	{
		private bool m_vacationRetained;
		private int m_recordID;
		private string m_name;
		private short m_payPeriod;
		private double m_gross;
		private double m_withheld;
		private double m_netPay;
		private double m_qTipFromSales;
		private double m_qTipOther;
		/// <summary>
		/// True when the row has no pension earnings; PenEarningsColumn and PenEarningsSummary use
		/// it to show text instead of a number and to leave the row out of totals.
		/// </summary>
		private bool m_noPenEarn;
		private double m_penEarn;
		private double m_eiEarns;
		private double m_eiInsEarns;
		private double m_qPipEarns;
		/// <summary>
		/// Keyed by income ID. Callers add and overwrite entries through IncomeAmounts, since the
		/// property exposes the live dictionary rather than a copy.
		/// </summary>
		private Dictionary<int, double> m_incomeAmounts = new Dictionary<int, double>();
		private Dictionary<int, double> m_deductAmounts = new Dictionary<int, double>();
		public bool VacationRetained
		{
			get
			{
				return this.m_vacationRetained;
			}
			set
			{
				this.m_vacationRetained = value;
			}
		}
		public int RecordID
		{
			get
			{
				return this.m_recordID;
			}
			set
			{
				this.m_recordID = value;
			}
		}
		public string RecordName
		{
			get
			{
				return this.m_name;
			}
			set
			{
				this.m_name = value;
			}
		}
		public short PayPeriod
		{
			get
			{
				return this.m_payPeriod;
			}
			set
			{
				this.m_payPeriod = value;
			}
		}
		public double Gross
		{
			get
			{
				return this.m_gross;
			}
			set
			{
				this.m_gross = value;
			}
		}
		public double WithHeld
		{
			get
			{
				return this.m_withheld;
			}
			set
			{
				this.m_withheld = value;
			}
		}
		public double NetPay
		{
			get
			{
				return this.m_netPay;
			}
			set
			{
				this.m_netPay = value;
			}
		}
		public double QTipFromSales
		{
			get
			{
				return this.m_qTipFromSales;
			}
			set
			{
				this.m_qTipFromSales = value;
			}
		}
		public double QTipOther
		{
			get
			{
				return this.m_qTipOther;
			}
			set
			{
				this.m_qTipOther = value;
			}
		}
		public double PenEarn
		{
			get
			{
				return this.m_penEarn;
			}
			set
			{
				this.m_penEarn = value;
			}
		}
		/// <summary>
		/// Virtual so subclasses can decide the flag differently; the report cell and summary code
		/// reach it through this property.
		/// </summary>
		public virtual bool NoPenEarn
		{
			get
			{
				return this.m_noPenEarn;
			}
			set
			{
				this.m_noPenEarn = value;
			}
		}
		public double EIEarns
		{
			get
			{
				return this.m_eiEarns;
			}
			set
			{
				this.m_eiEarns = value;
			}
		}
		public double EIInsEarns
		{
			get
			{
				return this.m_eiInsEarns;
			}
			set
			{
				this.m_eiInsEarns = value;
			}
		}
		public double QPIPInsEarns
		{
			get
			{
				return this.m_qPipEarns;
			}
			set
			{
				this.m_qPipEarns = value;
			}
		}
		public Dictionary<int, double> IncomeAmounts
		{
			get
			{
				return this.m_incomeAmounts;
			}
		}
		public Dictionary<int, double> DeductAmounts
		{
			get
			{
				return this.m_deductAmounts;
			}
		}
		/// <summary>
		/// Names are matched exactly, including case. Value types come back boxed, so a double
		/// column receives a boxed double.
		/// </summary>
		public virtual object GetPropertyValue(string property)
		{
			object result;
			switch (property)
			{
			case "VacationRetained":
				result = this.VacationRetained;
				break;
			case "RecordID":
				result = this.RecordID;
				break;
			case "RecordName":
				result = this.RecordName;
				break;
			case "PayPeriod":
				result = this.PayPeriod;
				break;
			case "Gross":
				result = this.Gross;
				break;
			case "WithHeld":
				result = this.WithHeld;
				break;
			case "NetPay":
				result = this.NetPay;
				break;
			case "QTipFromSales":
				result = this.QTipFromSales;
				break;
			case "QTipOther":
				result = this.QTipOther;
				break;
			case "PenEarn":
				result = this.PenEarn;
				break;
			case "NoPenEarn":
				result = this.NoPenEarn;
				break;
			case "EIEarns":
				result = this.EIEarns;
				break;
			case "EIInsEarns":
				result = this.EIInsEarns;
				break;
			case "QPIPInsEarns":
				result = this.QPIPInsEarns;
				break;
			// Any name not listed is resolved through the reflection helper, which lets subclass
			// properties work even without a case of their own.
			default:
				result = PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
				break;
			}
			return result;
		}
		/// <summary>
		/// A missing ID gives 0.0, the same as a stored zero. For example, GetIncomeAmount(4) +
		/// GetIncomeAmount(5) is safe to add even when only one entry exists.
		/// </summary>
		public double GetIncomeAmount(int incomeID)
		{
			double result;
			if (this.m_incomeAmounts.ContainsKey(incomeID))
			{
				result = this.m_incomeAmounts[incomeID];
			}
			else
			{
				result = 0.0;
			}
			return result;
		}
		public double GetDeductAmount(int deductID)
		{
			double result;
			if (this.m_deductAmounts.ContainsKey(deductID))
			{
				result = this.m_deductAmounts[deductID];
			}
			else
			{
				result = 0.0;
			}
			return result;
		}
	}
}
