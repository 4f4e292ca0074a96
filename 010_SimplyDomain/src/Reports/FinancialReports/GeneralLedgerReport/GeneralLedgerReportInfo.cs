using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;

using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    /// <summary>
    /// Report info for the general ledger report, which has a single core column group.
    /// </summary>
    public class GeneralLedgerReportInfo : ReportInfoConcrete
    {
        public GeneralLedgerReportInfo(GeneralLedgerOptionsModel option)
            : base(option, "Expfiles", "LEDGER_FILE", "", "", ReportTypeIDs.GLReport)
        {

        }

        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.GENERAL_LEDGER; }
        }

        public override string ReportTitle
        {
            get
            {
                return TerminologyBridge.Create().GeneralLedgerReportTitle;
            }
        }

        /// <summary>
        /// Sets up the list of report columns this ReportInfo has.
        /// </summary>
        /// <returns>Core columns list group.</returns>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList coreList = new BasicList<ReportColumns>();

            // get the core columns
            coreList.Add(new GeneralLedgerReportColumns());

            return coreList;
        }

        /// <summary>
        /// method to hide columns not needed in report 
        /// - the second column cannot be selected anyway
        /// </summary>
        public override void ShowHideColumns()
        {
            // Column 2 and column 1 are always hidden. Column 6 is shown only for FOREIGNONLY, and
            // column 11 only for HOMEORFOREIGN.
            ReportColumns coreCol = this.ReportColumnsColl[0] as ReportColumns;

            if (coreCol != null)
            {
                //column[0]==header, first colum==section
                coreCol.HideColumn(2, true);//seccion is always hidden
                coreCol.HideColumn(6, (((GeneralLedgerOptionsModel)this.OptionsModel).ShowForeign != HomeOrForeign.FOREIGNONLY) ? true : false);
                coreCol.HideColumn(11, (((GeneralLedgerOptionsModel)this.OptionsModel).ShowForeign != HomeOrForeign.HOMEORFOREIGN) ? true : false);
                coreCol.HideColumn(1, true);//project is always hidden          
            }

        }
        /// <summary>
        /// Creates a new ReportBuilder to use with this ReportInfo
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            
            // The concrete builder comes from the version factory, so the builder class can differ
            // by product version.
            return VersionFactoryDomain.Instance.CreateGeneralLedgerReportBuilder();
        }

    }   // end class GeneralLedgerReportInfo
}
