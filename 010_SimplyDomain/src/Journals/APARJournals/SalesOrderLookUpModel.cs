using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Sales Order lookup model 
    /// </summary>
    public class SalesOrderLookUpModel : OrderLookUpModel
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="orderModel"></param>
        public SalesOrderLookUpModel(OrderQuoteUtil orderModel)
            : base(orderModel)
        { }

        /// <summary>
        /// Title of the form.
        /// </summary>
        public override string FormTitle
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "SELECT_AR_ORDERQUOTE"); }
        }

        /// <summary>
        /// Order term
        /// </summary>
        public override string OrderTerm
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "ARORDER"); }
        }

        /// <summary>
        /// Quote term
        /// </summary>
        public override string QuoteTerm
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "ARQUOTE"); }
        }

        /// <summary>
        /// The text of the view by type.
        /// </summary>
        public override string ViewByTerm
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "VIEWBY_AR_OEQTE"); }
        }

        /// <summary>
        /// Get Customer List Manager to get list info.
        /// </summary>
        protected override ListRecMgr ListRecManager
        {
            get { return CustomerListRecMgr.Instance; }
        }

        /// <summary>
        /// The order number shows on the form
        /// </summary>
        protected override string OrderNumberText
        {
            get { return SimplyLanguage.Instance.GetString("Purorder", "ARORDERQUOTENO"); }
        }

        /// <summary>
        /// Ledger term.
        /// </summary>
        protected override string LedgerText
        {
            get { return SimplyLanguage.Instance.GetString("Containr", "CNTCUSTOMER"); }
        }

        /// <summary>
        /// Show orders by user preference.
        /// </summary>
        protected override bool ShowOrderByUserPreference
        {
            // SJSOQF codes: 0 is both, 1 is orders only, 2 is quotes only. Any other value shows
            // neither here.
            get { return UserPreference.Instance.SJSOQF == 0 ||
            UserPreference.Instance.SJSOQF == 1; }
        }

        /// <summary>
        /// Show quotes by user preference.
        /// </summary>
        protected override bool ShowQuoteByUserPreference
        {
            get { return UserPreference.Instance.SJSOQF == 0 ||
            UserPreference.Instance.SJSOQF == 2; }
        }

        /// <summary>
        /// Sales show type by user preference.
        /// </summary>
        protected override short ShowTypeByUserPreference
        {
            get { return UserPreference.Instance.SJSOQF; }
            // The value is written back as 0, 1 or 2 by SaveOptions in the base model.
            set { UserPreference.Instance.SJSOQF = value; }
        }

        /// <summary>
        /// Default sort descending preference
        /// </summary>
        protected override bool DefaultSortDescending
        {
            // These preference fields are read when the sort list is built and written when the
            // form closes with changes.
            get { return UserPreference.Instance.SJSOQD; }
            set { UserPreference.Instance.SJSOQD = value; }
        }

        /// <summary>
        /// Default sort type
        /// </summary>
        protected override short DefaultSortType
        {
            get { return UserPreference.Instance.SJSOQS; }
            set { UserPreference.Instance.SJSOQS = value; }
        }
    }
}
