/*
 * Base for company-wide setting entities that CompanySettingsManager drives around transactions.
 * It loads, saves and reports edits through the entity's IsModified state. A static flag shared by
 * every subclass tells the manager whether settings come from the database.
 */
namespace Sage.Simply.Domain.Entities
{
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

    public abstract class CompanySetting : SimplyEntity, ICompanySetting
	{
		/// <summary>
		/// Static, so one value covers all settings. While it is true, the manager selects no
		/// setting for desktop sync.
		/// </summary>
		private static bool m_loadFromDatabase = false;

		public abstract void PurgeSetting();

		public abstract void SetInstance(ICompanySetting ICompanySetting);

		public CompanySetting() : base()
		{}

		public CompanySetting(ITracksChanges parent, string parentPropertyName) 
			: base( parent, parentPropertyName )
		{}

		public static bool LoadFromDatabase
		{
			get { return m_loadFromDatabase; }
			set { m_loadFromDatabase = value; }
		}

		public static void SetLoadFromDatabaseFlag( bool value )
		{
			LoadFromDatabase = value;
		}

		public virtual void LoadSetting()
		{
			Load();
		}

		public virtual void SaveSetting()
		{
			this.Save();
		}

		public virtual bool Reload()
		{
			// The base does no reload work and always reports success. The manager calls it on
			// rollback in shared mode.
			return true;
		}

		public virtual bool IsSettingEdited()
		{
			return IsModified;
		}
	}
}
