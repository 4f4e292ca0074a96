/*
 * Holds the company's job categories as one shared setting collection backed by a JobCategoryList.
 * Instance loads the categories once, relabels the built-in "none" category from language
 * resources, and registers the collection with CompanySettingsManager. PurgeSetting undoes that
 * registration and clears the instance, so the next Instance access reloads. The lookup helpers
 * walk Settings linearly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
    public class JobCategories : CompanySettingCollection
    {
        /// <summary>
        /// ID of the built-in category that means no job; it is relabelled on load and always
        /// placed first in the selection list.
        /// </summary>
        public const int JOB_CATEGORY_NONE_ID = 1;

        private JobCategories()
            :
            base()
        {
        }

        public override EntityList CreateEntityList()
        {
            return new JobCategoryList();
        }

        private static JobCategories m_instance;

        public static JobCategories Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new JobCategories();
                    // we must load system generated jobs from soup and label
                    try
                    {
                        m_instance.LoadSetting();
                        JobCategory none = m_instance.GetJobCategoryByID(JOB_CATEGORY_NONE_ID);
                        if (none != null)
                        {
                            none.Name = SimplyLanguage.Instance.GetString("Category", "JOB_NONE", SimplyLanguage.LANGUAGE.ENGLISH);
                            none.NameF = SimplyLanguage.Instance.GetString("Category", "JOB_NONE", SimplyLanguage.LANGUAGE.FRENCH);
                            // Marks the relabelled row unchanged so the resource names do not show
                            // up as pending changes.
                            none.ResetAsUnchanged();
                        }
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                    }
                    catch
                    {
                        // Clearing the field before rethrowing keeps a half-loaded instance from
                        // being returned; the next access starts the load over.
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }

        /// <summary>
        /// The copy is made with the private constructor and CopyTo only, and it is not registered
        /// with CompanySettingsManager.
        /// </summary>
        public override object Clone()
        {
            JobCategories copy = new JobCategories();
            this.CopyTo(copy);
            return copy;
        }

        public JobCategoryList JobCategoryList
        {
            get { return (JobCategoryList)Settings; }
        }

        /// <summary>
        /// Includes every category except the none entry, sorted by display name, then puts none at
        /// index 0 with its name in the current language. For example, categories 1, 2 "Site" and 3
        /// "Admin" give None, Admin, Site.
        /// </summary>
        public ListItemCollection GetActiveJobCategoryList()
        {
            ListItemCollection collection = new ListItemCollection();

            foreach (JobCategory category in Settings)
            {
                if (category.ID != JOB_CATEGORY_NONE_ID)
                {
                    collection.AddOneDataLine(category.Name, category.ID);
                }
            }
            collection.SortByDisplayString();
            collection.InsertOneDataLine(0, SimplyLanguage.Instance.GetString("Category", "JOB_NONE"), JOB_CATEGORY_NONE_ID);
            return collection;
        }

        public JobCategory GetJobCategoryByID(int jobID)
        {
            foreach (JobCategory job in Settings)
            {
                if (job.ID == jobID)
                {
                    return job;
                }
            }
            // Returns null when no category has the ID.
            return null;
        }
    }
}
