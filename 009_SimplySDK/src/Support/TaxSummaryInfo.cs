using System;
using Simply.Domain.Journals.APARJournals;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Support
{
	/// <summary>
	/// Class TaxSummaryInfo - provides access to tax summary information.
	/// </summary>
	public class TaxSummaryInfo
	{
		/// <summary>
		/// Which model backs this instance is fixed at construction: the whole invoice or a single
		/// invoice row.
		/// </summary>
		private Simply.Domain.Journals.APARJournals.TaxSummaryModel m_model;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TaxSummaryInfo"/> class, using the invoice.
		/// </summary>
		/// <param name="invModel">the invoice model</param>
		public TaxSummaryInfo(InvoiceModel invModel)
		{
			m_model = new TaxSummaryModel(invModel);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TaxSummaryInfo"/> class, using invoice and row.
		/// </summary>
		/// <param name="invModel">the invoice model</param>
        /// <param name="invRow">the invoice row</param>
		public TaxSummaryInfo(InvoiceModel invModel, InvoiceRow invRow)
		{
			// The per-row constructor builds a LineTaxSummaryModel, so counts, totals and lookups
			// then cover that row's taxes only.
			m_model = new LineTaxSummaryModel(invModel, invRow);
		}

		/// <summary>
		/// Gets the count of Tax Summary Rows.
		/// </summary>
		public double GetCount()
		{
			// The count is returned as a double although the list count is an integer.
			return m_model.TaxSummaryLines.Count;
		}

		/// <summary>
		/// Gets the tax amount for the row.
		/// </summary>
		/// <param name="row">the SDK row number</param>
		/// <returns>the amount</returns>
		public double GetTaxAmountByRow(int row)
		{
			// Rows are 1-based here; an out-of-range row leaves summaryGridLine null and the next
			// line throws.
			TaxSummaryGridLine summaryGridLine = GetRowByIndex(row);
			return summaryGridLine.TaxAmount;
		}

		/// <summary>
		/// Sets the tax amount for a row.
		/// </summary>
		/// <param name="row">the SDK row number</param>
		/// <param name="amount">the amount of tax</param>
		public void SetTaxAmountByRow(int row, double amount)
		{
			TaxSummaryGridLine summaryGridLine = GetRowByIndex(row);
			summaryGridLine.TaxAmount = amount;
		}

		/// <summary>
		/// Gets the tax amount by name.
		/// </summary>
		/// <param name="taxName">the tax name</param>
		/// <returns>the tax amount</returns>
		public double GetTaxAmountByName(String taxName)
		{
			// An unknown or unmatched name leaves summaryGridLine null, so reading TaxAmount
			// throws.
			TaxSummaryGridLine summaryGridLine = GetRowByName(taxName);
			return summaryGridLine.TaxAmount;
		}

		/// <summary>
		/// Sets the tax amount by name.
		/// </summary>
		/// <param name="taxName">the tax name</param>
		/// <param name="amount">the amount of tax</param>
		public void SetTaxAmountByName(String taxName, double amount)
		{
			TaxSummaryGridLine summaryGridLine = GetRowByName(taxName);
			summaryGridLine.TaxAmount = amount;
		}

		/// <summary>
		/// functions called when Ok button is clicked.
		/// </summary>
		public void OKButtonClicked()
		{
			// A fresh CancelEventArgs is passed and its Cancel flag is never read afterwards, so a
			// cancel request from the model is not reported to the caller.
			m_model.OnOKClicked(this, new System.ComponentModel.CancelEventArgs());
		}

		/// <summary>
		/// returns the total tax amount.
		/// </summary>
		public double GetTotalTaxAmount()
		{
			return m_model.TotalTaxes.Amount;
		}

		/// <summary>
		/// returns the total subtotal amount.
		/// </summary>
		public double GetSubtotalAmount()
		{
			return m_model.SubtotalAmount;
		}

        /// <summary>
        /// Gets the specific row.
        /// </summary>
        /// <param name="row">The row index, between 1 and journalLineCount (inclusive).</param>
        /// <returns>the tax summary line</returns>
        protected TaxSummaryGridLine GetRowByIndex(int row)
        {
            try
            {
                // Row is 1-based: row 1 maps to TaxSummaryLines[0], and row 0 or row Count + 1 is
                // rejected.
                if (row <= m_model.TaxSummaryLines.Count && row > 0)
                    return m_model.TaxSummaryLines[row - 1] as TaxSummaryGridLine;
                else
                    throw new System.ArgumentOutOfRangeException("row", "parameter should be between 1 and the number of journal lines in the purchase invoice (inclusive)");
            }
            catch (Exception ex)
            {
                // Errors go to the shared SDK handler instead of propagating; if that handler
                // returns, callers receive null.
                SDKInstanceManager.HandleSDKException(ex);
                return null;
            }
        }

		/// <summary>
		/// Gets the row identified by name.
		/// </summary>
		/// <param name="taxName">the name of the row</param>
		/// <returns>the tax summary row</returns>
		/// <exception cref="InvalidEntryException">the entry is invalid</exception>
		/// <exception cref="SimplyNoAccessException">if the current user has no access to the name</exception>
		protected TaxSummaryGridLine GetRowByName(String taxName)
		{
			try
			{
				// Validation check if the TaxAuth ID is valid.
				if (TaxInfoCache.Instance.IsTaxAuthValid(taxName, m_model.TaxRevision) == false)
				{
					throw new InvalidEntryException();
				}
				foreach (TaxSummaryGridLine taxLine in m_model.TaxSummaryLines)
				{
					// Names are matched case-insensitively by upper-casing both sides; the first
					// matching line wins.
					if (taxLine.TaxName.ToUpper().CompareTo(taxName.ToUpper()) == 0)
					{
						return taxLine;
					}
				}

				// A valid authority with no line on this summary is reported as a no-access error,
				// not as an invalid entry.
				throw new SimplyNoAccessException();
			}
			catch (Exception ex)
			{
				SDKInstanceManager.HandleSDKException(ex);
				return null;
			}
		}
	}
}
