/*
 * Edits payroll income settings on clones of the shared IncomePrlSettings and LinkedAccounts
 * instances, so changes stay local until Save. The constructor points every cloned setting at the
 * cloned linked accounts. Income settings work as a fixed pool of slots. A slot is unused when its
 * linked account id is 0 and it is not system generated. Adding takes the first unused slot, and
 * removing clears a slot back to id 0. Save validates when employees exist, writes both clones in
 * one transaction, then makes them the shared instances and reloads legacy data. Sub-models made
 * by CreateIncomeSettingsIncomeModel are tracked so their bindings can be reset after failed
 * validation and dropped on removal.
 */
using System.Collections.Generic;

using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Sage.Simply.DataTypes;

namespace Simply.Domain.HomeWindows.Payroll_Improvements
{
	/// <summary>
	/// Summary description for PayrollSettingsModel.
	/// </summary>
	public class PayrollSettingsModel : GenericModel
	{
		public const int INCOMESPANEID					= 1;
		public const int TAXESPANEID					= 2;
		public const int DEDUCTSPANEID					= 3;
		public const int REMITSPANEID					= 4;

		private IncomePrlSettings			m_incomePrlSettings;
		private LinkedAccounts				m_linkedAccts;
		
		private List<PayrollSettingsIncomeModel> m_subModels;

		private bool m_toolBarRemoveButtonEnabled = true;

		public PayrollSettingsModel()
		{
			// make clones
			m_incomePrlSettings = IncomePrlSettings.Instance.Clone() as IncomePrlSettings;

			m_linkedAccts = LinkedAccounts.Instance.Clone() as LinkedAccounts;

			foreach (IncomePrlSetting setting in m_incomePrlSettings.Settings)
			{
				// Each cloned setting is pointed at the cloned linked accounts, so account edits
				// land in the copy that SaveOptions writes with the settings.
				setting.LinkedAccountsInstance = m_linkedAccts;
			}
		}

		#region Property
		public IncomePrlSettings Incomes
		{
			get {return m_incomePrlSettings;}
			set
			{
				m_incomePrlSettings = value;
			}
		}

		public bool ToolBarRemoveButtonEnabled
		{
			get{return m_toolBarRemoveButtonEnabled;}
			set
			{
				if(ToolBarRemoveButtonEnabled != value)
				{
					try
					{
						PrePropertySet("ToolBarRemoveButtonEnabled", ToolBarRemoveButtonEnabled, value);
						m_toolBarRemoveButtonEnabled = value;
					}
					finally
					{
						PostPropertySet("ToolBarRemoveButtonEnabled", value);
					}
				}
			}
		}
		#endregion

		#region Method
		public List<PayrollSetting> GetSettingsToDisplay()
		{
			List<PayrollSetting> settingList = new List<PayrollSetting>();

			// This reads the clone being edited, so unsaved changes are listed.
			foreach (IncomePrlSetting setting in m_incomePrlSettings.Settings)
			{
				// A slot counts as in use if it has a nonzero linked account or is system
				// generated; GetFirstAvailable uses the opposite test.
				if (setting.LinkedAcctNum.AcctNumAsID != 0 || setting.IsSystemGenerated)
				{
					settingList.Add(setting);
				}
			}

			return settingList;
		}

		public IncomePrlSetting CreateNewIncomeSetting()
		{
			// Precondition: EnableAddButton must be true, because GetFirstAvailable returns null
			// once every slot is in use.
			IncomePrlSetting newReg = GetFirstAvailable();
			newReg.NameToUse = SimplyLanguageEnglish.Instance.GetString("NET_Misc","MISC_NEW_INC");
			newReg.Name = SimplyLanguageEnglish.Instance.GetString("NET_Misc","MISC_NEW_INC");
			newReg.NameF = SimplyLanguageFrench.Instance.GetString("NET_Misc","MISC_NEW_INC");
			// Borrows the account of the first in-use setting whose income type is displayable, or
			// account id 0 if there is none.
			newReg.LinkedAcctNum = FindFirstLinkedAccountNum();
			newReg.IncomeType = Sage.Simply.InteropToLegacy.INCOME_CLASS.WAGES;
			
			return newReg;
		}

		public bool EnableAddButton()
		{
			return GetFirstAvailable() != null;
		}

		public void RemoveIncomePrlSetting(int id)
		{
			IncomePrlSetting incomePrlSetting = m_incomePrlSettings.GetPayrollSettingByID(id) as IncomePrlSetting;
			if (incomePrlSetting != null)
			{
				// clear the setting rather than deleting it
				incomePrlSetting.Name = "";
				// Setting the account id to 0 returns the slot to the pool that GetFirstAvailable
				// draws from.
				incomePrlSetting.LinkedAcctNum = VersionFactoryDomainData.Instance.CreateAccountNum(0);
			}

			// m_subModels is created only in CreateIncomeSettingsIncomeModel, so it may still be
			// null here.
			foreach (PayrollSettingsIncomeModel model in m_subModels ?? new List<PayrollSettingsIncomeModel>())
			{
				if (model.IncomeId == id)
				{
					// Removing inside the foreach works only because break follows at once;
					// continuing the loop would make the enumerator throw.
					m_subModels.Remove(model);
					break;
				}
			}
		}

		public bool Save()
		{
			// Validation runs only when at least one employee exists.
			if (Employee.CountAll() > 0)
			{
				if (!m_incomePrlSettings.SettingsValid())
				{
					// On failure the clone's income types are reset and sub-model bindings are
					// refreshed so the UI shows the reset values, and nothing is saved.
					m_incomePrlSettings.ResetIncomeTypes();
					ResetBindings();
					return false;
				}
				if (!m_incomePrlSettings.CheckForInshrChangesOK())
				{
					m_incomePrlSettings.ResetInsHrs();
					ResetBindings();
					return false;
				}
			}

			// The shared instances are replaced only if the transaction running SaveOptions
			// succeeds.
			if (SimplySystem.Instance.TransactionManager.DoTransaction(new Sage.DALRONO.RALNONO.Framework.BusinessLogic.BoolTransactionMethod(SaveOptions)))
			{
				IncomePrlSettings.Instance.SetInstance(m_incomePrlSettings);
				LinkedAccounts.Instance.SetInstance(m_linkedAccts);

				SADataSync.ReloadSNIncomeSettingsShared(); // keep the legacy in sync

				return true;
			}

			return false;
		}

		public PayrollSettingsIncomeModel CreateIncomeSettingsIncomeModel(int id)
		{
			if (m_subModels == null)
			{
				m_subModels = new List<PayrollSettingsIncomeModel>();
			}

			PayrollSettingsIncomeModel model = new PayrollSettingsIncomeModel(this, id);
			m_subModels.Add(model);
			return model;
		}
		#endregion

		#region Private methods
		private IncomePrlSetting GetFirstAvailable()
		{
			foreach (IncomePrlSetting setting in m_incomePrlSettings.Settings)
			{
				if (setting.LinkedAcctNum.AcctNumAsID == 0 && !setting.IsSystemGenerated)
				{
					return setting;
				}
			}

			return null;
		}

		private IAcctNum FindFirstLinkedAccountNum()
		{
			foreach(IncomePrlSetting s in m_incomePrlSettings.Settings)
			{
				if (s.LinkedAcctNum.AcctNumAsID != 0 && s.IncomeTypeDisplayable != -1)
				{
					return s.LinkedAcctNum;
				}
			}

			return VersionFactoryDomainData.Instance.CreateAccountNum(0);
		}

		private bool SaveOptions()
		{
			m_incomePrlSettings.SaveSetting();
			m_linkedAccts.SaveSetting();
	
			return true;
		}

		private void ResetBindings()
		{
			// m_subModels stays null until a sub-model is created, so an empty list stands in.
			foreach (PayrollSettingsIncomeModel model in m_subModels ?? new List<PayrollSettingsIncomeModel>())
			{
				model.ResetBindings();
			}
		}
		#endregion
	}
}
