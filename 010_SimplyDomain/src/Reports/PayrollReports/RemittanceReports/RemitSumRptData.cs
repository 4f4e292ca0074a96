using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using System.Collections.Generic;
using System;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
	///<summary>Data model for remittance summary report rows.</summary>
	[Serializable]
	public class RemitSumRptData : IPropValLookup
	{
		///<summary>Constructor.</summary>
		public RemitSumRptData()
		{
			// The list stays empty until Add is called with a matching row that has a nonzero
			// employee id.
			m_uniqueEmplist = new List<int>();
		}

		#region Public Properties
		///<summary>Primary key of the payroll authority of this remittance row.</summary>
		public int PayAuthId
		{
			get { return m_payAuthId; }
			set { m_payAuthId = value; }
		}

		///<summary>Payroll authority name.</summary>
		public string PayAuthName
		{
			get
			{
				// Looked up on every read and not cached, so the name follows the current value of
				// PayAuthId.
				return ReportPayrollUtil.GetPayrollAuthorityName(m_payAuthId);
			}
		}
		
		///<summary>Remittance id.</summary>
		public int RemitId
		{
			get { return m_remitId; }
			set { m_remitId = value; }
		}

		///<summary>Remittance name.</summary>
		public string RemitName
		{
			get
			{
				// The asterisk marks a tax item row, so callers matching on this name must allow
				// for it.
				string rmName = ReportPayrollUtil.GetDedExpItemName(m_remitId);

				if (IsTaxItem)
				{
					rmName += "*";
				}

				return rmName;
			}
		}

		///<summary>Is this row a tax item?  (An extracted row.)</summary>
		public bool IsTaxItem
		{
			get
			{
				// Rows whose remittance id equals the tax item tag are counted as tax items.
				return m_remitId == PayrollRemittanceUtil.GetPayLiabTypeTag(PAY_LIAB_TYPE.TAX_ITEM);
			}
		}

		///<summary>Amount.</summary>
		public double Amt
		{
			get { return m_amt; }
			set { m_amt = value; }
		}

		///<summary>Adjustments amount.</summary>
		public double AdjAmt
		{
			get { return m_adjAmt; }
			set { m_adjAmt = value; }
		}

		///<summary>Payments amount.</summary>
		public double PayAmt
		{
			get { return m_payAmt; }
			set { m_payAmt = value; }
		}

		///<summary>Balance amount.</summary>
		public double Balance
		{
			get { return m_balance; }
			set { m_balance = value; }
		}

		///<summary>Unique Emplist.</summary>
		public List<int> UniqueEmpList
		{
			get { return m_uniqueEmplist; }
		}

		///<summary>Comparable by remittance.</summary>
		public IComparable RemittanceComparable
		{
			// A new comparable is built on each read, so grouping compares by remittance id rather
			// than by reference.
			get{ return new RemitSortingComparable(m_remitId); }
		}

		#endregion

		#region Public Methods

		///<summary>Get the property value corresponding to the given string.</summary>
		public virtual object GetPropertyValue(string property)
		{
			switch (property)
			{
				case "PayAuthId": return PayAuthId;
				case "PayAuthName": return PayAuthName;
				case "RemitId": return RemitId;
				case "RemitName": return RemitName;
				case "Amt": return Amt;
				case "AdjAmt": return AdjAmt;
				case "PayAmt": return PayAmt;
				case "Balance": return Balance;
				case "UniqueEmpList": return UniqueEmpList;
				case "RemittanceComparable": return RemittanceComparable; 
				// Any name not listed here falls back to reflection, so a new property must be
				// added to this switch to avoid that path.
				default: return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
			}
		}

		///<summary>Add data.</summary>
		///<param name="rptData">A RemittanceRptData containing totals to be added to this one.</param>
		public virtual void Add(RemittanceRptData rptData)
		{
			// A null row is ignored and the totals are left unchanged.
			if (rptData == null)
			{
				return;
			}

			//totals only for each payable authority and remittance object so check this
			if (rptData.PayAuthId != PayAuthId ||
				PayrollRemittanceUtil.GetPayLiabTypeTag(rptData.RemitId) != RemitId)
				return;

			//add totals
				Amt += rptData.Amount;
				// The three amounts add up without rounding, but the balance is rounded to the
				// home currency's decimals on every call.
				AdjAmt += rptData.AdjustAmount;
				PayAmt += rptData.PaymentAmount;
				// The balance takes in the incoming row's balance plus its amount, adjustment and
				// payment. For example, 10 + 5 + 100 - 20 - 80 gives 15.
				Balance = MiscDll.DiscardDecs(
					Balance + rptData.Balance + rptData.Amount + rptData.AdjustAmount + rptData.PaymentAmount, Currencies.Instance.GetHomeCurrencyDec());

			//Store unique employee ids in the list
			if (rptData.EmployeeId == 0)
			{
				// An employee id of zero adds nothing to the employee list, but the amounts above
				// are already added.
				return;
			}

			// The list holds each id at most once, so its Count gives the number of distinct
			// employees.
			if (!UniqueEmpList.Contains(rptData.EmployeeId))
			{
				UniqueEmpList.Add(rptData.EmployeeId);
			}	
		}

		#endregion

		#region Private/Protected data
		private int m_payAuthId;
		private int m_remitId;
		private double m_amt;
		private double m_adjAmt;
		private double m_payAmt;
		private double m_balance;
		private List<int> m_uniqueEmplist;
		#endregion
	}
}
