/*
 * Runs a fixed sequence against one company file through the SDK singleton. The alert handler is
 * set first, the file is opened as the command-line user, each ledger record is looked up and
 * added only if it is absent, and then three entries are posted. The ledger steps come before the
 * postings because the entries name the vendor, customer, account 5300 and item S100 those steps
 * ensure. After a successful open the file is closed in a finally on every path. The exit code is
 * 0 on success, 1 when the file won't open or the SDK refuses an action, and 2 for a wrong
 * argument count.
 */
using System;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.InventoryModule;
using SimplySDK.PayableModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Simply.Domain.Utility;

namespace SdkExample
{
    /// <summary>
    /// Opens a company file as a user, adds a vendor, a customer, a GL account and a service item
    /// (or finds them when a run before added them), posts a general journal entry, a sales invoice
    /// and a purchase invoice, prints what it did and closes the file.
    /// Usage: SdkExample COMPANY.SAI USER PASSWORD
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The SDK's alerts, except that an advice (such as a bank account left overdrawn) is
        /// printed and the work goes on, as a user who read it would.
        /// </summary>
        private sealed class PrintingAlert : SDKAlert
        {
            /// <summary>
            /// Only advice is overridden; every other kind of alert keeps SDKAlert's own handling.
            /// </summary>
            public override void AdviceAlert(SimplyMessage message)
            {
                Console.WriteLine("Advice: " + message.Message);
            }
        }

        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: SdkExample COMPANY.SAI USER PASSWORD");
                return 2;
            }
            SDKInstanceManager sdk = SDKInstanceManager.Instance;
            // Set before the file is opened, so alerts raised while opening already go to
            // PrintingAlert.
            sdk.SetAlertImplementation(new PrintingAlert());
            try
            {
                if (!sdk.OpenDatabase(args[0], args[1], args[2], false, "SDK example", "SDKEXA", 1))
                {
                    Console.Error.WriteLine("The company file could not be opened (file, connection, user name or password).");
                    return 1;
                }
                Console.WriteLine("Opened " + args[0] + " as " + args[1]);
                // An exception in one step skips the steps after it, but the finally still closes
                // the file before the outer catch prints the refusal.
                try
                {
                    AddVendor(sdk);
                    AddCustomer(sdk);
                    AddAccount(sdk);
                    AddItem(sdk);
                    PostGeneralJournal(sdk);
                    PostSalesInvoice(sdk);
                    PostPurchaseInvoice(sdk);
                }
                finally
                {
                    sdk.CloseDatabase();
                    Console.WriteLine("Closed " + args[0]);
                }
                return 0;
            }
            catch (SDKAlertException e)
            {
                Console.Error.WriteLine("Refused: " + e.Message + " (" + e.MessageId + ")");
                return 1;
            }
        }

        private static void AddVendor(SDKInstanceManager sdk)
        {
            VendorLedger vendors = sdk.OpenVendorLedger();
            // Looking the vendor up by name first makes reruns harmless: a second run finds it
            // instead of adding a duplicate. In both branches the ledger is closed afterwards.
            if (vendors.LoadByName("Northwind Paper"))
            {
                Console.WriteLine("Vendor Northwind Paper is there already");
            }
            else
            {
                vendors.InitializeNew();
                vendors.Name = "Northwind Paper";
                vendors.Contact = "Ann Lee";
                vendors.City = "Vancouver";
                vendors.Save();
                Console.WriteLine("Added vendor Northwind Paper");
            }
            sdk.CloseVendorLedger(ref vendors);
        }

        private static void AddCustomer(SDKInstanceManager sdk)
        {
            CustomerLedger customers = sdk.OpenCustomerLedger();
            if (customers.LoadByName("Harbour Cafe"))
            {
                Console.WriteLine("Customer Harbour Cafe is there already");
            }
            else
            {
                customers.InitializeNew();
                customers.Name = "Harbour Cafe";
                customers.Phone1 = "604 555 0100";
                customers.Save();
                Console.WriteLine("Added customer Harbour Cafe");
            }
            sdk.CloseCustomerLedger(ref customers);
        }

        private static void AddAccount(SDKInstanceManager sdk)
        {
            AccountLedger accounts = sdk.OpenAccountLedger();
            // Looked up by number 5300, the same account the general journal and the purchase
            // invoice post to.
            if (accounts.LoadByAccountNumber(5300))
            {
                Console.WriteLine("Account 5300 is there already: " + accounts.Name);
            }
            else
            {
                accounts.InitializeNew();
                accounts.Number = 5300;
                accounts.Name = "Office Supplies";
                accounts.Save();
                Console.WriteLine("Added account 5300 Office Supplies");
            }
            sdk.CloseAccountLedger(ref accounts);
        }

        private static void AddItem(SDKInstanceManager sdk)
        {
            InventoryLedger items = sdk.OpenInventoryLedger();
            if (items.LoadByPartCode("S100"))
            {
                Console.WriteLine("Item S100 is there already: " + items.Name);
            }
            else
            {
                items.InitializeNew();
                // S100 is later sold by number on the sales invoice. Its revenue account 4020 is
                // not created by this program, so it has to be in the company file already.
                items.IsServiceType = true;
                items.Number = "S100";
                items.Name = "Delivery";
                items.RegularPrice = 25.0;
                items.RevenueAccount = "4020";
                items.Save();
                Console.WriteLine("Added service item S100 Delivery");
            }
            sdk.CloseInventoryLedger(ref items);
        }

        private static void PostGeneralJournal(SDKInstanceManager sdk)
        {
            GeneralJournal gj = sdk.OpenGeneralJournal();
            // The journal date is passed as text in month/day/year order.
            gj.SetJournalDate(DateTime.Today.ToString("MM/dd/yyyy"));
            gj.Source = "EX-1";
            gj.Comment = "Office supplies paid by cheque";
            gj.SetAccount("5300", 1);
            gj.SetDebit(40, 1);
            gj.SetAccount("1060", 2);
            gj.SetCredit(40, 2);
            // A false result is only printed, and the run moves on to the next step.
            if (gj.Post())
                Console.WriteLine("Posted general journal entry " + gj.GetLastJournalNumber() + ": 5300 debit 40, 1060 credit 40");
            else
                Console.WriteLine("The general journal entry was not posted");
            sdk.CloseGeneralJournal(ref gj);
        }

        private static void PostSalesInvoice(SDKInstanceManager sdk)
        {
            SalesJournal sales = sdk.OpenSalesJournal();
            sales.SelectAPARLedger("Harbour Cafe");
            sales.SetJournalDate(DateTime.Today.ToString("MM/dd/yyyy"));
            sales.SetItemNumber("S100", 1);
            // With the price of 25 set by this program, 2 units make a line of 50. If S100 was
            // already there, its stored price applies instead, so the printed total is taken from
            // GetTotalAmount rather than worked out here.
            sales.SetQuantity(2, 1);
            // Posting clears the journal for the next invoice: note what is posted first.
            string number = sales.InvoiceNumber;
            double total = sales.GetTotalAmount();
            if (sales.Post())
                Console.WriteLine("Posted sales invoice " + number + " to Harbour Cafe: 2 x S100, total " + total);
            else
                Console.WriteLine("The sales invoice was not posted");
            sdk.CloseSalesJournal(ref sales);
        }

        private static void PostPurchaseInvoice(SDKInstanceManager sdk)
        {
            PurchasesJournal purchases = sdk.OpenPurchasesJournal();
            purchases.SelectAPARLedger("Northwind Paper");
            purchases.SetJournalDate(DateTime.Today.ToString("MM/dd/yyyy"));
            // Built from the clock so each run posts a new invoice number: at 14:05:09 it is
            // NP-140509. Two runs within the same second would get the same number.
            purchases.InvoiceNumber = "NP-" + DateTime.Now.ToString("HHmmss");
            purchases.SetDescription("Paper", 1);
            purchases.SetLineAccount("5300", 1);
            purchases.SetLineAmount(60, 1);
            string number = purchases.InvoiceNumber;
            if (purchases.Post())
                Console.WriteLine("Posted purchase invoice " + number + " from Northwind Paper: 60 to 5300");
            else
                Console.WriteLine("The purchase invoice was not posted");
            sdk.ClosePurchasesJournal(ref purchases);
        }
    }
}
