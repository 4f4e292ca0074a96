/*
 * One report row per payroll detail record, built in three steps by the report builder.
 * CopyOverPrlDetail copies the scalar fields. CopyOverDeductsAndCalcWithheld and
 * CopyOverIncomesAndCalcNetPay then take this detail's run of entries from sorted income and
 * deduction lists, using a cursor the caller owns and passes by ref. They fill the amount and
 * hours dictionaries and derive WithHeld and then NetPay. GetPropertyValue adds this class's names
 * and defers to the base for the rest.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Domain.Entities;
using System;
using System.Collections.Generic;
namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
	[Serializable]
	public class JobCategoryDetailData : EmployeeReportData
	{
		private DateTime? m_date;
		private DateTime? m_prdEndDate;
		private double m_hoursWorked;
		private double m_daysEarnedA;
		private double m_daysEarnedB;
		private double m_daysEarnedC;
		private double m_daysEarnedD;
		private double m_daysEarnedE;
		private double m_daysReleasedA;
		private double m_daysReleasedB;
		private double m_daysReleasedC;
		private double m_daysReleasedD;
		private double m_daysReleasedE;
		private int m_detailID;
		/// <summary>
		/// Keyed by income ID; holds units for some income types and period hours for the rest, as
		/// chosen in CopyOverIncomesAndCalcNetPay.
		/// </summary>
		private Dictionary<int, double> m_incomeHours = new Dictionary<int, double>();
		public int DetailID
		{
			get
			{
				return this.m_detailID;
			}
			set
			{
				this.m_detailID = value;
			}
		}
		public DateTime? Date
		{
			get
			{
				return this.m_date;
			}
			set
			{
				this.m_date = value;
			}
		}
		public DateTime? PrdEndDate
		{
			get
			{
				return this.m_prdEndDate;
			}
			set
			{
				this.m_prdEndDate = value;
			}
		}
		public double HoursWorked
		{
			get
			{
				return this.m_hoursWorked;
			}
			set
			{
				this.m_hoursWorked = value;
			}
		}
		public double DaysEarnedA
		{
			get
			{
				return this.m_daysEarnedA;
			}
			set
			{
				this.m_daysEarnedA = value;
			}
		}
		public double DaysEarnedB
		{
			get
			{
				return this.m_daysEarnedB;
			}
			set
			{
				this.m_daysEarnedB = value;
			}
		}
		public double DaysEarnedC
		{
			get
			{
				return this.m_daysEarnedC;
			}
			set
			{
				this.m_daysEarnedC = value;
			}
		}
		public double DaysEarnedD
		{
			get
			{
				return this.m_daysEarnedD;
			}
			set
			{
				this.m_daysEarnedD = value;
			}
		}
		public double DaysEarnedE
		{
			get
			{
				return this.m_daysEarnedE;
			}
			set
			{
				this.m_daysEarnedE = value;
			}
		}
		public double DaysReleasedA
		{
			get
			{
				return this.m_daysReleasedA;
			}
			set
			{
				this.m_daysReleasedA = value;
			}
		}
		public double DaysReleasedB
		{
			get
			{
				return this.m_daysReleasedB;
			}
			set
			{
				this.m_daysReleasedB = value;
			}
		}
		public double DaysReleasedC
		{
			get
			{
				return this.m_daysReleasedC;
			}
			set
			{
				this.m_daysReleasedC = value;
			}
		}
		public double DaysReleasedD
		{
			get
			{
				return this.m_daysReleasedD;
			}
			set
			{
				this.m_daysReleasedD = value;
			}
		}
		public double DaysReleasedE
		{
			get
			{
				return this.m_daysReleasedE;
			}
			set
			{
				this.m_daysReleasedE = value;
			}
		}
		protected Dictionary<int, double> IncomeHours
		{
			get
			{
				return this.m_incomeHours;
			}
		}
		public override object GetPropertyValue(string property)
		{
			object result;
			switch (property)
			{
			case "Date":
				result = this.Date;
				break;
			case "HoursWorked":
				result = this.HoursWorked;
				break;
			case "DaysEarnedA":
				result = this.DaysEarnedA;
				break;
			case "DaysEarnedB":
				result = this.DaysEarnedB;
				break;
			case "DaysEarnedC":
				result = this.DaysEarnedC;
				break;
			case "DaysEarnedD":
				result = this.DaysEarnedD;
				break;
			case "DaysEarnedE":
				result = this.DaysEarnedE;
				break;
			case "DaysReleasedA":
				result = this.DaysReleasedA;
				break;
			case "DaysReleasedB":
				result = this.DaysReleasedB;
				break;
			case "DaysReleasedC":
				result = this.DaysReleasedC;
				break;
			case "DaysReleasedD":
				result = this.DaysReleasedD;
				break;
			case "DaysReleasedE":
				result = this.DaysReleasedE;
				break;
			case "DetailID":
				result = this.DetailID;
				break;
			case "PrdEndDate":
				result = this.PrdEndDate;
				break;
			default:
				result = base.GetPropertyValue(property);
				break;
			}
			return result;
		}
		/// <summary>
		/// Consumes consecutive entries whose DetId equals detailID, starting at deductNdx, and
		/// stops at the first that differs, leaving the cursor there for the next row. Example:
		/// entries (5, withheld 10), (5, not withheld 3), (6, ...) with cursor 0 and detailID 5
		/// store both amounts, give WithHeld 10 and move the cursor to 2. A repeated DedId within
		/// one detail makes Dictionary.Add throw.
		/// </summary>
		public virtual void CopyOverDeductsAndCalcWithheld(int detailID, PrlDetailDeductRptList deducts, ref int deductNdx)
		{
			// Reset first so WithHeld holds only this detail's withheld deductions.
			this.WithHeld = 0.0;
			while (deductNdx < deducts.Count && deducts[deductNdx].DetId == detailID)
			{
				base.DeductAmounts.Add(deducts[deductNdx].DedId, deducts[deductNdx].DedPerPd);
				if (Employee.IsWithHeldDeduct(deducts[deductNdx].DedId))
				{
					this.WithHeld += deducts[deductNdx].DedPerPd;
				}
				deductNdx++;
			}
		}
		public virtual void CopyOverIncomesAndCalcNetPay(PrlDetailForJobCatRpt detail, PrlDetailIncomeRptList incomes, ref int incomeNdx)
		{
			// Starts from the WithHeld set by the deduction step. For example, Gross 1000 minus
			// WithHeld 200 gives 800, and with tip tracking on, tips of 50 and 20 bring it to 730.
			this.NetPay = detail.Gross - this.WithHeld;
			if (CompPayroll.Instance.TrackQTip)
			{
				this.NetPay -= detail.QTFrSales + detail.QTOther;
			}
			// Same cursor scheme as the deductions: only the contiguous run of entries for
			// detail.Id is read.
			while (incomeNdx < incomes.Count && incomes[incomeNdx].DetId == detail.Id)
			{
				base.IncomeAmounts.Add(incomes[incomeNdx].IncId, incomes[incomeNdx].AmtPerPd);
				// Income types 3, 4 and 5 record UnitsPrPd as hours; every other type records
				// PeriodHrs.
				this.IncomeHours.Add(incomes[incomeNdx].IncId, (incomes[incomeNdx].Type == 3 || incomes[incomeNdx].Type == 5 || incomes[incomeNdx].Type == 4) ? incomes[incomeNdx].UnitsPrPd : incomes[incomeNdx].PeriodHrs);
				// Each matching rule below adjusts NetPay on its own. For example, an income
				// priced 10 per unit for 4 units changes NetPay by 40, down for unit-of-sales
				// incomes and up for commission incomes.
				if (incomes[incomeNdx].IncId == 2)
				{
					this.NetPay -= incomes[incomeNdx].AmtPerPd;
				}
				if (incomes[incomeNdx].IncId == 1)
				{
					this.NetPay += incomes[incomeNdx].AmtPerPd;
				}
				if ((IncomePrlSettings.Instance.GetPayrollSettingByID(incomes[incomeNdx].IncId) as IncomePrlSetting).IncomeType == Sage.Simply.InteropToLegacy.INCOME_CLASS.UNIT_OF_SALES_INCOME)
				{
					this.NetPay -= incomes[incomeNdx].AmtPrUnit * incomes[incomeNdx].UnitsPrPd;
				}
				if ((IncomePrlSettings.Instance.GetPayrollSettingByID(incomes[incomeNdx].IncId) as IncomePrlSetting).IncomeType == Sage.Simply.InteropToLegacy.INCOME_CLASS.COMMISSION_INCOME)
				{
					this.NetPay += incomes[incomeNdx].AmtPrUnit * incomes[incomeNdx].UnitsPrPd;
				}
				incomeNdx++;
			}
			// Depends on CopyOverPrlDetail having set VacationRetained. When vacation is not
			// retained, entries 4 and 5 are summed into entry 5: amounts 30 and 20 make entry 5
			// equal 50, and entry 4 keeps 30. A zero sum writes nothing.
			if (!base.VacationRetained)
			{
				double incomeAmount = base.GetIncomeAmount(4) + base.GetIncomeAmount(5);
				if (incomeAmount != 0.0)
				{
					if (base.IncomeAmounts.ContainsKey(5))
					{
						base.IncomeAmounts[5] = incomeAmount;
					}
					else
					{
						base.IncomeAmounts.Add(5, incomeAmount);
					}
				}
			}
		}
		public virtual void CopyOverPrlDetail(PrlDetailForJobCatRpt detail)
		{
			this.DetailID = detail.Id;
			this.Date = detail.PayDate;
			this.Gross = detail.Gross;
			this.PrdEndDate = detail.PeriodEndDate;
			this.QTipFromSales = detail.QTFrSales;
			this.QTipOther = detail.QTOther;
			this.PenEarn = detail.PenEarn;
			this.NoPenEarn = detail.NoPenEarn;
			// The source stores the opposite flag, so it is inverted here.
			this.VacationRetained = !detail.NoRetianVacation;
			this.EIInsEarns = detail.EIInsEarn;
			this.QPIPInsEarns = detail.QpipEarn;
			this.HoursWorked = detail.HrsWorked;
			this.DaysEarnedA = detail.EarnedA;
			this.DaysEarnedB = detail.EarnedB;
			this.DaysEarnedC = detail.EarnedC;
			this.DaysEarnedD = detail.EarnedD;
			this.DaysEarnedE = detail.EarnedE;
			this.DaysReleasedA = detail.ReleasedA;
			this.DaysReleasedB = detail.ReleasedB;
			this.DaysReleasedC = detail.ReleasedC;
			this.DaysReleasedD = detail.ReleasedD;
			this.DaysReleasedE = detail.ReleasedE;
		}
		/// <summary>
		/// Returns 0.0 for income IDs this detail did not carry.
		/// </summary>
		public double GetIncomeHours(int incomeID)
		{
			double result;
			if (this.m_incomeHours.ContainsKey(incomeID))
			{
				result = this.m_incomeHours[incomeID];
			}
			else
			{
				result = 0.0;
			}
			return result;
		}
	}
}
