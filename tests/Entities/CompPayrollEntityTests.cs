/*
 * Tests the company payroll settings row end to end. The first test builds a fresh company
 * database from the schema files, connects to it, and works on row 1. It changes several fields
 * and saves, then reads the row back into a new object to check each value. It then changes the
 * row again, saves, and deletes it. The finally block closes the company and releases the
 * connection, so a later test in the collection starts with a free connection manager. The second
 * test checks which income types report their calc fields as read-only.
 */
using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Entities
{
    /// <summary>
    /// The company payroll settings (tCompPy1) through the 001 CompPayroll entity: load,
    /// change, save and delete the row a company CreateDBUtil made holds.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class CompPayrollEntityTests
    {
        /// <summary>
        /// Walks up from the test's base directory until a folder holding 003_SageSimplyDataAccess
        /// is found, then returns its CreateDBUtil schema folder. If no ancestor has it,
        /// GetDirectoryName reaches null at the root and Path.Combine throws.
        /// </summary>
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

        [Fact]
        public void CompanyPayrollSettingsAreSavedChangedAndDeleted()
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                // Creates every table of the new company's file from the schema and data
                // dictionary, opened exclusively; the test goes no further if this fails.
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                // Both port and host start null and are filled by reference for this company's
                // file, then passed to Connect.
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    SimplySystem.Instance.SetDALSingletons();
                    CompPayroll added = new CompPayroll();
                    // Row 1 already exists in a freshly created database, so Load succeeds without
                    // an add.
                    Assert.True(added.Load(1));
                    added.EHTRate = 1.95;
                    added.UseExpenseGroup = true;
                    added.ProjDistMethod = ProjAllocMethod.DISTHRS;
                    added.SUTAChng = new DateTime(2026, 7, 1);
                    added.UDExpCBalFwd = 125.5;
                    added.UDExpCPA = 3;
                    added.Save();

                    // A new object is used so the checks read what was stored, not what the saving
                    // instance still holds.
                    CompPayroll loaded = new CompPayroll();
                    Assert.True(loaded.Load(1));
                    Assert.Equal(1.95, loaded.EHTRate);
                    Assert.True(loaded.UseExpenseGroup);
                    Assert.Equal(ProjAllocMethod.DISTHRS, loaded.ProjDistMethod);
                    Assert.Equal(new DateTime(2026, 7, 1), loaded.SUTAChng);
                    Assert.Equal(125.5, loaded.UDExpCBalFwd);
                    Assert.Equal(3, loaded.UDExpCPA);

                    loaded.EHTRate = 2.25;
                    loaded.PrntChqAddr = true;
                    loaded.Save();

                    CompPayroll stored = new CompPayroll();
                    Assert.True(stored.Load(1));
                    Assert.Equal(2.25, stored.EHTRate);
                    Assert.True(stored.PrntDDStubAddr);
                    // The second save changed only the rate and a flag, so the balance forward
                    // from the first save must survive it.
                    Assert.Equal(125.5, stored.UDExpCBalFwd);
                    stored.Delete();
                    // Delete removes row 1 entirely, so DoesExist is false afterwards.
                    Assert.False(CompPayroll.DoesExist(1));
                }
                finally
                {
                    // the company's lists and settings go with it, as when the program closes it
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ConnectionManager.Instance.Disconnect();
                    // Clearing the singleton after Disconnect makes the next test's
                    // ConnectionManager.Instance a new one.
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        [Fact]
        public void OnlyAnIncomeTypeThatClearsItsCalcFieldsLocksThem()
        {
            // 2: reimbursement (its calc fields cleared on select), 3: hourly, 0: income
            Assert.True(IncomeTypes.Instance.GetIncomeTypeById(2).CalcFieldsReadOnly());
            Assert.False(IncomeTypes.Instance.GetIncomeTypeById(3).CalcFieldsReadOnly());
            Assert.False(IncomeTypes.Instance.GetIncomeTypeById(0).CalcFieldsReadOnly());
        }
    }
}
