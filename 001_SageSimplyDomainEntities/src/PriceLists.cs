/*
 * Lazily loaded singleton that holds the company's price lists in a PriceListList. Instance loads
 * them and registers with CompanySettingsManager on first use, and PurgeSetting drops the
 * singleton so the next access reloads. CreateSortedList orders non-editable lists apart from
 * editable ones, and GetPriceListString gives IDs 1 to 3 fixed language strings.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.Collections;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Business object for Price Lists.
	/// </summary>
	public class PriceLists : CompanySettingCollection  
	{
		#region Public Fields
		public const int Desc_MaxLength = 25;
		/// <summary>
		/// GetPriceListString switches on the literal values 1, 2 and 3, so these constants must
		/// stay in step with its cases.
		/// </summary>
		public const int ID_PRCLIST_DESC_REG = 1;
		public const int ID_PRCLIST_DESC_PREF = 2;
		public const int ID_PRCLIST_DESC_WEB = 3;
		#endregion

		#region Private members
		/// <summary>
		/// Null until the first Instance access, and again after PurgeSetting or a failed load.
		/// </summary>
		private static PriceLists m_instance;
		#endregion

		#region Constructors
		private PriceLists() : base()
		{
		
		}
		#endregion

		#region Public Properties
		public static PriceLists Instance
		{
			get
			{
				// On a failed load or registration, the field is cleared before the exception is
				// rethrown, so the next access tries again.
				if (m_instance == null)
				{
					m_instance = new PriceLists();
					try
					{
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						// Keep state clean
						m_instance = null;
						throw;
					}
				}
				return m_instance;
			}
		}
        
        
		public override EntityList CreateEntityList()
		{
			return new PriceListList();
		}
		#endregion

		#region Public Methods
		public override void PurgeSetting()
		{
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		public override object Clone()
		{
			// The copy skips LoadSetting and registration; only CopyTo fills it.
			PriceLists copy = new PriceLists();
			this.CopyTo(copy);		
			return copy;
		}

		public static int GetRegularPriceListId()
		{
			return ID_PRCLIST_DESC_REG;
		}

		public static int GetPreferredPriceListId()
		{
			return ID_PRCLIST_DESC_PREF;
		}

		public static int GetWebPriceListId()
		{
			return ID_PRCLIST_DESC_WEB;
		}



        public ListItemCollection CreateSortedList(bool activeOnly)
        {
            ListItemCollection listForBuildInDesc = new ListItemCollection();
            ListItemCollection listForCustomDesc = new ListItemCollection();
            // Reads the singleton's Settings, not this object's.
            foreach (PriceList l in Instance.Settings)
            {
                // Keeps only active lists when activeOnly is true, and every list otherwise.
                if ((activeOnly && ( l.Active) || ( !activeOnly)))
                {
                    if (l.Editable)
                    {
                        listForCustomDesc.AddOneDataLine(l.Desc, l.ID);
                    }
                    else
                    {
                        listForBuildInDesc.AddOneDataLine(l.Desc, l.ID);
                    }
                }
            }

            // Non-editable lists are ordered by ID and editable ones by display text, and all
            // non-editable lists come first. For example, non-editable IDs 3 and 1 with custom
            // "Zeta" and "Alpha" come out as 1, 3, Alpha, Zeta.
            listForBuildInDesc.SortByID();
            listForCustomDesc.SortByDisplayString();
            {
                // Add the sorted lists into a new ListItemCollection
                ListItemCollection list = new ListItemCollection();
                foreach (ListItemBase item in listForBuildInDesc.ListCollection)
                {
                    list.AddOneDataLine(item.DisplayString, item.ID);
                }
                foreach (ListItemBase item in listForCustomDesc.ListCollection)
                {
                    list.AddOneDataLine(item.DisplayString, item.ID);
                }
                return list;
            }
		}


		/// <summary>
		/// Scans by ID; if nothing matches, it returns a new PriceList built from the ID, so
		/// callers never get null here.
		/// </summary>
		public PriceList GetPriceList(int priceListID) // just for old getting purpose. new code should never call this method.
		{
			// Asserts that Settings is loaded before the scan.
			SimplyAssert.NotNullPrecondition("m_Currencies", Settings);
			foreach (PriceList p in Settings)
			{
				if (p.ID == priceListID)
				{
					return p;
				}
			}
			return new PriceList(priceListID);
		}

		/// <summary>
		/// True only if a loaded entry has this ID; unlike GetPriceList, it creates nothing.
		/// </summary>
		public bool IsPriceListValid(int priceListID)
		{
			foreach (PriceList p in Settings)
			{
				if (p.ID == priceListID)
				{
					return true;
				}
			}
			return false;
		}

		public string GetPriceListString(int priceListID)
		{
			switch (priceListID)
			{
				case 1 : return SimplyLanguage.Instance.GetString("PriceList", "PRCLIST_DESC_REG");
				case 2 : return SimplyLanguage.Instance.GetString("PriceList", "PRCLIST_DESC_PREF");
				case 3 : return SimplyLanguage.Instance.GetString("PriceList", "PRCLIST_DESC_WEB");
				// Any other ID goes through GetPriceList. An inactive list yields an empty string;
				// otherwise the result is its description in the current language.
				default :
						PriceList priceListItem = GetPriceList(priceListID);
						if (!priceListItem.Active)
						{
							return "";
						}
						return priceListItem.DescInCurrLang;
			}
		}

		#endregion
	}
}
