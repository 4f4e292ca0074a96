/*
 * Holds one shared, lazily created collection of InventCategory items. The Instance getter builds
 * it, loads it and registers it with CompanySettingsManager. PurgeSetting unregisters it and drops
 * the reference, so the next Instance access loads it again. LoadSetting places a category with Id
 * 0, named in English and French from the language table, at index 0 before the loaded rows.
 */
using System.Text;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /*! \ingroup BusinessLogic*/
    /*!
        Inventory Category Collection based on Singleton design pattern.
    */
    public class InventCategories : CompanySettingCollection
    {
        /// <summary>
        /// Holds the shared instance. It is null before the first access, after PurgeSetting and
        /// after a failed load.
        /// </summary>
        private static InventCategories m_instance = null;

        private InventCategories() { }
        public static InventCategories Instance
        {
            get
            {
                // The instance is built and loaded on the first access that finds the field null.
                if (m_instance == null)
                {
                    m_instance = new InventCategories();                   
                    try
                    {
                        m_instance.LoadSetting();
                        //REGISTER instance so the settingmanager will call ClearSetting() when reset signal broadcasted
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);  
                    }
                    catch
                    {						
                        // On any failure during load or registration the field is reset before
                        // rethrowing, so the next access tries again instead of returning a
                        // half-loaded collection.
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }    
        
        public override EntityList CreateEntityList()
        {
		    return new InventCategoryList();
        }

        public override void PurgeSetting()
        {               
            // To prevent calling on the cleared object
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			// Dropping the reference makes the next Instance access create, load and register a
			// new collection.
			m_instance = null;
        }

        public override object Clone()
        {
            // The copy is neither registered with CompanySettingsManager nor stored in m_instance,
            // so purging the shared setting does not clear it.
            InventCategories cloneObj = new InventCategories();
            CopyTo(cloneObj);
            return cloneObj;
        }

        public InventCategoryList InventCategoryList
        {
            get
            {
                return (InventCategoryList)Settings;
            }
        }

        public override void LoadSetting()
        {
            base.LoadSetting();

            // Placeholder category with Id 0, whose names come from the INVCAT_NONE entry in each
            // language. GetInventCategoryByID(0) returns this placeholder.
            InventCategory category = new InventCategory();
            category.Id = 0;
            category.CategoryName = SimplyLanguage.Instance.GetString("Category", "INVCAT_NONE", SimplyLanguage.LANGUAGE.ENGLISH);
            category.CategoryNameF = SimplyLanguage.Instance.GetString("Category", "INVCAT_NONE", SimplyLanguage.LANGUAGE.FRENCH);
            // The placeholder is marked unchanged after its names are assigned, so those
            // assignments are not left as pending edits.
            category.ResetAsUnchanged();
            // Inserts into m_instance's list rather than this object's own. During creation
            // through Instance the two are the same object.
            m_instance.InventCategoryList.Insert(0, category);
       }

        /// <summary>
        /// Linear scan that returns the first item with a matching Id, or null when none matches.
        /// </summary>
        public InventCategory GetInventCategoryByID(int categoryId)
        {
            foreach (InventCategory item in Settings)
            {
                if (item.Id == categoryId)
                {
                    return item;
                }
            }
            return null;
        }
    }

    
}
