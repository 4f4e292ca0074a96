
namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
    //==================================================================
    //This is Lite Version. Basically it only shows the main columns.
	//There is also a space between rows. It saves on the size of the
	//printout.
    //==================================================================
    public class InMemJourEntriesReportOptionsLite
        : InMemJourEntriesReportOptions
    {
        //-------------------------------------------------------------------------------
        public InMemJourEntriesReportOptionsLite()
        {
        }

		//---------------------------------------------------------------
		public override bool ShowAdditionalInfo
		{
			// Turns off the extra info rows so that the lite layout prints only the main columns.
			get
			{
				return false;
			}
		}

	}
}
