/*
 * Fits the company record into the list import pipeline: it gives a display name, lazily builds
 * one CompanyDataSet as its container, and names Company as its only table.
 */
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    public class CompanyAdapter : ListDataAdapter
    {
        protected CompanyDataSet containerDataSet;
        
        public override string FriendlyName
        {
            get { return QuickBooksEntities.Company.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            // Created on first call and reused afterward, so later calls see rows already loaded.
            if (this.containerDataSet == null)
            {
                this.containerDataSet = new CompanyDataSet();
            }
            return this.containerDataSet;
        }
        
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[] {
                    RepresentativeQBTables.Company
                };
        }
    }
}
