using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.HomeWindows.Windows;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.Home
{
    /// <summary>
    /// The home window's menus follow the edition the company file was made for (tFileVer
    /// nDBType) and the user's rights, on a company CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class HomeWindowMenuTests
    {
        [Fact]
        public void MenusFollowTheFilesEditionAndTheUsersRights()
        {
            using (HomeCompany company = HomeCompany.Open())
            {
                int clerk = company.AddUser("clerk", "Secret-1");
                Assert.True(User.Instance.Load(clerk));
                // The starting file is a premier one (nDBType 4): price lists can be updated.
                Assert.True(new StandardHomeWindowMenuModel().UpdatePriceListVisible);
                Assert.False(new StandardHomeWindowMenuModel().AddUserWizardEnabled);

                // A basic edition file (nDBType 0) has no price list update.
                GenericDLO.Instance.RunNonQuery("UPDATE tFileVer SET nDBType = 0", ConnectionManager.Instance.GlobalOperation);
                company.ReloadSettings();
                Assert.True(User.Instance.Load(clerk));
                Assert.False(new StandardHomeWindowMenuModel().UpdatePriceListVisible);
            }
        }
    }
}
