/*
 * Describes home-window tasks as plain data objects. A base record holds a resource file name, a
 * string ID and a record ID, and a chain of subclasses adds a book ID, a module, a lookup flag, an
 * order-or-quote flag, or a report ID. Only the report branch has behaviour:
 * CustomerAgedReportTaskInfo loads a report template into a ReportOptionsModel and then narrows it
 * to its own record. The default constructors set the record ID to -1 and the strings to empty
 * rather than null.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;

namespace Simply.Domain.HomeWindows.Tasks
{
    public class SimplyTaskInfo
    {
        string m_fileName;
        string m_strId;
        /// <summary>
        /// Set to -1 by the default constructor; otherwise it is whatever the caller passes in.
        /// </summary>
        int m_lId;

        public SimplyTaskInfo()
        {
            m_lId = -1;
            m_fileName = "";
            m_strId = "";
        }

        public SimplyTaskInfo(string fileName, string strId, int lId)
        {
            m_lId = lId;
            m_fileName = fileName;
            m_strId = strId;
        }

        public int RecordID
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public string StringId
        {
            get { return m_strId; }
            set { m_strId = value; }
        }
    }

    public class SimplyBookTaskInfo : SimplyTaskInfo
    {
        #region Variables

        SIMPLY_BOOK_ID m_bookId;

        #endregion

        #region Constructors

        /// <summary>
        /// base() has already set these same defaults, so only the book ID, SIMPLY_UNKNOWN, is new
        /// here.
        /// </summary>
        public SimplyBookTaskInfo()
        {
            m_bookId = SIMPLY_BOOK_ID.SIMPLY_UNKNOWN;
            RecordID = -1;
            FileName = "";
            StringId = "";
        }

        public SimplyBookTaskInfo(string fileName, string strId, SIMPLY_BOOK_ID bookId, int lId)
            : base(fileName, strId, lId)
        {
            m_bookId = bookId;
        }

        #endregion

        #region Properties

        public SIMPLY_BOOK_ID BookID
        {
            get { return m_bookId; }
            set { m_bookId = value; }
        }

        #endregion
    }

    public class SimplyJournalTaskInfo : SimplyBookTaskInfo
    {
        #region Variables

        MODULES m_moduleId;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes its defaults from the book constructor (empty strings, SIMPLY_UNKNOWN, -1) and
        /// starts with MODULES.MYBUS as the module.
        /// </summary>
        public SimplyJournalTaskInfo()
            : base("", "", SIMPLY_BOOK_ID.SIMPLY_UNKNOWN, -1)
        {
            m_moduleId = MODULES.MYBUS;
        }

        public SimplyJournalTaskInfo(string fileName, string strId, SIMPLY_BOOK_ID bookId, MODULES moduleId, int lId)
            : base(fileName, strId, bookId, lId)
        {
            m_moduleId = moduleId;
        }

        #endregion

        #region Properties

        public MODULES ModuleID
        {
            get { return m_moduleId; }
            set { m_moduleId = value; }
        }

        #endregion
    }

    public class SimplyJournalSearchTaskInfo : SimplyBookTaskInfo
    {
        #region Variables

        bool m_isLookup;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes the book defaults from base(); the lookup flag defaults to true, not false.
        /// </summary>
        public SimplyJournalSearchTaskInfo()
            : base()
        {
            m_isLookup = true;
        }

        public SimplyJournalSearchTaskInfo(string fileName, string strId, SIMPLY_BOOK_ID bookId, int lId, bool isLookup)
            : base(fileName, strId, bookId, lId)
        {
            m_isLookup = isLookup;
        }

        #endregion

        #region Properties

        public bool IsLookup
        {
            get { return m_isLookup; }
            set { m_isLookup = value; }
        }

        #endregion
    }

    public class SimplyOrderQuoteSearchTaskInfo : SimplyJournalSearchTaskInfo
    {
        #region Variables

        bool m_order;

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults to the order case (true); set IsOrder to false for a quote search.
        /// </summary>
        public SimplyOrderQuoteSearchTaskInfo()
            : base()
        {
            m_order = true;
        }

        public SimplyOrderQuoteSearchTaskInfo(string fileName, string strId, SIMPLY_BOOK_ID bookId, int lId, bool isLookup, bool isOrder)
            : base(fileName, strId, bookId, lId, isLookup)
        {
            m_order = isOrder;
        }

        #endregion

        #region Properties

        public bool IsOrder
        {
            get { return m_order; }
            set { m_order = value; }
        }

        #endregion
    }

    public abstract class SimplyReportTaskInfo : SimplyTaskInfo
    {
        #region Variables

        int m_reportID;

        #endregion

        #region Public Methods

        /// <summary>
        /// Concrete report tasks implement this to set up the given model for their report and
        /// record. CustomerAgedReportTaskInfo casts the model, so its type must suit the subclass.
        /// </summary>
        public abstract void InitializeReportOptionsModel(ReportOptionsModel model);

        #endregion

        #region Constructors

        /// <summary>
        /// ReportId stays 0 here, the default for int, while RecordID is set to -1.
        /// </summary>
        public SimplyReportTaskInfo()
            : base()
        {
            RecordID = -1;
            FileName = "";
            StringId = "";
        }

        public SimplyReportTaskInfo(string fileName, string strId, int reportId, int lId)
            : base(fileName, strId, lId)
        {
            m_reportID = reportId;
        }

        #endregion

        #region Properties

        public int ReportId
        {
            get { return m_reportID; }
            set { m_reportID = value; }
        }

        #endregion
    }

    public class CustomerAgedReportTaskInfo : SimplyReportTaskInfo
    {
        #region Public Methods

        public CustomerAgedReportTaskInfo()
            : base()
        {
        }

        public CustomerAgedReportTaskInfo(string fileName, string strId, int reportId, int lId)
            : base(fileName, strId, reportId, lId)
        {
        }

        public override void InitializeReportOptionsModel(ReportOptionsModel model)
        {
            // The template for ReportId is loaded first, and the record-specific changes below are
            // applied on top of it.
            model.InitAsReportCenterTemplate(ReportId);

            ListRecMgr cust = CustomerListRecMgr.Instance;
            // An inactive customer turns IncludeInactive on, so the options still cover the one
            // customer selected below. The cast requires the model to be a VCAgedReportOptions,
            // and it only runs for an inactive customer.
            if (cust.GetRecById(RecordID).Inactive)
            {
                VCAgedReportOptions options = (VCAgedReportOptions)model;
                options.IncludeInactive = true;
            }

            // Clearing before adding leaves exactly one entry, this task's RecordID, in place of
            // whatever the template put there. If the entry is not an IBasicList, 'as' yields null
            // and Clear then throws.
            var list = (model.IDLists[(short)ReportOptionsModel.IDLIST.SELDor] as Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList);
            list.Clear();
            list.Add(RecordID);
        }

        #endregion
    }
}
