/*
 * Defines the options model for the REGL report and the row type that carries the report's data.
 * The options model owns a FiscalDateRange bound to itself. When reset as a default template, it
 * applies the base defaults, then the landscape layout, then the date range defaults. REGLRptLine
 * holds one line's group, account, department, invoice, payment and exchange data, and
 * GetPropertyValue exposes each of these fields by name from a string key.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.REGL
{
    public class REGLReportOptionsModel : ReportOptionsModel
	{
		#region Fields

		/// <summary>
		/// Created once in the constructor and never replaced, so DateRange always returns this
		/// same instance.
		/// </summary>
		FiscalDateRange m_dateRange;

		#endregion //Fields

		#region constructor

		public REGLReportOptionsModel() : base()
		{
			// Passing this binds the date range to the options model that owns it.
			this.m_dateRange = new FiscalDateRange(this);
		}
		
		#endregion //constructor

		#region properties
		public FiscalDateRange DateRange
		{
			get { return this.m_dateRange; }
		}

		public override string ReportOptionsTitle
		{
			get
			{
				return SimplyLanguage.Instance.GetString("REGL", "REGLREPTITLE");
            }
		}
		#endregion //properties

		#region Public methods

		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			// Set after the base defaults so that landscape is this report's default orientation;
			// the date range defaults are applied last.
			SetLandScapeAsDefault();

			this.m_dateRange.InitAsDefaultTemplate();
		}

		#endregion Public methods

		#region protected methods

		protected override int CreateReportTypeID()
		{
            return 290;
		}

		protected override ReportInfo CreateDefaultReportInfo() 
		{
			return new REGLReportInfo(this);
		}
		#endregion protected Methods
	}

	/// <summary>
	/// DebuggerDisplay shows the name, department ID and amount while debugging. Serializable means
	/// each field type must also be serializable for a line to serialize as a whole.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("AcctDeptName: {AcctDeptName} DeptID: {DeptID} Amount: {Amount}")]
	[Serializable]
	public class REGLRptLine : IPropValLookup
	{
		#region Fields
		int m_groupID; // 0: customer, 1: vendor
		String m_groupName;
		int m_acctNum;
		/// <summary>
		/// A DeptID of 0 gets no department label in REGLReportViewer.
		/// </summary>
		int m_deptID;
		String m_acctDeptName;
		DateTime? m_invoiceDate;
		DateTime? m_paymentDate;
		int m_customerID;
		String m_name;
		String m_invoiceSource;
		String m_paymentNumber;
		int m_transNumber;
		Money m_amount;
		double m_invoiceExchRate;
		double m_paymentExchRate;
		double m_gainLoss;
		int m_chequeID;
		#endregion //Fields
		#region Properties
		public int GroupID
		{
			get { return this.m_groupID; }
			set { this.m_groupID = value; }
		}
		public string GroupName
		{
			get { return this.m_groupName; }
			set { this.m_groupName = value; }
		}
		public int AcctNum
		{
			get { return this.m_acctNum; }
			set { this.m_acctNum = value; }
		}
		public int DeptID
		{
			get { return this.m_deptID; }
			set { this.m_deptID = value; }
		}
		public string AcctDeptName
		{
			get { return this.m_acctDeptName; }
			set { this.m_acctDeptName = value; }
		}
		
		public DateTime? InvoiceDate
		{
			get { return this.m_invoiceDate; }
			set { this.m_invoiceDate = value; }
		}
		public DateTime? PaymentDate
		{
			get { return this.m_paymentDate; }
			set { this.m_paymentDate = value; }
		}
		public int CustomerID
		{
			get { return this.m_customerID; }
			set { this.m_customerID = value; }
		}
		public string Name
		{
			get { return this.m_name; }
			set { this.m_name = value; }
		}
		public string InvoiceSource
		{
			get { return this.m_invoiceSource; }
			set { this.m_invoiceSource = value; }
		}
		public string PaymentNumber
		{
			get { return this.m_paymentNumber; }
			set { this.m_paymentNumber = value; }
		}
		public int TransNumber
		{
			get { return this.m_transNumber; }
			set { this.m_transNumber = value; }
		}
		public String TransNumberStr
		{
			// Prefixes TransNumber with J, so 42 gives "J42"; it has no setter and always follows
			// TransNumber.
			get { return "J" + this.m_transNumber; }
		}
		public Money Amount
		{
			get { return this.m_amount; }
			set { this.m_amount = value; }
		}
		public double InvoiceExchRate
		{
			get { return this.m_invoiceExchRate; }
			set { this.m_invoiceExchRate = value; }
		}
		public double PaymentExchRate
		{
			get { return this.m_paymentExchRate; }
			set { this.m_paymentExchRate = value; }
		}
		public double GainLoss
		{
			get { return this.m_gainLoss; }
			set { this.m_gainLoss = value; }
		}
		public int ChequeID
		{
			get { return this.m_chequeID; }
			set { this.m_chequeID = value; }
		}
		#endregion //properties

		#region IPropValLookup Members

		/// <summary>
		/// A switch maps each known property name to its value, boxing numbers and dates; names
		/// must match exactly, including case.
		/// </summary>
		public virtual object GetPropertyValue(string property)
		{
			switch (property)
			{
				case "GroupID":
					return GroupID;
				case "GroupName":
					return GroupName;
				case "AcctNum":
					return AcctNum;
				case "DeptID":
					return DeptID;
				case "AcctDeptName":
					return AcctDeptName;
				case "InvoiceDate":
					return InvoiceDate;
				case "PaymentDate":
					return PaymentDate;
				case "CustomerID":
					return CustomerID;
				case "Name":
					return Name;
				case "InvoiceSource":
					return InvoiceSource;
				case "PaymentNumber":
					return PaymentNumber;
				case "TransNumber":
					return TransNumber;
				case "TransNumberStr":
					return TransNumberStr;
				case "Amount":
					return Amount;
				case "InvoiceExchRate":
					return InvoiceExchRate;
				case "PaymentExchRate":
					return PaymentExchRate;
				case "GainLoss":
					return GainLoss;
				case "ChequeID":
					return ChequeID;
				default:
					// Any other name, including one that differs only in case, falls back to the
					// reflection lookup in PropertyValueExceptionHandler, so new properties should
					// also be added to the switch.
					return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
			}

		}
		#endregion
	}
}
