using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.SalesTax;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals
{
	/// <summary>
	/// Summary description for LineTaxSummaryModel.
	/// </summary>
	public class LineTaxSummaryModel : TaxSummaryModel
	{
		private InvoiceRow m_invoiceRow;

		/// <summary>
		/// Order matters: TaxCalculatedResults must be set before Initialize builds the grid rows
		/// from it. TotalTax then starts from the row's stored line tax.
		/// </summary>
		public LineTaxSummaryModel(InvoiceModel invoiceModel, InvoiceRow invoiceRow)
		{
			m_invoiceRow = invoiceRow;
			// pass tax lines on to the summary
			TaxCalculatedResults = m_invoiceRow.TaxDetails.LineTaxCalcResult;

			// initialize the rows
			Initialize(invoiceModel);
            	
			// initialize the total
			TotalTax = m_invoiceRow.TaxLineAmount;
		}


		public override string TaxSummaryTitle
		{
			get
			{
				return SimplyLanguage.Instance.GetString("taxdef", "TAXSUMLINESTR");
			}
		}

		public override string TaxSummaryStatement
		{
			get
			{
				// it could be none, but then the tax dialog wouldn't be triggered
				switch (m_invoiceRow.TaxDetails.LineTaxCalcResult.Count)
				{
					case 1:
					{
						string prompt = SimplyLanguage.Instance.GetString("taxdef", "TAXSUMPROMPT1");
						TaxAuth auth = 
							TaxInfoCache.Instance.GetTaxAuth((m_invoiceRow.TaxDetails.LineTaxCalcResult[0] as LineTaxCalcResult).TaxAuthId, this.InvoiceModel.InvoiceUtility.TaxRevision);
						return string.Format(prompt, auth.Name);
					}
					case 2:
					{
						string prompt = SimplyLanguage.Instance.GetString("taxdef", "TAXSUMPROMPT2");
						TaxAuth auth0 = 
							TaxInfoCache.Instance.GetTaxAuth((m_invoiceRow.TaxDetails.LineTaxCalcResult[0] as LineTaxCalcResult).TaxAuthId, this.InvoiceModel.InvoiceUtility.TaxRevision);
						TaxAuth auth1 = 
							TaxInfoCache.Instance.GetTaxAuth((m_invoiceRow.TaxDetails.LineTaxCalcResult[1] as LineTaxCalcResult).TaxAuthId, this.InvoiceModel.InvoiceUtility.TaxRevision);
						return string.Format(prompt, auth0.Name, auth1.Name);
					}
					default:
						return SimplyLanguage.Instance.GetString("taxdef", "TAXSUMPROMPT3");
				}
			}
		}

		public override string SubtotalStatement
		{
			get
			{
				string subtotal = SimplyLanguage.Instance.GetString("taxdef", "TAXLINESUBTOT");
				return subtotal + m_invoiceRow.LineAmount.ToString(4u, true);
			}
		}

		public override double SubtotalAmount
		{
			get
			{
				return this.m_invoiceRow.LineAmount.Amount;
			}
		}


		protected InvoiceRow InvoiceRow
		{
			get{return m_invoiceRow;}
			set{m_invoiceRow = value;}
		}

		/// <summary>
		/// Sets the updated tax amounts
		/// </summary>
		public override void SetTaxAmounts()
		{
			bool taxTotalUpdated = false;
			double taxSum = 0.0;

			// Grid line i is assumed to match TaxCalculatedResults[i]. taxSum covers every line,
			// edited or not, so the new total includes unedited amounts.
			for (int i=0; i < GridLines.Count; i++)
			{
				TaxSummaryGridLine tsLine = GridLines[i] as TaxSummaryGridLine;
				taxSum += tsLine.TaxAmount;

				if (tsLine.IsEdited)
				{
					taxTotalUpdated = true;
					LineTaxCalcResult taxLine = TaxCalculatedResults[i] as LineTaxCalcResult;
					if (taxLine != null) 
					{
						taxLine.UpdateTaxAmount(m_invoiceRow.TaxCodeID, m_invoiceRow.TaxRevision, tsLine.TaxAmount);
						// Only the first two tax authorities are mirrored into the row's
						// TaxAmount1 and TaxAmount2 fields.
						if (i == 0) 
						{
							this.m_invoiceRow.SetTaxAmount1(tsLine.TaxAmount);
						}
						else if (i == 1) 
						{
							this.m_invoiceRow.SetTaxAmount2(tsLine.TaxAmount);
						}
					}
				}
			}

			// The invoice is recalculated only when at least one line was edited.
			if (taxTotalUpdated)
				UpdateWithChange(taxSum);
		}

		/// <summary>
		/// Update processing that has to be done if tax amounts are changed on invoice
		/// </summary>
		/// <param name="sum"></param>
		protected virtual void UpdateWithChange(double sum)
		{
			// save the new tax total
			m_invoiceRow.TaxLineAmount = new Money(sum);

			// recalculate the tax totals for the invoice
			this.InvoiceModel.InvoiceUtility.CalculateTaxTotal();

			// need to add the pst to the gst if the flag is set on the tax table summary record
			this.InvoiceModel.InvoiceUtility.UpdateTaxTotalAmounts();

			// now update the journal entry
			this.InvoiceModel.RebuildJournalEntry();
		}
	}
}
