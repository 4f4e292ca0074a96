using Simply.Domain;
using System.Collections;

namespace Simply.Framework.Domain.ReportsForms
{
    /// <summary>
    /// The basic data structure for editing book forms, it hold a number of NestedTable and
    /// presentation style attributes and also filter level settings that may be used for generating reports
    /// </summary>
    public abstract class Document : GenericModel
    {
        #region member variables
        private string m_caption;
        private Hashtable m_sections;
        #endregion

        #region ctor
        public Document()
        {
            // The table is wrapped as synchronized so writes from several threads are serialized;
            // enumerating it still needs a lock by the caller.
            m_sections = Hashtable.Synchronized( new Hashtable() );
        }
        #endregion

        #region Properties
        /// <summary>
        /// headline of form
        /// </summary>
        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value; }
        }

        public Hashtable Sections
        {
            get { return m_sections; }
            // The setter replaces the table outright, so a table passed in here is not wrapped as
            // synchronized.
            set { m_sections = value; }
        }
        #endregion
    }
}
