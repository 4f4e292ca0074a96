using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Domain entity for payroll company name settings
	/// </summary>
	public class CompNames : CompanySettingCollection
	{
		#region Private Constructor

		/// <summary>
		/// Private constructor. preventing instantiation of this class
		/// </summary>
		private CompNames()
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Static reference to the singleton instance.
		/// </summary>
		private static CompNames m_instance;

		/// <summary>
		/// Provide singleton instance for this type 
		/// </summary>
		public static CompNames Instance
		{
			get
			{
				// Instance is created, loaded and registered once per open company; PurgeSetting
				// resets it.
				if (m_instance == null)
				{
					m_instance = new CompNames();
					// If loading or registration throws, the field is cleared before rethrowing so
					// the next access retries instead of returning a half-loaded instance.
					try
					{
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch 
					{
						m_instance = null;
						throw ;
					}
					
				}
				return m_instance;
			}
		}
		#region Overridden methods

		/// <summary>
		/// This collection needs a list object
		/// </summary>
		/// <returns></returns>
		public override EntityList CreateEntityList()
		{
			return new CompNameList();
		}
		/// <summary>
		/// Set the singleton instance reference to null. Will be called on Company Closed Event
		/// </summary>
		public override void PurgeSetting()
		{
			// Unregister before clearing the field, since the manager needs the same reference
			// that was registered.
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}
		#endregion
		/// <summary>
		/// Proprety	: CompNameList
		/// Description : Type unsafe method
		/// </summary>
		public CompNameList CompNameList
		{
			// Settings must hold a CompNameList, which CreateEntityList guarantees; assigning
			// another list type makes this cast throw.
			get { return (CompNameList)Settings; }
			set { Settings = value; }
		}

		/// <summary>
		/// Returns the first entry whose Language matches the language code, or null when none
		/// matches.
		/// </summary>
		public CompName GetByLanguage(SimplyLanguage language)
		{
			foreach (CompName compName in Settings)
			{
				if (compName.Language == (short) language.LanguageCode())
					return (compName);
			}
			return (null);
		}

		public override object Clone()
		{
			// Builds through the private constructor so the copy is not registered with the
			// settings manager and is not the singleton.
			CompNames newObj = new CompNames();
			CopyTo(newObj);
			return newObj;
		}
		#endregion
	}
}
