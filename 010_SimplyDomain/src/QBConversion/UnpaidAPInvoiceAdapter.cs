/*
 * Converts QuickBooks unpaid accounts-payable documents into Simply vendor transactions
 * (VendTrans) and their detail rows (VendTransDetail), and adds their amounts to each vendor's
 * ledger totals. ImportRecords hands the typed tables to MapInvoices, which sends each document
 * down one of two paths. Other-payment documents go to ImportOtherPaymentAsInvoice, which merges
 * lines into one transaction per vendor. All other documents go to ImportUnpaidInvoice, which uses
 * MapInvoiceLines to total the lines and work out the exchange rate. Both paths share the
 * VendTransId counter and record the AP account keys and currency IDs they touch; after every
 * document is done, those accounts' balances move into Simply's linked AP account and those
 * currencies are marked as used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.QBConversion
{
    /// <summary>
    /// Imports the QuickBooks 'Unpaid A/P Invoice' data into the Simply
    /// data store.
    /// </summary>

    public class UnpaidAPInvoiceAdapter : SimplyEntityAdapter
    {

        #region Private Variables

        /// <summary>
        /// Decimal count passed to MiscDll.DiscardDecs for every exchange rate this adapter
        /// computes, so a rate such as 125/100 is stored as 1.25 and longer quotients keep seven
        /// decimals.
        /// </summary>
        private const short ExchRateDecimalAccuracy = 7;
        /// <summary>
        /// Lines whose Item equals this key are skipped in MapInvoiceLines and are left out of its
        /// tax total.
        /// </summary>
        private const uint ServiceItemKey = 32001;

        /// <summary>
        /// Names of vendors that received an unpaid invoice through ImportUnpaidInvoice. The key
        /// stops a name from being logged twice, and the value is always true. SaveNewRecords
        /// passes the whole dictionary to the conversion log; the other-payment path adds nothing
        /// here.
        /// </summary>
        private Dictionary<String, bool> m_logUnpaidAPInvoiceHash;
        /// <summary>
        /// Next ID to give a new VendTrans and its detail row. Each import path advances it only
        /// when a new transaction is created, so detail rows find their parent by sharing the same
        /// number.
        /// </summary>
        private int m_vendTransId;
        private Dictionary<int, Double> m_acctHmAmtHash, m_acctFrnAmtHash;
        /// <summary>
        /// Currency IDs seen on accounts-payable lines during this run, each added once;
        /// MapInvoices marks every one as used after all documents are imported.
        /// </summary>
        private List<int> m_usedCurrencyList;
        /// <summary>
        /// AP account keys seen during the run, held as boxed ints. Contains compares the values,
        /// so each key is stored once, and MapInvoices unboxes each one to move its balance.
        /// </summary>
        private ArrayList m_acctKeyList;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Every collection starts empty and the counter starts at 1. No shown code clears the
        /// lists or resets the counter later, so calling ImportRecords again on the same instance
        /// continues from the totals it already holds.
        /// </summary>
        public UnpaidAPInvoiceAdapter()
        {
            m_logUnpaidAPInvoiceHash = new Dictionary<string, bool>();
            m_logUnpaidAPInvoiceHash.Clear();
            m_acctHmAmtHash = new Dictionary<int, double>();
            m_acctHmAmtHash.Clear();
            m_acctFrnAmtHash = new Dictionary<int, double>();
            m_acctFrnAmtHash.Clear();
            m_usedCurrencyList = new List<int>();
            m_usedCurrencyList.Clear();
            m_vendTransId = 1;
            m_acctKeyList = new ArrayList();
        }

        #endregion Constructor

        #region Properties

        private Dictionary<int, Double> AcctHmAmtHash
        {
            get
            {
                return m_acctHmAmtHash;
            }
        }

        private Dictionary<int, Double> AcctFrnAmtHash
        {
            get
            {
                return m_acctFrnAmtHash;
            }
        }

        /// <summary>
        /// MapInvoices reads the currency list through this property, while the import methods add
        /// to the field directly; both refer to the same list.
        /// </summary>
        private List<int> UsedCurrencyList
        {
            get
            {
                return m_usedCurrencyList;
            }
        }

        private ArrayList AcctKeyList
        {
            get
            {
                return m_acctKeyList;
            }
        }

        /// <summary>
        /// Gets the display name for the progress dialog
        /// </summary>
        public override string ProgressName
        {
            // Looks up the progress caption in the language resources using a section name and a
            // key, so the caption follows the current language.
            get { return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UnpaidAPInvoice"); }
            
        }

        /// <summary>
        /// The next available VendTrans ID
        /// </summary>
        public int VendTransId
        {
            get
            {
                return m_vendTransId;
            }
            set
            {
                m_vendTransId = value;
            }
        }

        /// <summary>
        /// Gets a list of modules that must be imported before this module should be imported.
        /// </summary>
        public override List<QuickBooksEntities> Dependencies
        {
            get 
            {
                // Built the first time it is read and kept in the base-class field, so later reads
                // return the same list instance.
                if (m_dependencies == null)
                {
                    m_dependencies = new List<QuickBooksEntities>();
                    m_dependencies.Add(QuickBooksEntities.UnpaidAPInvoices);
                    m_dependencies.Add(QuickBooksEntities.PaymentTerms);
                    m_dependencies.Add(QuickBooksEntities.TaxCode);
                    m_dependencies.Add(QuickBooksEntities.Vendor);
                    m_dependencies.Add(QuickBooksEntities.APARAccount);
                }

                return m_dependencies; 
            }
        }

        #endregion Properties

        #region Private Methods
        /// <summary>
        /// Map the unpaid A/P invoices from the QuickBooks transaction tables.
        /// </summary>
        private void MapInvoices( 
            UnpaidAPInvoicesDataSet.TranDocsDataTable tranDocsDataTable,
            UnpaidAPInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
            UnpaidAPInvoicesDataSet.TranLinksDataTable tranLinksDataTable,
            DataTable[] associatedData)
        {
            // The progress bar gets one step per document row, which matches the single InProgress
            // call at the end of each loop pass.
            Int32 docsRowCount = tranDocsDataTable.Rows.Count;

            //Start the progress.
            StartProgress(docsRowCount);

            // The base-class counter table is emptied once per run, before any document is
            // imported.
            VCRefNumCounterHash.Clear();
            // The document's TransactionType picks the path. Both paths scan the whole lines table
            // and keep only rows whose DocKey equals this document's Key.
            foreach (UnpaidAPInvoicesDataSet.TranDocsRow currentDocsRow in tranDocsDataTable)
            {
                //Process Miscellaneous Payment transactions as Invoices.
                if (IsOtherPaymentType(currentDocsRow.TransactionType))
                    ImportOtherPaymentAsInvoice(currentDocsRow,
                    tranLinesDataTable,
                    tranLinksDataTable,
                    associatedData);
                else
                    ImportUnpaidInvoice(currentDocsRow, tranLinesDataTable,
                        tranLinksDataTable, associatedData);

                InProgress();
            }

            // Runs only after the document loop because both import paths keep adding account keys
            // while it runs; moving balances earlier would miss accounts found in later documents.
            foreach (int acctKey in AcctKeyList)
            {
                TransferBalanceToAPAcct(acctKey);
            }                

            // One CurrencyInfo object is loaded again for each ID. It is written back only when
            // the Used flag is not yet set, so currencies already marked are not saved again.
            CurrencyInfo currencyFromFile = new CurrencyInfo();

            foreach (int currencyID in UsedCurrencyList)
            {
                currencyFromFile.Load(currencyID);
                if (!currencyFromFile.Used)
                {
                    currencyFromFile.Used = true;
                    currencyFromFile.Save();
                }
            }
            //Complete the progress
            CompleteProgress();
        }

        /// <summary>
        /// Map the other payment type transactions as Invoice .
        /// </summary>
        /// <param name="currentDocsRow"></param>
        /// <param name="tranLinesDataTable"></param>
        /// <param name="tranLinksDataTable"></param>
        /// <param name="associatedData"></param>
        private void ImportOtherPaymentAsInvoice(UnpaidAPInvoicesDataSet.TranDocsRow currentDocsRow,
            UnpaidAPInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
            UnpaidAPInvoicesDataSet.TranLinksDataTable tranLinksDataTable,
            DataTable[] associatedData)
        {
            //Fields names from APARTrans table 
            double docAmount = 0;//AmountHome

            //Fields names from APARTransDetail table.
            double exchRate = 1;//ExchRate
            // These three values are set back to their starting values for each qualifying line,
            // so nothing carries over from one line to the next.
            double amount = 0;//Amount

            // These lists build one transaction per vendor for this document and are saved as a
            // batch at the end, after every entry has its source.
            VendTransList vendorTranList = new VendTransList();
            VendTransDetailList vendorTranDetList = new VendTransDetailList();
            string source = "";

            // This is checked for every line of the table, before the qualifying filter. The first
            // rounding or exchange-gain line of an other-payment type in this document sets
            // ExchGLAcctKey, and only if it is still 0, so an earlier document's value is kept.
            foreach (UnpaidAPInvoicesDataSet.TranLinesRow currentLinesRow in tranLinesDataTable)
            {
                #region Set Expsorts Key
                //Set Exports Key.
                if (currentLinesRow.DocKey == currentDocsRow.Key
                    && IsOtherPaymentType(currentLinesRow.TransactionType))
                    if (String.Compare(currentLinesRow.Memo, "Rounding Difference", true) == 0
                    || String.Compare(currentLinesRow.Memo, "Exchange Gain/Loss", true) == 0)
                        if (ExchGLAcctKey == 0)
                            ExchGLAcctKey = (int)currentLinesRow.Account;
                #endregion Set Expsorts Key

                // A line qualifies only if it is unpaid, posts, sits on an accounts-payable
                // account, belongs to this document and has an other-payment type. All text
                // comparisons ignore case.
                if (
                    (String.Compare(currentLinesRow.Paid, "T", true) != 0)
                     && (String.Compare(currentLinesRow.NoPost, "T", true) != 0)
                     && (String.Compare(currentLinesRow.AccountType, "AcctPay", true) == 0)
                     && (currentLinesRow.DocKey == currentDocsRow.Key)
                     && IsOtherPaymentType(currentLinesRow.TransactionType)
                    )
                {
                    docAmount = 0;
                    exchRate = 1;
                    amount = 0;

                    VendTrans vendorTran = new VendTrans();
                    VendTransDetail vendorTransDet = new VendTransDetail();

                    vendorTransDet.TransID = VendTransId;
                    // A line dated on or after the conversion date is recorded one day before it.
                    // When ConversionDate has no value, the lifted comparison is false and the
                    // line's own date is kept.
                    vendorTransDet.Date = currentLinesRow.Date >= Company.Instance.ConversionDate
                        ? Company.Instance.ConversionDate.Value.AddDays(-1)
                        : currentLinesRow.Date;
                    // Always true on this path. Whether the amounts count as last year or as year
                    // to date is decided later, from the date, in the ledger-update loop.
                    vendorTransDet.IsHistTrans = true;

                    //Find out who this order is for,<only care about vendor for historical import>
                    Vendor vendor = GetVendorForKey((int)currentLinesRow.Entity);
                    // A line whose entity has no vendor is dropped completely: no amounts, no
                    // currency and no account key are recorded for it.
                    if (vendor != null)
                    {
                        int accountKey = (int)currentLinesRow.Account;
                        CurrencyInfo currency = Currencies.Instance.GetCurrency(vendor.CurrencyID);
                        // The currency and account are recorded before any amount is computed, so
                        // they are flagged even if the line's amounts come out as zero.
                        if (!m_usedCurrencyList.Contains(currency.ID))
                            m_usedCurrencyList.Add(currency.ID);

                        if (!m_acctKeyList.Contains(accountKey))
                            m_acctKeyList.Add(accountKey);

                        // The home amount is the line Amount with its sign flipped and cut to
                        // home-currency decimals, so a stored -125.00 becomes 125.00.
                        docAmount = MiscDll.DiscardDecs((-1.0) * (double)currentLinesRow.Amount,
                            Currencies.Instance.GetHomeCurrencyDec());

                        // The vendor-currency amount is the negated NetAmount grossed up by the
                        // PST rate from the second associated table. For example, NetAmount -100
                        // at 8% gives 100 × 1.08 = 108.
                        if (currentLinesRow.NetAmount != 0)
                        {
                            amount = MiscDll.DiscardDecs((-1.0) * (double)currentLinesRow.NetAmount,
                                currency.DecPlace);

                            amount = MiscDll.DiscardDecs(amount
                                * (1 + ((double)GetPSTRate(currentLinesRow.SalesTaxKey, associatedData[1]) / 100)),
                                currency.DecPlace);
                        }

                        //Certain transactions do not have NetAmount, for example "Rounding Difference".
                        else if (String.Compare(currentLinesRow.Memo, "Rounding Difference", true) != 0
                            && String.Compare(currentLinesRow.Memo, "Exchange Gain/Loss", true) != 0)
                            amount = MiscDll.DiscardDecs((-1.0) * (double)currentLinesRow.Amount,
                            currency.DecPlace);

                        //Tax transactions will nullify the 'Amount' value, we keep track of these values.
                        double taxDocAmount = 0;
                        double taxAmount = 0;//Amount that does not have taxes.
                        // The return value is ignored and only the two ref totals are used.
                        // taxDocAmount receives the vendor-payment link amounts and taxAmount
                        // receives the other link amounts. Both stay 0 when the line has no
                        // balance due.
                        GetNetAmount(currentLinesRow, tranLinksDataTable, ref taxDocAmount, ref taxAmount);

                        //Certain transactions require this special treatment, because of QB's legacy implementation :
                        //Since QB tracks the numbers of lines (with the same QB Invoice) that has been paid,
                        //but does not differentiate the transaction types
                        //, we need to divide the balance by two, for these transactions.
                        if ((currentLinesRow.Amount > 0)
                            && (String.Compare(currentLinesRow.TransactionType
                                , RepresentativeQBTransactionTypes.ItemRcpt.ToString(), true) == 0))
                        {
                            // Halved only for item receipts with a positive Amount. Other types
                            // keep the full link totals.
                            taxDocAmount = taxDocAmount / 2.0;
                            taxAmount = taxAmount / 2.0;
                        }

                        // The outstanding balance, with its sign flipped and cut to the vendor
                        // currency's decimals. When it is nonzero, it replaces the computed amount
                        // below.
                        double balance = MiscDll.DiscardDecs((-1.0) * (double)currentLinesRow.BalanceDue,
                            currency.DecPlace);

                        try
                        {
                            // A foreign line with a nonzero amount gets rate = home ÷ foreign; for
                            // example, 125 ÷ 100 gives 1.25. A home-currency line, or a line whose
                            // foreign amount is zero, gets rate 0 and takes the home amount as its
                            // amount, so 0 marks a line with no conversion.
                            if ((currency.ID != CompOther.Instance.HomeCurrencyID)
                                && (amount != 0.0))
                                exchRate = MiscDll.DiscardDecs(Convert.ToDouble((double)docAmount / amount),
                                    ExchRateDecimalAccuracy);
                            else
                            {
                                exchRate = 0.0;
                                amount = docAmount;
                            }
                        }
                        catch (Exception)
                        {
                            // Any exception falls back to the same home-currency treatment as the
                            // else branch.
                            exchRate = 0.0;
                            amount = docAmount;
                        }

                        //Here we check for Financial Charges, which (if exist) will be balanced in a later step, 
                        //so we subtract out the amount here.
                        if (balance != 0)
                        {
                            // Foreign lines with a balance have their home amount adjusted by the
                            // converted link totals, and then the rate is recomputed against the
                            // balance. For example, a bill with home 125, rate 1.25, taxAmount 20
                            // and taxDocAmount 0 gives 125 − 25 = 100; with a balance of 80 the
                            // rate becomes 100 ÷ 80 = 1.25. Vendor and customer payments, and item
                            // receipts whose home amount and taxAmount have opposite signs, add
                            // the totals instead of subtracting them.
                            amount = balance;
                            if (exchRate != 0.0)
                            {
                                if ((String.Compare(currentLinesRow.TransactionType,
                                            RepresentativeQBTransactionTypes.VendPymt.ToString(), true) == 0)
                                    || (String.Compare(currentLinesRow.TransactionType,
                                            RepresentativeQBTransactionTypes.CustPymt.ToString(), true) == 0)
                                    || ((String.Compare(currentLinesRow.TransactionType,
                                            RepresentativeQBTransactionTypes.ItemRcpt.ToString(), true) == 0)
                                        && ((docAmount * taxAmount) < 0.0)))
                                    docAmount = MiscDll.DiscardDecs(docAmount + ((taxAmount * exchRate) + taxDocAmount),
                                        Currencies.Instance.GetHomeCurrencyDec());
                                else
                                    docAmount = MiscDll.DiscardDecs(docAmount - ((taxAmount * exchRate) + taxDocAmount),
                                        Currencies.Instance.GetHomeCurrencyDec());

                                exchRate = MiscDll.DiscardDecs(docAmount / amount,
                                    ExchRateDecimalAccuracy);
                            }
                            else
                                docAmount = amount;
                        }

                        vendorTransDet.AmountHome = new Money(docAmount);
                        vendorTransDet.Amount = amount;
                        vendorTransDet.ExchRate = exchRate;

                        vendorTran.ID = VendTransId;
                        // The transaction date comes from the document row, not the line, and is
                        // moved back one day from the conversion date by the same rule.
                        vendorTran.Date = currentDocsRow.Date >= Company.Instance.ConversionDate
                            ? Company.Instance.ConversionDate.Value.AddDays(-1)
                            : currentDocsRow.Date;
                        vendorTran.PreTaxAmt = amount;
                        vendorTran.CurrencyID = currency.ID;
                        vendorTran.ExchRate = exchRate;
                        // Foreign status comes from the currency's own IsHome flag;
                        // ImportUnpaidInvoice instead compares the ID with the company's home
                        // currency.
                        vendorTran.IsForeign = !(currency.IsHome);
                        vendorTran.APARLedgerID = vendor.ID;

                        //Aggregate transactions by vendor.
                        VendTrans existVendTran = new VendTrans();
                        VendTransDetail existVendTransDet = new VendTransDetail();
                        // The two existing objects are placeholders that the search may replace.
                        // When a vendor already has an entry, this line's amounts are added to it
                        // and the new objects are discarded, so the merged entry keeps the ID and
                        // rate of that vendor's first line. Only a new vendor advances the ID
                        // counter.
                        if (FindVendTransByVendor(vendor.ID, ref existVendTran, 
                            ref existVendTransDet, vendorTranList, vendorTranDetList))
                        {
                            existVendTran.PreTaxAmt += vendorTran.PreTaxAmt;
                            existVendTransDet.Amount += vendorTransDet.Amount;
                            existVendTransDet.AmountHome += vendorTransDet.AmountHome;
                        }
                        else
                        {
                            vendorTranList.Add(vendorTran);
                            vendorTranDetList.Add(vendorTransDet);
                            VendTransId += 1;
                        }
                    }//ends if vendor != null
                }//ends if (Paid != "T")
            }

        foreach (VendTrans vendTran in vendorTranList)
        {
            // The source comes from the document number, type and vendor. It is given to the
            // transaction and to its detail so both records carry the same text.
            source = GetValidatedSource(currentDocsRow.DocumentNumber,
                currentDocsRow.TransactionType, vendTran.APARLedgerID);
            vendTran.Source = source;

            foreach (VendTransDetail vendTranDet in vendorTranDetList)
            {
                // The detail is matched by ID. Only the first match updates the ledger, because of
                // the break below, so each vendor's totals change once per merged entry.
                if (vendTranDet.TransID == vendTran.ID)
                {
                    vendTranDet.Source = source;

                    // A detail dated before the fiscal start adds to last-year totals; any later
                    // date adds to year-to-date totals, in both the vendor currency and home
                    // currency.
                    bool isHistoryTransaction = vendTranDet.Date < Company.Instance.FiscalStart;
                    // The vendor is loaded fresh by ID for each transaction, so earlier saves in
                    // this loop are included before the next addition.
                    Vendor vendLedger = new Vendor();
                    vendLedger.Load(vendTran.APARLedgerID);
                    if (isHistoryTransaction)
                    {
                        vendLedger.LastYrAmt = vendLedger.LastYrAmt + vendTranDet.Amount;
                        vendLedger.AmountLYHome = vendLedger.AmountLYHome +
                            vendTranDet.AmountHome.Amount;
                    }
                    else
                    {
                        vendLedger.AmountYtd = vendLedger.AmountYtd + vendTranDet.Amount;
                        vendLedger.AmountYtdHome = vendLedger.AmountYtdHome + vendTranDet.AmountHome.Amount;
                    }

                    vendLedger.Save();
                    break;
                }
            }
        }

        // Saving after the loop means every transaction and detail already carries its source.
        vendorTranList.Save();
        vendorTranDetList.Save();    

        }

        /// <summary>
        /// Returns whether a transaction for the vendor ID is in the list; only the first match is
        /// taken. The detail search always runs, using whichever transaction ID existVendTran then
        /// holds. When nothing matched, that is the caller's placeholder, and the caller ignores
        /// both refs because the result is false.
        /// </summary>
        private bool FindVendTransByVendor(int vendId, ref VendTrans existVendTran, ref VendTransDetail existVendTransDet,
            VendTransList vendorTranList, VendTransDetailList vendorTranDetList)
        {
            bool foundByVend = false;

            foreach (VendTrans vendTran in vendorTranList)
            {
                if (vendTran.APARLedgerID == vendId)
                {
                    existVendTran = vendTran;
                    foundByVend = true;
                    break;
                }
            }

            foreach (VendTransDetail vendTransDet in vendorTranDetList)
            {
                if (vendTransDet.TransID == existVendTran.ID)
                {
                    existVendTransDet = vendTransDet;
                    break;
                }
            }
            return foundByVend;
        }
        /// <summary>
        /// Map the unpaid invoice type transactions as invoice.
        /// </summary>
        /// <param name="currentDocsRow"></param>
        /// <param name="tranLinesDataTable"></param>
        /// <param name="tranLinksDataTable"></param>
        /// <param name="associatedData"></param>
        private void ImportUnpaidInvoice(UnpaidAPInvoicesDataSet.TranDocsRow currentDocsRow,
            UnpaidAPInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
            UnpaidAPInvoicesDataSet.TranLinksDataTable tranLinksDataTable,
            DataTable[] associatedData)
        {
            //Fields names from APARTrans table 
            int vendorId = 0;//APARLedgerID
            // These values are filled by MapInvoiceLines through ref. The exchange rate stays 0
            // for home-currency documents.
            double exchangeRate = 0;//ExchRate
            double preTaxAmt = 0;//PreTaxAmt

            //Field names from APARTransDetail table.
            String vendorName = "";

            DateTime? dueDate = null;

            bool blnHaveVarTransDetails;
            VendTrans vendorTran = new VendTrans();//make sure creates new rows instead of updating existing row.
            VendTransDetail vendorTransDet = new VendTransDetail();

            // A missing currency, or one with a blank description, is replaced by the company's
            // home currency, so the rest of the method always has decimals and an ID to use.
            CurrencyInfo currency =
                GetCurrencyFromKey(currentDocsRow.Currency);

            //If currency info cannot be found in Simply database, import it as home currency.
            if ((currency == null)
                || (String.IsNullOrEmpty(currency.Description.Trim())))
            {
                if (currency == null)
                    currency = new CurrencyInfo();
                currency.Load(CompOther.Instance.HomeCurrencyID);
            }

            // This decimal count controls how MapInvoiceLines cuts every vendor-currency amount.
            short currencyDecimal = currency.DecPlace;

            //get the vendor id, exchange rate, and VendorTransDetail fields
            blnHaveVarTransDetails = MapInvoiceLines(
                currentDocsRow, tranLinesDataTable, tranLinksDataTable,
                ref vendorTransDet, ref vendorId, ref exchangeRate, ref preTaxAmt, ref vendorName, currencyDecimal,
                currency.ID, ref dueDate, associatedData);

            if (blnHaveVarTransDetails)
            {
                // Both objects are marked as added before any field is set.
                vendorTran.ResetAsAdded();
                vendorTransDet.ResetAsAdded();

                vendorTran.ID = VendTransId;
                // Documents dated on or after the conversion date are moved to the day before it;
                // MapInvoiceLines applies the same rule to the detail's date.
                vendorTran.Date = currentDocsRow.Date >= Company.Instance.ConversionDate
                    ? Company.Instance.ConversionDate.Value.AddDays(-1)
                    : currentDocsRow.Date;
                vendorTran.CurrencyID = currency.ID;

                if (currency.ID != CompOther.Instance.HomeCurrencyID)
                    vendorTran.IsForeign = true;
                else
                    vendorTran.IsForeign = false;

                vendorTran.APARLedgerID = vendorId;
                vendorTran.ExchRate = exchangeRate;
                vendorTran.PreTaxAmt = preTaxAmt;
                String source = GetValidatedSource(currentDocsRow.DocumentNumber,
                    currentDocsRow.TransactionType, vendorId);
                vendorTran.Source = source;
                vendorTransDet.Source = source;

                // Uses the payment-terms table, which is the first associated table. It gets the
                // moved date and the original document date so discount days can make up for the
                // shift, plus the due date from the lines.
                SetTerms(associatedData[0], vendorTran,
                    currentDocsRow.TransactionType, currentDocsRow.Terms, vendorTran.Date, currentDocsRow.Date, dueDate);                
                // Each transaction is saved on its own here, unlike the other-payment path, which
                // saves a batch.
                vendorTran.Save();
                vendorTransDet.Save();

                VendTransId += 1;

                // The vendor is logged once, and blank names are skipped. vendorName is only set
                // when a vendor was found, which is also the only case that reaches this code.
                if (!m_logUnpaidAPInvoiceHash.ContainsKey(vendorName)
                    && !String.IsNullOrEmpty(vendorName.Trim()))
                    m_logUnpaidAPInvoiceHash.Add(vendorName, true);

            }
        }

        /// <summary>
        /// Map the transition lines.
        /// </summary>
        /// <param name="currentDocsRow"></param>
        /// <param name="tranLinesDataTable"></param>
        /// <param name="tranLinksDataTable"></param>
        /// <param name="vendorTransDet"></param>
        /// <param name="vendorId"></param>
        /// <param name="exchangeRate"></param>
        /// <param name="preTaxAmt"></param>
        /// <param name="vendorName"></param>
        /// <returns></returns>
        private Boolean MapInvoiceLines(UnpaidAPInvoicesDataSet.TranDocsRow currentDocsRow,
            UnpaidAPInvoicesDataSet.TranLinesDataTable tranLinesDataTable,
            UnpaidAPInvoicesDataSet.TranLinksDataTable tranLinksDataTable,
            ref VendTransDetail vendorTransDet,
            ref Int32 vendorId, ref double exchangeRate, ref double preTaxAmt, ref String vendorName, short currencyDecimal, int currencyId,
            ref DateTime? dueDate, DataTable[] associatedData)
        {
            // Collects the home amount, vendor-currency amount, outstanding balance and PST for
            // the document's lines, works out the rate, and adds the result to the vendor's
            // last-year or year-to-date totals.
            Boolean isVendorSaved = false;

            //Fields names from APARTrans table 
            double docAmount = 0;//AmountHome
            
            //Fields names from APARTransDetail table.
            double totalAmount = 0;//Amount
            // discAmount adds up the lines' BalanceDue values. Whenever it is nonzero, it replaces
            // the vendor-currency total.
            double discAmount = 0;
            // PST taken from paid lines. It affects only the exchange-rate divisor and is never
            // added to a stored amount.
            double taxAmount = 0;

            Vendor vendor = null;
            bool isHistTrans = false;

            // After the loop, these hold the last processed line's account and type.
            int account = 0;
            string accountType = "";/*Determine if acount is an Accounts Payable account. If it is, we need to flag as
            both VendorTransDetail as LedgerAccount as an AP Account.*/

            #region GetDepositPaid
            bool depositPaidObtained = false;

            // Link totals from GetNetAmount, captured only once per document, at the first line
            // with a balance. They are reused when the amounts are adjusted for the balance after
            // the loop.
            double tmpRowAmount = 0, tmpNetAmount = 0;
            #endregion GetDepositPaid

            // Unlike the other-payment path, this check runs before the document filter, so the
            // first rounding or exchange-gain line anywhere in the table can set ExchGLAcctKey.
            foreach (UnpaidAPInvoicesDataSet.TranLinesRow transLine in tranLinesDataTable)
            {
                #region Set Expsorts Key
                //Set Exports Key.
                if (String.Compare(transLine.Memo, "Rounding Difference", true) == 0
                    || String.Compare(transLine.Memo, "Exchange Gain/Loss", true) == 0)
                    if (ExchGLAcctKey == 0)
                        ExchGLAcctKey = (int)transLine.Account;
                #endregion Set Expsorts Key

                if (transLine.DocKey == currentDocsRow.Key)
                {
                    #region Check Tax
                    // Paid lines in this test are the exact complement of the paid lines let
                    // through by the main filter below, so each paid line either adds PST here or
                    // is mapped there, never both. For example, NetAmount -200 at 8% adds 16.
                    if (String.Compare(transLine.Paid, "T", true) == 0)
                    if ((String.Compare(transLine.AutoTax, "T", true) != 0
                            || transLine.Amount != 0)
                            && (String.Compare(transLine.Memo, "Rounding Difference", true) != 0
                            || transLine.NetAmount != 0)
                            && (String.Compare(transLine.Memo, "Exchange Gain/Loss", true) != 0
                            || transLine.NetAmount != 0))
                        if (transLine.Item != ServiceItemKey
                            && String.Compare(transLine.ItemType, "Group", true) != 0
                            && String.Compare(transLine.ItemType, "Subtotal", true) != 0
                            && String.Compare(transLine.TransactionType, 
                            RepresentativeQBTransactionTypes.InventoryReceipt.ToString(), true) != 0)
                            taxAmount = MiscDll.DiscardDecs(taxAmount + (-1.0) * (double)transLine.NetAmount
                                    * (double)GetPSTRate(transLine.SalesTaxKey, associatedData[1]) / 100,
                                    currencyDecimal);
                    #endregion Check Tax

                    // Admits unpaid lines, plus paid lines that are zero-amount auto-tax lines or
                    // zero-net rounding and exchange-gain lines.
                    if ((String.Compare(transLine.Paid, "T", true) != 0)
                        || ((String.Compare(transLine.Paid, "T", true) == 0)
                            && (String.Compare(transLine.AutoTax, "T", true) == 0)
                            && (transLine.Amount == 0))
                        || ((String.Compare(transLine.Paid, "T", true) == 0)
                            && (String.Compare(transLine.Memo, "Rounding Difference", true) == 0)
                            && (transLine.NetAmount == 0))
                        || ((String.Compare(transLine.Paid, "T", true) == 0)
                            && (String.Compare(transLine.Memo, "Exchange Gain/Loss", true) == 0)
                            && (transLine.NetAmount == 0))
                        )
                    {
                        #region Check NoPost
                        if ((String.Compare(transLine.NoPost, "T", true) == 0))
                            continue;
                        #endregion Check NoPost

                        #region Miscellaneous exceptions.
                        // Service-item, group and subtotal lines are skipped before they can add
                        // amounts or record an account.
                        if (transLine.Item == ServiceItemKey)
                            continue;

                        if ((String.Compare(transLine.ItemType, "Group", true) == 0)
                            || (String.Compare(transLine.ItemType, "Subtotal", true) == 0))
                            continue;
                        #endregion Miscellaneous exceptions.

                        #region Determine vendor.
                        if (transLine.Line == 0)//Only map to vendor if the row is a summary row.
                        {
                            vendorTransDet.TransID = VendTransId;
                            vendorTransDet.Date = transLine.Date >= Company.Instance.ConversionDate
                                ? Company.Instance.ConversionDate.Value.AddDays(-1)
                                : transLine.Date;
                            isHistTrans = vendorTransDet.Date < Company.Instance.FiscalStart;
                            // The stored flag is always true; the local isHistTrans chooses which
                            // vendor totals get the amounts.
                            vendorTransDet.IsHistTrans = true;

                            //Find out who this order is for,<only care about vendor for historical import>
                            vendor = GetVendorForKey((int)transLine.Entity);
                        }
                        #endregion Determine vendor.
                        else//Grab data from detail lines.
                        {
                            #region Get most Recent Due Date.
                            if ((String.Compare(transLine.TransactionType,
                                RepresentativeQBTransactionTypes.VendBill.ToString(), true) == 0)
                                || (String.Compare(transLine.TransactionType,
                                    RepresentativeQBTransactionTypes.DebitCard.ToString(), true) == 0))
                            {
                                // Only the first bill or debit-card detail line that reaches this
                                // point sets the due date; later lines do not change it.
                                if (!dueDate.HasValue)
                                    dueDate = transLine.Due;
                            }
                            #endregion Get most Recent Due Date.

                            #region Get Amount
                            // Inventory receipt amounts are stored with the reverse sign, so
                            // Amount is negated for the home total. On the first line with a
                            // balance, the foreign total receives GetNetAmount's result (balance
                            // plus links); later lines add only the negated balance.
                            if (String.Compare(transLine.TransactionType,
                                RepresentativeQBTransactionTypes.InventoryReceipt.ToString(), true) == 0)
                            {
                                if (String.Compare(transLine.Memo, "Rounding Difference", true) != 0
                                && String.Compare(transLine.Memo, "Exchange Gain/Loss", true) != 0)
                                {
                                    docAmount = MiscDll.DiscardDecs(docAmount + (-1.0) * (double)transLine.Amount,
                                    Currencies.Instance.GetHomeCurrencyDec());
                                    

                                    if (transLine.BalanceDue != 0)
                                    {
                                        totalAmount = MiscDll.DiscardDecs(totalAmount +
                                            (depositPaidObtained ? (-1.0) * (double)transLine.BalanceDue
                                                : GetNetAmount(transLine, tranLinksDataTable, ref tmpRowAmount, ref tmpNetAmount)),
                                            currencyDecimal);
                                        depositPaidObtained = true;
                                    }
                                    else if (String.Compare(transLine.Memo, "Rounding Difference", true) != 0
                                        && String.Compare(transLine.Memo, "Exchange Gain/Loss", true) != 0)
                                        totalAmount = MiscDll.DiscardDecs(totalAmount + (double)transLine.Amount, 
                                        currencyDecimal);
                                }
                            }
                            else
                            {
                                // Other types add Amount to the home total. For the foreign total
                                // they add NetAmount, or Amount when NetAmount is zero, except on
                                // rounding and exchange-gain lines.
                                docAmount = MiscDll.DiscardDecs(docAmount + (double)transLine.Amount,
                                    Currencies.Instance.GetHomeCurrencyDec());

                                if (transLine.NetAmount != 0)
                                    totalAmount = MiscDll.DiscardDecs(totalAmount + (double)transLine.NetAmount,
                                        currencyDecimal);
                                else if (String.Compare(transLine.Memo, "Rounding Difference", true) != 0
                                    && String.Compare(transLine.Memo, "Exchange Gain/Loss", true) != 0)
                                    totalAmount = MiscDll.DiscardDecs(totalAmount + (double)transLine.Amount,
                                    currencyDecimal);

                                #region Get Deposits Paid
                                // Captures link totals from the first detail line with a balance,
                                // and ignores the return value. Debit-card totals are halved. The
                                // flag is shared with the inventory-receipt branch, so only one
                                // capture happens per document.
                                if ((!depositPaidObtained) &&
                                    (transLine.BalanceDue != 0))
                                {
                                    GetNetAmount(transLine, tranLinksDataTable, ref tmpRowAmount, ref tmpNetAmount);
                                    depositPaidObtained = true;

                                    if (String.Compare(transLine.TransactionType,
                                       RepresentativeQBTransactionTypes.DebitCard.ToString(), true) == 0)
                                    {
                                        tmpRowAmount = tmpRowAmount / 2.0;
                                        tmpNetAmount = tmpNetAmount / 2.0;
                                    }
                                }
                                #endregion Get Deposits Paid
                            }//ends else
                            #endregion Get Amount

                            #region Get Balance
                            //QuickBooks has this implementation where we've reverse the amount for the transaction type "Inventory Receipt".
                            //Unless we flip the value for "Inventory Receipts", we'll get the wrong balances.
                            if (String.Compare(transLine.TransactionType,
                                RepresentativeQBTransactionTypes.InventoryReceipt.ToString(), true) != 0)
                                discAmount = MiscDll.DiscardDecs(discAmount + (double)transLine.BalanceDue,
                                    currencyDecimal);
                            else
                                discAmount = MiscDll.DiscardDecs(discAmount + (-1.0)*(double)transLine.BalanceDue,
                                    currencyDecimal);
                            #endregion Get Balance
                        }//ends else

                        // These statements run for summary and detail lines alike, so the summary
                        // row's AP account and currency are recorded too.
                        accountType = transLine.AccountType;
                        account = (int)transLine.Account;

                        #region Collecting Account/Currency InUse data

                        if (String.Compare(accountType, "AcctPay", true) == 0)
                        {
                            if (!m_usedCurrencyList.Contains(currencyId))
                                m_usedCurrencyList.Add(currencyId);
                            
                            if (!m_acctKeyList.Contains(account))
                                m_acctKeyList.Add(account);
                            
                        }
                        
                        #endregion Collecting Account/Currency InUse data
                    }//ends if 

                }//ends if docKey == docKey
            }//ends foreach

            try
            {
                // For foreign documents, rate = home ÷ (foreign + PST), cut to seven decimals. For
                // example, 270 ÷ (200 + 16) = 1.25. Home documents, or a zero divisor, get rate 0.
                if ((currencyId != CompOther.Instance.HomeCurrencyID)
                    && ((totalAmount + taxAmount) != 0.0))
                    exchangeRate = MiscDll.DiscardDecs(Convert.ToDouble((double)docAmount / (totalAmount + taxAmount)),
                        ExchRateDecimalAccuracy);
                else
                    exchangeRate = 0.0;
            }
            catch (Exception)
            {
                exchangeRate = 0.0;
            }

            // The detail keeps this first rate. Any rate recomputed below reaches only the
            // transaction, through the exchangeRate ref.
            vendorTransDet.ExchRate = exchangeRate;
            #region Compensate for discounts.
            // With an outstanding balance, the foreign total becomes that balance, and for foreign
            // documents the home amount is adjusted by the link totals at the rate. For example,
            // home 250, rate 1.25, tmpNetAmount 40 and tmpRowAmount 0 on a bill gives 250 + 50 =
            // 300; against a balance of 240 the rate becomes 1.25. Inventory-receipt and
            // debit-card documents subtract the totals instead. The document's type decides this,
            // not the line's.
            if (discAmount != 0.0)
            {
                totalAmount = discAmount;
                if (exchangeRate != 0.0)
                {
                    if ((String.Compare(currentDocsRow.TransactionType,
                                RepresentativeQBTransactionTypes.InventoryReceipt.ToString(), true) == 0)
                        || (String.Compare(currentDocsRow.TransactionType,
                                RepresentativeQBTransactionTypes.DebitCard.ToString(), true) == 0))
                        docAmount = MiscDll.DiscardDecs(docAmount - ((tmpNetAmount * exchangeRate) + tmpRowAmount),
                            Currencies.Instance.GetHomeCurrencyDec());
                    else
                        docAmount = MiscDll.DiscardDecs(docAmount + ((tmpNetAmount * exchangeRate) + tmpRowAmount),
                            Currencies.Instance.GetHomeCurrencyDec());

                    exchangeRate = MiscDll.DiscardDecs(docAmount / totalAmount,
                        ExchRateDecimalAccuracy);
                }
                else
                    docAmount = totalAmount;
            }
                
            #endregion Compensate for discounts.

            // A final cut makes sure the stored amounts respect each currency's decimals,
            // whichever branch produced them.
            docAmount = MiscDll.DiscardDecs(docAmount, Currencies.Instance.GetHomeCurrencyDec());
            totalAmount = MiscDll.DiscardDecs(totalAmount, currencyDecimal);

            // The pre-tax amount equals the vendor-currency total, so the PST figure is not taken
            // out of it.
            preTaxAmt = MiscDll.DiscardDecs(totalAmount, currencyDecimal);

            vendorTransDet.AmountHome = new Money(docAmount);
            vendorTransDet.Amount = totalAmount;

            if (vendor != null)//vendor exists, save the vendorTransDet
            {
                // The vendor is reloaded by its name before the totals change, so values saved for
                // earlier documents are included.
                vendor.Load(vendor.Name);
                vendorId = vendor.ID;
                vendorName = vendor.Name;
                //If transaction date is < fiscalstart, the transaction is an historical transaction.
                if (isHistTrans)
                {
                    vendor.LastYrAmt = vendor.LastYrAmt + totalAmount;
                    vendor.AmountLYHome = vendor.AmountLYHome + docAmount;
                }
                else
                {
                    vendor.AmountYtd = vendor.AmountYtd + totalAmount;
                    vendor.AmountYtdHome = vendor.AmountYtdHome + docAmount;
                }
                vendor.Save();
                isVendorSaved = true;

            }
            else
            {
                // -1 marks that no vendor was found, and the false result tells the caller to drop
                // the detail.
                vendorId = -1;//no vendor to assign this Invoice, delete the in-memory vendorTransDet
                isVendorSaved = false;
            }

            return isVendorSaved;

        }

        /// <summary>
        /// Adds the document's link amounts onto the two ref totals and returns the negated balance
        /// plus both totals. Any values the refs held before the call are included in the sum. For
        /// example, a balance of -100 with a vendor-payment link of 30 and a full-counted link of
        /// 20 returns 100 + 20 + 30 = 150. A zero balance returns 0 and leaves the refs unchanged.
        /// </summary>
        private double GetNetAmount(UnpaidAPInvoicesDataSet.TranLinesRow transLine,
            UnpaidAPInvoicesDataSet.TranLinksDataTable tranLinksDataTable,
            ref double depositPaid, ref double otherPaid)
        {
            if (transLine.BalanceDue == 0)
                return 0;

            // Selects link rows whose DocumentFrom is this line's document key, using a DataTable
            // filter expression.
            DataRow[] tranLinkRows = tranLinksDataTable.Select("DocumentFrom = " + transLine.DocKey);

            //Agreegate all the amounts reflected for in this transaction line.
            if (tranLinkRows.Length > 0)
            {
                #region Calculate Amount
                UnpaidAPInvoicesDataSet.TranLinksRow tranLinkRow;
                foreach (DataRow row in tranLinkRows)
                {
                    tranLinkRow = (UnpaidAPInvoicesDataSet.TranLinksRow)row;

                    //Because of the nature of the QuickBooks data, deposits in the tranLinks
                    //tables have multiple occurances, we have to compensate for this.
                    if (String.Compare(tranLinkRow.TransactionType,
                    RepresentativeQBTransactionTypes.VendPymt.ToString(), true) == 0)
                    {
                        // Vendor payment links always go in full to the deposit total.
                        depositPaid = depositPaid + (double)tranLinkRow.Amount;
                    }
                    //Likewise, all "Credit" type Invoices/Bills will have balances 
                    //duplicated twice, thus needed to be compensate for.
                    //
                    //But for "Credits" used on other transactions, the double counting is only
                    //done on the "Invoice" that this "Credit" is used for, the "Credit" transaction
                    //itself has only one instance.
                    else if (((String.Compare(tranLinkRow.TransactionType,
                        RepresentativeQBTransactionTypes.DebitCard.ToString(), true) == 0)
                            && (tranLinkRow.DocumentFrom != tranLinkRow.DocumentTo))
                        || ((String.Compare(tranLinkRow.TransactionType,
                        RepresentativeQBTransactionTypes.DebitCard.ToString(), true) != 0)
                            && (tranLinkRow.DocumentFrom == tranLinkRow.DocumentTo))
                        || ((String.Compare(tranLinkRow.TransactionType,
                        RepresentativeQBTransactionTypes.ItemRcpt.ToString(), true) == 0) 
                            && (!IsTransLinePayType(transLine))))
                    {
                        // The halved cases, checked in order: debit cards linked to another
                        // document, non-debit-card types linked to the same document, and item
                        // receipts on a line that is not a pay type. Every other link counts in
                        // full.
                        otherPaid = otherPaid + ((double)tranLinkRow.Amount)/2.0;
                    }
                    else
                        otherPaid = otherPaid + (double)tranLinkRow.Amount;                    
                }
                #endregion Calculate Amount
            }

            return ((double)(-1 * transLine.BalanceDue) + otherPaid + depositPaid);
        }

        /// <summary>
        /// True for debit-card, inventory-receipt and exchange-gain lines whatever their amount,
        /// and for item receipts and vendor payments only when Amount is positive.
        /// </summary>
        private bool IsTransLinePayType(UnpaidAPInvoicesDataSet.TranLinesRow transLine)
        {
            if (String.Compare(transLine.TransactionType,
                            RepresentativeQBTransactionTypes.DebitCard.ToString(), true) == 0
                || String.Compare(transLine.TransactionType,
                            RepresentativeQBTransactionTypes.InventoryReceipt.ToString(), true) == 0
                || String.Compare(transLine.TransactionType,
                            RepresentativeQBTransactionTypes.ExchangeGainLoss.ToString(), true) == 0
                || ((String.Compare(transLine.TransactionType,
                            RepresentativeQBTransactionTypes.ItemRcpt.ToString(), true) == 0)
                    && (transLine.Amount > 0))
                || ((String.Compare(transLine.TransactionType,
                            RepresentativeQBTransactionTypes.VendPymt.ToString(), true) == 0)
                    && (transLine.Amount > 0)))
            {
                return true;
            }
            else
                return false;
                    
        }

        /// <summary>
        /// Set the payment terms.
        /// </summary>
        private void SetTerms(DataTable paymentTermsTable, VendTrans vendorTrans, 
            string transType, int terms, DateTime? newInvDate, DateTime origInvDate, DateTime? dueDate)
        {
            // Finds the terms row whose Key matches the document's terms, using a DataTable filter
            // expression.
            DataRow[] rows = paymentTermsTable.Select("Key = " + terms);
            string discPercentString;
            Int16 discDays = 0, netDays = 0;
            Double discPercent = 0;

            // Number of days the invoice date was moved back; it is positive when the document was
            // dated on or after the conversion date, and 0 otherwise.
            int invDateDiff = (origInvDate - newInvDate).Value.Days;

            if (!dueDate.HasValue)
                netDays = 0;
            else
            {
                // Net days run from the moved date to the due date, and stay 0 when no due date
                // was found.
                netDays = (Int16)((dueDate - newInvDate).Value.Days);
            }

            if (rows.Length > 0)
            {
                PaymentTermsDataSet.PaymentTermsRow row = (PaymentTermsDataSet.PaymentTermsRow)rows[0];
                // Fixed-day terms add the shift to the discount days. For example, 10 discount
                // days on an invoice moved back 5 days gives 15, so the discount deadline stays on
                // the same calendar day.
                if (row.DateDriven != "T")
                    discDays = (short)(row.DiscountDays + invDateDiff);
                else
                {
                    //If the discount is equal or greater than the month's end-day and the month's end and is greater than the Discount
                    //before number use the following...
                    if (row.DiscountBefore <= SimplyBaseDate.EndOfMonth(new DateTime(origInvDate.Year, origInvDate.Month, 1)))
                        discDays = (short)((new DateTime(origInvDate.Year, origInvDate.Month, row.DiscountBefore)) - newInvDate).Value.Days;//Current Day of the Month
                    else
                        discDays = (short)((new DateTime(origInvDate.Year, origInvDate.Month, SimplyBaseDate.EndOfMonth(new DateTime(origInvDate.Year, origInvDate.Month, 1)))) - newInvDate).Value.Days;

                }

                discPercentString = row.DiscountPercent.Trim();
                try
                {
                    if (discPercentString.Length > 0)
                    {
                        //it's possible that the string value will contain a % sign, which we need to remove before converting
                        discPercentString = discPercentString.Replace("%", string.Empty);
                        discPercent = Convert.ToDouble(discPercentString);
                    }
                    else
                        discPercent = 0;
                }
                catch (System.OverflowException)
                {
                    discPercent = 0;
                }
                catch (System.FormatException)
                {
                    discPercent = 0;
                }
                catch (System.ArgumentException)
                {
                    discPercent = 0;
                }
                finally
                {
                    // Runs even when the conversion fails. The three values pass through
                    // ValidPaymentTerms by reference before they are assigned, so that method has
                    // the last word on them.
                    ValidPaymentTerms(ref discDays, ref netDays, ref discPercent);
                    vendorTrans.DiscDay = discDays;
                    vendorTrans.NetDay = netDays;
                    vendorTrans.DiscPercent = discPercent;
                }
            }
            else
            {
                // Without a terms row, only bills and debit-card documents get net days from the
                // due date; the discount fields are left as they are.
                if ((String.Compare(transType, RepresentativeQBTransactionTypes.VendBill.ToString(), true) == 0)
                    || (String.Compare(transType,
                            RepresentativeQBTransactionTypes.DebitCard.ToString(), true) == 0))
                    vendorTrans.NetDay = netDays;
            }
        }

        /// <summary>
        /// Transfer balance to Simply AP account, if QB AP account is not being used in Simply.
        /// </summary>
        /// <param name="acctKey"></param>
        private void TransferBalanceToAPAcct(int acctKey)
        {
            AcctNum simplyAPAcctNum, qbAPAcctNum;
            Account simplyAPAcct = new Account();
            Account qbAPAcct = new Account();

            //Load Simply AP Account link.
            LinkedAccountsLine simplyAPAccts = new LinkedAccountsLine();
            // The company's first linked-accounts line gives the account number that Simply uses
            // for accounts payable.
            simplyAPAccts.CompId = 1;
            simplyAPAccts.LineNum = 1;
            simplyAPAccts.Load();

            //Load QB AP Account.
            qbAPAcctNum = GetAccountForKey(acctKey).AcctNum;
            qbAPAcct.Load(qbAPAcctNum);

            //Transfer Values.
            if (qbAPAcctNum.AcctNumAsID != simplyAPAccts.AcNaccPay)
            {
                simplyAPAcctNum = new AcctNum(simplyAPAccts.AcNaccPay);
                simplyAPAcct.Load(simplyAPAcctNum);

                simplyAPAcct.StartBalance = simplyAPAcct.StartBalance + qbAPAcct.StartBalance;
                simplyAPAcct.CurrentBalance = simplyAPAcct.CurrentBalance + qbAPAcct.CurrentBalance;
                simplyAPAcct.Save();

                qbAPAcct.StartBalance = new Money(0, qbAPAcct.Currency);
                qbAPAcct.CurrentBalance = new Money(0, qbAPAcct.Currency);
                qbAPAcct.FrgnStartBalance = new Money(0, qbAPAcct.Currency);
                qbAPAcct.FrgnCurrentBalance = new Money(0, qbAPAcct.Currency);
                qbAPAcct.Save();
            }
        }
        #endregion Private Methods

        #region Protected Method
        protected override bool SaveNewRecords()
        {
            // Writes the vendor names collected by ImportUnpaidInvoice to the conversion log under
            // the unpaid A/P invoice type, and always reports success.
            ConversionLog.Instance().WriteModuleRecords(m_logUnpaidAPInvoiceHash,
                ConversionDateType.UnpaidAPInvoices);  
            return true;
        }

        protected override void LoadDefault()
        {
        }
        #endregion Protected Method

        #region Public Methods
        /// <summary>
        /// Import all entities related to this adapter.
        /// </summary>
        /// <param name="tranDocsDataSet"></param>
        public override void ImportRecords(DataSet tranDocsDataSet, params DataTable[] associatedData)
        {
            // The data set must be an UnpaidAPInvoicesDataSet, or the cast throws. associatedData
            // must hold the payment-terms table at index 0 and the tax table used for PST rates at
            // index 1.
            UnpaidAPInvoicesDataSet unpaidAPInvoiceDataSet = (UnpaidAPInvoicesDataSet)tranDocsDataSet;
            UnpaidAPInvoicesDataSet.TranDocsDataTable tranDocsDataTable = unpaidAPInvoiceDataSet.TranDocs;
            UnpaidAPInvoicesDataSet.TranLinesDataTable tranLinesDataTable = unpaidAPInvoiceDataSet.TranLines;
            UnpaidAPInvoicesDataSet.TranLinksDataTable tranLinksDataTable = unpaidAPInvoiceDataSet.TranLinks;

            MapInvoices(tranDocsDataTable, tranLinesDataTable, tranLinksDataTable, associatedData);
            // Saving comes after mapping, so the vendor names collected during the import are
            // available to save.
            Save();
        }
        #endregion Public Methods
    }
}
