using System.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.GeneralJournal
{
	/// <summary>
	/// One line of the general journal's tax dialog: the tax on one journal line that is posted
	/// to a tax account, with its authority, code, rate and the amount it was charged on.
	/// </summary>
	public class GJSalesTaxLine : DataGridLine
	{
		private GJSalesTaxModel m_model;
		private IAcctNum m_accountNumber;
		private int m_taxAuthID;
		private int m_taxCodeID;
		private double m_taxRate;
		private short m_gjTaxLineNum;
		private Money m_taxAmount;
		private Money m_taxableAmt;
		private Money m_otherTaxAmt;

		public GJSalesTaxLine(GJSalesTaxModel model)
		{
			m_model = model;
			m_taxAmount = new Money(0.0);
			m_taxableAmt = new Money(0.0);
			m_otherTaxAmt = new Money(0.0);
		}

		protected override IList LinesCollection
		{
			get { return m_model.TaxLines; }
		}

		/// <summary>The tax account the journal line is posted to.</summary>
		public IAcctNum AccountNumber
		{
			get { return m_accountNumber; }
			set { m_accountNumber = value; }
		}

		public int TaxAuthID
		{
			get { return m_taxAuthID; }
			set
			{
				if (m_taxAuthID != value)
				{
					m_taxAuthID = value;
					SetTaxRate();
					IsEdited = true;
				}
			}
		}

		public int TaxCodeID
		{
			get { return m_taxCodeID; }
			set
			{
				if (m_taxCodeID != value)
				{
					m_taxCodeID = value;
					SetTaxRate();
					IsEdited = true;
				}
			}
		}

		/// <summary>The percentage of the code's detail for the authority.</summary>
		public double TaxRate
		{
			get { return m_taxRate; }
			set { m_taxRate = value; }
		}

		/// <summary>The number that pairs the line with its journal line (GeneralJourLine.GJTaxLineNumber).</summary>
		public short GJTaxLineNum
		{
			get { return m_gjTaxLineNum; }
			set { m_gjTaxLineNum = value; }
		}

		/// <summary>The tax: the amount of the journal line on the tax account.</summary>
		public Money TaxAmount
		{
			get { return m_taxAmount; }
			set { m_taxAmount = value; }
		}

		/// <summary>The amount the tax was charged on.</summary>
		public Money TaxableAmt
		{
			get { return m_taxableAmt; }
			set
			{
				bool change = m_taxableAmt.Amount != value.Amount;
				m_taxableAmt = value;
				if (change)
					IsEdited = true;
			}
		}

		/// <summary>Other taxes charged on the same amount.</summary>
		public Money OtherTaxAmt
		{
			get { return m_otherTaxAmt; }
			set
			{
				bool change = m_otherTaxAmt.Amount != value.Amount;
				m_otherTaxAmt = value;
				if (change)
					IsEdited = true;
			}
		}

		/// <summary>
		/// The rate follows the chosen authority and code; with either one missing or no detail
		/// for the pair, it is 0.
		/// </summary>
		private void SetTaxRate()
		{
			m_taxRate = 0.0;
			if (m_taxAuthID == 0 || m_taxCodeID == 0)
				return;
			TaxCodeDetail detail = TaxInfoCache.Instance.GetTaxCodeDetail(m_taxCodeID, m_taxAuthID, m_model.TaxRevision);
			if (detail != null)
				m_taxRate = detail.Percent;
		}
	}
}
