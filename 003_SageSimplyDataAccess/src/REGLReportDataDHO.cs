using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// One payment journal detail row for the payables or receivables report.
	/// </summary>
	public class REGLReportDataDHO : TransientDHO
	{
		#region Fields

		/// <summary>
		/// Strings start empty rather than null, so a row that was never filled still compares
		/// equal on these fields.
		/// </summary>
		private string m_Name = string.Empty;
		private int m_currencyID;
		private int m_DeptID;
		/// <summary>
		/// Dates are nullable because the reader leaves them null when the column is null.
		/// </summary>
		private DateTime? m_invoiceDate;
		private DateTime? m_PaymentDate;
		private string m_PaymentNumber = string.Empty;
		private string m_InvoiceSource = string.Empty;
		private int m_CustomerID;
		private double m_Amount;
		private double m_InvoiceExchRate;
		private double m_PaymentExchRate;
		private int m_ChequeID;
		private bool m_IsReversed;
		private int m_TransNumber;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// Gets or sets the currency ID.
		/// </summary>
		/// <value>The currency ID.</value>
		public int CurrencyID
		{
			get { return m_currencyID; }
			set { m_currencyID = value; }
		}

		/// <summary>
		/// Gets or sets the dept ID.
		/// </summary>
		/// <value>The dept ID.</value>
		public int DeptID
		{
			get { return m_DeptID; }
			set { m_DeptID = value; }
		}

		/// <summary>
		/// Gets or sets the invoice date.
		/// </summary>
		/// <value>The invoice date.</value>
		public DateTime? InvoiceDate
		{
			get { return m_invoiceDate; }
			set { m_invoiceDate = value; }
		}

		/// <summary>
		/// Gets or sets the payment date.
		/// </summary>
		/// <value>The payment date.</value>
		public DateTime? PaymentDate
		{
			get { return m_PaymentDate; }
			set { m_PaymentDate = value; }
		}

		/// <summary>
		/// Gets or sets the payment number.
		/// </summary>
		/// <value>The payment number.</value>
		public string PaymentNumber
		{
			get { return m_PaymentNumber; }
			set { m_PaymentNumber = value; }
		}

		/// <summary>
		/// Gets or sets the invoice source.
		/// </summary>
		/// <value>The invoice source.</value>
		public string InvoiceSource
		{
			get { return m_InvoiceSource; }
			set { m_InvoiceSource = value; }
		}

		/// <summary>
		/// Gets or sets the customer ID.
		/// </summary>
		/// <value>The customer ID.</value>
		public int CustomerID
		{
			get { return m_CustomerID; }
			set { m_CustomerID = value; }
		}

		/// <summary>
		/// Gets or sets the amount.
		/// </summary>
		/// <value>The amount.</value>
		public double Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		/// <summary>
		/// Gets or sets the invoice exch rate.
		/// </summary>
		/// <value>The invoice exch rate.</value>
		public double InvoiceExchRate
		{
			get { return m_InvoiceExchRate; }
			set { m_InvoiceExchRate = value; }
		}

		/// <summary>
		/// Gets or sets the payment exch rate.
		/// </summary>
		/// <value>The payment exch rate.</value>
		public double PaymentExchRate
		{
			get { return m_PaymentExchRate; }
			set { m_PaymentExchRate = value; }
		}

		/// <summary>
		/// Gets or sets the cheque ID.
		/// </summary>
		/// <value>The cheque ID.</value>
		public int ChequeID
		{
			get { return m_ChequeID; }
			set { m_ChequeID = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is reversed.
		/// </summary>
		/// <value><c>true</c> if this instance is reversed; otherwise, <c>false</c>.</value>
		public bool IsReversed
		{
			get { return m_IsReversed; }
			set { m_IsReversed = value; }
		}

		/// <summary>
		/// Gets or sets the trans number.
		/// </summary>
		/// <value>The trans number.</value>
		public int TransNumber
		{
			get { return m_TransNumber; }
			set { m_TransNumber = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"></see> is equal to the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <param name="o">The <see cref="T:System.Object"></see> to compare with the current <see cref="T:System.Object"></see>.</param>
		/// <returns>
		/// true if the specified object is equal to the current object; otherwise, false.
		/// </returns>
		public override bool Equals(object o)
		{
			// Equality compares every field except the currency ID and the invoice date.
			if (o == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, o) == true)
			{
				return true;
			}

			// The exact runtime types must match, so a subclass instance never equals a base
			// instance.
			if (this.GetType() != o.GetType())
			{
				return false;
			}

			REGLReportDataDHO dho = (REGLReportDataDHO)o;

			if (this.m_Name != dho.m_Name)
			{
				return false;
			}

			if (this.m_DeptID != dho.m_DeptID)
			{
				return false;
			}

			if (this.m_PaymentDate != dho.m_PaymentDate)
			{
				return false;
			}

			if (this.m_PaymentNumber != dho.m_PaymentNumber)
			{
				return false;
			}

			if (this.m_InvoiceSource != dho.m_InvoiceSource)
			{
				return false;
			}

			if (this.m_CustomerID != dho.m_CustomerID)
			{
				return false;
			}

			// Amounts and exchange rates are compared exactly as doubles, with no tolerance.
			if (this.m_Amount != dho.m_Amount)
			{
				return false;
			}

			if (this.m_InvoiceExchRate != dho.m_InvoiceExchRate)
			{
				return false;
			}

			if (this.m_PaymentExchRate != dho.m_PaymentExchRate)
			{
				return false;
			}

			if (this.m_ChequeID != dho.m_ChequeID)
			{
				return false;
			}

			if (this.m_IsReversed != dho.m_IsReversed)
			{
				return false;
			}

			if (this.m_TransNumber != dho.m_TransNumber)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override int GetHashCode()
		{
			// The hash is the base one, which may not agree with the field-based Equals above;
			// hashed collections may then fail to find equal rows.
			return base.GetHashCode();
		}

		#endregion
	}
}
