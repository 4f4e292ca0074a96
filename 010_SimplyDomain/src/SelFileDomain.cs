/*
 * Abstract settings holder for a file-selection dialog: title, filter, filter index, file name,
 * initial directory, and the add-extension and existence-check flags. Each subclass supplies
 * IsFileValid. The class only stores values; nothing here opens a dialog or touches the file
 * system.
 */
using System.Windows.Forms;
using Simply.Domain.Utility;

namespace Simply.Domain
{
    public abstract class SelFileDomain
    {
        private string m_formTitle;
        /// <summary>
        /// Extension appending defaults to on, the two existence checks default to off, and the
        /// string settings start empty.
        /// </summary>
        private bool m_addExtension = true;
        private string m_filter = "";
        private string m_fileName = "";
        private string m_initialDirectory = "";
        private bool m_checkFileExists;
        private bool m_checkPathExists;
        /// <summary>
        /// Starts at 1, the first filter entry, matching the 1-based FilterIndex of the Windows
        /// Forms file dialogs.
        /// </summary>
        private int m_filterIndex = 1;
        public abstract bool IsFileValid();

        /// <summary>
        /// Defaults the title to the entry assembly's full name. GetEntryAssembly can return null,
        /// for example when called from unmanaged code, and the title then stays null until set.
        /// Subclasses such as SelOfxFileDomain replace it in their own constructors.
        /// </summary>
        public SelFileDomain()
        {
            if (System.Reflection.Assembly.GetEntryAssembly() != null)
                m_formTitle = System.Reflection.Assembly.GetEntryAssembly().FullName;
        }

        public bool AddExtention
        {
            get { return m_addExtension; }
            set { m_addExtension = value; }
        }


        public string Title
        {
            get { return m_formTitle; }
            set { m_formTitle = value; }
        }

        public string Filter
        {
            get { return m_filter; }
            set { m_filter = value; }
        }

        public int FilterIndex
        {
            get { return m_filterIndex; }
            set { m_filterIndex = value; }
        }

        public string FileName
        {
            get { return this.m_fileName; }
            set { this.m_fileName = value; }
        }

        public string InitialDirectory
        {
            get { return this.m_initialDirectory; }
            set { this.m_initialDirectory = value; }
        }

        public bool CheckFileExists
        {
            get { return this.m_checkFileExists; }
            set { this.m_checkFileExists = value; }
        }

        public bool CheckPathExists
        {
            get { return this.m_checkPathExists; }
            set { this.m_checkPathExists = value; }
        }
        
    }
}
