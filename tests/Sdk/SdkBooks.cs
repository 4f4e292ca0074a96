using System;
using System.Data.Odbc;
using Accounting.Tests.Support;
using Sage.Simply.DataTypes;
using SimplySDK;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// A normal company (SdkCompany.CreateWithBooks) opened through the SDK by a user with every
    /// right and the third-party right; Dispose closes the SDK and the company. Rows are read
    /// back over a connection of their own to the company's database server.
    /// </summary>
    internal sealed class SdkBooks : IDisposable
    {
        public const string User = "clerk";
        public const string Password = "Secret-1";

        public readonly SdkCompany Company;
        public readonly SDKInstanceManager Sdk = SDKInstanceManager.Instance;

        public SdkBooks() : this(SdkCompany.CreateWithBooks())
        {
        }

        /// <summary>Opens a company made with books by one of SdkCompany's recipes (e.g. CreateWithSalesTax), multi-user if asked.</summary>
        public SdkBooks(SdkCompany company, bool multiUser = false)
        {
            Company = company;
            try
            {
                Company.AddUser(User, Password, 2, (short)AccessRights.BACCESS);
                if (!Sdk.OpenDatabase(Company.FilePath, User, Password, multiUser, "SDK tests", "SDKTST", 1))
                {
                    throw new InvalidOperationException("the SDK did not open " + Company.FilePath);
                }
                // The user's "no advice" preference: the SDK raises an advice (an overdrawn bank) as an error.
                Sage.Simply.Domain.Entities.UserPreference.Instance.NoTriggerAdvice = true;
            }
            catch
            {
                Company.Dispose();
                throw;
            }
        }

        /// <summary>Adds the vendor Northwind Paper and the customer Harbour Cafe through the SDK.</summary>
        public void AddPartners()
        {
            var vendors = Sdk.OpenVendorLedger();
            vendors.InitializeNew();
            vendors.Name = "Northwind Paper";
            vendors.Save();
            Sdk.CloseVendorLedger(ref vendors);
            var customers = Sdk.OpenCustomerLedger();
            customers.InitializeNew();
            customers.Name = "Harbour Cafe";
            customers.Save();
            Sdk.CloseCustomerLedger(ref customers);
        }

        /// <summary>The first column of the first row of a query (values fill the ? marks in order).</summary>
        public object Scalar(string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(Simply.Domain.Utility.SimplySystem.Instance.MySqlPort)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        public long Count(string sql, params object[] values)
        {
            return Convert.ToInt64(Scalar(sql, values));
        }

        public void Dispose()
        {
            try
            {
                Sdk.CloseDatabase();
            }
            finally
            {
                Company.Dispose();
            }
        }
    }
}
