/*
 * One row of an order lookup grid: the ledger name, order and pad numbers, order and ship dates,
 * order ID and an amount with its currency. The grid uses IsEmpty to tell blank rows from real
 * ones.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
namespace Simply.Domain.Journals.APARJournals
{
	public class OrderLookupLine : DataGridLine
	{
		public const int LENGTH_ORDERNUMBER = 20;

		private string m_ledgerName;
		private string m_orderNumber;
		private string m_padNumber;
		private DateTime? m_date;
		private DateTime? m_shipDate;
		private double m_amount;
		private int m_orderId;
		private CurrencyInfo m_currency;
		public OrderLookupLine()
		{
		}

		/// <summary>
		/// The amount and currency are stored apart, and each read builds a new Money from them.
		/// </summary>
		public Money Amount
		{
			get { return new Money(m_amount, m_currency); }
			set
			{
				m_amount = value.Amount;
				m_currency = value.Currency;
			}
		}

		public String LedgerName
		{
			get { return m_ledgerName; }
			set { m_ledgerName = value; }
		}

		public DateTime? Date
		{
			get { return m_date; }
			set { m_date = value; }
		}

		public DateTime? ShipDate
		{
			get { return m_shipDate; }
			set { m_shipDate = value; }
		}

		/// <summary>
		/// Order and pad numbers share the 20-character limit set by LENGTH_ORDERNUMBER.
		/// </summary>
		[ValidateStringLength(MaxLength=LENGTH_ORDERNUMBER)]
		public String OrderNumber
		{
			get { return m_orderNumber; }
			set {m_orderNumber = value;}
		}

		public int OrderID
		{
			get { return m_orderId; }
			set {m_orderId = value;}
		}

		[ValidateStringLength(MaxLength=LENGTH_ORDERNUMBER)]
		public String PadNumber
		{
			get { return m_padNumber; }
			set {m_padNumber = value;}
		}

		/// <summary>
		/// A row is empty when the order number or ledger name is all blanks. It is also empty when
		/// the date is null or falls before 1900, so a date in 1899 marks it empty while one in
		/// 1900 does not.
		/// </summary>
		public override bool IsEmpty()
		{
			if (MiscDll.IsStringAllBlanks(OrderNumber) || MiscDll.IsStringAllBlanks(LedgerName))
				return true;
			return (Date != null)? Date.Value.Year < 1900: true;
		}
	}
}
