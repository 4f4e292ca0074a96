/*
 * Wraps a DateTime as a report text cell. The on-screen text is produced lazily by
 * DateFormatReport, while the export properties skip it and format the raw date directly. The
 * Excel number format is taken from ExcelFormat's date format string.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities.Support;
using System;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class DateCell : TextCell
    {
        DateTime m_dateTime;
        /// <summary>
        /// Set after the first read of Text, so the date is formatted only once and later reads
        /// return the stored text.
        /// </summary>
        private bool m_hasDisplayed;

        public DateCell(DateTime dateTime)
            : base("")
        {
            m_dateTime = dateTime;
            ExcelFormatString = ExcelFormat.CreateInstance().DateFormatString;
        }

        public override string Text
        {
            get
            {
                // A value assigned through the setter before the first read is overwritten here by
                // the formatted date.
                if (!m_hasDisplayed)
                {
                    DateFormatReport dateFormat = new DateFormatReport();
                    base.Text = dateFormat.FormatDate(m_dateTime);
                    m_hasDisplayed = true;
                }
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        public override string ExportString
        {
            get
            {
                return m_dateTime.ToShortDateString();
            }
        }

        public override string ExportOleString
        {
            get
            {
                // OLE Automation serial day number, for example 1 January 2000 gives 36526,
                // written out with the current culture.
                return m_dateTime.ToOADate().ToString();
            }
        }
    }
}
