using System.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.ProjectAlloc;

namespace Simply.Domain.Journals.JournalSupport
{
    /// <summary>
    /// Journal Entry Builder's currency utility class. Used for payroll, import, AutoPayroll to 
    /// create the project allocation lines.
    /// </summary>
    public class JourEntBuildCurrencyUtil
    {
        #region Members

        /// <summary>
        /// The builder writes into the JourEditRec of this model; all updates go through it.
        /// </summary>
        private JournalModel m_model;

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="journal">The JournalModel that is having its Journal Entries built.</param>
        public JourEntBuildCurrencyUtil(JournalModel journal)
        {
            m_model = journal;
        }

        #endregion


        #region Properties

        /// <summary>
        /// The home journal.
        /// </summary>
        protected JournalModel Journal
        {
            get { return m_model; }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Returns the same amount passed in.
        /// </summary>
        /// <param name="amount">The amount that will be returned from this method.</param>
        /// <returns>The passed in amount.</returns>
        public virtual Money GetAmountInHomeCurrency(Money amount)
        {
            // In the home-currency builder amounts are already home amounts, so no conversion is
            // done.
            return amount;
        }

        /// <summary>
        /// Updates the desired Journal.Edit Account.
        /// </summary>
        /// <param name="acctNum">The account number to find and modify.</param>
        /// <param name="amount">The amount the account should be modified with.</param>
        /// <param name="overWrite">If true, overwrites the account amount with the given amount.</param>
        /// <param name="insertZero">If true, inserts a zero amount line if one does not exist.</param>
        /// <param name="remove">If true, removes the account if it has a zero amount.</param>
        public virtual void UpdateJEntAcct(IAcctNum acctNum, Money amount, bool overWrite, bool insertZero, bool remove)
        {
            // The foreign amount is passed as zero because a home journal has no foreign side.
            m_model.JourEditRec.UpdateJEntAcct(acctNum, amount, new Money(0.0), overWrite, insertZero, remove);
        }

        /// <summary>
        /// Uses <see cref="UpdateJEntAcct(IAcctNum, Money, bool, bool, bool)"/> with each variable set to false except for remove, which is set to true.
        /// </summary>
        /// <param name="acctNum">The account number to find and modify.</param>
        /// <param name="amount">The amount the account should be modified with.</param>
        public void UpdateJEntAcct(IAcctNum acctNum, Money amount)
        {
            // Adds the amount to the existing line and drops the account line if it ends at zero.
            UpdateJEntAcct(acctNum, amount, false, false, true);
        }

        /// <summary>
        /// Updates the GL account in JourEdit with the exact same amount, in home currency. The amount is the
        /// credit or debit amount of the journal lines.
        /// The underlying implementation will convert the amount to home currency if it is in 
        /// foreign currency. 
        /// </summary>
        /// <param name="acctNum">The account number.</param>
        /// <param name="amount">The amount in home currency to update AcctEdit with.</param>
        public virtual void UpdateJEntAcctHome(IAcctNum acctNum, Money amount)
        {
            // The caller must pass a home amount; the foreign subclass relies on this to convert
            // to the journal currency.
            SimplyAssert.IsTrue(amount.Currency.IsHome, "The amount has to be in home currency");
            this.UpdateJEntAcct(acctNum, amount);
        }

        /// <summary>
        /// Inserts one project allocation line into the Journal.Edit account line.
        /// </summary>
        /// <param name="acctLine">The J.E. account line.</param>
        /// <param name="projectID">The ID of the project allocation line.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="percent">The percentage of this project alloc line.</param>
        public virtual void InsertJEntProjEdit(JEntAcctEdit acctLine, int projectID, Money amount, double percent)
        {
            acctLine.InsertJEntProjEdit(projectID, amount, percent);
        }

        /// <summary>
        /// Finds the GS Account corresponding to this IAcctNum, creates project allocation lines
        /// for it, and optionally deducts the ProjectAllocated amount from the GL acct which
        /// this method has affected.
        /// </summary>
        /// <param name="projAllocLines">The current list of projallockLines.</param>
        /// <param name="acct">The GS Acct that needs to be allocated.</param>
        /// <param name="amount">The current amount that needs to be allocated to this.</param>
        /// <param name="deduct">Whether or not to deduct the amount allocated from the current Acct.</param>
        public void FindAndInsertGSProj(IList projAllocLines, IAcctNum acct, Money amount, bool deduct)
        {
            // A zero amount has nothing to allocate, so no account line is touched.
            if (amount.Zero()) return;

            // Journal.Edit
            JEntAcctEdit jEntAcctEdit = m_model.JourEditRec.UpdateJEntAcct(acct, new Money(0.0));
            // Adding zero finds or creates the account line without changing its balance; when no
            // line is returned nothing is allocated.
            if (jEntAcctEdit == null) return;

            // Each project gets its share of the amount, e.g. 40% of 250.00 gives 100.00; the
            // percentages are not checked to add up to 100.
            foreach (ProjectAllocLine projAlloc in projAllocLines)
            {
                // J.E. ProjAlloc *********************************
                InsertJEntProjEdit( jEntAcctEdit, projAlloc.ProjectID, 
                    amount * (projAlloc.Percent / 100.0), projAlloc.Percent);
            }
            // When deduct is set, the allocated amount is taken back off the account, so only the
            // project lines carry it.
            if (deduct)
            {
                // Journal.Edit
                UpdateJEntAcct(acct, amount * -1.0);
            }
        }
        #endregion
    }

    /// <summary>
    /// Journal Entry Builder foreign currency utility class. Used for payroll, import, AutoPayroll, timeslip to 
    /// create the project allocation lines.
    /// </summary>
    public class JourEntBuildForeignUtil : JourEntBuildCurrencyUtil
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="journal">The JournalModel that is having its Journal Entries built.</param>
        public JourEntBuildForeignUtil(JournalModel journal)
            : base(journal)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Converts the amount to home currency and returns this in a Money instance.
        /// </summary>
        /// <param name="amount">The amount that the journal model has.</param>
        /// <returns>The equivalent amount in home currency.</returns>
        public override Money GetAmountInHomeCurrency(Money amount)
        {
            // Only foreign amounts may be converted; a home amount would be multiplied by the rate
            // a second time.
            SimplyAssert.IsTrue(!amount.Currency.IsHome, "The amount to convert has to be in foreign currency");
            // The home value is foreign times the journal rate, e.g. 100.00 at 1.25 gives 125.00.
            return new Money(amount.Amount * Journal.ExchRate, Currencies.Instance.GetHomeCurrency());
        }

        /// <summary>
        /// Updates the desired JourEdit Account.
        /// This one handles conversion between foreign currency and home currency.
        /// </summary>
        /// <param name="acctNum">The account number to find and modify.</param>
        /// <param name="amount">The amount the account should be modified with.</param>
        /// <param name="overWrite">If true, overwrites the account amount with the given amount.</param>
        /// <param name="insertZero">If true, inserts a zero amount line if one does not exist.</param>
        /// <param name="remove">If true, removes the account if it has a zero amount.</param>
        public override void UpdateJEntAcct(IAcctNum acctNum, Money amount, bool overWrite, bool insertZero, bool remove)
        {
            // Home amounts need no conversion and go through the base path with a zero foreign
            // side.
            if (amount.Currency.IsHome)
            {
                base.UpdateJEntAcct(acctNum, amount, overWrite, insertZero, remove);
                return;
            }

            // Foreign amounts are stored with both sides: the converted home value and the
            // original foreign value.
            Journal.JourEditRec.UpdateJEntAcct(acctNum, GetAmountInHomeCurrency(amount), amount, overWrite, insertZero, remove);
        }

        /// <summary>
        /// Updates the GL account in JourEdit with the exact same home amount. The amount is the
        /// credit or debit amount of the jour lines.
        /// The underlying implementation will convert the amount to foreign currency if the journal is in 
        /// foreign currency.
        /// </summary>
        /// <param name="acctNum">The account number.</param>
        /// <param name="amount">The amount in home currency to update AcctEdit with.</param>
        public override void UpdateJEntAcctHome(IAcctNum acctNum, Money amount)
        {
            SimplyAssert.IsTrue(amount.Currency.IsHome, "The amount has to be in home currency");
            // The foreign side is derived by dividing by the rate, e.g. 125.00 home at 1.25 gives
            // 100.00 in the journal currency.
            Journal.JourEditRec.UpdateJEntAcct(acctNum, amount, new Money(amount.Amount / Journal.ExchRate, Journal.CurrencyUsed), false, false, true);
        }

        /// <summary>
        /// Inserts one project allocation line into the Journal.Edit account line.
        /// This one handles conversion between foreign currency and home currency.
        /// </summary>
        /// <param name="acctLine">The J.E. account line.</param>
        /// <param name="projectID">The ID of the project alloc line.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="percent">The percentage of this alloc line.</param>
        public override void InsertJEntProjEdit(JEntAcctEdit acctLine, int projectID, Money amount, double percent)
        {
            // Home amounts are inserted unchanged; foreign ones also keep their home equivalent.
            if (amount.Currency.IsHome)
            {
                base.InsertJEntProjEdit(acctLine, projectID, amount, percent);
                return;
            }

            acctLine.InsertJEntProjEdit(projectID, GetAmountInHomeCurrency(amount), amount, percent);
        }
        #endregion
    }

}
