/*
 * Holds a display-and-price pair for price lists, plus two sales version variants that override a
 * few members of SalesVersionDiff. The lite variant hides the salesmen list and returns its own
 * keys for the credit-card-removed lookup and adjust strings. The premium variant turns on the
 * ship-to and invoice style lists.
 */
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    /// <summary>
    /// Adds a settable price to the display text and price list ID that are passed on to
    /// ListItemBase.
    /// </summary>
    public class SalesPrice : ListItemBase
    {
        #region " Fileds "

        private double m_price;

        #endregion

        public SalesPrice(string display, int priceListID, double price) : base(display, priceListID)
        {
            m_price = price;
        }

        public double Price
        {
            get { return m_price; }
            set { m_price = value; }
        }
    }

    /// <summary>
    /// Only these three members differ from SalesVersionDiff; everything else comes from the base
    /// class.
    /// </summary>
    public class SalesVersionDiffLite : SalesVersionDiff
    {
        public override bool ShowSalesmenList
        {
            get
            {
                return false;
            }
        }

        public override string LookupCreditCardRemovedString
        {
            get { return "ITNOSJCREDITCARDLU_LITE"; }
        }

        public override string AdjustCreditCardRemovedString
        {
            get { return "ITNOSJCREDITCARD_LITE"; }
        }
    }

    public class SalesVersionDiffPremium : SalesVersionDiff
    {
        public override bool ShowShiptoList
        {
            get { return true; }
        }

        public override bool ShowInvoiceStyleList
        {
            get { return true; }
        }
    }
}
