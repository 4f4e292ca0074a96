using System.Collections.Generic;
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Purchase order lookup model
    /// </summary>
    public class PurchaseOrderLookUpModel : OrderLookUpModel
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="orderModel"></param>
        public PurchaseOrderLookUpModel(OrderQuoteUtil orderModel)
            : base(orderModel)
        { }

        /// <summary>
        /// Title of the form.
        /// </summary>
        public override string FormTitle
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "SELECT_AP_ORDERQUOTE"); }
        }

        /// <summary>
        /// Order term
        /// </summary>
        public override string OrderTerm
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "APORDER"); }
        }

        /// <summary>
        /// Quote term
        /// </summary>
        public override string QuoteTerm
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "APQUOTE"); }
        }

        /// <summary>
        /// The text of the view by type.
        /// </summary>
        public override string ViewByTerm
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "VIEWBY_AP_POQTE"); }
        }

        /// <summary>
        /// Get Vendor List Manager to get list info.
        /// </summary>
        protected override ListRecMgr ListRecManager
        {
            get { return VendorListRecMgr.Instance; }
        }

        /// <summary>
        /// The order number shows on the form
        /// </summary>
        protected override string OrderNumberText
        {
            get { return SimplyLanguage.Instance.GetString("Purorder", "APORDERQUOTENO"); }
        }

        /// <summary>
        /// Ledger term.
        /// </summary>
        protected override string LedgerText
        {
            get { return SimplyLanguage.Instance.GetString("Journal", "JOURMENUVEND"); }
        }

        /// <summary>
        /// Show orders by user preference.
        /// </summary>
        protected override bool ShowOrderByUserPreference
        {
            // PUJPOQF uses the same codes as the sales preference: 0 is both, 1 is orders only, 2
            // is quotes only.
            get { return UserPreference.Instance.PUJPOQF == 0 ||
            UserPreference.Instance.PUJPOQF == 1; }
        }

        /// <summary>
        /// Show quotes by user preference.
        /// </summary>
        protected override bool ShowQuoteByUserPreference
        {
            get { return UserPreference.Instance.PUJPOQF == 0 ||
            UserPreference.Instance.PUJPOQF == 2; }
        }

        /// <summary>
        /// Purchase show type by user preference.
        /// </summary>
        protected override short ShowTypeByUserPreference
        {
            get { return UserPreference.Instance.PUJPOQF; }
            // The value is saved through the base model's SaveOptions, inside a transaction.
            set { UserPreference.Instance.PUJPOQF = value; }
        }


        /// <summary>
        /// Default sort descending preference
        /// </summary>
        protected override bool DefaultSortDescending
        {
            // These are the purchase-side sort preferences, kept apart from the sales-side fields.
            get { return UserPreference.Instance.PUJPOQD; }
            set { UserPreference.Instance.PUJPOQD = value; }
        }

        /// <summary>
        /// Default sort type
        /// </summary>
        protected override short DefaultSortType
        {
            get { return UserPreference.Instance.PUJPOQS; }
            set { UserPreference.Instance.PUJPOQS = value; }
        }
    }
}
