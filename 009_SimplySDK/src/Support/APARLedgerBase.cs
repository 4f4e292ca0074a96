/*
 * Exposes the name, contact, address, phone, fax, email, web site and currency fields of an AP/AR
 * ledger entity as read/write string properties on top of LedgerBase. Each getter reads straight
 * from the entity reached by casting the base Model to APARLedgerModel and its Ledger to
 * APARLedger. Each setter first compares against the current value and returns without doing
 * anything when it is equal. Otherwise it checks CanModifyLedger and IsLedgerMutexed before
 * writing the entity field. Exceptions raised inside a setter's try block go to
 * SDKInstanceManager.HandleSDKException instead of reaching the caller directly.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Ledgers;


namespace SimplySDK.Support
{
    /// <summary>
    /// Purpose:    To represent the abstract APAR ledger.\n
    /// </summary>
    public abstract class APARLedgerBase : LedgerBase
    {
        /// <summary>
        /// The cast uses `as`, so it gives null when the base Model is not an APARLedgerModel.
        /// Every property below dereferences this result, so a derived class must supply an
        /// APARLedgerModel as Model.
        /// </summary>
        internal APARLedgerModel APARModel
        {
            get
            {
                return Model as APARLedgerModel;
            }
        }

        /// <summary>
        /// The APAR ledger's name.
        /// </summary>
        public string Name
        {
            get
            {
                // Reads from the live entity held by the model, so a change made through a setter
                // is visible to the next get with no separate refresh step.
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Name;
            }
            set
            {
                // The comparison calls the getter, and an equal value turns the whole set into a
                // no-op. For example, assigning the current name to a ledger that cannot be
                // modified skips the access check and raises nothing.
                if (Name != value)
                    try
                    {
                        // Writing needs both conditions: CanModifyLedger must be true and
                        // IsLedgerMutexed must be false. The SimplyNoAccessException is thrown
                        // inside the try, so it reaches the handler below like any other failure.
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Name = value;
                    }
                    catch (System.Exception e)
                    {
                        // Both the access exception and any error from the entity assignment end
                        // up here. Whether the caller finally sees an exception depends on
                        // HandleSDKException.
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's contact.
        /// </summary>
        public string Contact
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Contact;
            }
            set
            {
                // Contact follows the same compare, check, write and handle sequence as Name; only
                // the entity field differs.
                if (Contact != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Contact = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's street 1.
        /// </summary>
        public string Street1
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Street1;
            }
            set
            {
                if (Street1 != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Street1 = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's street 2.
        /// </summary>
        public string Street2
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Street2;
            }
            set
            {
                if (Street2 != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Street2 = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's city.
        /// </summary>
        public string City
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).City;
            }
            set
            {
                if (City != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).City = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's province / state.
        /// </summary>
        public string Province
        {
            get
            {
                // Province is backed by the entity's ProvState field, so the public name and the
                // stored name differ.
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).ProvState;
            }
            set
            {
                // As with the other setters, a value equal to the current ProvState never reaches
                // the access check.
                if (Province != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).ProvState = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's country.
        /// </summary>
        public string Country
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Country;
            }
            set
            {
                if (Country != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Country = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's postal code.
        /// </summary>
        public string PostalCode
        {
            get
            {
                // PostalCode is backed by the entity's PostalZip field.
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).PostalZip;
            }
            set
            {
                if (PostalCode != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).PostalZip = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's phone 1.
        /// </summary>
        public string Phone1
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Phone1;
            }
            set
            {
                if (Phone1 != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Phone1 = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's phone 2.
        /// </summary>
        public string Phone2
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Phone2;
            }
            set
            {
                if (Phone2 != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Phone2 = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's fax.
        /// </summary>
        public string Fax
        {
            get
            {
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Fax;
            }
            set
            {
                if (Fax != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Fax = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's email.
        /// </summary>
        public string Email
        {
            get
            {
                // Email is stored as given, with no format check in this setter.
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Email;
            }
            set
            {
                if (Email != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Email = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's web site.
        /// </summary>
        public string WebSite
        {
            get
            {
                // WebSite is also written unchanged, without any validation of its content here.
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).WebSite;
            }
            set
            {
                if (WebSite != value)
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).WebSite = value;
                    }
                    catch (System.Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }

        /// <summary>
        /// The APAR ledger's currency code.
        /// </summary>
        public string CurrencyCode
        {
            get
            {
                // The getter goes through the Currency navigation object to reach CurrCode, while
                // the setter writes CurrencyID. A new code therefore shows up here only through
                // whatever Currency the entity resolves from that ID.
                return (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).Currency.CurrCode;
            }
            set
            {
                // Because the comparison is against the current code, setting the code the ledger
                // already has bypasses the access and editability checks entirely.
                if (CurrencyCode != value)
                    try
                    {
                        // Currency has a third requirement on top of the common two: the model's
                        // IsEditableCurrencyID must be true, or the set is refused with
                        // SimplyNoAccessException.
                        if (!CanModifyLedger || IsLedgerMutexed || !APARModel.IsEditableCurrencyID)
                            throw new SimplyNoAccessException();

                        // Searches the global currency list held by Currencies.Instance from start
                        // to end, so the first entry whose code matches is the one used.
                        foreach (Sage.Simply.Domain.Entities.CurrencyInfo currency 
                            in Sage.Simply.Domain.Entities.Currencies.Instance.CurrencyInfoList)
                        {
                            // C# string equality is ordinal and case-sensitive, so "usd" does not
                            // match an entry coded "USD" and falls through to the exception below.
                            if (currency.CurrCode == value)
                            {
                                (APARModel.Ledger as Sage.Simply.Domain.Entities.APARLedger).CurrencyID = currency.ID;
                                // Returning here skips the InvalidEntryException that follows the
                                // loop, so that exception is raised only when no entry matched.
                                return;
                            }
                        }

                        // Reached when the loop finds no currency with the given code, such as a
                        // code absent from the list or a null value. The entity's CurrencyID is
                        // left unchanged.
                        throw new InvalidEntryException();
                    }
                    catch (System.Exception e)
                    {
                        // Handles the access refusal and InvalidEntryException from this setter
                        // through the same shared handler that the other setters use.
                        SDKInstanceManager.HandleSDKException(e);
                    }
            }
        }
    }
}
