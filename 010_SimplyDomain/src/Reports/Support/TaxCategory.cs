/*
 * Builds the list of tax authorities a user can pick for the tax report. It reads the authority
 * collection for the latest tax revision from the tax-info cache and keeps only the reportable
 * ones. Each kept authority is labelled with its French or English name, depending on the current
 * language, and the list is sorted by that label.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support
{
    public class TaxCategory : SelectCategory
    {
        public TaxCategory(ReportOptionsModel option)
            : base(option, 0)
        { }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.TAXAUTH; }
        }

        public override string SelectString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_Misc", "NET_SELECTTAX");
            }
        }

        public override ListItemCollection CreateList()
        {
            ListItemCollection listItemCol = new ListItemCollection();
            string taxAuthName = "";
            
            // Only the latest tax revision is queried, so authorities appear as that revision
            // defines them.
            foreach(TaxAuth taxAuth in TaxInfoCache.Instance.GetTaxAuthorityColl(TaxInfoCache.Instance.GetLatestTaxRevision()))
            {
                // Add taxing auth only if it's reportable
                if(taxAuth.TaxRpt == 1)
                {
                    if(SimplyLanguage.Instance.UseFrench()) 
                        taxAuthName = taxAuth.NameF;
                    else
                        taxAuthName = taxAuth.Name;

                    // The authority Id is stored as the item value, and selected values become the
                    // IDs the report loaders filter on.
                    listItemCol.AddOneDataLine(taxAuthName, taxAuth.Id);
                }
            }

            // Sorting happens after the language-specific names are chosen, so the order follows
            // the language the user sees.
            listItemCol.SortByDisplayString();

            return listItemCol;
        }
    }
}
