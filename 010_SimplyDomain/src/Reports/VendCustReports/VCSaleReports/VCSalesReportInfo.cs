/*
 * Report info base for vendor and customer sale reports. It keeps the options as
 * VCSaleReportOptions and derives the ledger book from the options' VCDiff module. The summary and
 * detail subclasses only pass the options through their constructors.
 */
using Simply.Domain.Utility;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Common;
using Simply.Domain.Reports.InventoryReports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    public abstract class VCSaleReportInfo : ReportInfo
    {
        /// <summary>
        /// The same options object is also handed to the base. Keeping it typed here lets VCDiff
        /// read it without a cast.
        /// </summary>
        VCSaleReportOptions m_model;
        public VCSaleReportInfo(VCSaleReportOptions option)
            : base(option)
        {
            m_model = option;
        }

        public override SIMPLY_BOOK_ID BookID
        {
            // The customer reports belong to the receivables book, the vendor reports to payables.
            get { return VCDiff.GetModuleID == Sage.Simply.DataTypes.MODULES.CEN ? SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER : SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER; }
        }

        /// <summary>
        /// Forwarded from the options. BookID depends on its module ID, so changing the options
        /// changes the book.
        /// </summary>
        public VCSaleReportDiff VCDiff
        {
            get { return m_model.VCDiff; }
        }
    }

    public abstract class VCSaleReportInfoSummary : VCSaleReportInfo
    {
        public VCSaleReportInfoSummary(VCSaleReportOptions option)
            : base(option)
        { }
    }

    public abstract class VCSaleReportInfoDetail : VCSaleReportInfo
    {
        public VCSaleReportInfoDetail(VCSaleReportOptions option)
            : base(option)
        { }
    }
}
