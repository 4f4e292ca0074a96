/*
 * Wraps a general journal model for SDK callers. It exposes the header source and comment; the
 * account, debit, credit and comment of each line; and entry points for lookup, adjustment, sales
 * tax and the Rc store and recall wrappers. Lines are numbered from 1. Each per-line method checks
 * the number with IsLineNotInRange, then uses reflection to read or write a property, by name, on
 * the matching GeneralJourLines entry. Every write goes through SetLineInfo, which appends a fresh
 * line when the last line is written. The setters check CanModifyJournal and hand any exception to
 * SDKInstanceManager.HandleSDKException, while the getters return "" or 0.0 for a line outside the
 * list.
 */
using System;
using System.Reflection;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

using Simply.Domain;
using Simply.Domain.Journals;

using SimplySDK.Support;

namespace SimplySDK.GeneralModule
{
    //*****************************************************************
    //
    //  Class Name:     GeneralJournal
    //
    //  Description:    Class provides a number of methods and properties
    //                  which can be used to control the General Journal.
    //*****************************************************************
    public class GeneralJournal : ProjAllocJournal
    {
        #region Fields

        /// <summary>
        /// Chosen once in the constructor and never reassigned. GJModel and Model both return this
        /// same instance, so the base class and the methods here work on one model.
        /// </summary>
        private GeneralJournalModel m_model;
        /// <summary>
        /// Names of the Money properties on a line object, looked up by reflection. SetCredit and
        /// SetDebit pass matching literals, so SetAmount's credit test holds only while these
        /// values equal those literals.
        /// </summary>
        private string m_creditField = "Credit";
        private string m_debitField = "Debit";

        #endregion

        #region Constructor

        //*****************************************************************
        //
        //  Description:    Constructor
        //
        //*****************************************************************
        internal GeneralJournal()
        {
            // Picks GeneralJournalModelConsd when the text of the version instance contains
            // "Consd" at a position above zero. In every other case the plain GeneralJournalModel
            // is used.
            if (VersionFactoryDomain.Instance.ToString().IndexOf("Consd") > 0)
            {
                m_model = new GeneralJournalModelConsd();
            }
            else
            {
                m_model = new GeneralJournalModel();
            }
            // Gives the model's currency helper a NewExchangeRate as its rate tool, so it is in
            // place before any caller can use the journal.
            m_model.CurrencyUtil.NewRateTool = new NewExchangeRate();
        }

        #endregion

        #region Properties

        //*****************************************************************
        //
        //  Description:    GJModel
        //
        //*****************************************************************
        internal GeneralJournalModel GJModel
        {
            // The same object as Model, typed as GeneralJournalModel, so members such as
            // IsLookupMode and RcEntryModel can be reached without a cast.
            get { return m_model; }
        }

        //*****************************************************************
        //
        //  Description:    Source
        //
        //*****************************************************************
        public string Source
        {
            get { return m_model.SourceString; }
            set
            {
                // Assigning the current value ends here, before the permission check. Setting an
                // unchanged source therefore never raises SimplyNoAccessException, even for a user
                // who cannot edit.
                if (Source != value)
                {
                    try
                    {
                        if (!CanModifyJournal)
                        {
                            throw new SimplyNoAccessException();
                        }
                        m_model.SourceString = value;
                    }
                    catch (Exception e)
                    {
                        // Failures, including the access exception thrown just above, go to the
                        // shared SDK handler instead of leaving the setter. What the caller then
                        // sees depends on that handler.
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        //*****************************************************************
        //
        //  Description:    Comment
        //
        //*****************************************************************
        public string Comment
        {
            get { return m_model.CommentString; }
            set
            {
                // As with Source, an unchanged value skips both the permission check and the
                // write.
                if (Comment != value)
                {
                    try
                    {
                        if (!CanModifyJournal)
                        {
                            throw new SimplyNoAccessException();
                        }
                        m_model.CommentString = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        //*****************************************************************
        //
        //  Description:    IsPostButtonEnabled
        //
        //*****************************************************************
        public override bool IsPostButtonEnabled
        {
            // Post is enabled only when the base class reports the button as visible and the model
            // is not in lookup mode.
            get { return IsPostButtonVisible && !GJModel.IsLookupMode; }
        }

        //*****************************************************************
        //
        //  Description:    CanModifyJournal
        //
        //*****************************************************************
        protected override bool CanModifyJournal
        {
            // Rights are read from the current user on every access, so a change in permission
            // takes effect on the next call.
            get { return User.Instance.CanEditGeneralJournals(); }
        }

        //*****************************************************************
        //
        //  Description:    Model
        //
        //*****************************************************************
        internal override JournalModel Model
        {
            get { return m_model; }
        }

        #endregion

        #region public methods

        //*****************************************************************
        //
        //  Method:         DoRcStore
        //
        //  Description:    This method returns a wrapper used to store
        //                  the journal entry as a recurring transaction.
        //
        //*****************************************************************
        public RcStore DoRcStore()
        {
            // CheckBeforeStore runs only when CanBeStored is true, because && stops at the first
            // false. A null return means the entry was not accepted for storing.
            if (GJModel.CanBeStored && GJModel.CheckBeforeStore())
            {
                return new RcStore(GJModel.RcEntryModel);
            }
            return null;
        }

        //*****************************************************************
        //
        //  Method:         DoRcRecall
        //
        //  Description:    This method returns a wrapper used to recall
        //                  a recurring transaction.
        //
        //*****************************************************************
        public RcRecall DoRcRecall()
        {
            // Unlike DoRcStore, this returns a wrapper whatever the state of the entry, with no
            // checks.
            return new RcRecall(GJModel.RcEntryModel);
        }

        //*****************************************************************
        //
        //  Method:         DoSalesTax
        //
        //  Description:    This method returns a wrapper used to set
        //                  the sales tax of the journal entry.
        //
        //*****************************************************************
        public GJTax DoSalesTax()
        {
            // Returns null when sales tax is disabled on the model. Otherwise HandleSalesTax runs
            // first, so the GJTax wrapper is built on the model after that step.
            if (m_model.EnableSalesTax)
            {
                m_model.HandleSalesTax();
                return new GJTax(m_model);
            }
            return null;
        }

        //*****************************************************************
        //
        //  Method:         AdjustJournalEntry
        //
        //  Description:    This method loads the specified journal entry
        //                  for adjusting.
        //
        //*****************************************************************
        public bool AdjustJournalEntry(int jourNum)
        {
            // Always loads from the current year and passes true as the last flag.
            // LookupJournalEntry passes false for that flag and lets the caller choose the year;
            // that is the whole difference between the two.
            return m_model.LoadLookupJournal(jourNum, false, true);
        }

        //*****************************************************************
        //
        //  Method:         LookupJournalEntry
        //
        //  Description:    This method loads the specified journal entry
        //                  for lookup.
        //
        //*****************************************************************
        public bool LookupJournalEntry(int jourNum, bool lastYear)
        {
            // The caller's lastYear goes straight to the model, and the model's result is returned
            // unchanged.
            return m_model.LoadLookupJournal(jourNum, lastYear, false);
        }

        //*****************************************************************
        //
        //  Method:         SetAccount
        //
        //  Description:    This method allows you to set the account
        //                  for the specified line.
        //
        //*****************************************************************
        public void SetAccount(string account, int lineNum)
        {
            try
            {
                // A line number outside GeneralJourLines is reported as an access failure, the
                // same as missing edit rights. Both reach the handler below.
                if (!CanModifyJournal || IsLineNotInRange(lineNum))
                {
                    throw new SimplyNoAccessException();
                }

                // The account is matched by its display string in the model's account list, so the
                // text must match the way that list displays it.
                IListItem accountItem =
                    m_model.AccountListModel.
                        FindItemByDisplayString(account);

                // Account text with no match raises InvalidEntryException, and the line is left
                // untouched.
                if (accountItem == null)
                {
                    throw new InvalidEntryException();
                }

                // Stores the item's IAcctNum rather than the text. Writing to the last line also
                // appends a new line through SetLineInfo.
                SetLineInfo("AccountNum", lineNum, ((IAcctListItem)accountItem).IAcctNum);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
            }
        }

        //*****************************************************************
        //
        //  Method:         VerifyAccount
        //
        //  Description:    This method checks whether the specified line
        //                  holds the specified account.
        //
        //*****************************************************************
        public bool VerifyAccount(string account, int lineNum)
        {
            // A bad line number returns false here instead of going to the handler.
            if (IsLineNotInRange(lineNum))
            {
                return false;
            }

            // The lookup may return null, and the cast keeps it null. That case is tested only
            // after the empty-text case below.
            IAcctListItem accountItem = (IAcctListItem)
                m_model.AccountListModel.
                    FindItemByDisplayString(account);

            object line = GetLineByLineNumber(lineNum);
            PropertyInfo property = line.GetType().GetProperty("AccountNum");
            IAcctNum acctNum = (IAcctNum)property.GetValue(line, null);

            // Empty text counts as a match for a line whose account is not valid, so callers can
            // confirm a line has no account. This comes before the null test so that empty text
            // can return true even when no list item was found.
            if (account.Length == 0 && !acctNum.IsValid())
            {
                return true;
            }

            if (accountItem == null)
            {
                return false;
            }

            // Otherwise the found item's account number must equal the line's. For example, a
            // known account checked against a line that holds a different account returns false.
            return accountItem.IAcctNum.Equals(acctNum);
        }

        //*****************************************************************
        //
        //  Method:         SetCredit
        //
        //  Description:    This method allows you to set the credit amount
        //                  for the specified line.
        //
        //*****************************************************************
        public void SetCredit(double credit, int lineNum)
        {
            // This literal must equal m_creditField for SetAmount to treat the call as a credit.
            SetAmount(credit, lineNum, "Credit");
        }

        //*****************************************************************
        //
        //  Method:         SetDebit
        //
        //  Description:    This method allows you to set the debit amount
        //                  for the specified line.
        //
        //*****************************************************************
        public void SetDebit(double debit, int lineNum)
        {
            SetAmount(debit, lineNum, "Debit");
        }

        //*****************************************************************
        //
        //  Method:         SetComment
        //
        //  Description:    This method allows you to set the comment
        //                  for the specified line.
        //
        //*****************************************************************
        public void SetComment(string comment, int lineNum)
        {
            // Same guard as SetAccount: no rights or a bad line number both go to the handler as
            // an access failure.
            try
            {
                if (!CanModifyJournal || IsLineNotInRange(lineNum))
                {
                    throw new SimplyNoAccessException();
                }

                // The 75-character check runs before SetLineInfo, so if it throws the line is not
                // changed.
                MiscStuff.VerifyStringLength(comment, 75);
                SetLineInfo("Comment", lineNum, comment);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
            }
        }

        //*****************************************************************
        //
        //  Method:         GetAccount
        //
        //  Description:    This method allows you to get the account
        //                  for the specified line.
        //
        //*****************************************************************
        public string GetAccount(int lineNum)
        {
            // An out-of-range line gives "", the same result as a line with no valid account.
            if (IsLineNotInRange(lineNum))
            {
                return "";
            }

            object line = GetLineByLineNumber(lineNum);
            PropertyInfo property = line.GetType().GetProperty("AccountNum");
            IAcctNum acctNum = (IAcctNum)property.GetValue(line, null);

            // An account that is not valid reads back as "" rather than as display text.
            if (acctNum.IsValid())
            {
                return acctNum.GetDisplayString();
            }
            return "";
        }

        //*****************************************************************
        //
        //  Method:         GetCredit
        //
        //  Description:    This method allows you to get the credit amount
        //                  for the specified line.
        //
        //*****************************************************************
        public double GetCredit(int lineNum)
        {
            // Reads the line's Credit property as Money and returns its Amount. A bad line number
            // gives 0.0.
            return GetAmount(lineNum, m_creditField);
        }

        //*****************************************************************
        //
        //  Method:         GetDebit
        //
        //  Description:    This method allows you to get the debit amount
        //                  for the specified line.
        //
        //*****************************************************************
        public double GetDebit(int lineNum)
        {
            return GetAmount(lineNum, m_debitField);
        }

        //*****************************************************************
        //
        //  Method:         GetComment
        //
        //  Description:    This method allows you to get the comment
        //                  for the specified line.
        //
        //*****************************************************************
        public string GetComment(int lineNum)
        {
            // A bad line number returns "" rather than raising.
            if (IsLineNotInRange(lineNum))
            {
                return "";
            }

            object line = GetLineByLineNumber(lineNum);
            PropertyInfo property = line.GetType().GetProperty("Comment");
            // The Comment property is read by reflection and cast to string.
            return (string)property.GetValue(line, null);
        }

        #endregion

        #region Helper Functions

        //*****************************************************************
        //
        //  Method:         GetAmount
        //
        //  Description:    This method gets the amount of the specified
        //                  field for the specified line.
        //
        //*****************************************************************
        private double GetAmount(int lineNum, string field)
        {
            // An out-of-range line reads as 0.0, which cannot be told apart from a real zero
            // amount.
            if (IsLineNotInRange(lineNum))
            {
                return 0.0;
            }

            object line = GetLineByLineNumber(lineNum);
            PropertyInfo property = line.GetType().GetProperty(field);
            // The value is cast to Money, so field must name a Money property on the line object.
            return ((Money)property.GetValue(line, null)).Amount;
        }

        //*****************************************************************
        //
        //  Method:         SetAmount
        //
        //  Description:    This method sets the amount of the specified
        //                  field for the specified line.  Nothing is set
        //                  when the opposite field already holds an amount.
        //
        //*****************************************************************
        private void SetAmount(double amount, int lineNum, string field)
        {
            try
            {
                if (!CanModifyJournal || IsLineNotInRange(lineNum))
                {
                    throw new SimplyNoAccessException();
                }

                // The amount is checked against the limits 9 and the currency's DecPlace before
                // anything on the line is read or written.
                MiscStuff.VerifyDoubleValue(amount, 9, m_model.CurrencyUsed.DecPlace);

                object line = GetLineByLineNumber(lineNum);
                // Any field name other than the credit name is handled as the debit side.
                bool isCredit = field == m_creditField;
                PropertyInfo creditProperty = line.GetType().GetProperty(m_creditField);
                PropertyInfo debitProperty = line.GetType().GetProperty(m_debitField);

                // A line holds only one side. A credit on a line whose debit is non-zero, or a
                // debit on a line whose credit is non-zero, returns without writing or raising.
                // For example, after setting a debit of 50, SetCredit(20) leaves the debit at 50
                // and the credit unchanged. To switch sides, set the existing side to 0 first.
                if (isCredit && ((Money)debitProperty.GetValue(line, null)).NotZero())
                {
                    return;
                }
                if (!isCredit && ((Money)creditProperty.GetValue(line, null)).NotZero())
                {
                    return;
                }

                // The amount is wrapped in Money for the model's current currency, so the stored
                // value carries that currency.
                Money money = new Money(amount, m_model.CurrencyUsed);
                SetLineInfo(field, lineNum, money);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
            }
        }

        //*****************************************************************
        //
        //  Method:         IsLineNotInRange
        //
        //*****************************************************************
        private bool IsLineNotInRange(int lineNum)
        {
            // The range rule lives in MiscStuff.LineNotInRange and is tested against the live line
            // list, so it includes lines appended by earlier writes.
            return MiscStuff.LineNotInRange(m_model.GeneralJourLines, lineNum);
        }

        //*****************************************************************
        //
        //  Method:         GetLineByLineNumber
        //
        //*****************************************************************
        private object GetLineByLineNumber(int lineNum)
        {
            // Turns the public line number, counted from 1, into the list's index, counted from 0.
            // Callers check the range before calling.
            return m_model.GeneralJourLines[lineNum - 1];
        }

        //*****************************************************************
        //
        //  Method:         SetLineInfo
        //
        //  Description:    This method sets the value of the specified
        //                  column and adds a new line when the last line
        //                  was set.
        //
        //*****************************************************************
        private void SetLineInfo(string columnName, int lineNum, object value)
        {
            object line = GetLineByLineNumber(lineNum);
            PropertyInfo property = line.GetType().GetProperty(columnName);
            // Writes through reflection, so columnName must name a writable property on the line,
            // and value must suit that property's type.
            property.SetValue(line, value, null);

            if (lineNum == m_model.GeneralJourLines.Count)
            {
                m_model.AddNewJourLineAtEnd();
            }
        }

        #endregion
    }
}
