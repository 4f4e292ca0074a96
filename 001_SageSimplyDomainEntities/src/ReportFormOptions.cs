/*
 * Keeps the logged-in user's UserForm rows in one lazily loaded singleton, registered with
 * CompanySettingsManager so it can be purged and reloaded. Instance and LoadSetting both require a
 * user with ID > 0. GetOnePrintOption searches the loaded rows by form ID and entry type.
 * GetNewPrintOption adds a row for the current user to the same list.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    public class ReportFormOptions : CompanySettingCollection
    {
        private static ReportFormOptions m_instance;

        private ReportFormOptions()
        {
        }

        public static ReportFormOptions Instance
        {
            get
            {
                User user = User.Instance;
                SimplyAssert.Precondition(
                    (user.ID > 0),
                    "Cannot load user form settings before a valid user is logged in. ");

                if (m_instance == null)
                {
                    m_instance = new ReportFormOptions();

                    try
                    {
                        m_instance.LoadSetting();
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                    }
                    catch
                    {
                        // Dropping the half-built instance before rethrowing means the next
                        // Instance read starts over with a fresh load instead of returning an
                        // unloaded object.
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        public override void LoadSetting()
        {
            User user = User.Instance;
            SimplyAssert.Precondition(
                (user.ID > 0),
                "Cannot load user form settings before a valid user is logged in. ");

            UserFormList list = new UserFormList();
            list.Load(new UserIDFilter(user.ID));
            // UserFormList casts Settings back to this type, so Settings must always hold a
            // UserFormList, here and from CreateEntityList.
            Settings = list;
        }

        public override EntityList CreateEntityList()
        {
            return new UserFormList();
        }

        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            // The next Instance read rebuilds and reloads the singleton for whichever user is then
            // logged in.
            m_instance = null;
        }

        public UserFormList UserFormList
        {
            get
            {
                return (UserFormList)Settings;
            }
        }

        public Sage.Simply.Domain.Entities.UserForm GetOnePrintOption(RptFormID ID, PrintOptionType type)
        {
            // Returns the first row whose FormId and EntType both match, or null when none does,
            // which callers treat as the cue to call GetNewPrintOption.
            foreach (UserForm form in Settings)
            {
                if (
                    form.FormId == (int)ID
                    && form.EntType == (short)type
                    )
                    return form;
            }
            return null;
        }

        public UserForm GetNewPrintOption(RptFormID ID, PrintOptionType type)
        {
            // The key uses ActIntId 0, and the row is only added to the in-memory list, where
            // later GetOnePrintOption calls will find it.
            UserForm form = new UserForm(User.Instance.ID, (int)ID, (short)type, 0);
            this.UserFormList.Add(form);
            return form;
        }
        #region Methods

		/// <summary>
		/// Craetes a deep clone of this Setting.
		/// </summary>
		/// <returns>A deep clone of this Setting</returns>
		/// <made_for_version>16.0</made_for_version>
		public override object Clone()
		{
			Sage.Simply.Domain.Entities.ReportFormOptions reportFormSetting = new ReportFormOptions();
			CopyTo(reportFormSetting);

			return reportFormSetting;
		}
		#endregion Clone (C#)

    }
}
