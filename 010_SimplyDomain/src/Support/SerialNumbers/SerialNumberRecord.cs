using Sage.Simply.Common;

namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// One non-blank serial number of a dialog grid, gathered for the duplicate check: the number,
    /// whether the original transaction used it, and the grid line it came from.
    /// </summary>
    public class SerialNumberRecord
    {
        public string SerialNumStr
        {
            get { return m_serialNumStr; }
            set { m_serialNumStr = value; }
        }

        public bool UsedInOrigTransac
        {
            get { return m_usedInOrigTransac; }
            set { m_usedInOrigTransac = value; }
        }

        public SerialNumberLineGridData Record
        {
            get { return m_record; }
            set { m_record = value; }
        }

        /// <summary>
        /// Orders by serial number with the same comparison the duplicate check uses for equality.
        /// </summary>
        public int CompareBySerialNumberString(SerialNumberRecord other)
        {
            return MiscDll.CompareForSort(SerialNumStr, other.SerialNumStr);
        }

        private string m_serialNumStr = string.Empty;
        private bool m_usedInOrigTransac;
        private SerialNumberLineGridData m_record;
    }
}
