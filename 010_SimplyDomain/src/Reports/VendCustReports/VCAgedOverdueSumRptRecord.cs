/*
 * Holds one row of the aged overdue summary report, copied from a VCAgedSumRptData together with
 * the flag for showing foreign currency. Stored values are plain get/set pairs. DepartmentType,
 * DepartmentName, CurrencyCode and VCName are worked out on each read from the stored IDs and the
 * ShowForeign flag. GetPropertyValue serves values by property name, mapping the listed names
 * directly and passing any other name to a reflection-based helper.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Reports.VendCustReports;

using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports
{
	/// <summary>
	/// The Aged Overdue Summary Report Row: Row of data for an aged report
	/// </summary>
	public class VCAgedOverdueSumRptRecord : Simply.Framework.Domain.Reports.CustomSummaries.ICurrencyRow, IPropValLookup
	{
		/// <summary>
		/// Leaves every ID and amount at its default; only the foreign-currency flag is set.
		/// </summary>
		public VCAgedOverdueSumRptRecord(bool showforeign)
		{
			this.ShowForeign = showforeign;
		}

		public VCAgedOverdueSumRptRecord(VCAgedSumRptData vcAgedSumRptData, bool showForeign)
		{
			this.DepartmentId = vcAgedSumRptData.DepartmentID;
			this.CurrencyID = vcAgedSumRptData.CurrencyId;
			this.VCId = vcAgedSumRptData.ID;
			this.VCName = vcAgedSumRptData.Name;
			this.TotalAmt = vcAgedSumRptData.TotalAmt;
			this.CurrentAmt = vcAgedSumRptData.CurrentAmt;
			this.Age1Amt = vcAgedSumRptData.Age1Amt;
			this.Age2Amt = vcAgedSumRptData.Age2Amt;
			this.Age3Amt = vcAgedSumRptData.Age3Amt;
			// The overdue total is the sum of the three age buckets, for example 100 + 50 + 25 =
			// 175. It is computed only here, so later changes to Age1Amt through Age3Amt do not
			// update it.
			this.TotalOverdueAmt = Age1Amt + Age2Amt + Age3Amt;

			this.ShowForeign = showForeign;
		}

		public int DepartmentType
		{
			get
			{
				// Department ID 0 maps to the no-department summary type, -1 maps to the
				// multiple-departments type, and any other value maps to the detail type.
				if (DepartmentId == 0)
				{
					return (int)SR_DEPT.SUM_VC_NODEPT;
				}
				else if (DepartmentId == -1)
				{
					return (int)SR_DEPT.SUM_VC_MULTIDEPTS;
				}
				else
				{
					return (int)SR_DEPT.SUM_DETAIL;
				}
			}
		}

		private int m_departmentId;
		public int DepartmentId
		{
			get
			{
				return m_departmentId;
			}
			set
			{
				m_departmentId = value;
			}
		}

		public string DepartmentName
		{
			get
			{
				return VCReportBuilderBase.GetDeptString(DepartmentId);
			}
		}

		private int m_currencyId;
		public int CurrencyID
		{
			get
			{
				return m_currencyId;
			}
			set
			{
				m_currencyId = value;
			}
		}

		public string CurrencyCode
		{
			get
			{
				// The code depends on ShowForeign as well as on the currency ID.
				return VCReportBuilderBase.GetCurrCode(CurrencyID, ShowForeign);
			}
		}

		private int m_vcId;
		public int VCId
		{
			get
			{
				return m_vcId;
			}
			set
			{
				m_vcId = value;
			}
		}

		private string m_vcName;
		public string VCName
		{
			get
			{
				int homecurrencyid = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrency().ID;

				// With foreign display on and a currency other than the home currency, the name
				// comes back with the currency description appended. The stored name is not
				// changed, and the home currency is looked up on every read.
				if (ShowForeign && this.CurrencyID != homecurrencyid)
				{
					return ReportMiscUtil.ConcatNameWithCurrencyDesc(m_vcName, this.CurrencyID);
				}
				else
				{
					return m_vcName;
				}
			}
			set
			{
				m_vcName = value;
			}
		}

		private double m_totalAmt;
		public double TotalAmt
		{
			get
			{
				return m_totalAmt;
			}
			set
			{
				m_totalAmt = value;
			}
		}

		private double m_currentAmt;
		public double CurrentAmt
		{
			get
			{
				return m_currentAmt;
			}
			set
			{
				m_currentAmt = value;
			}
		}

		private double m_totalOverdueAmt;
		public double TotalOverdueAmt
		{
			get
			{
				return m_totalOverdueAmt;
			}
			set
			{
				m_totalOverdueAmt = value;
			}
		}

		private double m_age1Amt;
		public double Age1Amt
		{
			get
			{
				return m_age1Amt;
			}
			set
			{
				m_age1Amt = value;
			}
		}

		private double m_age2Amt;
		public double Age2Amt
		{
			get
			{
				return m_age2Amt;
			}
			set
			{
				m_age2Amt = value;
			}
		}

		private double m_age3Amt;
		public double Age3Amt
		{
			get
			{
				return m_age3Amt;
			}
			set
			{
				m_age3Amt = value;
			}
		}

		private bool m_showForeign;
		public bool ShowForeign
		{
			get
			{
				return m_showForeign;
			}
			set
			{
				m_showForeign = value;
			}
		}

		#region IPropValLookup Members

		public virtual object GetPropertyValue(string property)
		{
			switch (property)
			{
				case "DepartmentType":
					return DepartmentType;
				case "DepartmentId":
					return DepartmentId;
				case "DepartmentName":
					return DepartmentName;
				case "CurrencyID":
					return CurrencyID;
				case "CurrencyCode":
					return CurrencyCode;
				case "VCId":
					return VCId;
				case "VCName":
					return VCName;
				case "TotalAmt":
					return TotalAmt;
				case "CurrentAmt":
					return CurrentAmt;
				case "TotalOverdueAmt":
					return TotalOverdueAmt;
				case "Age1Amt":
					return Age1Amt;
				case "Age2Amt":
					return Age2Amt;
				case "Age3Amt":
					return Age3Amt;
				case "ShowForeign":
					return ShowForeign;
				default:
					// Names not listed above are passed to a reflection-based lookup helper.
					return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
			}
		}

		#endregion
	}
}
