/*
 * Concrete ReportInfo that is fixed at construction: it stores two resource file and ID pairs, a
 * report ID and an optional book ID. Export file name and report title are looked up through
 * SimplyLanguage on every read rather than cached. The report ID handed to CreateReportID is the
 * constructor value, so a summary/detail options model can tell variants apart by the IDs given
 * here.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;


namespace Simply.Framework.Domain.Reports
{
    public class ReportInfoConcreteGeneric<BUILDER, COLS> : ReportInfoGeneric<BUILDER, COLS> 
        where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {
        /// <summary>
        /// With this constructor the resource keys stay empty, the report ID is 0 and the book ID
        /// is UNKNOWN.
        /// </summary>
        public ReportInfoConcreteGeneric() { }

        private int m_reportID;
        private string m_exportNameID = "";
        private string m_reportTitleID = "";
        private string m_exportNameFile = "";
        private string m_reportTitleFile = "";
	
        /// <summary>
        /// Stays UNKNOWN unless the constructor taking a SIMPLY_BOOK_ID is used.
        /// </summary>
        private SIMPLY_BOOK_ID m_bookID = SIMPLY_BOOK_ID.UNKNOWN;

        public ReportInfoConcreteGeneric(ReportOptionsModel option, string exportNameFile, string exportNameID, 
            string reportTitleFile, string reportTitleID, int reportID) : base(option)
        {
            m_exportNameID = exportNameID;
            m_reportTitleID = reportTitleID;
            m_exportNameFile = exportNameFile;
            m_reportTitleFile = reportTitleFile;
            m_reportID = reportID;
        }

        public ReportInfoConcreteGeneric(ReportOptionsModel option, string exportNameFile, string exportNameID,
            string reportTitleFile, string reportTitleID, int reportID, SIMPLY_BOOK_ID bookid)
            : base(option)
        {
            m_exportNameID = exportNameID;
            m_reportTitleID = reportTitleID;
            m_exportNameFile = exportNameFile;
            m_reportTitleFile = reportTitleFile;
            m_reportID = reportID;
            m_bookID = bookid;
        }

        protected string ReportTitleID
        {
            get { return m_reportTitleID; }
        }

        protected string ReportTitleFile
        {
            get { return m_reportTitleFile; }
        }

        public override string ExportFileName
        {
            // Resolved through the language service on each access, passing file first and ID
            // second; the title below works the same way.
            get { return SimplyLanguage.Instance.GetString(m_exportNameFile, m_exportNameID); }
        }

        public override string ReportTitle
        {
            get { return SimplyLanguage.Instance.GetString(m_reportTitleFile, m_reportTitleID); }
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get { return m_bookID; }
        }

        /// <summary>
        /// Returns the stored ID as is; nothing is computed or generated.
        /// </summary>
        public override int CreateReportID()
        {
            return m_reportID;
        }

	
    }
}
