using System;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This abstract class provides base operations for new interop classes with interop and old classes.
	/// </summary>
	
	public abstract class PayrollSettings : CompanySettingCollection
	{
		#region Public Methods
		public abstract PayrollSettings GetUIList();
		
		public abstract bool SettingsValid();
		
		public abstract PayrollSetting CreatePayrollSetting();

		//Check if any payroll settings linked to the given account
		public bool IsLinkedAccount(object toCompare, AcctNum.CompareToAcctNum compare)
		{
			// Every setting must implement IPayrollLinkedAccount or the foreach cast throws. The
			// first match returns true, and an empty list gives false.
			foreach (IPayrollLinkedAccount p in Settings)
			{
				if (compare(p.LinkedAcctNum, toCompare))
				{
					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Called when the accountnumber used by one of the payroll settings has been replaced.
		/// </summary>
		public void ReplaceLinkedAccount(Sage.Simply.DataTypes.IAcctNum oldAcct, Sage.Simply.DataTypes.IAcctNum newAcct)
		{
			foreach (IPayrollLinkedAccount p in Settings)
			{
				// Only the account number part is replaced; the department of the existing link is
				// kept, so a link to account 1000 in department 5 stays in department 5 under the
				// new number.
				if(oldAcct.EqualsNumAsID(p.LinkedAcctNum))
				{
					p.LinkedAcctNum = VersionFactoryDomainData.Instance.CreateAccountNum(newAcct.AcctNumAsID, AcctNum.GetDepartmentID(p.LinkedAcctNum));
				}
			}
		}


		//this method will return a copy of the UI list holding only the settings that have a name
		public PayrollSettings GetUIList(bool includeNamesOnly)
		{
			// The clone is emptied and refilled, so it holds the same setting objects as the
			// source list, not copies.
			PayrollSettings ListForPayrollSettings = GetUIList();			
			PayrollSettings UIList = (PayrollSettings)ListForPayrollSettings.Clone();
			UIList.Settings.Clear();
			foreach( PayrollSetting payrollSetting in ListForPayrollSettings.Settings)
			{				 
					// Only settings whose name is exactly empty are dropped; a name of spaces is
					// kept.
					if( payrollSetting.Name.CompareTo("") != 0)
					{					  
						UIList.Settings.Add(payrollSetting);
					}
			}	

			return UIList;
		}

		public PayrollSetting GetPayrollSettingByID(int id)
		{
			// IDs start at 1; ID n is read from position n - 1, so this relies on the list being
			// stored in ID order with no gaps.
			SimplyAssert.Precondition((id != 0),"ID here is the ID or records in database, has to be a valid one"); 

			return Settings[GetIndexByID(id)] as PayrollSetting;  
		}

		public void Clear()
		{
			Settings.Clear();
		}

		public override bool Reload()
		{
			// Outside shared mode nothing is reloaded and the call reports success.
			if(!SimplySystem.Instance.SharedMode)
			{
				return true;
			}

			if(!CompanySettingCollection.LoadFromDatabase)
			{
				return SADataSync.ReloadPayrollSettings();
			}
			else
			{
				LoadSetting();
			}
			return true;
		}
		#endregion

		#region Static Public Methods
		public static  bool HasBlankNames(IBasicList payrollSettings)
		{
			foreach (PayrollSetting p in payrollSettings)
			{
				// A null name would throw here rather than count as blank.
				if (p.Name.CompareTo("") == 0)
				{
					return true;
				}
			}
			return false;
		}

		public static bool AlertBlankNameOk()
		{
			return (SimplySystem.Instance.AlertInstance.AskAlert(	new SimplyMessage
																	(SimplyMessageId.ID_BLANK, "Alert","ALRTBLANKINCDEDNAME")) == AlertResult.R_YES);			
		}
		#endregion

		#region Helper Methods
		private int GetIndexByID(int id)
		{
			return id - 1;
		}
		#endregion

	}
}
