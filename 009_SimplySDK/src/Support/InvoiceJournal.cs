/*
 * Exposes an invoice, order or quote journal to SDK callers by wrapping the InvoiceModel held in
 * the base journal's Model. It reads and writes that model's header, line grid, discounts,
 * freight, tax and order/quote data. Most setters follow one path: check an access flag on the
 * model, validate the input, write to the model or its APARInvoiceUtil, then return the value read
 * back through the matching getter, so callers see what the model kept rather than what they sent.
 * Failures inside those try blocks go to SDKInstanceManager.HandleSDKException, after which the
 * setter returns an empty string, zero or null. Grid methods take 1-based line numbers and reach
 * rows through GetJournalLine and GetJournalLineToSet; the latter also calls
 * AddInvoiceRowAtPostion when the last line is written.
 */
using System;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.APARJournals;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Simply.Domain.Journals;
using Simply.Domain.Journals.ProjectAlloc;
using Simply.Domain.Utility;

namespace SimplySDK.Support
{
    /// <summary>
    /// Abstract; every member reaches its data through APARInvoiceModel, so the journal's Model
    /// must hold an InvoiceModel.
    /// </summary>
    public abstract class InvoiceJournal : APARJournal
    {
        /// <summary>
        /// Uses an as cast, so this is null when Model is not an InvoiceModel, and every member
        /// below that dereferences it would then throw NullReferenceException.
        /// </summary>
        internal InvoiceModel APARInvoiceModel
        {
            get { return Model as InvoiceModel; }
        }

        #region Public Properities
        /// <summary>
        /// Pass-through type flag from the model; IsInvoice also drives the quantity column, order
        /// column and invoice-number rules further down.
        /// </summary>
        public bool IsInvoice
        {
            get 
            {
                return APARInvoiceModel.IsInvoice;
            }
        }

        public bool IsOrder
        {
            get 
            {
                return APARInvoiceModel.IsOrder;
            }
        }

        public bool IsQuote
        {
            get 
            {
                return APARInvoiceModel.IsQuote;
            }
        }

        /// <summary>
        /// HideOrder and HideQuote gate SelectTransType: when either is true, choosing that type
        /// throws SimplyNoAccessException, which is then handled.
        /// </summary>
        public bool HideOrder
        {
            get 
            {
                return APARInvoiceModel.HideOrder;
            }
        }

        public bool HideQuote
        {
            get 
            {
                return APARInvoiceModel.HideQuote;
            }
        }

        public bool ShowLocationInfo
        {
            get 
            {
                return APARInvoiceModel.ShowLocationInfo;
            }
        }

        /// <summary>
        /// Both accessors throw SimplyNoAccessException when ShowLocationInfo is false; there is no
        /// try block here, so the exception reaches the caller directly instead of going to
        /// HandleSDKException.
        /// </summary>
        public bool LocationPinned
        {
            get 
            {
                if (!APARInvoiceModel.ShowLocationInfo)
                    throw new SimplyNoAccessException();

                return APARInvoiceModel.IsLocationPinned;
            }
            set 
            {
                if (!APARInvoiceModel.ShowLocationInfo)
                    throw new SimplyNoAccessException();
                
                APARInvoiceModel.IsLocationPinned = value;
            }
        }

        /// <summary>
        /// Inverts HideShipDate; the same flag makes both SetShipDate overloads refuse writes.
        /// </summary>
        public bool ShowShipDate
        {
            get 
            {
                return !APARInvoiceModel.HideShipDate;
            }
        }

        public bool EnablePaidType
        {
            get 
            {
                return APARInvoiceModel.EnablePaidType;
            }
        }

        /// <summary>
        /// Paid-by type is shown for invoices and orders and hidden only for quotes.
        /// </summary>
        public bool ShowPaidByType
        {
            get 
            {
                return !APARInvoiceModel.IsQuote;
            }
        }

        /// <summary>
        /// Returns the same model value as the GetOrderNoTerms property below.
        /// </summary>
        public string OrderQuoteNoLabel
        {
            get 
            {
                return APARInvoiceModel.GetOrderNoTerms;
            }
        }

        /// <summary>
        /// ShowDiscountGroup and ShowTerms are opposites: cash transactions use the bottom discount
        /// rate and amount, while other transactions use the term discount fields. The getters and
        /// setters further down follow the same split.
        /// </summary>
        public bool ShowDiscountGroup
        {
            get 
            {
                return APARInvoiceModel.IsCashTrans;
            }
        }

        public Money AmountOwing
        {
            get 
            {
                return APARInvoiceModel.OwingAmount;
            }
        }

        public Money PrePayAmount
        {
            get 
            {
                return APARInvoiceModel.PrePayAmount;
            }
        }

        public bool IsAddressEnabled
        {
            get
            {
                return APARInvoiceModel.IsAddressEnabled;
            }
        }

        public bool ShowTerms
        {
            get
            {
                return !APARInvoiceModel.IsCashTrans;
            }
        }

        public string GetOrderNoTerms
        {
            get
            {
                return APARInvoiceModel.GetOrderNoTerms;
            }
        }

        /// <summary>
        /// Column rules by type: Quantity is enabled only for invoices, Ordered for anything that
        /// is not an invoice, and BackOrder only for orders. For a quote, IsInvoice and IsOrder are
        /// both false, so only the Ordered column is enabled.
        /// </summary>
        public bool IsQuantityColumnEnabled
        {
            get
            {
                return IsInvoice;
            }
        }

        public bool IsOrderColumnEnabled
        {
            get
            {
                return (!IsInvoice);
            }
        }

        public bool IsBackOrderColumnEnabled
        {
            get
            {
                return IsOrder;
            }
        }

        public bool ShowInvoiceNumberField
        {
            get
            {
                return IsInvoice;
            }
        }

        /// <summary>
        /// Reads HideOrderNumber, the same flag that SetOrderQuoteNum checks before writing.
        /// </summary>
        public bool ShowOrderQuoteNumberField
        {
            get
            {
                return (!APARInvoiceModel.HideOrderNumber);
            }
        }

        public string InvoiceNumber
        {
            get
            {
                return APARInvoiceModel.InvoiceNumber;
            }
            // Setting the value it already has does nothing. Otherwise the write is refused with
            // SimplyNoAccessException unless this is an invoice. Any failure goes to
            // HandleSDKException instead of the caller.
            set
            {
                if (this.InvoiceNumber != value)
                {
                    try
                    {
                        if (!ShowInvoiceNumberField)
                        {
                            throw new SimplyNoAccessException();
                        }
                        APARInvoiceModel.InvoiceNumber = value;
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }

        public string OrderQuoteNum
        {
            get
            {
                return this.APARInvoiceModel.CurrentOrderQuoteNum;
            }
            // Writes through SetAndUpdateOrderQuoteNum without the HideOrderNumber check that
            // SetOrderQuoteNum makes, and outside any try block.
            set
            {
                this.APARInvoiceModel.SetAndUpdateOrderQuoteNum(value);
            }
        }

        public Money SubTotalAmount
        {
            get 
            {
                // Read from the model's APARInvoiceUtil rather than from the model directly.
                return this.APARInvoiceModel.APARInvoiceUtil.SubTotalAmount;
            }
        }

        public bool IsInLookup
        {
            get
            {
                return this.APARInvoiceModel.IsLookupMode;
            }
        }

        public bool IsInAdjustMode
        {
            get
            {
                return this.APARInvoiceModel.IsAdjustMode;
            }
        }

        public int NumberOfJournalLines
        {
            get
            {
                return this.APARInvoiceModel.JournalLines.Count;
            }
        }

        public bool RemoveJournalLine(int lineNumber)
        {
            if (lineNumber < 1 || lineNumber > this.APARInvoiceModel.JournalLines.Count)
            {
                throw new ArgumentException("Line number out of range", "lineNumber");
            }
            // The row at that index is cast to DataGridLine and asked to remove position
            // lineNumber - 1; its bool result is returned as is.
            return ((DataGridLine)APARInvoiceModel.JournalLines[lineNumber - 1]).RemoveDataGridLineAtPosition(lineNumber - 1);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Accepts free text. If DateFormat.IsValidDate parses it, the parsed value is stored as a
        /// date; otherwise the raw string is stored as DateString.
        /// </summary>
        public string SetShipDate(string dateString)
        {
            try
            {
                if ((Model as InvoiceModel).HideShipDate)
                {
                    throw new SimplyNoAccessException();
                }
                bool isDate = false;
                DateTime? tempDate = DateFormat.IsValidDate(dateString, ref isDate);
                // Starts from the result of cloning the journal date Model.Date, not the current
                // ship date. The returned text is that object's DateString after the update.
                SimplyDate newDate = (SimplyDate)(Model.Date.Clone());
                if (isDate)
                {
                    newDate.Date = tempDate;
                }
                else
                {
                    newDate.DateString = dateString;
                }
                (Model as InvoiceModel).ShipDate = newDate;
                return newDate.DateString;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        #region Only for Invoice
        public string GetAddressLine(int lineNumber)
        {
            try
            {
                switch (lineNumber)
                {
                    case 1:
                        {
                            return this.APARInvoiceModel.AddressLine1;
                        }
                    case 2:
                        {
                            return this.APARInvoiceModel.AddressLine2;
                        }
                    case 3:
                        {
                            return this.APARInvoiceModel.AddressLine3;
                        }
                    case 4:
                        {
                            return this.APARInvoiceModel.AddressLine4;
                        }
                    case 5:
                        {
                            return this.APARInvoiceModel.AddressLine5;
                        }
                    default:
                        {
                            throw new IndexOutOfRangeException();
                        }
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes only when IsAddressEnabled is true, otherwise SimplyNoAccessException. The
        /// line-number check sits inside the enabled branch, so with addresses disabled a bad line
        /// number reports no access rather than out of range.
        /// </summary>
        public string SetAddressLine(string address, int lineNumber)
        {
            try
            {
                if (this.IsAddressEnabled)
                {
                    switch (lineNumber)
                    {
                        case 1:
                            {
                                this.APARInvoiceModel.AddressLine1 = address;
                                break;
                            }
                        case 2:
                            {
                                this.APARInvoiceModel.AddressLine2 = address;
                                break;
                            }
                        case 3:
                            {
                                this.APARInvoiceModel.AddressLine3 = address;
                                break;
                            }
                        case 4:
                            {
                                this.APARInvoiceModel.AddressLine4 = address;
                                break;
                            }
                        case 5:
                            {
                                this.APARInvoiceModel.AddressLine5 = address;
                                break;
                            }
                        default:
                            {
                                throw new IndexOutOfRangeException();
                            }
                    }
                }
                else
                {
                    throw new SimplyNoAccessException();
                }
                // Reads the line back through GetAddressLine, so the caller gets the stored value.
                return GetAddressLine(lineNumber);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }
        #endregion

        #region Ship to part
        /// <summary>
        /// The ship-to address has six lines, one more than the billing address; 0 or 7 fail as out
        /// of range and return an empty string.
        /// </summary>
        public string GetShipToAddressLine(int lineNumber)
        {
            try
            {
                switch (lineNumber)
                {
                    case 1:
                        {
                            return this.APARInvoiceModel.ShiptoAddressLine1;
                        }

                    case 2:
                        {
                            return this.APARInvoiceModel.ShiptoAddressLine2;
                        }

                    case 3:
                        {
                            return this.APARInvoiceModel.ShiptoAddressLine3;
                        }

                    case 4:
                        {
                            return this.APARInvoiceModel.ShiptoAddressLine4;
                        }

                    case 5:
                        {
                            return this.APARInvoiceModel.ShiptoAddressLine5;
                        }

                    case 6:
                        {
                            return this.APARInvoiceModel.ShiptoAddressLine6;
                        }
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Virtual, unlike SetAddressLine, and checks no enable flag here, so derived journals can
        /// put their own rules around the write.
        /// </summary>
        public virtual string SetShipToAddressLine(string address, int lineNumber)
        {
            try
            {
                switch (lineNumber)
                {
                    case 1:
                        this.APARInvoiceModel.ShiptoAddressLine1 = address;
                        break;

                    case 2:
                        this.APARInvoiceModel.ShiptoAddressLine2 = address;
                        break;

                    case 3:
                        this.APARInvoiceModel.ShiptoAddressLine3 = address;
                        break;

                    case 4:
                        this.APARInvoiceModel.ShiptoAddressLine4 = address;
                        break;

                    case 5:
                        this.APARInvoiceModel.ShiptoAddressLine5 = address;
                        break;

                    case 6:
                        this.APARInvoiceModel.ShiptoAddressLine6 = address;
                        break;

                    default:
                        throw new IndexOutOfRangeException();
                }

                return GetShipToAddressLine(lineNumber);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }
        #endregion
        #region discount
        /// <summary>
        /// Term discount fields apply only to non-cash transactions: the getters return 0 for cash,
        /// and the setters throw SimplyNoAccessException.
        /// </summary>
        public double GetTermDiscPercent()
        {
            return APARInvoiceModel.IsCashTrans ? 0 : APARInvoiceModel.APARInvoiceUtil.DiscPerTerm;
        }

        public double SetTermDiscPercent(double percent)
        {
            try
            {
                if (APARInvoiceModel.IsCashTrans)
                {
                    throw new SimplyNoAccessException();
                }
                // Checked with VerifyDoubleValue(percent, 3, 2), the same arguments
                // SetDiscountRate uses for the cash discount rate.
                MiscStuff.VerifyDoubleValue(percent, 3, 2);
                APARInvoiceModel.APARInvoiceUtil.DiscPerTerm = percent;
                // Returns the percent as read back from APARInvoiceUtil.
                return GetTermDiscPercent();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public int GetTermDiscDay()
        {
            return APARInvoiceModel.IsCashTrans ? 0 : APARInvoiceModel.APARInvoiceUtil.DiscDayTerm;
        }

        /// <summary>
        /// Same cash check as SetTermDiscPercent. The day goes straight to DiscDayTerm and is
        /// returned through GetTermDiscDay.
        /// </summary>
        public int SetTermDiscDay(int day)
        {
            try
            {
                if (APARInvoiceModel.IsCashTrans)
                {
                    throw new SimplyNoAccessException();
                }

                APARInvoiceModel.APARInvoiceUtil.DiscDayTerm = day;
                return GetTermDiscDay();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0;
            }
        }

        public int GetTermDiscNetDay()
        {
            return APARInvoiceModel.IsCashTrans ? 0 : APARInvoiceModel.APARInvoiceUtil.DiscNetTerm;
        }

        /// <summary>
        /// Sets the net-days term the same way SetTermDiscDay sets the discount day.
        /// </summary>
        public int SetTermDiscNetDay(int day)
        {
            try 
            {
                if (APARInvoiceModel.IsCashTrans)
                {
                    throw new SimplyNoAccessException();
                }

                APARInvoiceModel.APARInvoiceUtil.DiscNetTerm = day;
                return GetTermDiscNetDay();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0;
            }
        }
        #endregion discount
        /// <summary>
        /// When EnablePaidType is false, the string is ignored and the current PaidByType is
        /// returned unchanged, so callers can compare the result with what they asked for.
        /// </summary>
        public override int SelectPaidByType(string paidByTypeString)
        {
            if (EnablePaidType)
                return base.SelectPaidByType(paidByTypeString);
            else
                return APARModel.PaidByType;
        }
        /// <summary>
        /// Nullable overload: wraps date in a new SimplyDate and returns its string through
        /// GetShipDateString. Unlike the string overload, it does not start from the journal date.
        /// </summary>
        public string SetShipDate(DateTime? date)
        {
            try
            {
                if ((Model as InvoiceModel).HideShipDate)
                {
                    throw new SimplyNoAccessException();
                }
                APARInvoiceModel.ShipDate = new SimplyDate(date);
                return GetShipDateString();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }
        /// <summary>
        /// Has no access check, so it reads the ship date even when HideShipDate is set.
        /// </summary>
        public string GetShipDateString()
        {
            return APARInvoiceModel.ShipDate.DateString;
        }
        /// <summary>
        /// Matches the location by its display text in LocationList; no match throws
        /// InvalidEntryException. The result comes from GetCurrentLocation, which turns the stored
        /// LocationID back into text.
        /// </summary>
        public string SelectLocation(string location)
        {
            try
            {
                if (!APARInvoiceModel.ShowLocationInfo)
                    throw new SimplyNoAccessException();

                IListItem temp = APARInvoiceModel.LocationList.FindItemByDisplayString(location);
                if (temp != null)
                    APARInvoiceModel.LocationID = temp.ID;
                else
                    throw new InvalidEntryException();

                return GetCurrentLocation();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }
        public string GetCurrentLocation()
        {
            try
            {
                if (!APARInvoiceModel.ShowLocationInfo)
                    throw new SimplyNoAccessException();

                // Maps the stored LocationID back to its display string through
                // LocationList.FindById.
                IListItem temp = APARInvoiceModel.LocationList.FindById(APARInvoiceModel.LocationID);
                return temp.DisplayString;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Raw-ID counterpart of GetCurrentLocation. Because there is no try block,
        /// SimplyNoAccessException reaches the caller.
        /// </summary>
        public int GetCurrentLocationID()
        {
            if (!APARInvoiceModel.ShowLocationInfo)
                throw new SimplyNoAccessException();

            return APARInvoiceModel.LocationID;
        }

        #region DataGrid
        #region itemnumber
        /// <summary>
        /// Trailing spaces are trimmed, and the length check with limit 52 runs on the trimmed
        /// text.
        /// </summary>
        public string SetItemNumber(string itemNumber, int line)
        {
            try
            {
                MiscStuff.VerifyStringLength(itemNumber.TrimEnd(), 52);
                itemNumber = itemNumber.TrimEnd();
                // The row is fetched, and if it is the last line a row is added, before the
                // inventory lookup. This therefore happens even when the item is later rejected.
                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                InventListRec selectedInvent = null;
                bool found = false;
                // If found is true but the item is null, the entry counts as invalid. If found is
                // false, or the item is not an InventListRec, selectedInvent stays null and the
                // raw text is passed on.
                IListItem inventItem =
                    APARInvoiceModel.InventoryList.FindListItemByString(itemNumber, ref found, false);
                if (found)
                {
                    if (inventItem == null)
                    {
                        throw new InvalidEntryException();
                    }
                    else
                    {
                        selectedInvent = inventItem as InventListRec;
                    }
                }
                // Validation is delegated to InventItem_Validating. It receives either the text or
                // the item wrapped with the model in InventListRecByLocation.
                GridValidEventArgs e;
                if (selectedInvent == null)
                {
                    e = new GridValidEventArgs(invoiceLine, itemNumber);
                }
                else
                {
                    e = new GridValidEventArgs(invoiceLine, new InventListRecByLocation(
                        selectedInvent, APARInvoiceModel));
                }
                APARInvoiceModel.APARInvoiceUtil.InventItem_Validating(this, e);

                // Returns InventNumber as the row holds it after validation.
                return GetItemNumber(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        public string GetItemNumber(int line)
        {
            return GetJournalLine(line).InventNumber;
        }
        #endregion

        #region Quantity
        /// <summary>
        /// SetQuantity, SetOrdered and SetBackOrdered all check the value with
        /// VerifyDoubleValue(value, 9, 4) and return the row's value read back.
        /// </summary>
        public double SetQuantity(double quantity, int line)
        {
            try 
            {
                MiscStuff.VerifyDoubleValue(quantity, 9, 4);

                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                // Goes through SetupNewQuantity rather than assigning Quantity directly.
                invoiceLine.SetupNewQuantity(quantity);

                return GetQuantity(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetQuantity(int line)
        {
            return GetJournalLine(line).Quantity;
        }
        #endregion

        #region Ordered
        public double SetOrdered(double ordered, int line)
        {
            try
            {
                MiscStuff.VerifyDoubleValue(ordered, 9, 4);

                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                // Goes through SetupNewOrder rather than assigning Ordered directly.
                invoiceLine.SetupNewOrder(ordered);

                return GetOrdered(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetOrdered(int line)
        {
            return GetJournalLine(line).Ordered;
        }
        #endregion

        #region BackOrdered
        public double SetBackOrdered(double backOrdered, int line)
        {
            try
            {
                MiscStuff.VerifyDoubleValue(backOrdered, 9, 4);
                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                // Unlike quantity and ordered, the back-ordered value is assigned straight to the
                // row property.
                invoiceLine.BackOrdered = backOrdered;
                return GetBackOrdered(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetBackOrdered(int line)
        {
            return GetJournalLine(line).BackOrdered;
        }
        #endregion

        #region unit
        /// <summary>
        /// The unit text is matched against the row's own unit list from BuildUnitList. A match
        /// stores its ID, cast to short, and its display text; no match stores ID 0 with the
        /// caller's text.
        /// </summary>
        public string SetUnit(string unit, int line)
        {
            try
            {
                MiscStuff.VerifyStringLength(unit, 15);
                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                ListItemBase temp = invoiceLine.BuildUnitList().FindItemByDisplayString(unit) as ListItemBase;
                if (temp != null)
                {
                    invoiceLine.SetupNewUnit((short)temp.ID, temp.DisplayString);
                }
                else
                {
                    invoiceLine.SetupNewUnit(0, unit);
                }
                return GetUnit(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        public string GetUnit(int line)
        {
            return GetJournalLine(line).Unit;
        }

        public short GetUnitType(int line)
        {
            return GetJournalLine(line).UnitType;
        }
        #endregion

        #region description
        public string GetDescription(int line)
        {
            return GetJournalLine(line).Description;
        }
        /// <summary>
        /// Uses GetJournalLine, not GetJournalLineToSet, so writing the last line adds no row. The
        /// returned value is the assigned string, not a read-back.
        /// </summary>
        public string SetDescription(string description, int line)
        {
            try
            {
                MiscStuff.VerifyStringLength(description, 255);
                return GetJournalLine(line).Description = description;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }
        #endregion

        #region Price 
        public double GetPrice(int line)
        {
            return GetJournalLine(line).Price;
        }

        /// <summary>
        /// The price is not assigned here; it goes with the row to Price_Validating, and the stored
        /// price is read back afterwards.
        /// </summary>
        public double SetPrice(double price, int line)
        {
            try
            {
                MiscStuff.VerifyDoubleValue(price, 9, 4);

                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                GridValidEventArgs e = new GridValidEventArgs(invoiceLine, price);
                APARInvoiceModel.APARInvoiceUtil.Price_Validating(this, e);

                return GetPrice(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }
        #endregion

        #region tax
        /// <summary>
        /// Input of all blanks selects the tax code with ID 1. Otherwise the code is matched by
        /// display string, with the dash string passed to the lookup. No match throws
        /// InvalidEntryException.
        /// </summary>
        public string SetTaxCodeString(string taxCode, int line)
        {
            try
            {
                // The row is fetched before the lookup, so a row is still added after the last
                // line even when the code is invalid.
                APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                IListItem temp;
                if (MiscDll.IsStringAllBlanks(taxCode))
                {
                    temp = APARInvoiceModel.APARInvoiceUtil.TaxCodeList.FindById(1);
                }
                else
                {
                    temp = APARInvoiceModel.APARInvoiceUtil.TaxCodeList.FindItemByDisplayString(taxCode, SimplyFormat.GetDashString());
                }
                if (temp != null)
                {
                    invoiceLine.SetNewTaxCode(temp);
                }
                else
                {
                    throw new InvalidEntryException();
                }

                return GetTaxCodeString(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        public string GetTaxCodeString(int line)
        {
            return GetJournalLine(line).TaxCodeString;
        }

        /// <summary>
        /// Returns the row's tax line amount as a plain double.
        /// </summary>
        public double GetTaxAmount(int line)
        {
            return GetJournalLine(line).TaxLineAmount.Amount;
        }
        #endregion

        #region line amount
        /// <summary>
        /// The decimal-place limit comes from the currency's DecPlace, so the same amount can pass
        /// for one currency and fail for another.
        /// </summary>
        public double SetLineAmount(double newAmount, int line)
        {
            try
            {
                MiscStuff.VerifyDoubleValue(newAmount, 9, APARInvoiceModel.CurrencyUsed.DecPlace);
                // SetupNewAmount updates the row; the returned value is LineAmount as read back.
                GetJournalLineToSet(line).SetupNewAmount(newAmount);
                return GetLineAmount(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetLineAmount(int line)
        {
            return GetJournalLine(line).LineAmount.Amount;
        }
        #endregion
        #region account
        #region only for revenue or expenses
        /// <summary>
        /// Resets the account column filter to AllAcountsFilter before the lookup, so any account
        /// in the list can be matched. The filter stays that way afterwards.
        /// </summary>
        public string SetLineAccount(string account, int line)
        {
            try
            {
                APARInvoiceModel.APARInvoiceUtil.AccountColumnList.Filter = APARInvoiceModel.APARInvoiceUtil.AllAcountsFilter;
                bool found = false;
                IAcctListItem selectedAccount = null;
                IListItem genericAccount = APARInvoiceModel.APARInvoiceUtil.AccountColumnList.FindListItemByString(account, ref found, false);
                // A match that is not an IAcctListItem counts as not found and leads to
                // InvalidEntryException. The row is fetched only after an account is found, so a
                // bad account adds no row.
                if (found && (genericAccount != null))
                {
                    selectedAccount = genericAccount as IAcctListItem;
                }
                if (selectedAccount != null)
                {
                    APARInvoiceRow invoiceLine = GetJournalLineToSet(line);
                    invoiceLine.SetNewAccountNum(selectedAccount.IAcctNum);
                }
                else
                {
                    throw new InvalidEntryException();
                }

                // Returns the number string; GetAccount gives the display string instead.
                return GetAccountNumber(line);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }
        #endregion

        public string GetAccount(int line)
        {
            return GetJournalLine(line).AccountNum.GetDisplayString();
        }

        public string GetAccountNumber(int line)
        {
            return GetJournalLine(line).AccountNum.GetNumberString();
        }

        public bool IsLineAllocated(int line)
        {
            return GetJournalLine(line).IsAllocated;
        }

        /// <summary>
        /// Hands the 1-based line number and the util's AllocModel to
        /// ProjectAllocation.AllocateLine. A failure yields null after HandleSDKException.
        /// </summary>
        public ProjectAllocation AllocateLine(int lineNum)
        {
            try
            {
                return ProjectAllocation.AllocateLine(lineNum, this.APARInvoiceModel.APARInvoiceUtil.AllocModel);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return null;
            }
        }

        /// <summary>
        /// Returns a SerialNumberInfo built on the row only when AllowInvtSerialization is true;
        /// otherwise SimplyNoAccessException is handled and null is returned.
        /// </summary>
        public SerialNumberInfo GetSerialNumbers(int line)
        {
            try
            {
                APARInvoiceRow invoiceLine = GetJournalLine(line);

                if (invoiceLine.AllowInvtSerialization)
                {
                    return new SerialNumberInfo(invoiceLine);
                }
                else
                {
                    throw new SimplyNoAccessException();
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return null;
            }
        }
        #endregion
        #endregion

        #region bottom section
        #region discount
        /// <summary>
        /// The bottom discount rate and amount are the cash-transaction counterpart of the term
        /// discounts: the setters require IsCashTrans, and the getters return 0.0 when it is false.
        /// </summary>
        public double SetDiscountRate(double rate)
        {
            try
            {
                if (!APARInvoiceModel.IsCashTrans)
                {
                    throw new SimplyNoAccessException();
                }

                MiscStuff.VerifyDoubleValue(rate, 3, 2);

                APARInvoiceModel.DiscountPercent = rate;

                return GetDiscountRate();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetDiscountRate()
        {
            return APARInvoiceModel.IsCashTrans ? APARInvoiceModel.DiscountPercent : 0.0;
        }

        public double GetDiscountAmount()
        {
            return APARInvoiceModel.IsCashTrans ? APARInvoiceModel.DiscountAmt.Amount : 0.0;
        }

        public double SetDiscountAmount(double amount)
        {
            try
            {
                if (!APARInvoiceModel.IsCashTrans)
                {
                    throw new SimplyNoAccessException();
                }

                MiscStuff.VerifyDoubleValue(amount, 9, APARInvoiceModel.CurrencyUsed.DecPlace);
                // The amount is wrapped in Money with the model's currency after the decimal check
                // against that currency.
                APARInvoiceModel.DiscountAmt = new Money(amount, APARInvoiceModel.CurrencyUsed);
                return GetDiscountAmount();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }
        #endregion discount
        /// <summary>
        /// Plain-double views of the model's Money totals; the AmountOwing property above returns
        /// the same owing amount as Money.
        /// </summary>
        public double GetTotalAmount()
        {
            return APARInvoiceModel.TotalAmount.Amount;
        }

        public double GetAmountOwing()
        {
            return APARInvoiceModel.OwingAmount.Amount;
        }

        public double GetNetTotalAfterDiscount()
        {
            return APARInvoiceModel.NetTotalAfterDiscount.Amount;
        }

        /// <summary>
        /// The tax total comes from APARInvoiceUtil, not from the model.
        /// </summary>
        public double GetTaxTotalAmount()
        {
            return APARInvoiceModel.APARInvoiceUtil.TotalTaxAmt.Amount;
        }

        #region freight
        /// <summary>
        /// The freight amount is checked against the currency's decimal places and stored as Money
        /// in that currency.
        /// </summary>
        public double SetFreightAmount(double amount)
        {
            try
            {
                MiscStuff.VerifyDoubleValue(amount, 9, APARInvoiceModel.CurrencyUsed.DecPlace);
                APARInvoiceModel.APARInvoiceUtil.FreightAmount = new Money(amount, APARInvoiceModel.CurrencyUsed);
                return GetFreightAmount();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetFreightAmount()
        {
            return APARInvoiceModel.APARInvoiceUtil.FreightAmount.Amount;
        }

        /// <summary>
        /// The freight tax code is stored as given, with none of the list lookup that
        /// SetTaxCodeString does. The read-back shows what the util kept.
        /// </summary>
        public string SetFreightTaxCode(string taxCode)
        {
            try
            {
                APARInvoiceModel.APARInvoiceUtil.FreightTaxCode = taxCode;

                return GetFreightTaxCode();
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return string.Empty;
            }
        }

        public string GetFreightTaxCode()
        {
            return APARInvoiceModel.APARInvoiceUtil.FreightTaxCode;
        }

        public double GetFreightTaxTotal()
        {
            return APARInvoiceModel.APARInvoiceUtil.FreightTotalTaxAmt.Amount;
        }

        /// <summary>
        /// Writable only when the first tax is both shown and enabled for freight; if either flag
        /// is false, SimplyNoAccessException gives 0.0.
        /// </summary>
        public double SetFreightTax1Amount(double amount)
        {
            try
            {
                if (APARInvoiceModel.APARInvoiceUtil.ShowFirstTax && APARInvoiceModel.APARInvoiceUtil.FirstFreightTaxEnabled)
                {
                    MiscStuff.VerifyDoubleValue(amount, 9, APARInvoiceModel.CurrencyUsed.DecPlace);
                    APARInvoiceModel.APARInvoiceUtil.FreightFirstTaxTotal = new Money(amount, APARInvoiceModel.CurrencyUsed);
                    return GetFreightTax1Amount();
                }
                else
                {
                    throw new SimplyNoAccessException();
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetFreightTax1Amount()
        {
            return APARInvoiceModel.APARInvoiceUtil.FreightFirstTaxTotal.Amount;
        }

        /// <summary>
        /// Same rule as SetFreightTax1Amount, using the second-tax flags.
        /// </summary>
        public double SetFreightTax2Amount(double amount)
        {
            try
            {
                if (APARInvoiceModel.APARInvoiceUtil.ShowSecondTax && APARInvoiceModel.APARInvoiceUtil.SecondFreightTaxEnabled)
                {
                    MiscStuff.VerifyDoubleValue(amount, 9, APARInvoiceModel.CurrencyUsed.DecPlace);
                    APARInvoiceModel.APARInvoiceUtil.FreightSecondTaxTotal = new Money(amount, APARInvoiceModel.CurrencyUsed);
                    return GetFreightTax2Amount();
                }
                else
                {
                    throw new SimplyNoAccessException();
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return 0.0;
            }
        }

        public double GetFreightTax2Amount()
        {
            return APARInvoiceModel.APARInvoiceUtil.FreightSecondTaxTotal.Amount;
        }

        public ProjectAllocation AllocateFreightAmount()
        {
            try
            {
                if (APARInvoiceModel.APARInvoiceUtil.EnableFreightAlloc)
                {
                    // CurrentRow is set to the line count before the ProjectAllocation is built;
                    // with 3 journal lines it becomes 3. The value stays set after the call
                    // returns.
                    APARInvoiceModel.APARInvoiceUtil.AllocModel.CurrentRow = APARInvoiceModel.JournalLines.Count;
                    return new ProjectAllocation(this.APARInvoiceModel.APARInvoiceUtil.AllocModel);
                }
                else
                {
                    throw new SimplyNoAccessException();
                }
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return null;
            }
        }
        #endregion
        #endregion

        #region Tax
        /// <summary>
        /// Accepts rows 1 to JournalLines.Count; anything else throws ArgumentOutOfRangeException
        /// straight to the caller, not through HandleSDKException.
        /// </summary>
        public TaxSummaryInfo GetLineTaxAmountInfo(int row)
        {
            if (row <= (Model as InvoiceModel).JournalLines.Count && row > 0)
                return new TaxSummaryInfo(Model as InvoiceModel, GetJournalLine(row));
            else
                throw new ArgumentOutOfRangeException("row", "parameter must between 1 and the number of journal lines in the invoice (inclusive)");
        }

        /// <summary>
        /// The freight summary uses the util's FreightLine in place of a grid row, and
        /// GetTotalTaxAmountInfo passes no row at all.
        /// </summary>
        public TaxSummaryInfo GetFreightTaxAmountInfo()
        {
            return new TaxSummaryInfo(Model as InvoiceModel, (Model as InvoiceModel).APARInvoiceUtil.FreightLine);
        }

        public TaxSummaryInfo GetTotalTaxAmountInfo()
        {
            return new TaxSummaryInfo(Model as InvoiceModel);
        }
        #endregion

        #region Order ID

        /// <summary>
        /// Refused with SimplyNoAccessException when HideOrderNumber is true. It returns nothing,
        /// so callers read OrderQuoteNum to see what was kept.
        /// </summary>
        public void SetOrderQuoteNum(string num)
        {
            try
            {
                if ((Model as InvoiceModel).HideOrderNumber)
                {
                    throw new SimplyNoAccessException();
                }
                (Model as InvoiceModel).SetAndUpdateOrderQuoteNum(num);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
            }
        }

        /// <summary>
        /// Every exception, not just NotImplementedException, becomes false without reaching
        /// HandleSDKException. The newOrder flag filled by LoadOrderQuote is not returned.
        /// </summary>
        public bool LoadOrderQuoteRecord(string num)
        {
            bool newOrder = false;
            bool result = false;
            try
            {
                result = (this.Model as InvoiceModel).OrderQuoteUtility.LoadOrderQuote(num, ref newOrder);
            }
            catch (NotImplementedException)
            {
                result = false;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        #endregion

        /// <summary>
        /// No try block, so exceptions from AdjustAPAROrderQuote reach the caller.
        /// </summary>
        public void AdjustOrderQuoteRecord()
        {
            ((InvoiceModel)this.Model).OrderQuoteUtility.AdjustAPAROrderQuote();
        }

        /// <summary>
        /// Matching against the model's order and quote strings ignores case; any other text
        /// selects Invoices. Choosing a hidden order or quote type throws SimplyNoAccessException,
        /// which is handled, and TransactionType is left as it was.
        /// </summary>
        public override void SelectTransType(string transType)
        {
            try
            {
                // inv, ord, or quote
                if (string.Compare(transType, APARInvoiceModel.OrderTransactionTypeString, true) == 0)
                {
                    if (!HideOrder)
                        TransactionType = (byte)(APARJournalTypes.Orders);
                    else
                        throw new SimplyNoAccessException();
                }
                else if (string.Compare(transType, APARInvoiceModel.QuoteTransactionTypeString, true) == 0)
                {
                    if (!HideQuote)
                        TransactionType = (byte)(APARJournalTypes.Quotes);
                    else
                        throw new SimplyNoAccessException();
                }
                else
                    TransactionType = (byte)(APARJournalTypes.Invoices);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
            }
        }

        #region Shipping Tracking
        /// <summary>
        /// Builds a new ShipmentTrackingInfo over the model on each call.
        /// </summary>
        public ShipmentTrackingInfo DoShipmentTrackingInfo()
        {
            return new ShipmentTrackingInfo(Model as InvoiceModel);
        }
        #endregion

        #region protected method
        /// <summary>
        /// Turns a 1-based line number into the row at index line - 1. Zero, negative values and
        /// values above Count throw IndexOutOfRangeException, which goes to HandleSDKException and
        /// then yields null.
        /// </summary>
        protected APARInvoiceRow GetJournalLine(int line)
        {
            try
            {
                if (line <= 0 || line > APARInvoiceModel.JournalLines.Count)
                {
                    throw new IndexOutOfRangeException("The line number is out of range.");
                }
                // Because of the as cast, a row that is not an APARInvoiceRow also yields null.
                return (APARInvoiceModel.JournalLines[line - 1] as APARInvoiceRow);
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return null;
            }
        }

        protected APARInvoiceRow GetJournalLineToSet(int line)
        {
            APARInvoiceRow result = GetJournalLine(line);
            if (line == APARInvoiceModel.JournalLines.Count)
            {
                APARInvoiceModel.APARInvoiceUtil.AddInvoiceRowAtPostion(line);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Reports the model's TransTypeString rather than the TransactionType byte that
        /// SelectTransType assigns.
        /// </summary>
        public override string GetCurrentTransType()
        {
            return this.APARInvoiceModel.TransTypeString;
        }

        /// <summary>
        /// Initializes Current Order Num in the beginning.
        /// </summary>
        public void InitCurrOrderQuoteNum()
        {
            APARInvoiceModel.OrderQuoteUtility.InitCurrOrderNum();
        }

        /// <summary>
        /// Returns the utility's result directly, without a try block.
        /// </summary>
        public bool RemoveAPAROrderQuote(string num)
        {
            return APARInvoiceModel.OrderQuoteUtility.RemoveAPAROrderQuote(num);
        }
        #endregion
    }
}
