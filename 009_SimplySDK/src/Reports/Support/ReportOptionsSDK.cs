/*
 * Gives a script one entry point to a report's options. It holds a ReportOptionsModel and hands
 * out lazily created wrappers for its columns, sort, filter, print, font and footer sub-models.
 * Assigning ReportOptions drops all six cached wrappers and prepares the new model for the report;
 * a ReportColumnsSDK or SortReportSDK obtained earlier keeps the sub-model it was built with. The
 * OK and save-template actions raise the model's click handlers with a CancelEventArgs and read
 * Cancel afterwards to learn whether the action went ahead. Template methods look up the model's
 * template list by display string or by ID.
 */
using System.Collections;
using System.ComponentModel;
using Sage.Simply.Common;
using Simply.Domain.General;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
    {
    public class ReportOptionsSDK
        {
        /// <summary>
        /// Assigned only through SetReportOptionsModel, so every model held here has had
        /// InitializeToDoReport called on it.
        /// </summary>
        private ReportOptionsModel m_model;

        private ReportColumnsSDK m_rcModel;
        private SortReportSDK m_srModel;
        private FilterReportSDK m_frModel;
        private PrintSettingsSDK m_psModel;
        private FontSettingsSDK m_fsModel;
        private ReportFooterSDK m_footerModel;

        protected void SetReportOptionsModel(ReportOptionsModel model)
            {
            m_model = model;
            // Setting a model also prepares it to run the report, including a model assigned through
            // the ReportOptions setter.
            m_model.InitializeToDoReport();
            }

        private void ReadOneReportOption(int reportOptionsID)
            {
            m_model.ReadOneReportOptions(reportOptionsID);
            }

        public int ReportID
            {
            get
                {
                // The ID is read from the model's own ReportOptions record.
                return ReportOptions.ReportOptions.ReportID;
                }
            }

        public string ReportOptionsTitle
            {
            get
                {
                return ReportOptions.ReportOptionsModifiedTitle;
                }
            }

        // this is the SDK user interface to our internal ReportOptionsModel
        public ReportOptionsModel ReportOptions
            {
            get
                {
                return m_model;
                }
            set
                {
                // Cleared first so that no getter can return a wrapper bound to the previous
                // model's sub-models.
                m_rcModel = null;
                m_srModel = null;
                m_frModel = null;
                m_psModel = null;
                m_fsModel = null;
                m_footerModel = null;
                SetReportOptionsModel(value);
                }
            }

        // these define the various main categories of options available in
        // the report options - we simply create each that we need for the report type
        public ReportColumnsSDK ReportColumns
            {
            // The wrapper is cached until ReportOptions is replaced, which makes a new one on the
            // next access.
            get
                {
                if (m_rcModel == null)
                    m_rcModel = new ReportColumnsSDK(ReportOptions.ColumnsModel);

                return m_rcModel;
                }
            }

        public SortReportSDK SortReport
            {
            get
                {
                if (m_srModel == null)
                    m_srModel = new SortReportSDK(ReportOptions.SortModel);
                return m_srModel;
                }
            }

        public FilterReportSDK FilterReport
            {
            get
                {
                if (m_frModel == null)
                    m_frModel = new FilterReportSDK(ReportOptions.FilterModel);
                return m_frModel;
                }
            }

        public PrintSettingsSDK PrintSettings
            {
            get
                {
                if (m_psModel == null)
                    m_psModel = new PrintSettingsSDK(ReportOptions.PrintSettingsModel);
                return m_psModel;
                }
            }

        public FontSettingsSDK FontSettings
            {
            get
                {
                if (m_fsModel == null)
                    m_fsModel = new FontSettingsSDK(ReportOptions.FontModel);
                return m_fsModel;
                }
            }

        public ReportFooterSDK ReportFooter
            {
            get
                {
                if (m_footerModel == null)
                    m_footerModel = new ReportFooterSDK(ReportOptions.FooterModel);
                return m_footerModel;
                }
            }

        public SaveTemplateSDK ClickSaveTemplate()
            {
            // the app signals and event that we need to respond to
            CancelEventArgs cancel = new CancelEventArgs(false);
            // The handler receives this wrapper as its sender and may set Cancel to refuse; only
            // when it doesn't is a SaveTemplateSDK built over the same model, otherwise the result
            // is null.
            m_model.OnSaveTemplateClicked(this, cancel);

            // return a new SDK
            if (!cancel.Cancel)
                return new SaveTemplateSDK(ReportOptions);

            return null;
            }

        /// <summary>
        /// Returns true when the model's OK handler leaves Cancel false.
        /// </summary>
        public bool ClickOKButton()
            {
            var cancel = new CancelEventArgs();
            m_model.OnOKClicked(this, cancel);
            return !cancel.Cancel;
            }

        public IList GetAllTemplates()
            {
            var templates = m_model.Templates;
            return templates.ListCollection;
            }

        public void SelectTemplate(string templateName)
            {
            var templates = m_model.Templates;
            // templateName must match a template's display string; the item found supplies the ID
            // that becomes SelectedTemplateID.
            var item = templates.FindItemByDisplayString(templateName);
            m_model.SelectedTemplateID = item.ID;
            }

        /// <summary>
        /// Scans the templates for SelectedTemplateID and returns the first match's display text,
        /// or "" when none matches.
        /// </summary>
        public string SelectedTemplateDisplay()
            {
            var displayName = "";
            var ndx = m_model.SelectedTemplateID;
            foreach (ListItemBase item in m_model.Templates.ListCollection)
                {
                if (item.ID == ndx)
                    {
                    displayName = item.DisplayString;
                    break;
                    }
                }
            return displayName;
            }

        public int GetNumberOfTemplates()
            {
            var templates = m_model.Templates;
            return templates.ListCollection.Count;
            }
        }
    }
