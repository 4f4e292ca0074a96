/*
 * Extends SalesRow with two freight tax amounts, stored as raw doubles and exposed as Money in the
 * owning journal's currency. The setters mark the row edited only when the amount actually
 * changes. Clear, ResetTaxAmount and SetSingleTaxAmount run the base logic first and then zero or
 * overwrite both local amounts. SetTaxAmount1 and SetTaxAmount2 write the fields directly and do
 * not touch IsEdited.
 */
using System.Windows.Forms;

using Sage.Simply.Domain.Entities;

using Simply.Domain.Journals.APARJournals;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public class SalesFreightRow : SalesRow
    {
        private double m_taxAmt1;
        private double m_taxAmt2;
        
        public SalesFreightRow(InvoiceUtil invoiceUtil) : base(invoiceUtil)
        {
        }

        #region Public Modifiers

        public Money TaxAmount1
        {
            // A new Money is built on each read, so its currency follows
            // JournalBelong.CurrencyUsed at the time of the call, since only the number is stored.
            get { return new Money(m_taxAmt1, JournalBelong.CurrencyUsed); }
            set 
            {
                // Only Amount is compared and kept, so the incoming currency is dropped; setting
                // an equal amount leaves IsEdited as it was.
                if (m_taxAmt1 != value.Amount)
                {
                    IsEdited = true;
                    m_taxAmt1 = value.Amount;
                }
            }
        }

        public Money TaxAmount2
        {
            get {return new Money(m_taxAmt2, JournalBelong.CurrencyUsed);}
            set  
            {
                if (m_taxAmt2 != value.Amount)
                {
                    IsEdited = true;
                    m_taxAmt2 = value.Amount;
                }
            }
        }

        #endregion Public Modifiers

        #region Public Methods

        //
        // Summary:
        //     Clear the row data, not involving the NumOrder.
        public override void Clear()
        {
            base.Clear();

            m_taxAmt1 = 0.0;
            m_taxAmt2 = 0.0;
        }

        //
        // Summary:
        //      Reset all the tax amount to zero.  This resetting the amount like Clear(),
        //    this also doesn't reset the line number.
        public override void ResetTaxAmount()
        {
            base.ResetTaxAmount();
            m_taxAmt1 = 0.0;
            m_taxAmt2 = 0.0;
        }

        //
        // Summary:
        //      Set the item line tax amount
        public override void SetSingleTaxAmount(double amt1, double amt2)
        {
            base.SetSingleTaxAmount(amt1, amt2);            
            
            // The local amounts are assigned after the base call, so these values win over
            // anything the base step left.
            m_taxAmt1 = amt1;
            m_taxAmt2 = amt2;
        }

        #endregion Public Methods

        #region Private Modifiers

        public override void SetTaxAmount1(double amount)
        {
            // Unlike the TaxAmount1 setter, this writes the field without setting IsEdited.
            m_taxAmt1 = amount;
        }

        public override void SetTaxAmount2(double amount)
        {
            m_taxAmt2 = amount;
        }

        #endregion Private Modifires
    }
}
