/*
 * Holds a report's as-at choice, latest transaction or a chosen date, which is stored in the
 * model's RadioBtn3. It owns a date object whose validation runs only while the as-at choice is
 * selected, with a CommonLanguageDate over that date. Changing the choice is wrapped in
 * PrePropertySet and PostPropertySet and raises AsAtSelectionChanged. Loading a template also
 * calls PostPropertySet.
 */
using System;

using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.Reports.InventoryReports.Support
{
    /// <summary>
    /// a separate class used for as as selection
    /// </summary>
    public class ReportOnAsAt : ValidatingComponentNonData
    {
        /// <summary>
        /// Values stored in RadioBtn3: 1 for latest transaction and 2 for as-at date; only 2
        /// enables the date fields.
        /// </summary>
        public const short LATESTTRANSVALUE = 1;
        public const short ASATVALUE = 2;

        private event EventHandler<EventArgs> m_asatSelectionEventHandler;
        CommonLanguageDate m_commonLanguageDate;
        ReportAsAtDate m_asAtDate;
        ReportOptionsModel m_model;

        public ReportOnAsAt(ReportOptionsModel reportOptions)
        {
            m_model = reportOptions;
            // The date object gets this instance so its validation can read AsAtDateEnabled. It
            // must exist before the CommonLanguageDate that wraps it.
            m_asAtDate = new ReportOnAsAtDate(reportOptions, this);
            m_commonLanguageDate = new CommonLanguageDate(m_asAtDate);
            //use callback to help dynamically added date validation
            reportOptions.TemplateLoaded += new EventHandler(ReportOptions_TemplateLoaded);
        }

        private void ReportOptions_TemplateLoaded(object sender, EventArgs e)
        {
            // An empty property name and null value are passed because no single property changed.
            PostPropertySet(string.Empty, null);
        }

        public CommonLanguageDate CommonLanguageDate
        {
            get { return m_commonLanguageDate; }
        }

        public ReportAsAtDate ReportAsAtDate
        {
            get { return m_asAtDate; }
        }

        /// <summary>
        /// for the as at option, the dates are enabled only if as at date option is selected
        /// So use property here to disable the date control
        /// </summary>
        [DependsOn("AsAtSelection")]
        public bool AsAtDateEnabled
        {
            get { return AsAtSelection == ASATVALUE; }
        }

        #region properties

        public virtual short AsAtSelection
        {
            get { return m_model.ReportOptions.RadioBtn3; }
            set
            {
                // Setting the same value does nothing: no pre or post calls and no event.
                if (AsAtSelection != value)
                {
                    PrePropertySet("AsAtSelection", AsAtSelection, value);
                    try
                    {
                        m_model.ReportOptions.RadioBtn3 = value;

                        if (m_asatSelectionEventHandler != null)
                            m_asatSelectionEventHandler(this, new EventArgs());
                    }
                    finally
                    {
                        // Placed in finally so it follows PrePropertySet even when the store or a
                        // handler throws.
                        PostPropertySet("AsAtSelection", value);
                    }
                }
            }
        }
        #endregion

        public event EventHandler<EventArgs> AsAtSelectionChanged
        {
            add
            {
                lock (this)
                {
                    m_asatSelectionEventHandler += value;
                }
            }
            remove
            {
                lock (this)
                {
                    m_asatSelectionEventHandler -= value;
                }
            }
        }

        /// <summary>
        /// help validate date dynamically
        /// </summary>
        class ReportOnAsAtDate : ReportAsAtDate
        {
            ReportOnAsAt m_reportOnAsAtParent;
            public ReportOnAsAtDate(ReportOptionsModel option, ReportOnAsAt parent)
                : base(option)
            {
                m_reportOnAsAtParent = parent;
            }

            protected override bool ValidateDates()
            {
                // When latest transaction is selected the date is not checked, so a date left in
                // the disabled fields cannot fail validation.
                if (m_reportOnAsAtParent.AsAtDateEnabled)
                {
                    return base.ValidateDates();
                }
                return true; //if not as at enabled, don't validate
            }
        }
    }
}
