/*
 * Dialog model for saving the current report options as a template, either overwriting the loaded
 * one or saving under a new name. The constructor decides from the options whether overwriting is
 * allowed. OnOKClicked applies the group choice, then saves directly when overwriting. Otherwise
 * it checks the name, resolves a clash with an existing template of the same name, and clears the
 * name, drill-down and last-used fields before saving through the owning options model. Alerts and
 * e.Cancel keep the dialog open on a blank name or a refused overwrite.
 */
using System;
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Domain.General;
using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;

namespace Simply.Framework.Domain.Reports
{
    public class SaveTemplateModel : GenericDialogModel
    {
        ReportOptionsModel m_model;

        public SaveTemplateModel(ReportOptionsModel optionsModel) : this(optionsModel.ReportOptions)
        {
            m_model = optionsModel;
        }

        protected SaveTemplateModel(ReportOptionsData options)
        {
            m_options = options;
            // Overwrite is offered only for an already stored, ordinary template: an ID of -1, a
            // drill-down, a last-used entry or a TMPL_VERREPORT type all turn it off. In that case
            // both flags start false.
            if (m_options.ReportOptionsID == -1 ||
                m_options.IsDrillDown ||
                m_options.LastUsed ||
                m_options.TmplType == TemplateType.TMPL_VERREPORT)
            {
                m_enableOverwrite = false;
                m_overwrite = false;
            }
            else
            {
                m_enableOverwrite = true;
                m_overwrite = true;
            }
        }

        private bool m_enableOverwrite;
        private bool m_overwrite;
        private bool m_applyToAllUser = false;
        private bool m_addToGroup = false;

        private ReportOptionsData m_options; 
        public ReportOptionsData ReportOptions
        { 
            get { return m_options; }
            set { m_options = value; }
        }

        private string m_saveAsName = string.Empty;
        public string SaveAsName
        {
            get
            {
                return m_saveAsName;
            }
            set
            {
                m_saveAsName = value;
            }
        }

        public bool EnableOverwrite
        {
            get { return m_enableOverwrite; }
        }

        public bool Overwrite
        {
            get { return m_overwrite; }
            set { m_overwrite = value; }
        }

        public bool ApplyToAllUser
        {
            get { return m_applyToAllUser; }
            set { m_applyToAllUser = value; }
        }

        public bool ApplyToAllUserEnabled
        {
            get
            {
                // Loads the whole user list on every read; true only when more than one user
                // exists.
                UserListItemList users = new UserListItemList();
                users.Load();
                return (users.Count > 1);
            }
        }

        public bool AddToGroup
        {
            get { return m_addToGroup; }
            set { m_addToGroup = value; }
        }

        private int m_addToGroupID = 0;
        public int AddToGroupID
        {
            get { return m_addToGroupID; }
            set { m_addToGroupID = value; }
        }

        public IBasicList ReportGroups
        {
            get 
            { 
                // Reloaded on every read, filtered to the current user's groups.
                ReportGroupList list = new ReportGroupList();
                list.Load(new ReportGroupFilter(User.Instance.ID));
                return list;
            }
        }

        /// <summary>
        /// Focus target set on FocusID to send the user back to the save-as name field.
        /// </summary>
        public const short FOCUS_SAVEASNAME = 100;

        bool m_templateSaved;
        public bool TemplateSaved
        {
            get { return m_templateSaved; }
        }

        public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
         {
             base.OnOKClicked (sender, e);
            
             // Group rule: an explicit group wins, a new save without a group gets 0, and an
             // overwrite without a group keeps its existing group.
             if (this.AddToGroup)
             {
                 ReportOptions.ReportGroupID = AddToGroupID;
             }
             else
             {
                 if (!this.Overwrite)
                 {
                     ReportOptions.ReportGroupID = 0;
                 }
             }


             // Overwrite saves the options as loaded, leaving name and flags unchanged.
             if (Overwrite)
             {
                 m_templateSaved = SaveOptions();
             }
             else
             {
                 // A name that is only whitespace counts as empty; the dialog stays open with
                 // focus on the name field.
                 if (SaveAsName.Trim().Length == 0)
                 {
                     SimplySystem.Instance.AlertInstance.StopAlert(
                         new SimplyMessage(
                             SimplyMessageId.REPORT_CENTER_CUSTOMIZE_ERROR_TITLE,
                             "Alert",
                             "ALRT_RPTTEMP_EMPTYNAME"
                         ));
                     e.Cancel = true;
                     this.FocusID = FOCUS_SAVEASNAME;
                     return;
                 }
                 ReportOptionsDataList list = new ReportOptionsDataList();
                 list.Load(new ReportOptionsDataByNameFilter(User.Instance.ID, m_saveAsName));
                 // A name clash with one of the user's templates asks first; Yes takes the first
                 // match's ID so the save replaces it, and No cancels and refocuses.
                 if (list.Count > 0)
                 {
                     AlertResult result = SimplySystem.Instance.AlertInstance.AskAlert(
                            new SimplyMessage(
                                SimplyMessageId.INFORMATION_TITLE,
                                "Alert",
                                "ALRT_RPTTEMP_NAME_EXISTS"
                            ));

                     if (result == AlertResult.Yes)
                     {
                         ReportOptions.ReportOptionsID = list[0].ReportOptionsID;
                     }
                     else
                     {
                         e.Cancel = true;
                         this.FocusID = FOCUS_SAVEASNAME;
                         return;
                     }
                 }
                 else
                 {
                     // No clash: the options are reset as newly added and typed as TMPL_MYREPORT.
                     ReportOptions.ResetAsAdded();
                     ReportOptions.TmplType = TemplateType.TMPL_MYREPORT;
                 }
                 // Any save-as result becomes an ordinary named template, not a drill-down or
                 // last-used entry.
                 ReportOptions.Name = SaveAsName;
                 ReportOptions.IsDrillDown = false;
                 ReportOptions.LastUsed = false;
                 m_templateSaved = SaveOptions();
            }

            // Reached only after a save attempt, since early returns skip it; a failed save
            // alerts.
            if (!m_templateSaved)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(
                        SimplyMessageId.REPORT_CENTER_CUSTOMIZE_ERROR_TITLE,
                        "Alert",
                        "ALRT_SAVE_TEMPLATE_FAILED"
                    ));
            }
        }

        private bool SaveOptions()
        {
            // Saves through the options model and, only on success, backs up its ID lists.
            bool result = m_model.SaveOptions(this.ApplyToAllUser);
            if (result)
            {
                m_model.BackUpIDLists();
            }
            return result;
        }

    }
}
