using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Setup;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// The words the program uses for vendors, customers and projects follow the company's
    /// terminology choices (tCompTrm) and project name (tCompNam), through TerminologyManager's
    /// terms, on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class TerminologyTests
    {
        [Fact]
        public void TermsFollowTheCompanysChoicesAndProjectName()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                // a new company's words
                SimplyLanguage english = SimplyLanguage.GetLanguage(SimplyLanguage.LANGUAGE.ENGLISH);
                Assert.Equal("Vendor", new APVendorTerm(english).Curr);
                Assert.Equal("Project", new ProjectTerm(english).Curr);

                // A company that calls its vendors suppliers and its customers clients, and its
                // projects properties (the name an accommodation business starts with).
                CompTerm terms = CompTerminologies.Instance.GetByLanguage(english);
                new APVendorTerm(english).SetID(terms, 1);
                new ARCustomerTerm(english).SetID(terms, 1);
                terms.Save();
                CompName names = CompNames.Instance.GetByLanguage(english);
                names.ProjectName = english.GetString("Misc", "PROJNAME_ACCOMMODATION");
                names.Save();
                company.ReloadSettings();

                APVendorTerm vendor = new APVendorTerm(english);
                Assert.Equal("vendor", vendor.Key);
                Assert.Equal("Supplier", vendor.Curr);
                Assert.Equal("Suppliers", vendor.CurrPlur);
                Assert.Equal("Client", new ARCustomerTerm(english).Curr);
                Assert.Equal("Sale", new ARSalesTerm(english).Curr);
                ProjectTerm project = new ProjectTerm(english);
                Assert.Equal("Property", project.Curr);
                Assert.Equal("Properties", project.CurrPlur);
                Assert.Equal(2, vendor.GetSingularAltList(english).Count);

                // The manager's lookup gives these terms for the words the texts hold.
                System.Collections.Hashtable table = TerminologyManager.Instance.CreateLanguageTerminologyHash()[(int)SimplyLanguage.LANGUAGE.ENGLISH];
                Assert.Equal("Supplier", ((Term)table["vendor"]).Curr);
                Assert.Equal("Property", ((Term)table["projects"]).Curr);

                // A project name stored in the plural (a farm's "Crops") gives its singular back.
                names.ProjectName = "Crops";
                names.Save();
                company.ReloadSettings();
                project = new ProjectTerm(english);
                Assert.Equal("Crop", project.Curr);
                Assert.Equal("Crops", project.CurrPlur);
            }
        }
    }
}
