/*
 * Describes a boolean grid column whose header shows an image instead of text. It stores the image
 * file name and a transparency flag.
 */
using Simply.Domain;

namespace Simply.Domain.Support
{
    public class BooleanImageHeaderGridColumnInfo : BooleanGridColumnInfo
    {
        private string m_headerImageFileName;
        private bool m_headerImageTransparent;

        public BooleanImageHeaderGridColumnInfo() 
        {
            // Tags the column with its own ColumnType value, so code that switches on
            // GridColumnType treats it as an image-header column.
            GridColumnType = ColumnType.BooleanImageHeaderGridColumn;
        }

        public string HeaderImageFileName
        {
            get { return m_headerImageFileName; }
            set { m_headerImageFileName = value; }
        }

        public bool HeaderImageTransparent
        {
            get { return m_headerImageTransparent; }
            set { m_headerImageTransparent = value; }
        }
    }
}
