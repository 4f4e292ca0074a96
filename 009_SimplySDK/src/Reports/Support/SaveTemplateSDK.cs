/*
 * Drives a SaveTemplateModel that it builds from the report options it is given. Name, overwrite
 * and all-users choices respect the model's enable flags. Saving passes a CancelEventArgs to
 * OnOKClicked, and group methods translate between group names and IDs.
 */
namespace SimplySDK.Reports.Support
{
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.General;
    using Simply.Framework.Domain.Reports;
    using System;
    using System.ComponentModel;

    public class SaveTemplateSDK
    {
        SaveTemplateModel m_model;

        public SaveTemplateSDK(ReportOptionsModel rptOptions)
        {
            m_model = new SaveTemplateModel(rptOptions);
        }

        public string SaveTemplateAs
        {
            get
            {
                return m_model.SaveAsName;
            }
            set
            {
                // The name is ignored while Overwrite is true, so set it before turning overwrite
                // on.
                if (!m_model.Overwrite)
                {
                    m_model.SaveAsName = value;
                }
            }
        }

        public bool IsOverwriteCurrentTemplateEnabled
        {
            get
            {
                return m_model.EnableOverwrite;
            }
        }

        public bool OverwriteCurrentTemplate
        {
            get
            {
                return m_model.Overwrite;
            }
            set
            {
                // When overwrite is not enabled, the requested value is discarded and Overwrite is
                // forced to EnableOverwrite, which is false here.
                if (m_model.EnableOverwrite)
                {
                    m_model.Overwrite = value;
                }
                else
                {
                    m_model.Overwrite = m_model.EnableOverwrite;
                }
            }
        }

        public bool AddtoReportGroup
        {
            get
            {
                return m_model.AddToGroup;
            }
            set
            {
                m_model.AddToGroup = value;
            }
        }

        public bool IsApplyToAllUserEnabled
        {
            get
            {
                return m_model.ApplyToAllUserEnabled;
            }
        }

        public bool ApplyToAllUsers
        {
            get
            {
                return m_model.ApplyToAllUser;
            }
            set
            {
                // Requests are ignored without error when ApplyToAllUserEnabled is false.
                if (m_model.ApplyToAllUserEnabled)
                {
                    m_model.ApplyToAllUser = value;
                }
            }
        }

        public void Save()
    {
        // Runs the OK handler and discards any cancellation it signals. Use SaveAndCheck to learn
        // the outcome.
        m_model.OnOKClicked(this, new System.ComponentModel.CancelEventArgs());
    }

    public bool SaveAndCheck()
    {
        Boolean success = true;
        CancelEventArgs e = new CancelEventArgs();
        m_model.OnOKClicked(this, e);

        // Returns false only when OnOKClicked set Cancel on the shared event args.
        if (e.Cancel)
        {
            success = false;
        }
        return success;
    }

    /// <summary>
    /// Acts only when AddToGroup is true, and picks the first group whose name matches exactly,
    /// including case. It stores that group's ID in AddToGroupID and returns GetReportGroup's
    /// result. It returns "" when AddToGroup is off or no name matches.
    /// </summary>
    public string SetReportGroup(string groupName)
    {
        if (m_model.AddToGroup)
        {
            var list = m_model.ReportGroups;

            foreach (ReportGroup group in list)
            {
                if (group.Name == groupName)
                {
                    m_model.AddToGroupID = group.ID;
                    return GetReportGroup();
                }
            }
        }
        return "";
    }

    /// <summary>
    /// Returns the name of the first group whose ID equals ReportOptions.ReportGroupID, or "" when
    /// none matches.
    /// </summary>
    public string GetReportGroup()
    {
        var list = m_model.ReportGroups;
        foreach (ReportGroup group in list)
        {
            if (group.ID == m_model.ReportOptions.ReportGroupID)
            {
                return group.Name;
            }
        }
        return "";
    }
}
}
