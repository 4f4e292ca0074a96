/*
 * Keeps a registry of company settings and ties it to the transaction lifecycle. The lazily
 * created singleton subscribes to the transaction and company events once, when it is built.
 * Before a transaction starts it asserts that no setting is already edited. On commit it saves
 * edited settings and records the ones chosen for sync. On rollback it reloads edited settings,
 * and when the company closes it purges and forgets every setting.
 */
namespace Sage.Simply.Domain.Entities
{
	using System;
	using System.Collections;
	using Sage.Simply.Common;
	using global::Simply.Domain.Utility;

	public class CompanySettingsManager
	{
		public const short  DEFAULTCOMPID = 1;
		/// <summary>
		/// Created on the first Instance access; its event subscriptions stay attached for as long
		/// as the instance exists.
		/// </summary>
		private static CompanySettingsManager m_instance;
		private ArrayList				m_settings;
		private ArrayList				m_updatedSettings;

		protected CompanySettingsManager()
		{
			m_settings = new ArrayList();
			m_updatedSettings = new ArrayList();
			SimplySystem.Instance.TransManagerFactory.TransactionStarting += new SimplyEventHandler(BeforeTransactionStart);
			SimplySystem.Instance.TransManagerFactory.Committing += new SimplyEventHandler(BeforeTransactionCommit);
			SimplySystem.Instance.TransManagerFactory.RolledBack += new SimplyEventHandler(AfterTransactionRollback);
			SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(PurgeAllCompSettings);
		}

		public static CompanySettingsManager Instance
		{
			get
			{
				if (m_instance == null)
				{
					m_instance = new CompanySettingsManager();
				}
				return m_instance;
			}
		}

		public void RegisterSetting(ICompanySetting setting)
		{
			// ArrayList accepts duplicates, so a setting registered twice is visited twice by
			// every handler. UnRegisterSetting removes only the first occurrence.
			m_settings.Add(setting);
		}

		public void UnRegisterSetting(ICompanySetting setting)
		{
			m_settings.Remove(setting);
		}

		private void BeforeTransactionStart()
		{
			foreach (ICompanySetting setting in m_settings)
			{
				// Edits must happen inside a transaction. A setting already modified at start
				// would be saved or reloaded by a later commit or rollback it did not belong to.
				SimplyAssert.IsTrue(!setting.IsSettingEdited(),"Company Setting Object: " + setting.GetType().ToString() + " should not be updated outside a transaction! ");
			}
		}

		private void BeforeTransactionCommit()
		{
			foreach (ICompanySetting setting in m_settings)
			{
				if (setting.IsSettingEdited())
				{
					// Only edited settings are saved. After saving, IsSettingToSyncToDesktop
					// decides whether the setting is also recorded in m_updatedSettings.
					setting.SaveSetting();
					if (IsSettingToSyncToDesktop(setting))
					{
						m_updatedSettings.Add(setting);
					}
				}
			}
		}

		private void AfterTransactionRollback()
		{
			foreach (ICompanySetting setting in m_settings)
			{
				if (setting.IsSettingEdited())
				{
					// Outside shared mode an edited setting is restored through LoadSetting. In
					// shared mode Reload is called instead.
					if(!SimplySystem.Instance.SharedMode)
						setting.LoadSetting();
					else
						setting.Reload();
				}
			}
		}

		private void PurgeAllCompSettings()
		{
			// The purge walks a copy, so a PurgeSetting that changes m_settings, for example
			// through UnRegisterSetting, does not break the enumeration. An ArrayList enumerator
			// throws if its list changes while it runs.
			IList settings
				= new ArrayList();
			
			foreach (ICompanySetting setting in m_settings)
			{
				settings.Add(setting);
			}

			foreach (ICompanySetting setting in settings)
			{
				setting.PurgeSetting();
			}

			// After the purge the registry is emptied, so settings must register again for the
			// next company.
			m_settings.Clear();
		}

		private bool IsSettingToSyncToDesktop(ICompanySetting o)
		{
			// Nothing is selected while settings come from the database. Otherwise only the four
			// listed types are selected, and subclasses of them match too because of the is
			// checks.
			if (CompanySetting.LoadFromDatabase)
				return false;

			if (o is CompShared)
				return true;
			if (o is LinkedAccounts)
				return true;
			if (o is IncomePrlSettings)
				return true;
			if (o is DeductPrlSettings)
				return true;

			return false;
		}
	}
}
