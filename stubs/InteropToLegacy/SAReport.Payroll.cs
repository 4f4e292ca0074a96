// Stands in for the legacy native host program's payroll report calculation
// (Sage.Simply.InteropToLegacy.SAReport.GetAmountsForPIERReport and its DotNetPIEREmployee record).
// The host works out, for each employee, the CPP/QPP and EI an employee should have paid on the
// earnings the report read from the company: once on the pensionable/insurable earnings and once
// on the gross pay. Here the same sums are made from the employee's amounts with the employee
// contribution rates of the calendar year (the statutory rate, the yearly maximum pensionable
// earnings and basic exemption, the yearly maximum insurable earnings), Quebec employees taking
// the QPP and the Quebec EI rate. A year outside the table takes the rates of the nearest year in it.
namespace Sage.Simply.InteropToLegacy
{
	using System;
	using System.Collections.Generic;

	/// <summary>One employee of the PIER report: the amounts in, the expected deductions out.</summary>
	public class DotNetPIEREmployee
	{
		public int lEmployeeID;
		public short nProvinceNum;
		public double dGrossPay;
		public bool bNoPensionableEarning;
		public double dInsurableEarning;
		public double dPensionableEarning;

		public double dExpectedCPPQPPByEarning;
		public double dExpectedCPPQPPByGrossPay;
		public double dExpectedEIByEarning;
		public double dExpectedEIByGrossPay;
	}

	public static partial class SAReport
	{
		/// <summary>Province number of Quebec, as the employee record stores it.</summary>
		private const short PROVINCE_QUEBEC = (short)PROVINCE_NUM.CODE_QUE;

		/// <summary>Employee contribution rates of one calendar year.</summary>
		private class PayrollYearRates
		{
			public int Year;
			public double CppRate;
			public double QppRate;
			public double MaxPensionable;
			public double BasicExemption;
			public double EiRate;
			public double EiRateQuebec;
			public double MaxInsurable;

			public PayrollYearRates(int year, double cppRate, double qppRate, double maxPensionable, double basicExemption,
				double eiRate, double eiRateQuebec, double maxInsurable)
			{
				Year = year;
				CppRate = cppRate;
				QppRate = qppRate;
				MaxPensionable = maxPensionable;
				BasicExemption = basicExemption;
				EiRate = eiRate;
				EiRateQuebec = eiRateQuebec;
				MaxInsurable = maxInsurable;
			}
		}

		private static readonly PayrollYearRates[] s_rates = new PayrollYearRates[]
		{
			new PayrollYearRates(2023, 0.0595, 0.064, 66600, 3500, 0.0163, 0.0127, 61500),
			new PayrollYearRates(2024, 0.0595, 0.064, 68500, 3500, 0.0166, 0.0132, 63200),
			new PayrollYearRates(2025, 0.0595, 0.064, 71300, 3500, 0.0164, 0.0131, 65700),
		};

		/// <summary>
		/// Fills the expected CPP/QPP and EI of each employee of the list for the calendar year.
		/// </summary>
		public static void GetAmountsForPIERReport(short calendarYear, List<DotNetPIEREmployee> employees)
		{
			PayrollYearRates rates = RatesOfYear(calendarYear);
			foreach (DotNetPIEREmployee emp in employees)
			{
				bool quebec = emp.nProvinceNum == PROVINCE_QUEBEC;
				double pensionRate = quebec ? rates.QppRate : rates.CppRate;
				double eiRate = quebec ? rates.EiRateQuebec : rates.EiRate;

				if (emp.bNoPensionableEarning)
				{
					emp.dExpectedCPPQPPByEarning = 0;
					emp.dExpectedCPPQPPByGrossPay = 0;
				}
				else
				{
					emp.dExpectedCPPQPPByEarning = Pension(emp.dPensionableEarning, pensionRate, rates);
					emp.dExpectedCPPQPPByGrossPay = Pension(emp.dGrossPay, pensionRate, rates);
				}
				emp.dExpectedEIByEarning = Cents(eiRate * Math.Min(Math.Max(emp.dInsurableEarning, 0), rates.MaxInsurable));
				emp.dExpectedEIByGrossPay = Cents(eiRate * Math.Min(Math.Max(emp.dGrossPay, 0), rates.MaxInsurable));
			}
		}

		private static double Pension(double earnings, double rate, PayrollYearRates rates)
		{
			double contributory = Math.Min(earnings, rates.MaxPensionable) - rates.BasicExemption;
			return contributory > 0 ? Cents(rate * contributory) : 0;
		}

		private static double Cents(double amount)
		{
			return Math.Round(amount, 2, MidpointRounding.AwayFromZero);
		}

		private static PayrollYearRates RatesOfYear(int year)
		{
			PayrollYearRates nearest = s_rates[0];
			foreach (PayrollYearRates rates in s_rates)
			{
				if (Math.Abs(rates.Year - year) < Math.Abs(nearest.Year - year))
				{
					nearest = rates;
				}
			}
			return nearest;
		}
	}
}
