/*
 * Handles a customer or vendor name that a journal did not find in its list, offering one-time
 * use, a quick add or a full add. The abstract base keeps the typed name and the chosen mode. The
 * customer and vendor subclasses supply the prompt and radio-button texts from the NET_Journal
 * language section, plus the window module ID. AddOnFly acts only in quick-add mode. There the
 * subclass creates and saves a new ledger holding just the name, then asks the legacy layer to
 * reload its list record for that module ID.
 */
using Simply.Domain.Ledgers.CustomerLedger;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.DataTypes;
using Simply.Domain.Ledgers.VendorLedger;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
	public abstract class AddOnFlyModel:ValidatingComponent
	{
		/// <summary>
		/// These are the values for AddMode that AddOnFly switches on. Any other value falls to the
		/// default branch and does nothing.
		/// </summary>
		public const int ADDONFLY_ONETIME = 0;
		public const int ADDONFLY_QUICKADD = 1;
		public const int ADDONFLY_FULLADD = 2;
		protected string m_name;

		int m_addMode;

		//abstract Definations
		public abstract string DialogStatementString { get;}
		public abstract string OneTimeRadioButtonString { get;}
		public abstract string FullAddRadioButtonString{ get;}
		public abstract int ModuleID{get;}
		public abstract void QuickAdd(string name);

		public AddOnFlyModel(string name) 
		{
			m_name = name;
			// A new model starts in one-time mode, so AddOnFly does nothing until AddMode is
			// changed.
			m_addMode = ADDONFLY_ONETIME;
		}

		//Properties
		public int AddMode
		{
			set
			{
				m_addMode = value;
			}
			get
			{
				return m_addMode;
			}
		}

		public string NameToBeAdded
		{
			get
			{
				return m_name;
			}
		}
		
		/// <summary>
		/// Returns true in every mode. One-time and full add do no work here, so this method never
		/// reports failure.
		/// </summary>
		public bool AddOnFly()
		{
			switch (AddMode)
			{
				case ADDONFLY_ONETIME:
					break;
				case ADDONFLY_QUICKADD:
					QuickAdd(m_name);
					break;
				case ADDONFLY_FULLADD:
					break;
				default :
					break;
			}
			return true;
		}
		
	}

	public class CustomerAddOnFlyModel:AddOnFlyModel
	{
		public CustomerAddOnFlyModel(string name):base(name){}
		public override string DialogStatementString
		{
			get
			{
				string ret = SimplyLanguage.Instance.GetString("NET_Journal", "ADDONFLY_NOTINCUSTLIST");
				// The language string takes the typed name as format argument 0.
				return string.Format(ret, m_name);
			}
		}

		public override string OneTimeRadioButtonString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_Journal", "ADDONFLY_ONETIMECUSTOMER");
			}
		}

		public override string FullAddRadioButtonString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_Journal", "ADDONFLY_FULLADDCUSTOMER");
			}
		}

		public override int ModuleID
		{
			get
			{
				return (int)SAWINDOWS.SAWINDOW_CUSTOMER;
			}
		}

		public override void QuickAdd(string name)
		{
			CustomerLedgerModel model = new CustomerLedgerModel();
			model.FullAdd = false;
			model.CreateNewLedger(name);
			model.SaveCurrentLedger();
			
			//call legacy to refresh LST
			SADataSync.ReloadLSTRecord(ModuleID, true);
		}

		public override object Clone()
		{
			return new CustomerAddOnFlyModel(m_name);
		}
	}
	
	public class VendorAddOnFlyModel:AddOnFlyModel
	{
		public VendorAddOnFlyModel(string name):base(name){}
		public override string DialogStatementString
		{
			get 
			{
				string ret = SimplyLanguage.Instance.GetString("NET_Journal", "ADDONFLY_NOTINVENDLIST");
				return string.Format(ret, m_name);
			}
		}

		public override string OneTimeRadioButtonString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_Journal", "ADDONFLY_ONETIMEVENDOR");
			}
		}

		public override string FullAddRadioButtonString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("NET_Journal", "ADDONFLY_FULLADDVENDOR");
			}
		}

		public override int ModuleID
		{
			get
			{
				return (int)SAWINDOWS.SAWINDOW_VENDOR;
			}
		}

		public override void QuickAdd(string name)
		{
			VendorLedgerModel model = new VendorLedgerModel();
			model.CreateNewLedger(name);
			model.SaveCurrentLedger();
			
			//call legacy to refresh LST
			SADataSync.ReloadLSTRecord(ModuleID, true);
		}

		public override object Clone()
		{
			return new VendorAddOnFlyModel(m_name);
		}
	}
}
