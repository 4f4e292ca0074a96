using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities {
///<summary>
///A setting of type CompTerminologies
///</summary>
public class CompTerminologies : CompanySettingCollection {
	
	private static CompTerminologies m_instance;

	private CompTerminologies() {
	}

    /// <summary>
    ///  The singleton instance for the setting.
    /// </summary>
    public static CompTerminologies Instance {
		get {
			// Created lazily on first access; this check is not locked, so two threads arriving
			// together could each build and load an instance.
			if ( m_instance == null ) {
				m_instance = new CompTerminologies();
				try {
					m_instance.LoadSetting();
					CompanySettingsManager.Instance.RegisterSetting(m_instance);
				}
				catch {
					// Clears the field before rethrowing so a failed load or registration is not
					// kept; the next access tries again from scratch.
					m_instance = null;
					throw;
				}
			}
			return m_instance;
		}
	}

	public override EntityList CreateEntityList() {
		return new CompTermList();
	}

    /// <summary>
    /// Called when the setting is purged.
    /// </summary>
    public override void PurgeSetting() {
		// Unregisters the current singleton and drops it, so the next Instance access reloads the
		// setting from storage.
		CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
		m_instance = null;
	}

	/// <summary>
	/// A list of setting objects for the setting.
	/// </summary>
	public CompTermList CompTermList {
		get {
			return (CompTermList) this.Settings;
		}
		set {
			this.Settings = value;
		}
	}

	public CompTerm GetByLanguage(SimplyLanguage language) {
		foreach(CompTerm currSetting in Settings) {
			// Compares against Lang as a short, so the language code must fit in a short to match;
			// the first match wins and null means no record for that language.
			if(currSetting.Lang == (short) language.LanguageCode()) {
				return currSetting;
			}
		}
		return null;
	}

	/// <summary>
	/// Duplicate the object. 
	/// </summary>
	/// <returns>The duplicated object.</returns>
	/// <exception cref="DatabaseException" />
	public override object Clone() {
		// Built through the private constructor, so the clone is not loaded or registered with the
		// settings manager; only the copied data is shared.
		CompTerminologies theClone = new CompTerminologies();
		this.CopyTo(theClone);
		return theClone;
	}
}

} // end of Sage.Simply.Domain.Entities
