/*
 * Plain struct of display flags and a lookup journal number; a default instance has every flag
 * false and LookupJNum set to 0.
 */
namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{    
    public struct JEDispInfo
    {
        public bool ActiveWindow;
        public bool LookUp;
        public bool LookupCash;
        public int LookupJNum;
        public bool InvoiceType;
        public bool Adjusting;
        public bool BillLater;
    }
}
