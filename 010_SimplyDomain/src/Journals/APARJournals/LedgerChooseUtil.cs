/*
 * Keeps track of the ledger chosen from a list. A subclass supplies the factory, which then builds
 * the list model and one ledger object that is reused as the chosen ID changes. Setting
 * CurrentLedgerID records the old ID. It then loads the ledger for a positive ID, or swaps in a
 * fresh blank ledger for zero or a negative ID.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Journals.APARJournals
{
	/// <summary>
	/// Provides some common functionality for lists of ledgers
	/// </summary>
	public abstract class LedgerChooseUtil
	{
		private DomainLedgerFactory m_ledgerFactory;
		private LedgerListModel m_ledgerListModel;
		private int m_ledgerID;
		private int m_previousLedgerID;
		private Ledger m_currentLedger;

		public LedgerChooseUtil()
		{
			// The factory must exist first, because the default CreateLedgerListModel and the
			// initial ledger are both made from it.
			m_ledgerFactory = CreateLedgerFactory();
			m_ledgerListModel = CreateLedgerListModel();
			m_currentLedger = m_ledgerFactory.CreateLedger();
			m_ledgerID = 0;
		}

		public DomainLedgerFactory LedgerFactory
		{
			get{return m_ledgerFactory;}
		}

		public LedgerListModel ListModel
		{
			get{return m_ledgerListModel;}
		}

		public int CurrentLedgerID
		{
			get{return m_ledgerID;}
			set
			{
				m_previousLedgerID = m_ledgerID;
				m_ledgerID = value;
				m_currentLedger.ID = m_ledgerID;
				// For 0 or a negative ID nothing is loaded; a new ledger with an empty name
				// replaces the old object, so the ID has to be set again on it.
				if (m_ledgerID > 0) m_currentLedger.Load();
				else
				{
					InitializeCurrentLedger();
                    m_currentLedger.ID = m_ledgerID;
				}
			}
		}

		public bool IsCurrentOneTimeLedger
		{
			get{return CurrentLedgerID == -5 || CurrentLedgerID == -6;}
		}

		public bool IsPreviousOneTimeLedger
		{
			get{return PreviousLedgerID == -5 || PreviousLedgerID == -6;}
		}

		public int PreviousLedgerID
		{
			get{return m_previousLedgerID;}
		}

		public Ledger CurrentLedger
		{
			get{return m_currentLedger;}
		}
		
		protected abstract DomainLedgerFactory CreateLedgerFactory();
		
		protected virtual LedgerListModel CreateLedgerListModel()
		{
			return m_ledgerFactory.CreateLedgerListModel(false);
		}
		
		protected virtual void InitializeCurrentLedger()
		{
			m_currentLedger = m_ledgerFactory.CreateLedger();
			m_currentLedger.Name = "";
		}
	}
}
