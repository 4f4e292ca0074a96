using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.Support;

using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.BankingReports.BankAcctTransReport
{
    /// <summary>
    /// The general ledger report info with the bank report title, report ID and builder.
    /// </summary>
    public class BankAcctTransReportInfo : GeneralLedgerReportInfo
    {

        /// <remarks>
        /// Overriden to change the report title displayed in the section
        /// above the selection and settings criteria.
        /// </remarks>
        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Genledre", "BANKTRANSREPNAM");
            }
        }

        public BankAcctTransReportInfo(BankAcctTransOptionsModel option)
            : base(option)
        { }

        #region overrides of base
        /// <summary>
        /// Must give the same ID as the options model's CreateReportTypeID.
        /// </summary>
        public override int CreateReportID()
        {
            return ReportTypeIDs.BankAcctTransReport;
        }

        /// <summary>
        /// Create new BankAcctTransReportBuilder object.
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            return new BankAcctTransReportBuilder();
        }
        #endregion

    }   // end class BankAcctTransReportInfo
}
