using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport.InMemAcctRecResolvedTransReport
{
    public class InMemAcctRecResolvedTransReportBuilder : InMemAcctRecTransReportBuilder
    {
        protected override string BuildReportTitle()
        {
            // The title appends the selected start and end dates to the base title.
            InMemAcctRecResolvedTransReportOptions options = OptionsModel as InMemAcctRecResolvedTransReportOptions;

            // Create a non linked date format
            DateFormat df = new DateFormatReport();
            // Get the text from our language setting
            string strDate = SimplyLanguage.Instance.GetString(eStrFileHandles.Misc, eStrKeyId.MISCDU);
            // We need a space after the from string if it was there
            strDate += (strDate != "") ? " " : "";

            return base.BuildReportTitle() + " " + strDate + df.FormatDate(options.StartDate) + " " + SimplyLanguage.Instance.GetString(eStrFileHandles.Misc, eStrKeyId.MISCTO) + " " + df.FormatDate(options.EndDate);
        } // BuildReportTitle
    }
}
