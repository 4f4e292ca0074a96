/*
 * Drives a sales invoice model for SDK callers. It covers header choices such as the salesman and
 * ship-to name, per-line base price, discount and price-list pricing, a free comment, and loading
 * posted invoices for lookup or adjustment. Each Set and Select method checks CanModifyJournal and
 * any feature flag it needs, writes to the SalesModel or a SalesRow, and returns the value read
 * back, so the caller sees what the model kept. Failures inside those try blocks go to
 * SDKInstanceManager.HandleSDKException, and the method returns an empty string, 0.0 or false. The
 * four load methods fill an APARJournalSearch tied to the model's lookup option, refuse more than
 * one match, then load the key that the option selected.
 */
using System;
using System.Linq;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

using Simply.Domain;
using Simply.Domain.Journals;
using Simply.Domain.Utility;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.Journals.APARJournals.ARJournals;
using Simply.Domain.MiscFeatures;

using SimplySDK.Support;

namespace SimplySDK.ReceivableModule
{
    //*****************************************************************
    //
    //  Class Name:     SalesJournal
    //
    //  Description:    Class provides a number of methods and properties
    //                  which can be used to control the Sales Journal.
    //*****************************************************************
    public class SalesJournal : InvoiceJournal
    {
        #region Fields

        /// <summary>
        /// Created in the constructor and returned by Model, so operations in the base class and
        /// the methods here act on the same instance.
        /// </summary>
        private SalesModel m_salesModel;

        #endregion

        #region Constructor

        //*****************************************************************
        //
        //  Description:    Constructor
        //
        //*****************************************************************
        internal SalesJournal() : base()
        {
            // Created after the base constructor has run.
            m_salesModel = new SalesModel();
        }

        #endregion

        #region Properties

        //*****************************************************************
        //
        //  Description:    CanModifyJournal
        //
        //*****************************************************************
        protected override bool CanModifyJournal
        {
            // Read from the current user on every access, so it reflects the rights held at the
            // time of each call.
            get { return User.Instance.CanEditSalesJournal(); }
        }

        //*****************************************************************
        //
        //  Description:    Model
        //
        //*****************************************************************
        internal override JournalModel Model
        {
            get { return m_salesModel; }
        }

        //*****************************************************************
        //
        //  Description:    ShowSalesmenList
        //
        //*****************************************************************
        public bool ShowSalesmenList
        {
            // Read-only view of the model's flag. SalesmanPinned, SelectSalesman and
            // GetCurrentSalesman all depend on it.
            get { return m_salesModel.ShowSalesmenList; }
        }

        //*****************************************************************
        //
        //  Description:    ShowShipToList
        //
        //*****************************************************************
        public bool ShowShipToList
        {
            // Read-only view of the model's flag. SelectShiptoAddressName refuses to work, and
            // GetShiptoAddressName returns "", when it is false.
            get { return m_salesModel.ShowShiptoList; }
        }

        //*****************************************************************
        //
        //  Description:    ShowInvoiceStyle
        //
        //*****************************************************************
        public bool ShowInvoiceStyleList
        {
            get { return m_salesModel.ShowInvoiceStyleList; }
        }

        //*****************************************************************
        //
        //  Description:    SalesmanPinned
        //
        //*****************************************************************
        public bool SalesmanPinned
        {
            // The setter needs edit rights and a visible salesman list. Unlike the Select methods,
            // it has no handler, so SimplyNoAccessException reaches the caller directly.
            set
            {
                if (!CanModifyJournal || !m_salesModel.ShowSalesmenList)
                {
                    throw new SimplyNoAccessException();
                }
                m_salesModel.SalesmanPinned = value;
            }
            get
            {
                // Reading is also refused when the salesman list is hidden, but edit rights are
                // not required.
                if (!m_salesModel.ShowSalesmenList)
                {
                    throw new SimplyNoAccessException();
                }
                return m_salesModel.SalesmanPinned;
            }
        }
        #endregion

        #region public methods

        //*****************************************************************
        //
        //  Method:         GetCurrentTransType
        //
        //  Description:    This method allows you to get the current
        //                  transaction type
        //
        //*****************************************************************
        public override string GetCurrentTransType()
        {
            // Quote and order each map to their own string. Any other TransactionType value falls
            // through to the invoice string.
            if (TransactionType == InvoiceModel.TRANSQUOTE)
            {
                return APARInvoiceModel.QuoteTransactionTypeString;
            }
            if (TransactionType == InvoiceModel.TRANSORDER)
            {
                return APARInvoiceModel.OrderTransactionTypeString;
            }
            return APARInvoiceModel.InvoiceTransactionTypeString;
        }

        //*****************************************************************
        //
        //  Method:         SelectShiptoAddressName
        //
        //  Description:    This method allows users to select ship to name.
        //
        //*****************************************************************
        public string SelectShiptoAddressName(string addressname)
        {
            try
            {
                if (!CanModifyJournal)
                {
                    throw new SimplyNoAccessException();
                }

                // With the ship-to list hidden, the call fails as an access error even for a user
                // with edit rights.
                if (ShowShipToList)
                {
                    IListItem shiptoNameItem = 
                        m_salesModel.ShiptoNameList.
                            FindItemByDisplayString(addressname);

                    // An unknown name is not raised as an error. The selection is set to -1 rather
                    // than keeping the earlier choice.
                    if (shiptoNameItem != null)
                    {
                        m_salesModel.SelectedShiptoAddr = shiptoNameItem.ID;
                    }
                    else
                    {
                        m_salesModel.SelectedShiptoAddr = -1;
                    }
                }
                else
                {
                    throw new SimplyNoAccessException();
                }

                // Returns the name found by ID in the list after the change, not the argument as
                // given.
                return GetShiptoAddressName();
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                // On any failure the caller gets an empty string, the same value
                // GetShiptoAddressName gives when no item matches the selection.
                return String.Empty;
            }
        }

        //*****************************************************************
        //
        //  Method:         GetShiptoAddressName
        //
        //  Description:    This method allows you to
        //                  get the selected ship to name.
        //
        //*****************************************************************
        public string GetShiptoAddressName()
        {
            // A hidden list yields "" without reading the selection.
            if (ShowShipToList)
            {
                IListItem shiptoNameItem = 
                     m_salesModel.ShiptoNameList.FindById(m_salesModel.SelectedShiptoAddr);

                if (shiptoNameItem != null)
                {
                    return shiptoNameItem.DisplayString;
                }
            }
            return "";
        }

        //*****************************************************************
        //
        //  Method:         SelectSalesman
        //
        //  Description:    This method allows users to select salesman.
        //
        //*****************************************************************
        public string SelectSalesman(string salesman)
        {
            try
            {
                // Needs both edit rights and a visible salesman list. Either one missing goes to
                // the handler as an access error.
                if (!CanModifyJournal || !m_salesModel.ShowSalesmenList)
                {
                    throw new SimplyNoAccessException();
                }

                IListItem salesmanItem = 
                    m_salesModel.SalesmenList.
                        FindItemByDisplayString(salesman);

                // Unlike the ship-to selection, an unknown salesman raises InvalidEntryException,
                // and SalesmanID keeps its earlier value.
                if (salesmanItem != null)
                {
                    // The ID is assigned before ValidateSalesPerson runs, so validation sees the
                    // new salesman. If validation throws, the ID has already been changed.
                    m_salesModel.SalesmanID = salesmanItem.ID;
                    m_salesModel.ValidateSalesPerson();
                }
                else
                {
                    throw new InvalidEntryException();
                }

                // Returns the name read back through SalesmanID rather than the argument.
                return GetCurrentSalesman();
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return String.Empty;
            }
        }

        //*****************************************************************
        //
        //  Method:         GetCurrentSalesman
        //
        //  Description:    This method allows you to
        //                  get the current salesman name.
        //
        //*****************************************************************
        public string GetCurrentSalesman()
        {
            // A hidden salesman list gives "" whatever SalesmanID holds.
            if (m_salesModel.ShowSalesmenList)
            {
                // If SalesmanID matches no list entry, salesmanItem is null and "" is
                // returned.
                IListItem salesmanItem = m_salesModel.SalesmenList.FindById(m_salesModel.SalesmanID);
                if (salesmanItem != null)
                {
                    return salesmanItem.DisplayString;
                }
            }
            return "";
        }

        //*****************************************************************
        //
        //  Method:         SetBasePrice
        //
        //  Description:    This method allows you to
        //                  set the base price for the specified line.
        //
        //*****************************************************************
        public double SetBasePrice(double basePrice, int line)
        {
            try
            {
                // Setting a base price needs edit rights and a true CalcCenLineDiscount from the
                // version instance. Either one missing is an access error.
                if (!CanModifyJournal || !VersionFactoryDomain.Instance.CalcCenLineDiscount())
                {
                    throw new SimplyNoAccessException();
                }

                // The value is checked against the limits 9 and 4 before the row is touched. The
                // row returned by GetJournalLineToSet then takes the new base price.
                MiscStuff.VerifyDoubleValue(basePrice, 9, 4);
                (GetJournalLineToSet(line) as SalesRow).SetupNewBasePrice(basePrice);
                // Returns what the row now holds for BasePrice rather than the argument.
                return GetBasePrice(line);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                // A failure returns 0.0, which cannot be told apart from a real zero price.
                return 0.0;
            }
        }

        //*****************************************************************
        //
        //  Method:         SetBasePriceByPriceList
        //
        //  Description:    This method allows users to automatically
        //                  calculate the pricing by the name of price list.
        //
        //*****************************************************************
        public double SetBasePriceByPriceList(string priceListName, int line)
        {
            try
            {
                // Same permission and version check as SetBasePrice.
                if (!CanModifyJournal || !VersionFactoryDomain.Instance.CalcCenLineDiscount())
                {
                    throw new SimplyNoAccessException();
                }

                // Rows to write are fetched with GetJournalLineToSet, as in every setter here. The
                // getters read rows through GetJournalLine.
                SalesRow salesRow = GetJournalLineToSet(line) as SalesRow;
                // The row's own price lists are searched for an exact name match. A null result
                // means no list has that name.
                SalesPrice salesPrice = GetSalesPriceDataByPriceListName(salesRow, priceListName);
                if (salesPrice != null)
                {
                    // This overload of SetupNewBasePrice takes the matched SalesPrice entry
                    // instead of a number.
                    salesRow.SetupNewBasePrice(salesPrice);
                }
                else
                {
                    throw new InvalidEntryException();
                }

                // Unlike SetBasePrice, this reads back GetPrice rather than GetBasePrice.
                return GetPrice(line);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return 0.0;
            }
        }

        //*****************************************************************
        //
        //  Method:         GetBasePrice
        //
        //  Description:    This method allows users to get the base price
        //                  for the specified line.
        //
        //*****************************************************************
        public double GetBasePrice(int line)
        {
            return (GetJournalLine(line) as SalesRow).BasePrice;
        }

        //*****************************************************************
        //
        //  Method:         SetLineDiscountPercentage
        //
        //  Description:    This method allows users to set up the line discount
        //                  percentage.
        //
        //*****************************************************************
        public double SetLineDiscountPercentage(double discPercent, int line)
        {
            try
            {
                // Same permission and version check as the base-price setters.
                if (!CanModifyJournal || !VersionFactoryDomain.Instance.CalcCenLineDiscount())
                {
                    throw new SimplyNoAccessException();
                }
                // The discount is checked against the limits 3 and 2 before the row is changed.
                // The row then takes it through SetupNewDiscount.
                MiscStuff.VerifyDoubleValue(discPercent, 3, 2);
                (GetJournalLineToSet(line) as SalesRow).SetupNewDiscount(discPercent);
                // Returns the row's DiscPercent after the change.
                return GetDiscountPercentage(line);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return 0.0;
            }
        }

        //*****************************************************************
        //
        //  Method:         GetDiscountPercentage
        //
        //  Description:    This method allows you to get the discount
        //                  percentage for the specified line.
        //
        //*****************************************************************
        public double GetDiscountPercentage(int line)
        {
            return (GetJournalLine(line) as SalesRow).DiscPercent;
        }

        //*****************************************************************
        //
        //  Method:         SetPriceByPriceList
        //
        //  Description:    This method allows users to automatically
        //                  calculate the pricing by the name of price list.
        //
        //*****************************************************************
        public double SetPriceByPriceList(string priceListName, int line)
        {
            try
            {
                // Only edit rights are needed. Unlike SetBasePriceByPriceList, there is no
                // CalcCenLineDiscount check.
                if (!CanModifyJournal)
                {
                    throw new SimplyNoAccessException();
                }

                SalesRow salesRow = GetJournalLineToSet(line) as SalesRow;
                SalesPrice salesPrice = GetSalesPriceDataByPriceListName(salesRow, priceListName);
                if (salesPrice != null)
                {
                    // Instead of setting a base price, the matched entry is wrapped in event args
                    // with the row. It is passed to the invoice utility's Price_Validating handler
                    // with this journal as sender, and that handler applies the price.
                    GridValidEventArgs gridValidEventArgs = new GridValidEventArgs(salesRow, salesPrice);
                    (m_salesModel.InvoiceUtility as APARInvoiceUtil).Price_Validating(this, gridValidEventArgs);
                }
                else
                {
                    throw new InvalidEntryException();
                }

                // Returns the line's resulting price, as SetBasePriceByPriceList does.
                return GetPrice(line);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return 0.0;
            }
        }

        //*****************************************************************
        //
        //  Method:         SetComment
        //
        //  Description:    This method allows users to set the comment for the
        //                  day.
        //*****************************************************************
        public string SetComment(string comment)
        {
            try
            {
                if (!CanModifyJournal)
                {
                    throw new SimplyNoAccessException();
                }

                // The 100-character check runs before the model is written, so if it throws the
                // comment keeps its earlier value.
                MiscStuff.VerifyStringLength(comment, 100);
                m_salesModel.Comment = comment;
                // Returns the model's value after the assignment rather than the argument.
                return m_salesModel.Comment;
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return String.Empty;
            }
        }

        //*****************************************************************
        //
        //  Method:         GetComment
        //
        //  Description:    This method allows users to get the comment for the
        //                  day.
        //*****************************************************************
        public string GetComment()
        {
            // No permission check is made, so any caller can read the comment.
            return m_salesModel.Comment;
        }

        //*****************************************************************
        //
        //  Method:         LoadInvoiceForLookup
        //
        //  Description:    This method allows users to search and lookup the
        //                  invoice record which was posted in the current fiscal
        //                  year.

        //*****************************************************************
        public Boolean LoadInvoiceForLookup(String customerName, String invoiceNumber)
        {
            // Search criteria and the resulting selection are kept in the model's shared lookup
            // option. That is why the later steps read ChecksOut and SelectedKey from the option
            // and not from the search.
            APARJournalSearch search = new APARJournalSearch(
            new SearchModel(m_salesModel.APARInvoiceUtil.APARJournalLookupOption));
            try
            {
                // The customer name is set first, then the invoice number is used as the journal
                // source.
                search.SelectVendorCustomerToSearch(customerName);
                search.JournalSource = invoiceNumber;
                // the option keeps an earlier search's journal number, which would narrow this one
                search.TransactionNumber = 0;
                // More than one matching invoice is refused as an access error rather than
                // choosing one. The caller must narrow the criteria.
                if (search.HasMoreThanOneMatch())
                {
                    throw new SimplyNoAccessException();
                }

                // Loads only when the option checks out. Otherwise it returns false without
                // raising.
                if (m_salesModel.APARInvoiceUtil.APARJournalLookupOption.ChecksOut())
                {
                    // The year comes from the option's SelectedLastYear, so a match from either
                    // year loads in its own year. The final false opens the invoice for lookup;
                    // the adjust overloads pass true.
                    return m_salesModel.APARInvoiceUtil.LoadLookupJournal(
                        m_salesModel.APARInvoiceUtil.APARJournalLookupOption.SelectedKey,
                        m_salesModel.APARInvoiceUtil.APARJournalLookupOption.SelectedLastYear,
                        false);
                }
                return false;
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                // Any failure reports false after the handler has run.
                return false;
            }
        }

        //*****************************************************************
        //
        //  Method:         LoadInvoiceForLookup
        //
        //  Description:    This method allows users to search and lookup the
        //                  invoice record which was posted using the specifed
        //                  customer name and transaction number.  The invoice
        //                  record could be stored in current fiscal year or last
        //                  fiscal year.
        //*****************************************************************
        public Boolean LoadInvoiceForLookup(
            String customerName, Int32 transactionNumber, Boolean lastYear)
        {
            APARJournalSearch search = new APARJournalSearch(
                new SearchModel(m_salesModel.APARInvoiceUtil.APARJournalLookupOption));
            try
            {
                // Criteria are the customer and the transaction number. The date range set below
                // decides which fiscal year is searched.
                search.SelectVendorCustomerToSearch(customerName);
                search.TransactionNumber = transactionNumber;
                // the option keeps an earlier search's source, which would narrow this one
                search.JournalSource = string.Empty;
                // With lastYear true and PstedToLY set, the search covers the last fiscal year.
                // Otherwise it runs from the current fiscal start to DateLatestTrans. So lastYear
                // true without PstedToLY searches the current year.
                search.StartDate = lastYear && (CompShared.Instance.PstedToLY) ?
                    Company.Instance.FiscalStartLY : Company.Instance.FiscalStart;
                search.EndDate = lastYear && (CompShared.Instance.PstedToLY) ?
                    Company.Instance.FiscalEndLY : CompShared.Instance.DateLatestTrans;

                // More than one match is refused as an access error.
                if (search.HasMoreThanOneMatch())
                {
                    throw new SimplyNoAccessException();
                }

                if (m_salesModel.APARInvoiceUtil.APARJournalLookupOption.ChecksOut())
                {
                    // The caller's lastYear is passed to the load, not the option's
                    // SelectedLastYear. The load year therefore follows the argument even when the
                    // date range above fell back to the current year.
                    return m_salesModel.APARInvoiceUtil.LoadLookupJournal(
                        m_salesModel.APARInvoiceUtil.APARJournalLookupOption.SelectedKey,
                        lastYear,
                        false);
                }
                return false;
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }

        //*****************************************************************
        //
        //  Method:         LoadInvoiceForAdjust
        //
        //  Description:    This method allows users to search and adjust the
        //                  invoice record which was posted in the current fiscal
        //                  year.

        //*****************************************************************
        public Boolean LoadInvoiceForAdjust(String customerName, String invoiceNumber)
        {
            // Same steps as the invoice-number lookup overload. Only the final flag at the load
            // differs.
            APARJournalSearch search = new APARJournalSearch(
                new SearchModel(m_salesModel.APARInvoiceUtil.APARJournalLookupOption));
            try
            {
                search.SelectVendorCustomerToSearch(customerName);
                search.JournalSource = invoiceNumber;
                // the option keeps an earlier search's journal number, which would narrow this one
                search.TransactionNumber = 0;
                if (search.HasMoreThanOneMatch())
                {
                    throw new SimplyNoAccessException();
                }

                // Loads only when the option checks out. Otherwise it returns false.
                if (m_salesModel.APARInvoiceUtil.APARJournalLookupOption.ChecksOut())
                {
                    // The final true loads the invoice for adjustment rather than lookup. The year
                    // still comes from the option's SelectedLastYear.
                    return m_salesModel.APARInvoiceUtil.LoadLookupJournal(
                        m_salesModel.APARInvoiceUtil.APARJournalLookupOption.SelectedKey,
                        m_salesModel.APARInvoiceUtil.APARJournalLookupOption.SelectedLastYear,
                        true);
                }
                return false;
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }

        //*****************************************************************
        //
        //  Method:         LoadInvoiceForAdjust
        //
        //  Description:    This method allows users to search and adjust the
        //                  invoice record which was posted using the specifed
        //                  customer name and transaction number.  The invoice
        //                  record could be stored in current fiscal year or last
        //                  fiscal year.
        //*****************************************************************
        public Boolean LoadInvoiceForAdjust(
            String customerName, Int32 transactionNumber, Boolean lastYear)
        {
            // Same steps as the transaction-number lookup overload, with the load opened for
            // adjustment.
            APARJournalSearch search = new APARJournalSearch(
                new SearchModel(m_salesModel.APARInvoiceUtil.APARJournalLookupOption));
            try
            {
                search.SelectVendorCustomerToSearch(customerName);
                search.TransactionNumber = transactionNumber;
                // the option keeps an earlier search's source, which would narrow this one
                search.JournalSource = string.Empty;
                // Same date-range choice as the lookup overload: the last fiscal year only when
                // both lastYear and PstedToLY are true.
                search.StartDate = lastYear && (CompShared.Instance.PstedToLY) ?
                    Company.Instance.FiscalStartLY : Company.Instance.FiscalStart;
                search.EndDate = lastYear && (CompShared.Instance.PstedToLY) ?
                    Company.Instance.FiscalEndLY : CompShared.Instance.DateLatestTrans;

                if (search.HasMoreThanOneMatch())
                {
                    throw new SimplyNoAccessException();
                }
                if (m_salesModel.APARInvoiceUtil.APARJournalLookupOption.ChecksOut())
                {
                    // Passes the caller's lastYear and true, so the invoice is loaded for
                    // adjustment.
                    return m_salesModel.APARInvoiceUtil.LoadLookupJournal(
                        m_salesModel.APARInvoiceUtil.APARJournalLookupOption.SelectedKey,
                        lastYear,
                        true);
                }
                return false;
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }
        #endregion

        #region Helper Functions

        //*****************************************************************
        //
        //  Method:         GetSalesPriceDataByPriceListName
        //
        //  Description:    This method allows user to get invoice
        //                  sales price data by using the specified
        //                  price list name.
        //*****************************************************************
        private SalesPrice GetSalesPriceDataByPriceListName(SalesRow row, string priceListName)
        {
            // Price lists are taken from the row itself, so the lists available depend on that
            // line.
            ListItemCollection priceLists = row.CreatePriceList();
            foreach (SalesPrice salesPrice in priceLists.ListCollection)
            {
                // Each entry's ID is turned into a name through PriceLists and compared by exact,
                // case-sensitive string equality. The first match is returned.
                if (PriceLists.Instance.GetPriceListString(salesPrice.ID) == priceListName)
                {
                    return salesPrice;
                }
            }
            // Null means no list has that name. Both callers turn it into InvalidEntryException.
            return null;
        }
        #endregion
    }
}
