/*
 * Builds one cached factory that hands out matching journal and ledger diff objects for either the
 * Accountant Edition or the regular product. The Instance getter picks the subclass once, from
 * IsAccountantEdition, and stores it in a static field. PurgeSingletonOnCompanyClosed and
 * StripInstance both clear that field, so the next Instance read checks the edition again.
 */
using Simply.Domain.Journals;
using Simply.Domain.Ledgers;

using Simply.Domain.Utility;

namespace Simply.Domain
{
	public abstract class AEFactoryDomain : AEFactoryBase
	{

		/// <summary>
		/// Cached factory; null until the first Instance read and again after either reset method.
		/// </summary>
		private static AEFactoryDomain m_factory;

		public static AEFactoryDomain Instance
		{
			get
			{
				// The edition is checked only while the cache is empty, so a change in
				// IsAccountantEdition takes effect only after a reset.
				if (m_factory == null)
				{
					m_factory = Create();
				}
				return m_factory;
			}
		}

		public override void PurgeSingletonOnCompanyClosed()
		{
			m_factory=null;
		}

		public static void StripInstance()
		{
			m_factory=null;
		}


		/// <summary>
		/// This choice fixes the pair of diff classes that every later Create call returns: AE
		/// gives GeneralJournalAEDiffAE and AccountLedgerAEDiffAE, otherwise the Regular pair.
		/// </summary>
		private static AEFactoryDomain Create()
		{
			if (IsAccountantEdition)
                return new AEFactoryDomainAE();;
			return new AEFactoryDomainRegular();
		}

		#region IAEFactoryDomain Members

		/// <summary>
		/// Creates an IGeneralJournalAEDiff object.
		/// </summary>
		public abstract IGeneralJournalAEDiff CreateGeneralJournalAEDiff();

        /// <summary>
        ///Creates a AccountLedgerAEDiff object.
        /// </summary>
        public abstract IAccountLedgerAEDiff CreateAccountLedgerAEDiff();

		#endregion

        #region Nested type: AEFactoryDomainAE



        private class AEFactoryDomainAE : AEFactoryDomain
        {
            #region IAEFactoryDomain Members

            public override IGeneralJournalAEDiff CreateGeneralJournalAEDiff()
            {
                return new GeneralJournalAEDiffAE();
            }

          
            public override IAccountLedgerAEDiff CreateAccountLedgerAEDiff()
            {
                return new AccountLedgerAEDiffAE();
            }
            #endregion
        }

        #endregion
        #region Nested type: AEFactoryDomainRegular


        private class AEFactoryDomainRegular : AEFactoryDomain
        {
            #region IAEFactoryDomain Members

            public override IGeneralJournalAEDiff CreateGeneralJournalAEDiff()
            {
                return new GeneralJournalAEDiffRegular();
            }


            public override IAccountLedgerAEDiff CreateAccountLedgerAEDiff()
            {
                return new AccountLedgerAEDiffRegular();
            }
            #endregion
        }

        #endregion
    }
}
