/*
 * Supplies the ledger-account choices for a report option selector. The overrides point the
 * inherited selection logic at the ledger book, the account list-record manager and localized
 * labels. CreateList then builds the selectable accounts from an entry filter keyed by
 * m_filterFlag.
 */
using System.Text;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using FilterFlag = Sage.Simply.DataTypes.ReportOptionsIDType;

namespace Simply.Domain.Reports.Support
{
    public class AccountSelectCategory : LedgerSelectCategory
    {
        public AccountSelectCategory(ReportOptionsModel opts, int includeInactiveChkID)
            :this(opts, includeInactiveChkID, FilterFlag.Ledger)
        {
        }
        /// <summary>
        /// Returned as ReportOptionsIDType. The int-flag constructor leaves it at its type's
        /// default value.
        /// </summary>
        private FilterFlag m_accountListType;

        /// <summary>
        /// Passed to AcctEnterListFilter in CreateList. Only the int-flag constructor changes it
        /// from 1.
        /// </summary>
        private int m_filterFlag = 1;

        public AccountSelectCategory(ReportOptionsModel opts, int includeInactiveChkID, FilterFlag listType) : base(opts, includeInactiveChkID)
        {
            m_accountListType = listType;
        }
        public AccountSelectCategory(ReportOptionsModel opts, int includeInactiveChkID, int filterFlag) : base(opts, includeInactiveChkID) 
        {
            m_filterFlag = filterFlag;
        }
 
        #region Ledger Select Category Overrides
        public override string InactiveString
        {
            get {return SimplyLanguage.Instance.GetString("NET_Genledre", "FROMDLG_[LEDDATE]_[LEDACCTINACT]");}
        }
        public override string SelectString
        {
            get { return SimplyLanguage.Instance.GetString("NET_Genledre", "FROMDLG_[LEDDATE]_[_LEDSELECT]"); }
        }
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.BOOK_LEDGER;  }
        }
        public override ListRecMgr ListRecManager
        {
            get { return AccountListRecMgr.Instance;  }
        }
        public override ReportOptionsIDType ReportOptionsIDType
        {
            get
            {
                return m_accountListType;
            }
        }
        public override ListItemCollection CreateList()
        {
            // IncludeInactive is read when the list is built, so a later change to it shows only
            // in the next CreateList call.
            AccountListModel model = new AccountListModel(new AcctEnterListFilter(m_filterFlag)
            {
                IncludeInactive = this.IncludeInactive
            });

            // Sorts by display text only when AcctInTrn is off; otherwise the model's own order is
            // kept.
            if (CompOther.Instance.AcctInTrn == false)
                model.SortByDisplayString();
            return model;
        }
        #endregion
    }
}
