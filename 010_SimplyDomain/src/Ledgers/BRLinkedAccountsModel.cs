/*
 * Dialog model for editing an account's set of linked accounts. It loads the stored set, edits a
 * clone of it, and counts as dirty whenever the clone differs from the loaded copy. OK saves the
 * clone inside a transaction and makes it the new baseline, or cancels the close if the
 * transaction fails. It also builds seven account list models for the dialog.
 */
using System;
using System.Collections;

using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

namespace Simply.Domain.Ledgers
{
	public class BRLinkedAccountsModel : GenericDialogModel
	{
		public BRLinkedAccountsModel(AcctNum acctNum)
		{
			m_originalAccts = new AccountBRInfo(acctNum);
			m_originalAccts.Load();

			m_currentAccts = (AccountBRInfo) m_originalAccts.Clone();

			m_listModelCollection = new ArrayList();

			// List models are added in a fixed order: three with filter 64, then three with 128,
			// then one with 192.
			for (short i = 0 ; i < 3 ; i++)
			{
				m_listModelCollection.Add( VersionFactoryDomain.Instance.CreateAccountListModel(
					new AcctListRecFilter(false, true, 64)
					) );
			}

			for (short i = 0 ; i < 3 ; i++)
			{
				m_listModelCollection.Add( VersionFactoryDomain.Instance.CreateAccountListModel(
					new AcctListRecFilter(false, true, 128)
					) );
			}

			m_listModelCollection.Add( VersionFactoryDomain.Instance.CreateAccountListModel(
				new AcctListRecFilter(false, true, 192)
				) );
		}

		public override bool IsDirty
		{
			get { return !m_currentAccts.Equals(m_originalAccts); }
			// Assignments are ignored; dirtiness is always computed by comparing the two copies.
			set { }
		}

		public ArrayList ListModels
		{
			get { return m_listModelCollection; }
		}

		public AccountBRInfo AccountBRInfo
		{
			get	{ return m_currentAccts; }
		}

		public bool EnableOptionByBrID(short index)
		{
			// Outside shared mode every option is enabled. In shared mode, a slot is enabled only
			// if its originally loaded account is not valid.
			if(!SimplySystem.Instance.SharedMode)
				return true;
			return !m_originalAccts.GetAccountNumByBRID(index).IsValid();
		}

		public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// An unchanged set is not saved; OK simply closes.
			if(!IsDirty)
				return;

			if(SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(UpdateBRLinkedAccounts)))
				m_originalAccts = m_currentAccts;
			else
				e.Cancel = true;
		}

		private bool UpdateBRLinkedAccounts()
		{
			m_currentAccts.Save();
			return true;
		}

		private AccountBRInfo m_originalAccts;
		private AccountBRInfo m_currentAccts;
		private ArrayList m_listModelCollection;
	}

}
