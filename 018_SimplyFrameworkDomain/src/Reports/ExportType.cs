/*
 * Immutable value for one export format: the resource key of its display name, its file extension,
 * and its position. Report compares that position with the export dialog's filter index.
 */
namespace Simply.Framework.Domain.Reports
{
    internal struct ExportType
    {
        private string m_stringID;
        private string m_extension;
        /// <summary>
        /// Report numbers the positions from 1 in list order.
        /// </summary>
        private int m_position;
        public ExportType(string stringID, string extension, int position)
        {
            this.m_stringID = stringID;
            this.m_extension = extension;
            this.m_position = position;
        }

        public string StringID
        {
            get
            {
                return this.m_stringID;
            }
        }
        public string Extension
        {
            get
            {
                return this.m_extension;
            }
        }
        public int Position
        {
            get
            {
                return this.m_position;
            }
        }
    }
}
