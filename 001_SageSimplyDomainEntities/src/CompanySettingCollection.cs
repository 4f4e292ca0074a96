/*
 * Base for company settings held as a single entity list. Subclasses supply the list type, and
 * this base creates it lazily, loads, saves, clones and compares it, and reports unsaved edits.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
    public abstract class CompanySettingCollection : ICompanySetting, ICloneable
    {
        // Data member
        private EntityList m_settings;

        /// <summary>
        /// The field is static, so one value is shared by every settings subclass.
        /// </summary>
        private static bool m_loadFromDatabase;

        // Virtual method
		public abstract EntityList CreateEntityList();
        public abstract void PurgeSetting();
        public abstract Object Clone();

		// Properties
        protected static bool LoadFromDatabase
        {
            get { return m_loadFromDatabase; }
            set { m_loadFromDatabase = value; }
        }

		// Methods
        public static void SetLoadFromDatabaseFlag(bool value)
        {
            m_loadFromDatabase = value;
        }

        public void SetInstance(ICompanySetting ICompanySetting)
        {
            // The argument must be a CompanySettingCollection, or the cast throws
            // InvalidCastException. A clone of its list is taken, not the list itself.
            CompanySettingCollection c = (CompanySettingCollection)ICompanySetting;
            m_settings = (EntityList)c.m_settings.Clone();
        }

		public EntityList Settings
        {
            get
            {
                if (m_settings == null)
                {
                    m_settings = CreateEntityList();
                }
                return m_settings;
            }
			set
			{
				m_settings = value;
			}
        }

        public virtual void LoadSetting()
        {
            //Set companySetting's settings
            //a CompanySetting has only 1 EntityList
            try
            {
                // The list is replaced on every load. A failed load leaves it null, so the next
                // Settings read creates a fresh, empty list instead of exposing a half-loaded one.
                m_settings = CreateEntityList();
                m_settings.LoadAll();
            }
            catch
            {
                m_settings = null;
                throw;
            }
        }

        public virtual bool Reload()
        {
            LoadSetting();
            return true;
        }

        public virtual void SaveSetting()
        {
            m_settings.Save();
        }

        // Query
        public virtual bool IsSettingEdited()
        {
            // The field is read rather than Settings, so the list must already have been created
            // or loaded.
            foreach (SimplyEntity entity in m_settings)
            {
                if (entity.IsModified)
                {
                    return true;
                }
            }
            return false;
        }

        // Other methods
        protected virtual void CopyTo(Object obj)
        {
            CompanySettingCollection cloned = (CompanySettingCollection)obj;
            cloned.m_settings = (EntityList)m_settings.Clone();
        }
        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }

            // Objects of different concrete types never compare equal, even with equal lists.
            // Objects of the same type defer to the lists' own Equals.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            CompanySettingCollection obj = (CompanySettingCollection)o;
            if (!m_settings.Equals(obj.m_settings)) { return false; }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
