/*
 * Base for SDK journal wrappers: subclasses supply the JournalModel and the permission check, and
 * this class exposes currency, exchange rate, date, posting and undo over that model. Property
 * setters and SetJournalDate validate their input and route failures to
 * SDKInstanceManager.HandleSDKException, while Post raises its access exception directly to the
 * caller. Journal numbers come from YearDiffUtility rather than from the current model.
 */
namespace SimplySDK.Support
{
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.Simply.DataAccess;
    using Simply.ConnectionManagerService;
    using Simply.Domain.Journals;
    using Simply.Domain.Utility;
    using System;

    public abstract class Journal
    {
        public JournalEntryInfo TransactionDetail
        {
            // A new JournalEntryInfo is built over the model's edit record on every read.
            get { return new JournalEntryInfo(Model.JourEditRec); }
        }

        public abstract bool IsPostButtonEnabled
        {
            get;
        }

        public string CurrencySelected
        {
            get { return Model.CurrencyUsed.CurrCode; }
            set
            {
                if (CurrencySelected != value)
                {
                    try
                    {
                        // The currency can change only when the journal is editable and the
                        // company uses multiple currencies.
                        if (!CanModifyJournal || !CompOther.Instance.UseMultiCurr)
                            throw (new SimplyNoAccessException());

                        // An unknown symbol makes the lookup return null and becomes
                        // InvalidEntryException, leaving the model's currency unchanged.
                        CurrencyInfo currency = CurrencyUtil.GetCurrencyByCurrencySymbol(value);
                        if (currency != null)
                        {
                            Model.CurrencyUsed = currency;
                        }
                        else
                            throw new InvalidEntryException();
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public double ExchangeRate
        {
            get { return Model.ExchRate; }
            set
            {
                if (ExchangeRate != value)
                {
                    try
                    {
                        // A rate can be set only on a foreign-currency entry.
                        if (!CanModifyJournal || !Model.IsForeignEntry)
                            throw (new SimplyNoAccessException());

                        // Allows up to 9 integer digits and 7 decimals: 1.2345678 passes, while
                        // 1.23456789 is rejected.
                        MiscStuff.VerifyDoubleValue(value, 9, 7);

                        // The negativity check and the stored rate both use the value after
                        // DiscardDecs with 7 places, so the check applies to exactly what gets
                        // stored.
                        if (MiscDll.DiscardDecs(value, 7) < 0)
                            throw new InvalidEntryException();

                        Model.ExchRate = MiscDll.DiscardDecs(value, 7);
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        protected abstract bool CanModifyJournal
        {
            get;
        }

        public bool IsPostButtonVisible
        {
            get { return Model.ShowPostBtn; }
        }

        public string SetJournalDate(string dateString)
        {
            try
            {
                if (!CanModifyJournal)
                    throw (new SimplyNoAccessException());

                bool hasSlash = false;
                // IsValidDate reports through hasSlash whether the text is applied as a parsed
                // date or passed to DateString as typed.
                DateTime? date = DateFormat.IsValidDate(dateString, ref hasSlash);
                // Edits a clone and assigns it back through Model.Date, so the model sees the
                // change as a single assignment.
                SimplyDate journalDate = (SimplyDate)Model.Date.Clone();
                if (hasSlash)
                    journalDate.Date = date;
                else
                    journalDate.DateString = dateString;
                Model.Date = journalDate;
                // Returns the date text that the date object produced, which can differ from the
                // input; after a handled failure an empty string is returned.
                return journalDate.DateString;
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return string.Empty;
            }
        }
        
        public string GetJournalDate()
        {
            return Model.Date.DateString;
        }
        
        public AdditionalInfo DoAdditionalInfo()
        {
            return new AdditionalInfo(this);
        }
        
        public bool Post()
        {
            // Post does not catch: a refused post throws SimplyNoAccessException to the caller
            // instead of going to the handler.
            if (!CanModifyJournal)
                throw (new SimplyNoAccessException());

            // A new GridValidEventArgs is passed to PostJournal, and nothing it may hold
            // afterwards is read here.
            GridValidEventArgs e = new GridValidEventArgs();
            return Model.PostJournal(e);
        }

        public int GetLastJournalNumber()
        {
            return GetLastJournalNumber(false);
        }

        public int GetLastJournalNumber(bool lastYear)
        {
            // The last used number is one below the next number: a next number of 101 returns 100.
            // The lastYear flag chooses which year the utility reads.
            return YearDiffUtility.Create(lastYear).GetNextJournalNumber() - 1; 
        }
        
        public bool Undo()
        {
            return Model.UndoJournal();
        }

        internal abstract JournalModel Model
        {
            get;
        }

        internal void Close()
        {
            try
            {
                // Failures on close go to the shared handler instead of escaping to the caller.
                Model.FormClosed();

            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
            }
        }   
    }
}
