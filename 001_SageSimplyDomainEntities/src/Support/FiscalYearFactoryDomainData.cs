/*
 * Chooses between this-year and last-year versions of JEntTax. CreateFactory returns one of two
 * private subclasses based on lastYear, and callers then call CreateJEntTax without knowing which
 * year they received.
 */
namespace Sage.Simply.Domain.Entities.Support
{
    
    /// <summary>
    /// Represents the creation of this or last year versions of domain data items.
    /// </summary>
    public abstract class FiscalYearFactoryDomainData
    {
        private class ThisYearFactoryDomainData : FiscalYearFactoryDomainData
        {
            public override JEntTax CreateJEntTax()
            {
                return new JEntTaxTY();
            }
        }
        
        private class LastYearFactoryDomainData : FiscalYearFactoryDomainData
        {
            public override JEntTax CreateJEntTax()
            {
                return new JEntTaxLY();
            }
        }
        
        public abstract JEntTax CreateJEntTax();
        
        /// <summary>
        /// Each call builds a new factory: true yields one that creates JEntTaxLY, and false one
        /// that creates JEntTaxTY.
        /// </summary>
        public static FiscalYearFactoryDomainData CreateFactory(bool lastYear)
        {
            if(lastYear)
            {
                return new LastYearFactoryDomainData();
            }
            return new ThisYearFactoryDomainData();
        }
    }
}
