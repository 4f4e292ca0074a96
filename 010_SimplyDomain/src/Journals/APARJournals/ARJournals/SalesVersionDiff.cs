/*
 * Gives default answers for sales journal options: which lists to show, plus two fixed strings for
 * the credit card lookup and adjust cases. All of them are virtual, so subclasses can override
 * them.
 */
using System.Windows.Forms;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public class SalesVersionDiff
    {
        public virtual bool ShowSalesmenList
        {
            get { return true; }
        }

        public virtual bool ShowShiptoList
        {
            get { return false; }
        }

        public virtual  bool ShowInvoiceStyleList
        {
            get { return false; }
        }

        public virtual string LookupCreditCardRemovedString
        {
            get { return @"ITNOSJCREDITCARDLU"; }
        }

        public virtual string AdjustCreditCardRemovedString
        {
            get { return @"ITNOSJCREDITCARD"; }
        }
    }
}
