using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>
    /// A abstract account enterlist filter, For sales IT ledger list filter.
    /// </summary>
    public abstract class SuggestedAcctEnterListFilter : AcctEnterListFilter
    {
        #region Constructors

        /// <summary>
        /// Set up the list filter by calling UpdateFilter
        /// </summary>
        public SuggestedAcctEnterListFilter()
            : base(261)
        {
            // The saved preference is read once here. UpdateFilter must run after it, because the
            // qualification depends on it.
            m_showSuggested = UserPreference.Instance.ShowSug;
            UpdateFilter();
        }

        #endregion

        #region public properties

        /// <summary>
        /// This gets or sets whether or not to show the suggested accounts
        /// </summary>
        public bool ShowSuggested
        {
            get { return m_showSuggested; }
            set
            {
                // The preference is saved only when the flag actually changes. Each save is its
                // own transaction.
                if (m_showSuggested != value)
                {
                    m_showSuggested = value;
                    UpdateFilter();
                    SimplySystem.Instance.TransactionManager.DoTransaction(
                        new BoolTransactionMethod(ChangeSuggestedFlag));
                }
            }
        }
        #endregion
        #region protected methods

        /// <summary>
        /// Implementation of property defined by this class.  Makes it possible to change account filter
        /// due to the selection of different ledgers(AR, AP, RV, PY)
        /// </summary>
        protected abstract int SuggestedAccountFilter { get; }
        #endregion

        #region private methods

        /// <summary>
        /// Update the filter depending on sale ledger/purchase ledger by retreiving from user preference
        /// </summary>
        private void UpdateFilter()
        {
            RangeFlags = 0;
            // Each update starts again from the base mask 261, so turning suggestions off removes
            // the suggested bit.
            QualificationValue = 261;
            if (m_showSuggested)
            {
                // For example, with suggestions on, AR gives 261 | 64 = 325 and AP gives 261 | 128
                // = 389.
                QualificationValue |= SuggestedAccountFilter;
            }
        }

        /// <summary>
        /// This method saves any changed "SugFlag" into user preference
        /// </summary>
        /// <returns>Always true</returns>
        private bool ChangeSuggestedFlag()
        {
            UserPreference.Instance.ShowSug = m_showSuggested;
            return true;
        }
        #endregion
        #region private data member

        private bool m_showSuggested;
        #endregion

    }
    /// <summary>
    /// A Suggested Enterlist Filter for AREnterAcctListFilter
    /// </summary>
    public class ARSuggestedAcctEnterListFilter : SuggestedAcctEnterListFilter
    {
        /// <summary>
        /// Empty construstor
        /// </summary>
        public ARSuggestedAcctEnterListFilter()
        {
        }
        /// <summary>
        /// Implementation of property defined by this class.  Makes it possible to change account filter
        /// due to selection of AR ledger
        /// </summary>
        protected override int SuggestedAccountFilter
        {
            get { return 64; }
        }
    }

    /// <summary>
    /// A Suggested Enterlist Filter for APEnterAcctListFilter
    /// </summary>
    public class APSuggestedAcctEnterListFilter : SuggestedAcctEnterListFilter
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public APSuggestedAcctEnterListFilter()
        {
        }
        /// <summary>
        /// Implementation of property defined by this class.  Makes it possible to change account filter
        /// due to selection of AP ledger
        /// </summary>
        protected override int SuggestedAccountFilter
        {
            get { return 128; }
        }
    }
}
