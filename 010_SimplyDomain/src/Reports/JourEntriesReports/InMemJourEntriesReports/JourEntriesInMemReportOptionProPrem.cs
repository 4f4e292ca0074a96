/*
 * Options variant that gives the item-assembly journal its own report info, with a separate title;
 * every other book id falls through to the inherited selection.
 */
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
    //===================================================================
    public class JourEntriesInMemReportOptionProPrem : InMemJourEntriesReportOptions
    {
        //===================================================================
        public JourEntriesInMemReportOptionProPrem()
        {
        }

        //===================================================================
        protected override ReportInfo CreateDefaultReportInfo()
        {
            // This is checked before delegating, so TRANJOUR gets the ProPrem info even when the
            // unpaid flag is set, where the base would return null.
            if (this.RptBookId == SIMPLY_BOOK_ID.TRANJOUR)
                return new InMemJourEntriesItemAssemblyProPremReportInfo(this);

            return base.CreateDefaultReportInfo();
        }
        //===================================================================
    }
}
