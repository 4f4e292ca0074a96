using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.DataServices
{
    /// <summary>
    /// The company payroll settings row (tCompPy1) through CompPayrollDLO, the DLO the 001
    /// CompPayroll entity saves and loads with: add, load, change, save and delete it in a company
    /// CreateDBUtil made; a save from a copy read before another user's change is refused.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CompPayrollDLOTests
    {
        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        private static CompPayrollDHO Load(int compId)
        {
            return (CompPayrollDHO)CompPayrollDLO.Instance.Load(new KeyInfo<int>(compId), ConnectionManager.Instance.GlobalOperation);
        }

        private static void Save(CompPayrollDHO dho)
        {
            EntityDHO saved = dho;
            CompPayrollDLO.Instance.Save(ref saved, ConnectionManager.Instance.GlobalOperation);
        }

        [Fact]
        public void CompanyPayrollSettingsAreSavedChangedAndDeletedAndAStaleSaveIsRefused()
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    SimplySystem.Instance.SetDALSingletons();
                    CompPayrollDHO added = new CompPayrollDHO();
                    added.CompId = 1;
                    added.EHTRate = 1.95;
                    added.UseExpenseGroup = true;
                    added.ProjDistMethod = ProjAllocMethod.DISTHRS;
                    added.SUTAChng = new DateTime(2026, 7, 1);
                    added.UDExpCBalFwd = 125.5;
                    added.UDExpCBalFwdIsUsed = true;
                    added.UDExpCPA = 3;
                    Save(added);

                    CompPayrollDHO mine = Load(1);
                    Assert.Equal(1.95, mine.EHTRate);
                    Assert.True(mine.UseExpenseGroup);
                    Assert.Equal(ProjAllocMethod.DISTHRS, mine.ProjDistMethod);
                    Assert.Equal(new DateTime(2026, 7, 1), mine.SUTAChng);
                    Assert.Equal(125.5, mine.UDExpCBalFwd);
                    Assert.True(mine.UDExpCBalFwdIsUsed);
                    Assert.Equal(3, mine.UDExpCPA);
                    Assert.False(mine.UDExpABalFwdIsUsed);
                    Assert.Null(mine.UDExpABalFwdDate);
                    CompPayrollDHO stale = Load(1);

                    // The audit stamp is the save's date and time to the second, so the other
                    // user's save comes a second after the add.
                    System.Threading.Thread.Sleep(1100);
                    mine.EHTRate = 2.25;
                    mine.UseExpenseGroup = false;
                    mine.IsModified = true;
                    Save(mine);
                    stale.FUTARate = 0.8;
                    stale.IsModified = true;
                    Assert.ThrowsAny<Exception>(() => Save(stale));

                    CompPayrollDHO stored = Load(1);
                    Assert.Equal(2.25, stored.EHTRate);
                    Assert.False(stored.UseExpenseGroup);
                    Assert.Equal(0.0, stored.FUTARate);
                    Assert.Equal(125.5, stored.UDExpCBalFwd);

                    CompPayrollDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(1) }, ConnectionManager.Instance.GlobalOperation);
                    Assert.False(CompPayrollDLO.Instance.DoesKeyExist(new KeyInfo<int>(1), ConnectionManager.Instance.GlobalOperation));
                }
                finally
                {
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }
    }
}
