/*
 * Describes a numeric text column with a decimal count (2 by default), a Format flag value,
 * whether the grid view's format applies, and whether zero is shown blank. Its constructor runs
 * after the TextGridColumnInfo one, replacing TextColumn and left alignment with DoubleGridColumn
 * and right alignment.
 */
using System;

namespace Simply.Domain.Support
{
    public class DoubleGridColumnInfo : TextGridColumnInfo
    {
        private bool m_zeroAsBlank;
        private Int16 m_decimals = 2;
        private UInt32 m_format = 0x4;
        private bool m_useGridViewFormat = true;

        public DoubleGridColumnInfo()
        {
            this.GridColumnType = ColumnType.DoubleGridColumn;
            this.DataAlign = GridColumnAlign.Right;
        }

        public Int16 Decimals
        {
            get { return m_decimals; }
            set { m_decimals = value; }
        }

        public UInt32 Format
        {
            get { return m_format; }
            set { m_format = value; }
        }

        public bool UseGridViewFormat
        {
            get { return m_useGridViewFormat; }
            set { m_useGridViewFormat = value; }
        }
        public bool ZeroAsBlank
        {
            get { return m_zeroAsBlank; }
            set { m_zeroAsBlank = value; }
        }
    }
}
