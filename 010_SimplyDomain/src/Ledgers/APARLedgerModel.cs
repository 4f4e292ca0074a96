/*
 * Base ledger model for ledgers that carry a list of tax details, one per tax authority. A new
 * record gets default company, date, currency, language and location values, plus one tax detail
 * for each authority in the latest tax revision. When the record is inserted, each detail is
 * stamped with the record's ID and the list is saved. Reading reloads the list through a filter on
 * that ID. Subclasses supply how a detail is built and how the filter is made.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.Ledgers
{
	public abstract class APARLedgerModel : LedgerModel
	{
		#region Public/Internal Properties

		public bool IsEditableCurrencyID
		{
			get
			{
				// Currency shows only when multi-currency is on, and can change only while the
				// ledger is unused and both its year-to-date and last-year amounts are zero.
				return IsVisibleCurrencyID
					   && !((APARLedger)CurrentLedgerRec).Used
					   && ((APARLedger)CurrentLedgerRec).AmountYtd == 0
					   && ((APARLedger)CurrentLedgerRec).LastYrAmt == 0;
			}
		}

		public bool IsVisibleCurrencyID
		{
			get { return CompOther.Instance.UseMultiCurr; }
		}

		#endregion

		#region Private/Protected Properties

		private IAPARLedgerRec CurrentAPARLedRec
		{
			get { return (IAPARLedgerRec) CurrentLedgerRec; }
		}

		#endregion

		#region Protected/Package Methods
		protected override void InitializeMembersOfNewLedger()
		{
			// Defaults and tax details are written to OriginalLedgerRec, not to the current
			// record.
			APARLedger ledger = OriginalLedgerRec as APARLedger;
			ledger.CompID = 1;
			ledger.Since = CompShared.Instance.SessionDate;
			ledger.CurrencyID = CompOther.Instance.HomeCurrencyID;
			ledger.LanguagePref = (short)SimplyLanguage.Instance.LanguageCode();
			ledger.InvtLocationID = 1;

			IBasicList taxAuthColl = TaxInfoCache.Instance.GetTaxAuthorityColl(TaxInfoCache.Instance.GetLatestTaxRevision());

			IAPARLedgerRec currentLedRec = ledger as IAPARLedgerRec;
			foreach (TaxAuth taxAuth in taxAuthColl)
			{
				CreateAndAddNewTaxDetail(currentLedRec, taxAuth);
			}
		}

		protected override bool DoOtherRecordRelatedInsert()
		{
			foreach (ILedgerTaxExempt ltEx in CurrentAPARLedRec.TaxDetailList)
			{
				// Each tax detail gets the current record's ID before the list is saved, which
				// ties the detail rows to this ledger.
				ltEx.LedgerID = CurrentAPARLedRec.ID;
			}

			CurrentAPARLedRec.TaxDetailList.Save();

			return true;
		}

		protected override bool DoOtherRecordRelatedUpdate()
		{
			// Updates write nothing beyond the ledger itself, so tax details are saved only on the
			// insert path.
			return true;
		}

		protected override bool ReadLedgerRec(ILedgerRec ledRec)
		{
			int index = 0;

			// When the ID is not in the list manager, this returns false and no tax details are
			// loaded.
			if (!ListRecMgr.FindNdxById(ledRec.ID, ref index))
				return false;

			IAPARLedgerRec ledLedRec = (IAPARLedgerRec) ledRec;
			ledLedRec.TaxDetailList.Load(CreateLedgerIdFilter(ledRec.ID));

			return true;
		}

		protected abstract void CreateAndAddNewTaxDetail(IAPARLedgerRec rec, TaxAuth taxAuth);

		protected interface IAPARLedgerRec : ILedgerRec
		{
			SimplyEntityList TaxDetailList { get; }
		}

		protected abstract SimplyEntityFilter CreateLedgerIdFilter(int id);
		#endregion
	}
}
