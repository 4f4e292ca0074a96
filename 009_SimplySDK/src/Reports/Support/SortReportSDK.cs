/*
 * Exposes a report's four sort levels, Sorts[0] to Sorts[3], as field and direction properties for
 * scripting. Field properties work in display text: the getter turns the level's selected index
 * into its entry in AvailableFieldsList through Helpers.FindDisplay, and the setter turns text
 * back into an index with Helpers.FindNdx. Field setters take effect only while UseCustomSortOrder
 * is true and are silently ignored otherwise, while the descending flags are written regardless.
 * Each property indexes Sorts directly, so the model must hold at least as many levels as the
 * property used.
 */
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
    {
    public class SortReportSDK
        {
        private ReportSortModel m_model;

        public SortReportSDK(ReportSortModel model)
            {
            m_model = model;
            }

        /// <summary>
        /// Must be set to true before any SortByField setter, since each of them checks it.
        /// </summary>
        public bool UseCustomSortOrder
            {
            get
                {
                return m_model.UserDefined;
                }
            set
                {
                m_model.UserDefined = value;
                }
            }

        public string SortByField1
            {
            get
                {
                // Sort holds an index into this level's AvailableFieldsList.
                int ndxSel = m_model.Sorts[0].Sort;
                var choices = m_model.Sorts[0].AvailableFieldsList;
                return Helpers.FindDisplay(ndxSel, choices);
                }
            set
                {
                // Without a custom sort order, the assignment is dropped with no error.
                if (m_model.UserDefined)
                    {
                    var choices = m_model.Sorts[0].AvailableFieldsList;
                    m_model.Sorts[0].Sort = Helpers.FindNdx(choices, value);
                    }
                }
            }

        /// <summary>
        /// Follows the same pattern as SortByField1 for the second level; the third and fourth
        /// levels follow it too.
        /// </summary>
        public string SortByField2
            {
            get
                {
                int ndxSel = m_model.Sorts[1].Sort;
                var choices = m_model.Sorts[1].AvailableFieldsList;
                return Helpers.FindDisplay(ndxSel, choices);
                }
            set
                {
                if (m_model.UserDefined)
                    {
                    var choices = m_model.Sorts[1].AvailableFieldsList;
                    m_model.Sorts[1].Sort = Helpers.FindNdx(choices, value);
                    }
                }
            }

        public string SortByField3
            {
            get
                {
                int ndxSel = m_model.Sorts[2].Sort;
                var choices = m_model.Sorts[2].AvailableFieldsList;
                return Helpers.FindDisplay(ndxSel, choices);
                }
            set
                {
                if (m_model.UserDefined)
                    {
                    var choices = m_model.Sorts[2].AvailableFieldsList;
                    m_model.Sorts[2].Sort = Helpers.FindNdx(choices, value);
                    }
                }
            }

        public string SortByField4
            {
            get
                {
                int ndxSel = m_model.Sorts[3].Sort;
                var choices = m_model.Sorts[3].AvailableFieldsList;
                return Helpers.FindDisplay(ndxSel, choices);
                }
            set
                {
                if (m_model.UserDefined)
                    {
                    var choices = m_model.Sorts[3].AvailableFieldsList;
                    m_model.Sorts[3].Sort = Helpers.FindNdx(choices, value);
                    }
                }
            }

        /// <summary>
        /// Applies only to the first level; false leaves that level not descending.
        /// </summary>
        public bool SortByDescend1
            {
            get
                {
                return m_model.Sorts[0].Descending;
                }
            set
                {
                m_model.Sorts[0].Descending = value;
                }
            }

        public bool SortByDescend2
            {
            get
                {
                return m_model.Sorts[1].Descending;
                }
            set
                {
                m_model.Sorts[1].Descending = value;
                }
            }

        public bool SortByDescend3
            {
            get
                {
                return m_model.Sorts[2].Descending;
                }
            set
                {
                m_model.Sorts[2].Descending = value;
                }
            }

        public bool SortByDescend4
            {
            get
                {
                return m_model.Sorts[3].Descending;
                }
            set
                {
                m_model.Sorts[3].Descending = value;
                }
            }
        }
    }
