/*
 * Wraps a cheque row held in a ChequeHeaderDHO as a change-tracked domain entity and posts that
 * row against its stored copy. Each data property reads straight from the DHO and, on a real
 * change, brackets the write with PrePropertySet and PostPropertySet. Merge reconciles this
 * instance with a copy read from disk one field at a time. It adopts disk values where this
 * instance has not edited the field and throws MergePropertyException on a true conflict.
 * UpdateForPosting clones the entity and loads the stored row, then rewrites that row through
 * UpdateRecord (which locks a clone before saving) or saves a new row, sometimes after first
 * writing a negated reversal row. The abstract FindSameCheque lets each subclass decide when a
 * stored cheque may be reused instead of replaced.
 */
using System;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Subclasses must implement FindSameCheque, which UpdateForPosting consults on a
    /// non-adjusting, non-deposit-slip post to decide whether the stored row can be overwritten or
    /// a new one must be saved. Property wrapping, merging, locking and the posting flow are all
    /// shared here.
    /// </summary>
    public abstract class ChequeHeader : SimplyEntity
    {
        /// <summary>
        /// Journal entry ID given to the negated reversal row when UpdateForPosting runs with
        /// isAdjust true. It lives in this object rather than in the DHO, so it is not
        /// change-tracked, not merged and not written by Save here. Callers set it through
        /// JEntIdReversed before posting.
        /// </summary>
        private int m_jEntIdReversed;
        /// <summary>
        /// Journal entry ID assigned to the replacement row saved by an adjusting post. Like
        /// m_jEntIdReversed it is plain object state outside the DHO, so the property hooks, Merge
        /// and the DHO-backed rollback never see it.
        /// </summary>
        private int m_jEntIdAdjusted; 
        #region Constructors

        #region Abstract Methods

        /// <summary>
        /// Checks if this cheque record is the same as the one proposed to replace it.
        /// </summary>
        /// <param name="chequeToFind"></param>
        /// <returns></returns>
        protected abstract bool FindSameCheque(ChequeHeader chequeToFind);

        #endregion
        /// <summary>
        /// No DHO is passed here, so the properties read whatever DHO the base class supplies or
        /// attaches later. All three constructors set the same merge rule.
        /// </summary>
        public ChequeHeader()
        {
            MergeRule         = TableMergeRule.Default;
        }
        /// <summary>
        /// Links the entity to a parent that tracks changes under parentPropertyName through the
        /// base constructor, without supplying a DHO.
        /// </summary>
        public ChequeHeader(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Default;
        }

        public ChequeHeader(ITracksChanges parent, string parentPropertyName, ChequeHeaderDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied row is attached before the merge rule is set. Because dho is typed as
            // ChequeHeaderDHO, the cast in MyDHO succeeds for this row.
            SetDHO(dho);
            MergeRule = TableMergeRule.Default;
        }

        #endregion
        
        #region Data Access/Properties

        /// <summary>
        /// Typed view of the base DHO, used by every property below. The cast is direct, so a DHO
        /// of another type raises InvalidCastException on first property access instead of yielding
        /// null.
        /// </summary>
        protected ChequeHeaderDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ChequeHeaderDHO) DHO; }
        }
        /// <summary>
        /// Every data property in this region follows the pattern shown here: the getter reads the
        /// DHO field, and the setter writes it only when the value actually changes.
        /// </summary>
        public virtual int LedgerID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.LedgerID; }
            set { 
                    // Assigning the current value is a no-op: there is no PrePropertySet, no DHO
                    // write and no PostPropertySet. Merge relies on this when it assigns a disk
                    // value that already matches.
                    if (LedgerID != value)
                    {
                        // The old value is still in the DHO at this point, and this is the only
                        // hook call that receives it. The post call below gets only the new value.
                        PrePropertySet("LedgerID", LedgerID, value); 
                        // The write sits in try so the after-change hook below is paired with the
                        // before-change hook even if the DHO rejects the value.
                        try
                        {
                            MyDHO.LedgerID = value; 
                        }
                        finally
                        {
                            // Runs in finally, so the after-change hook fires even when the DHO
                            // write throws. The exception still propagates to the caller
                            // afterwards.
                            PostPropertySet("LedgerID", value);
                        }
                    }
                }            
        }
             
        /// <summary>
        /// Stored as a plain int with no range check. It takes part in the IsSameCheque comparison,
        /// so a different payment type sends posting away from the quick rewrite path.
        /// </summary>
        public virtual int PaymentType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PaymentType; }
            set { 
                    if (PaymentType != value)
                    {
                        PrePropertySet("PaymentType", PaymentType, value); 
                        try
                        {
                            MyDHO.PaymentType = value; 
                        }
                        finally
                        {
                            PostPropertySet("PaymentType", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Nullable date. The != test uses lifted comparison, so null-to-value, value-to-null and
        /// value-to-different-value all count as changes, and null-to-null does not. IsSameCheque
        /// compares it with == under the same rules, down to the tick.
        /// </summary>
        public virtual DateTime? Date
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Date; }
            set { 
                    if (Date != value)
                    {
                        PrePropertySet("Date", Date, value); 
                        try
                        {
                            MyDHO.Date = value; 
                        }
                        finally
                        {
                            PostPropertySet("Date", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// String properties use the string != operator, which is ordinal and case-sensitive.
        /// Changing only letter case or trailing blanks still fires the change hooks and writes the
        /// DHO.
        /// </summary>
        public virtual string Source
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Source; }
            set { 
                    if (Source != value)
                    {
                        PrePropertySet("Source", Source, value); 
                        try
                        {
                            MyDHO.Source = value; 
                        }
                        finally
                        {
                            PostPropertySet("Source", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Payee name. IsSameCheque compares it through IsSameString rather than ==, so its
        /// sameness rule for posting differs from the setter's rule for detecting a change.
        /// </summary>
        public virtual string Name
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Name; }
            set { 
                    if (Name != value)
                    {
                        PrePropertySet("Name", Name, value); 
                        try
                        {
                            MyDHO.Name = value; 
                        }
                        finally
                        {
                            PostPropertySet("Name", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Address1 through Address5 are independent lines with identical handling. Each is checked
        /// on its own in IsSameCheque and merged on its own, so a conflict on one line throws even
        /// when the earlier lines merged cleanly.
        /// </summary>
        public virtual string Address1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address1; }
            set { 
                    if (Address1 != value)
                    {
                        PrePropertySet("Address1", Address1, value); 
                        try
                        {
                            MyDHO.Address1 = value; 
                        }
                        finally
                        {
                            PostPropertySet("Address1", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual string Address2
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address2; }
            set { 
                    if (Address2 != value)
                    {
                        PrePropertySet("Address2", Address2, value); 
                        try
                        {
                            MyDHO.Address2 = value; 
                        }
                        finally
                        {
                            PostPropertySet("Address2", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual string Address3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address3; }
            set { 
                    if (Address3 != value)
                    {
                        PrePropertySet("Address3", Address3, value); 
                        try
                        {
                            MyDHO.Address3 = value; 
                        }
                        finally
                        {
                            PostPropertySet("Address3", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual string Address4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address4; }
            set { 
                    if (Address4 != value)
                    {
                        PrePropertySet("Address4", Address4, value); 
                        try
                        {
                            MyDHO.Address4 = value; 
                        }
                        finally
                        {
                            PostPropertySet("Address4", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual string Address5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address5; }
            set { 
                    if (Address5 != value)
                    {
                        PrePropertySet("Address5", Address5, value); 
                        try
                        {
                            MyDHO.Address5 = value; 
                        }
                        finally
                        {
                            PostPropertySet("Address5", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Free-text comment. It is part of the IsSameCheque comparison, so editing it keeps
        /// UpdateForPosting off the quick rewrite path.
        /// </summary>
        public virtual string Comment
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Comment; }
            set { 
                    if (Comment != value)
                    {
                        PrePropertySet("Comment", Comment, value); 
                        try
                        {
                            MyDHO.Comment = value; 
                        }
                        finally
                        {
                            PostPropertySet("Comment", value);
                        }
                    }
                }            
        }                                                                                           
        

        /// <summary>
        /// Protected. Outside code reaches the bank account only through BankAccountNumber, which
        /// pairs this ID with BankDptID.
        /// </summary>
        protected virtual int BankAcct
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BankAcct; }
            set { 
                    if (BankAcct != value)
                    {
                        PrePropertySet("BankAcct", BankAcct, value); 
                        try
                        {
                            MyDHO.BankAcct = value; 
                        }
                        finally
                        {
                            PostPropertySet("BankAcct", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Also selects the currency that AmountUsed attaches to Amount, so changing it alters
        /// AmountUsed without touching the stored number.
        /// </summary>
        public virtual int CurrencyID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CurrencyID; }
            set { 
                    if (CurrencyID != value)
                    {
                        PrePropertySet("CurrencyID", CurrencyID, value); 
                        try
                        {
                            MyDHO.CurrencyID = value; 
                        }
                        finally
                        {
                            PostPropertySet("CurrencyID", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Raw amount in the cheque's currency, kept protected and surfaced as AmountUsed. The
        /// reversal path in UpdateForPosting negates it, so 250.00 becomes -250.00 on the reversal
        /// row. Merge compares it with exact double equality.
        /// </summary>
        protected virtual double Amount
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Amount; }
            set { 
                    if (Amount != value)
                    {
                        PrePropertySet("Amount", Amount, value); 
                        try
                        {
                            MyDHO.Amount = value; 
                        }
                        finally
                        {
                            PostPropertySet("Amount", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Home-currency amount, exposed as Money while the DHO stores only the numeric value.
        /// </summary>
        public virtual Money AmountHome
        {
            // Each read builds a new Money from the stored number alone, with no currency
            // argument.
            get { return new Money(MyDHO.AmountHome); }
            set { 
                    // The change test uses Money's != operator, while the hooks and the DHO
                    // receive value.Amount. Change tracking therefore records a bare number, not a
                    // Money.
                    if (AmountHome != value)
                    {
                        PrePropertySet("AmountHome", AmountHome, value.Amount); 
                        try
                        {
                            MyDHO.AmountHome = value.Amount; 
                        }
                        finally
                        {
                            PostPropertySet("AmountHome", value.Amount);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// UpdateForPosting sets this from Printed1 on the quick path (true when Printed1 &gt; 0).
        /// It clears the flag whenever this object is saved as a new row.
        /// </summary>
        public virtual bool IsPrinted
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsPrinted; }
            set { 
                    if (IsPrinted != value)
                    {
                        PrePropertySet("IsPrinted", IsPrinted, value); 
                        try
                        {
                            MyDHO.IsPrinted = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsPrinted", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Tracked and merged like the other flags. Nothing in UpdateForPosting assigns it.
        /// </summary>
        public virtual bool IsEmailed
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsEmailed; }
            set { 
                    if (IsEmailed != value)
                    {
                        PrePropertySet("IsEmailed", IsEmailed, value); 
                        try
                        {
                            MyDHO.IsEmailed = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsEmailed", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// UpdateForPosting sets this on the stored copy and writes it through UpdateRecord before
        /// deriving any reversal row from that same copy.
        /// </summary>
        public virtual bool IsReversed
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsReversed; }
            set { 
                    if (IsReversed != value)
                    {
                        PrePropertySet("IsReversed", IsReversed, value); 
                        try
                        {
                            MyDHO.IsReversed = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsReversed", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// On the reuse path of UpdateForPosting, the stored row's user is copied over this
        /// object's value, so the rewrite keeps the stored user.
        /// </summary>
        public virtual string User
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.User; }
            set { 
                    if (User != value)
                    {
                        PrePropertySet("User", User, value); 
                        try
                        {
                            MyDHO.User = value; 
                        }
                        finally
                        {
                            PostPropertySet("User", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Print counter. UpdateForPosting derives IsPrinted from it (stored 3 gives true, 0 gives
        /// false) and sets it to 0 on every row it saves as new from this object.
        /// </summary>
        public virtual short Printed1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Printed1; }
            set { 
                    if (Printed1 != value)
                    {
                        PrePropertySet("Printed1", Printed1, value); 
                        try
                        {
                            MyDHO.Printed1 = value; 
                        }
                        finally
                        {
                            PostPropertySet("Printed1", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// UpdateForPosting reads this before posting: when it is true and the quick path does not
        /// apply, the stored row is flagged as reversed first. Every posting path that saves this
        /// object sets it to true.
        /// </summary>
        public virtual bool IsEntered
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsEntered; }
            set { 
                    if (IsEntered != value)
                    {
                        PrePropertySet("IsEntered", IsEntered, value); 
                        try
                        {
                            MyDHO.IsEntered = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsEntered", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Journal entry link. IsSameCheque treats a stored value of 0 as matching any value. A
        /// stored value above 0 is what makes UpdateForPosting write a reversal row.
        /// </summary>
        public virtual int JourEntID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.JourEntID; }
            set { 
                    if (JourEntID != value)
                    {
                        PrePropertySet("JourEntID", JourEntID, value); 
                        try
                        {
                            MyDHO.JourEntID = value; 
                        }
                        finally
                        {
                            PostPropertySet("JourEntID", value);
                        }
                    }
                }            
        }                                                                                           
        

        /// <summary>
        /// Protected department part of the bank account. It is read publicly only through
        /// BankDepartmentID and BankAccountNumber.
        /// </summary>
        protected virtual int BankDptID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BankDptID; }
            set { 
                    if (BankDptID != value)
                    {
                        PrePropertySet("BankDptID", BankDptID, value); 
                        try
                        {
                            MyDHO.BankDptID = value; 
                        }
                        finally
                        {
                            PostPropertySet("BankDptID", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Stored as a double and compared with exact equality in IsSameCheque and Merge, so 1.25
        /// and a recomputed 1.2500000001 count as different.
        /// </summary>
        public virtual double ExchRate
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ExchRate; }
            set { 
                    if (ExchRate != value)
                    {
                        PrePropertySet("ExchRate", ExchRate, value); 
                        try
                        {
                            MyDHO.ExchRate = value; 
                        }
                        finally
                        {
                            PostPropertySet("ExchRate", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Merged like the rest but not compared in IsSameCheque, so a change here alone does not
        /// block the quick rewrite path.
        /// </summary>
        public virtual short PaidType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PaidType; }
            set { 
                    if (PaidType != value)
                    {
                        PrePropertySet("PaidType", PaidType, value); 
                        try
                        {
                            MyDHO.PaidType = value; 
                        }
                        finally
                        {
                            PostPropertySet("PaidType", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Compared through IsSameString in IsSameCheque, so a different card name keeps posting
        /// off the quick path.
        /// </summary>
        public virtual string CreditCardName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CreditCardName; }
            set { 
                    if (CreditCardName != value)
                    {
                        PrePropertySet("CreditCardName", CreditCardName, value); 
                        try
                        {
                            MyDHO.CreditCardName = value; 
                        }
                        finally
                        {
                            PostPropertySet("CreditCardName", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Kept and merged only. No logic in this class reads it.
        /// </summary>
        public virtual bool IsForDeposit
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsForDeposit; }
            set { 
                    if (IsForDeposit != value)
                    {
                        PrePropertySet("IsForDeposit", IsForDeposit, value); 
                        try
                        {
                            MyDHO.IsForDeposit = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsForDeposit", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Nullable deposit date. Merge compares this field with the static object.Equals, which
        /// accepts a null on either side.
        /// </summary>
        public virtual DateTime? Deposited
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Deposited; }
            set { 
                    if (Deposited != value)
                    {
                        PrePropertySet("Deposited", Deposited, value); 
                        try
                        {
                            MyDHO.Deposited = value; 
                        }
                        finally
                        {
                            PostPropertySet("Deposited", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// An ordinary tracked field: Merge reconciles it like any other value, and nothing in this
        /// class increments it.
        /// </summary>
        public virtual int Version
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Version; }
            set { 
                    if (Version != value)
                    {
                        PrePropertySet("Version", Version, value); 
                        try
                        {
                            MyDHO.Version = value; 
                        }
                        finally
                        {
                            PostPropertySet("Version", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Set to true only on the reversal row that UpdateForPosting derives from the stored copy.
        /// </summary>
        public virtual bool IsReversal
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsReversal; }
            set { 
                    if (IsReversal != value)
                    {
                        PrePropertySet("IsReversal", IsReversal, value); 
                        try
                        {
                            MyDHO.IsReversal = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsReversal", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Tracked and merged only. Neither IsSameCheque nor UpdateForPosting reads it.
        /// </summary>
        public virtual short JournalType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.JournalType; }
            set { 
                    if (JournalType != value)
                    {
                        PrePropertySet("JournalType", JournalType, value); 
                        try
                        {
                            MyDHO.JournalType = value; 
                        }
                        finally
                        {
                            PostPropertySet("JournalType", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual bool IsInvReversed
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsInvReversed; }
            set { 
                    if (IsInvReversed != value)
                    {
                        PrePropertySet("IsInvReversed", IsInvReversed, value); 
                        try
                        {
                            MyDHO.IsInvReversed = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsInvReversed", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Not compared in IsSameCheque, so a cheque whose number changed can still take the quick
        /// rewrite path.
        /// </summary>
        public virtual string ChequeNumber
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ChequeNumber; }
            set { 
                    if (ChequeNumber != value)
                    {
                        PrePropertySet("ChequeNumber", ChequeNumber, value); 
                        try
                        {
                            MyDHO.ChequeNumber = value; 
                        }
                        finally
                        {
                            PostPropertySet("ChequeNumber", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// The deposit-slip fields are merged only. The deposit-slip choice in UpdateForPosting
        /// comes from its postForDSlip argument, not from these values.
        /// </summary>
        public virtual bool IsDSlipProcessed
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsDSlipProcessed; }
            set { 
                    if (IsDSlipProcessed != value)
                    {
                        PrePropertySet("IsDSlipProcessed", IsDSlipProcessed, value); 
                        try
                        {
                            MyDHO.IsDSlipProcessed = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsDSlipProcessed", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual int DSlipID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.DSlipID; }
            set { 
                    if (DSlipID != value)
                    {
                        PrePropertySet("DSlipID", DSlipID, value); 
                        try
                        {
                            MyDHO.DSlipID = value; 
                        }
                        finally
                        {
                            PostPropertySet("DSlipID", value);
                        }
                    }
                }            
        }                                                                                           
             
        public virtual bool IsSalOrder
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsSalOrder; }
            set { 
                    if (IsSalOrder != value)
                    {
                        PrePropertySet("IsSalOrder", IsSalOrder, value); 
                        try
                        {
                            MyDHO.IsSalOrder = value; 
                        }
                        finally
                        {
                            PostPropertySet("IsSalOrder", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Protected flag with no public wrapper. In this class it appears only in Merge.
        /// </summary>
        protected virtual bool UseClicRev
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.UseClicRev; }
            set { 
                    if (UseClicRev != value)
                    {
                        PrePropertySet("UseClicRev", UseClicRev, value); 
                        try
                        {
                            MyDHO.UseClicRev = value; 
                        }
                        finally
                        {
                            PostPropertySet("UseClicRev", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Not read by UpdateForPosting or IsSameCheque. It is tracked and merged only.
        /// </summary>
        public virtual bool RemovedFromBatchPrinting
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.RemovedFromBatchPrinting; }
            set { 
                    if (RemovedFromBatchPrinting != value)
                    {
                        PrePropertySet("RemovedFromBatchPrinting", RemovedFromBatchPrinting, value); 
                        try
                        {
                            MyDHO.RemovedFromBatchPrinting = value; 
                        }
                        finally
                        {
                            PostPropertySet("RemovedFromBatchPrinting", value);
                        }
                    }
                }            
        }                                                                                           
             
        /// <summary>
        /// Row key. A value above 0 sends UpdateForPosting down the stored-row branch, and 0 or
        /// less means the cheque is treated as new. Posting may overwrite it with the ID of a
        /// reversal row or of the stored row.
        /// </summary>
        public virtual int ChequeID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ChequeID; }
            set { 
                    if (ChequeID != value)
                    {
                        PrePropertySet("ChequeID", ChequeID, value); 
                        try
                        {
                            MyDHO.ChequeID = value; 
                        }
                        finally
                        {
                            PostPropertySet("ChequeID", value);
                        }
                    }
                }            
        }                                                                                           

        #endregion
        #region Data Access Overrides
        /// <summary>
        /// Reject any changes that have been made to the wrapped data source back to
        /// its original state.
        /// </summary>
        public override void RejectChanges()
        {
            // Adds nothing to the base rollback. JEntIdReversed and JEntIdAdjusted live outside
            // the DHO and keep their values.
            base.RejectChanges();
        }
        #endregion //Data Access Overrides

        #region Data Object Wrapping

        private void DetachFromWrappers()
        {
        }
        protected override void AttachToDataSource(EntityDHO dho)
        {
            DetachFromWrappers();
            
            // The local detach step runs before the base attach, so it completes before the new
            // DHO is wrapped.
            base.AttachToDataSource(dho);
        }
        protected override void DetachFromDataSource()
        {
            DetachFromWrappers();

            // The local detach step runs before the base releases the current DHO.
            base.DetachFromDataSource();
        }

        /// <summary>
        /// Adds nothing to the base reset, so the two journal entry ID fields held outside the DHO
        /// survive it.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
        }
        #endregion //Data Object Wrapping

        #region Merging

        /// <summary>
        /// Reconciles this entity with a copy read from disk, one field at a time in declaration
        /// order. For each field, the baseline is this instance's original value if it changed the
        /// field, otherwise its current value. An equal baseline and disk value needs nothing. An
        /// unequal pair is a conflict that throws when a local edit also differs from disk;
        /// otherwise the disk value is adopted. The throwIfMergeRequired flag does not affect these
        /// checks and is only passed to PerformSpecialMerging, which runs after the last field.
        /// </summary>
        public override void Merge(Object fromDisk, bool throwIfMergeRequired)
        {
            ChequeHeader m = fromDisk as ChequeHeader;
            // A null argument, or an object of another type, throws at once before any field is
            // touched, naming only the type.
            if (m == null)
            {
                // Throw a 'MergePropertyException', but don't specify a specific
                // property... just the type name.
                throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, MiscConstants.NoneString, this, null);
            }

            // LedgerID Property
            object myLedgerID, otherLedgerID;
            // Returns true when this instance has changed the field, and puts the value from
            // before that change into myLedgerID. When it returns false, the current value becomes
            // the baseline instead.
            bool isMyModified = GetOriginalFieldValue(ChequeHeaderTable.LedgerIDFldName, out myLedgerID);
            if (!isMyModified) myLedgerID = LedgerID;

            // The disk value is read through the other object's property, so it comes from that
            // object's DHO.
            otherLedgerID = m.LedgerID;

            // An equal baseline and disk value means disk did not move from what this instance
            // started with. For example, original 5 and disk 5 keep whatever this instance holds,
            // even a local edit to 7.
            if (!myLedgerID.Equals(otherLedgerID))
            {
                // Both sides moved, and in different directions: original 5, local 7 and disk 9
                // throws, reporting 7 and 9. Fields merged earlier in this method stay overwritten
                // when it throws.
                if (isMyModified && !LedgerID.Equals(m.LedgerID))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.LedgerIDPropertyName, LedgerID, m.LedgerID);
                }
                else
                {
                    // Either this instance left the field alone (current 5, disk 9 gives 9), or it
                    // made the same edit as disk (original 5, local 7, disk 7). In the second case
                    // the setter sees no change and fires no hooks.
                    LedgerID = m.LedgerID;
                }
            }
            // PaymentType Property
            object myPaymentType, otherPaymentType;
            // Every later block repeats the LedgerID rule with its own numbered flag, so adding a
            // field means adding a block with the same three steps.
            bool isMyModified1 = GetOriginalFieldValue(ChequeHeaderTable.PaymentTypeFldName, out myPaymentType);
            if (!isMyModified1) myPaymentType = PaymentType;

            otherPaymentType = m.PaymentType;

            if (!myPaymentType.Equals(otherPaymentType))
            {
                if (isMyModified1 && !PaymentType.Equals(m.PaymentType))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.PaymentTypePropertyName, PaymentType, m.PaymentType);
                }
                else
                {
                    PaymentType = m.PaymentType;
                }
            }
            // Date Property
            object myDate, otherDate;
            bool isMyModified2 = GetOriginalFieldValue(ChequeHeaderTable.DateFldName, out myDate);
            if (!isMyModified2) myDate = Date;

            otherDate = m.Date;

            if (!myDate.Equals(otherDate))
            {
                if (isMyModified2 && !Date.Equals(m.Date))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.DatePropertyName, Date, m.Date);
                }
                else
                {
                    Date = m.Date;
                }
            }
            // Source Property
            object mySource, otherSource;
            bool isMyModified3 = GetOriginalFieldValue(ChequeHeaderTable.SourceFldName, out mySource);
            if (!isMyModified3) mySource = Source;

            otherSource = m.Source;

            if (!mySource.Equals(otherSource))
            {
                if (isMyModified3 && !Source.Equals(m.Source))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.SourcePropertyName, Source, m.Source);
                }
                else
                {
                    Source = m.Source;
                }
            }
            // Name Property
            object myName, otherName;
            bool isMyModified4 = GetOriginalFieldValue(ChequeHeaderTable.NameFldName, out myName);
            if (!isMyModified4) myName = Name;

            otherName = m.Name;

            if (!myName.Equals(otherName))
            {
                if (isMyModified4 && !Name.Equals(m.Name))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.NamePropertyName, Name, m.Name);
                }
                else
                {
                    Name = m.Name;
                }
            }
            // Address1 Property
            object myAddress1, otherAddress1;
            bool isMyModified5 = GetOriginalFieldValue(ChequeHeaderTable.Address1FldName, out myAddress1);
            if (!isMyModified5) myAddress1 = Address1;

            otherAddress1 = m.Address1;

            if (!myAddress1.Equals(otherAddress1))
            {
                if (isMyModified5 && !Address1.Equals(m.Address1))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.Address1PropertyName, Address1, m.Address1);
                }
                else
                {
                    Address1 = m.Address1;
                }
            }
            // Address2 Property
            object myAddress2, otherAddress2;
            bool isMyModified6 = GetOriginalFieldValue(ChequeHeaderTable.Address2FldName, out myAddress2);
            if (!isMyModified6) myAddress2 = Address2;

            otherAddress2 = m.Address2;

            if (!myAddress2.Equals(otherAddress2))
            {
                if (isMyModified6 && !Address2.Equals(m.Address2))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.Address2PropertyName, Address2, m.Address2);
                }
                else
                {
                    Address2 = m.Address2;
                }
            }
            // Address3 Property
            object myAddress3, otherAddress3;
            bool isMyModified7 = GetOriginalFieldValue(ChequeHeaderTable.Address3FldName, out myAddress3);
            if (!isMyModified7) myAddress3 = Address3;

            otherAddress3 = m.Address3;

            if (!myAddress3.Equals(otherAddress3))
            {
                if (isMyModified7 && !Address3.Equals(m.Address3))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.Address3PropertyName, Address3, m.Address3);
                }
                else
                {
                    Address3 = m.Address3;
                }
            }
            // Address4 Property
            object myAddress4, otherAddress4;
            bool isMyModified8 = GetOriginalFieldValue(ChequeHeaderTable.Address4FldName, out myAddress4);
            if (!isMyModified8) myAddress4 = Address4;

            otherAddress4 = m.Address4;

            if (!myAddress4.Equals(otherAddress4))
            {
                if (isMyModified8 && !Address4.Equals(m.Address4))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.Address4PropertyName, Address4, m.Address4);
                }
                else
                {
                    Address4 = m.Address4;
                }
            }
            // Address5 Property
            object myAddress5, otherAddress5;
            bool isMyModified9 = GetOriginalFieldValue(ChequeHeaderTable.Address5FldName, out myAddress5);
            if (!isMyModified9) myAddress5 = Address5;

            otherAddress5 = m.Address5;

            if (!myAddress5.Equals(otherAddress5))
            {
                if (isMyModified9 && !Address5.Equals(m.Address5))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.Address5PropertyName, Address5, m.Address5);
                }
                else
                {
                    Address5 = m.Address5;
                }
            }
            // Comment Property
            object myComment, otherComment;
            bool isMyModified10 = GetOriginalFieldValue(ChequeHeaderTable.CommentFldName, out myComment);
            if (!isMyModified10) myComment = Comment;

            otherComment = m.Comment;

            if (!myComment.Equals(otherComment))
            {
                if (isMyModified10 && !Comment.Equals(m.Comment))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.CommentPropertyName, Comment, m.Comment);
                }
                else
                {
                    Comment = m.Comment;
                }
            }
            // BankAcct Property
            object myBankAcct, otherBankAcct;
            // BankAcct is protected but still merged directly, so account changes on disk are
            // adopted without going through BankAccountNumber.
            bool isMyModified11 = GetOriginalFieldValue(ChequeHeaderTable.BankAcctFldName, out myBankAcct);
            if (!isMyModified11) myBankAcct = BankAcct;

            otherBankAcct = m.BankAcct;

            if (!myBankAcct.Equals(otherBankAcct))
            {
                if (isMyModified11 && !BankAcct.Equals(m.BankAcct))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.BankAcctPropertyName, BankAcct, m.BankAcct);
                }
                else
                {
                    BankAcct = m.BankAcct;
                }
            }
            // CurrencyID Property
            object myCurrencyID, otherCurrencyID;
            bool isMyModified12 = GetOriginalFieldValue(ChequeHeaderTable.CurrencyIDFldName, out myCurrencyID);
            if (!isMyModified12) myCurrencyID = CurrencyID;

            otherCurrencyID = m.CurrencyID;

            if (!myCurrencyID.Equals(otherCurrencyID))
            {
                if (isMyModified12 && !CurrencyID.Equals(m.CurrencyID))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.CurrencyIDPropertyName, CurrencyID, m.CurrencyID);
                }
                else
                {
                    CurrencyID = m.CurrencyID;
                }
            }
            // Amount Property
            object myAmount, otherAmount;
            // Amount is merged as a raw double with exact equality, so a tiny rounding difference
            // against disk counts as a change or a conflict.
            bool isMyModified13 = GetOriginalFieldValue(ChequeHeaderTable.AmountFldName, out myAmount);
            if (!isMyModified13) myAmount = Amount;

            otherAmount = m.Amount;

            if (!myAmount.Equals(otherAmount))
            {
                if (isMyModified13 && !Amount.Equals(m.Amount))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.AmountPropertyName, Amount, m.Amount);
                }
                else
                {
                    Amount = m.Amount;
                }
            }
            // AmountHome Property
            object myAmountHome, otherAmountHome;
            bool isMyModified14 = GetOriginalFieldValue(ChequeHeaderTable.AmountHomeFldName, out myAmountHome);
            if (!isMyModified14) myAmountHome = AmountHome;

            otherAmountHome = m.AmountHome;

            if (!myAmountHome.Equals(otherAmountHome))
            {
                if (isMyModified14 && !AmountHome.Equals(m.AmountHome))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.AmountHomePropertyName, AmountHome, m.AmountHome);
                }
                else
                {
                    AmountHome = m.AmountHome;
                }
            }
            // IsPrinted Property
            object myIsPrinted, otherIsPrinted;
            bool isMyModified15 = GetOriginalFieldValue(ChequeHeaderTable.IsPrintedFldName, out myIsPrinted);
            if (!isMyModified15) myIsPrinted = IsPrinted;

            otherIsPrinted = m.IsPrinted;

            if (!myIsPrinted.Equals(otherIsPrinted))
            {
                if (isMyModified15 && !IsPrinted.Equals(m.IsPrinted))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsPrintedPropertyName, IsPrinted, m.IsPrinted);
                }
                else
                {
                    IsPrinted = m.IsPrinted;
                }
            }
            // IsEmailed Property
            object myIsEmailed, otherIsEmailed;
            bool isMyModified16 = GetOriginalFieldValue(ChequeHeaderTable.IsEmailedFldName, out myIsEmailed);
            if (!isMyModified16) myIsEmailed = IsEmailed;

            otherIsEmailed = m.IsEmailed;

            if (!myIsEmailed.Equals(otherIsEmailed))
            {
                if (isMyModified16 && !IsEmailed.Equals(m.IsEmailed))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsEmailedPropertyName, IsEmailed, m.IsEmailed);
                }
                else
                {
                    IsEmailed = m.IsEmailed;
                }
            }
            // IsReversed Property
            object myIsReversed, otherIsReversed;
            bool isMyModified17 = GetOriginalFieldValue(ChequeHeaderTable.IsReversedFldName, out myIsReversed);
            if (!isMyModified17) myIsReversed = IsReversed;

            otherIsReversed = m.IsReversed;

            if (!myIsReversed.Equals(otherIsReversed))
            {
                if (isMyModified17 && !IsReversed.Equals(m.IsReversed))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsReversedPropertyName, IsReversed, m.IsReversed);
                }
                else
                {
                    IsReversed = m.IsReversed;
                }
            }
            // User Property
            object myUser, otherUser;
            bool isMyModified18 = GetOriginalFieldValue(ChequeHeaderTable.UserFldName, out myUser);
            if (!isMyModified18) myUser = User;

            otherUser = m.User;

            if (!myUser.Equals(otherUser))
            {
                if (isMyModified18 && !User.Equals(m.User))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.UserPropertyName, User, m.User);
                }
                else
                {
                    User = m.User;
                }
            }
            // Printed1 Property
            object myPrinted1, otherPrinted1;
            bool isMyModified19 = GetOriginalFieldValue(ChequeHeaderTable.Printed1FldName, out myPrinted1);
            if (!isMyModified19) myPrinted1 = Printed1;

            otherPrinted1 = m.Printed1;

            if (!myPrinted1.Equals(otherPrinted1))
            {
                if (isMyModified19 && !Printed1.Equals(m.Printed1))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.Printed1PropertyName, Printed1, m.Printed1);
                }
                else
                {
                    Printed1 = m.Printed1;
                }
            }
            // IsEntered Property
            object myIsEntered, otherIsEntered;
            bool isMyModified20 = GetOriginalFieldValue(ChequeHeaderTable.IsEnteredFldName, out myIsEntered);
            if (!isMyModified20) myIsEntered = IsEntered;

            otherIsEntered = m.IsEntered;

            if (!myIsEntered.Equals(otherIsEntered))
            {
                if (isMyModified20 && !IsEntered.Equals(m.IsEntered))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsEnteredPropertyName, IsEntered, m.IsEntered);
                }
                else
                {
                    IsEntered = m.IsEntered;
                }
            }
            // JourEntID Property
            object myJourEntID, otherJourEntID;
            // The journal entry link is merged under the same rule, which affects whether a later
            // UpdateForPosting writes a reversal row.
            bool isMyModified21 = GetOriginalFieldValue(ChequeHeaderTable.JourEntIDFldName, out myJourEntID);
            if (!isMyModified21) myJourEntID = JourEntID;

            otherJourEntID = m.JourEntID;

            if (!myJourEntID.Equals(otherJourEntID))
            {
                if (isMyModified21 && !JourEntID.Equals(m.JourEntID))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.JourEntIDPropertyName, JourEntID, m.JourEntID);
                }
                else
                {
                    JourEntID = m.JourEntID;
                }
            }
            // BankDptID Property
            object myBankDptID, otherBankDptID;
            bool isMyModified22 = GetOriginalFieldValue(ChequeHeaderTable.BankDptIDFldName, out myBankDptID);
            if (!isMyModified22) myBankDptID = BankDptID;

            otherBankDptID = m.BankDptID;

            if (!myBankDptID.Equals(otherBankDptID))
            {
                if (isMyModified22 && !BankDptID.Equals(m.BankDptID))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.BankDptIDPropertyName, BankDptID, m.BankDptID);
                }
                else
                {
                    BankDptID = m.BankDptID;
                }
            }
            // ExchRate Property
            object myExchRate, otherExchRate;
            bool isMyModified23 = GetOriginalFieldValue(ChequeHeaderTable.ExchRateFldName, out myExchRate);
            if (!isMyModified23) myExchRate = ExchRate;

            otherExchRate = m.ExchRate;

            if (!myExchRate.Equals(otherExchRate))
            {
                if (isMyModified23 && !ExchRate.Equals(m.ExchRate))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.ExchRatePropertyName, ExchRate, m.ExchRate);
                }
                else
                {
                    ExchRate = m.ExchRate;
                }
            }
            // PaidType Property
            object myPaidType, otherPaidType;
            bool isMyModified24 = GetOriginalFieldValue(ChequeHeaderTable.PaidTypeFldName, out myPaidType);
            if (!isMyModified24) myPaidType = PaidType;

            otherPaidType = m.PaidType;

            if (!myPaidType.Equals(otherPaidType))
            {
                if (isMyModified24 && !PaidType.Equals(m.PaidType))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.PaidTypePropertyName, PaidType, m.PaidType);
                }
                else
                {
                    PaidType = m.PaidType;
                }
            }
            // CreditCardName Property
            object myCreditCardName, otherCreditCardName;
            bool isMyModified25 = GetOriginalFieldValue(ChequeHeaderTable.CreditCardNameFldName, out myCreditCardName);
            if (!isMyModified25) myCreditCardName = CreditCardName;

            otherCreditCardName = m.CreditCardName;

            if (!myCreditCardName.Equals(otherCreditCardName))
            {
                if (isMyModified25 && !CreditCardName.Equals(m.CreditCardName))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.CreditCardNamePropertyName, CreditCardName, m.CreditCardName);
                }
                else
                {
                    CreditCardName = m.CreditCardName;
                }
            }
            // IsForDeposit Property
            object myIsForDeposit, otherIsForDeposit;
            bool isMyModified26 = GetOriginalFieldValue(ChequeHeaderTable.IsForDepositFldName, out myIsForDeposit);
            if (!isMyModified26) myIsForDeposit = IsForDeposit;

            otherIsForDeposit = m.IsForDeposit;

            if (!myIsForDeposit.Equals(otherIsForDeposit))
            {
                if (isMyModified26 && !IsForDeposit.Equals(m.IsForDeposit))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsForDepositPropertyName, IsForDeposit, m.IsForDeposit);
                }
                else
                {
                    IsForDeposit = m.IsForDeposit;
                }
            }
            // Deposited Property
            object myDeposited, otherDeposited;
            bool isMyModified27 = GetOriginalFieldValue(ChequeHeaderTable.DepositedFldName, out myDeposited);
            if (!isMyModified27) myDeposited = Deposited;

            otherDeposited = m.Deposited;

            // The static object.Equals lets a null baseline, a null disk value, or both be
            // compared without calling a method on null. Two nulls count as equal.
            if (!object.Equals(myDeposited, otherDeposited))
            {
                // Nullable Equals compares HasValue and then the underlying date, so null on both
                // sides counts as equal here too.
                if (isMyModified27 && !Deposited.Equals(m.Deposited))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.DepositedPropertyName, Deposited, m.Deposited);
                }
                else
                {
                    Deposited = m.Deposited;
                }
            }
            // Version Property
            object myVersion, otherVersion;
            // Version is merged like data: when this instance has not changed it, the disk value
            // is simply taken.
            bool isMyModified28 = GetOriginalFieldValue(ChequeHeaderTable.VersionFldName, out myVersion);
            if (!isMyModified28) myVersion = Version;

            otherVersion = m.Version;

            if (!myVersion.Equals(otherVersion))
            {
                if (isMyModified28 && !Version.Equals(m.Version))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.VersionPropertyName, Version, m.Version);
                }
                else
                {
                    Version = m.Version;
                }
            }
            // IsReversal Property
            object myIsReversal, otherIsReversal;
            bool isMyModified29 = GetOriginalFieldValue(ChequeHeaderTable.IsReversalFldName, out myIsReversal);
            if (!isMyModified29) myIsReversal = IsReversal;

            otherIsReversal = m.IsReversal;

            if (!myIsReversal.Equals(otherIsReversal))
            {
                if (isMyModified29 && !IsReversal.Equals(m.IsReversal))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsReversalPropertyName, IsReversal, m.IsReversal);
                }
                else
                {
                    IsReversal = m.IsReversal;
                }
            }
            // JournalType Property
            object myJournalType, otherJournalType;
            bool isMyModified30 = GetOriginalFieldValue(ChequeHeaderTable.JournalTypeFldName, out myJournalType);
            if (!isMyModified30) myJournalType = JournalType;

            otherJournalType = m.JournalType;

            if (!myJournalType.Equals(otherJournalType))
            {
                if (isMyModified30 && !JournalType.Equals(m.JournalType))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.JournalTypePropertyName, JournalType, m.JournalType);
                }
                else
                {
                    JournalType = m.JournalType;
                }
            }
            // IsInvReversed Property
            object myIsInvReversed, otherIsInvReversed;
            bool isMyModified31 = GetOriginalFieldValue(ChequeHeaderTable.IsInvReversedFldName, out myIsInvReversed);
            if (!isMyModified31) myIsInvReversed = IsInvReversed;

            otherIsInvReversed = m.IsInvReversed;

            if (!myIsInvReversed.Equals(otherIsInvReversed))
            {
                if (isMyModified31 && !IsInvReversed.Equals(m.IsInvReversed))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsInvReversedPropertyName, IsInvReversed, m.IsInvReversed);
                }
                else
                {
                    IsInvReversed = m.IsInvReversed;
                }
            }
            // ChequeNumber Property
            object myChequeNumber, otherChequeNumber;
            bool isMyModified32 = GetOriginalFieldValue(ChequeHeaderTable.ChequeNumberFldName, out myChequeNumber);
            if (!isMyModified32) myChequeNumber = ChequeNumber;

            otherChequeNumber = m.ChequeNumber;

            if (!myChequeNumber.Equals(otherChequeNumber))
            {
                if (isMyModified32 && !ChequeNumber.Equals(m.ChequeNumber))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.ChequeNumberPropertyName, ChequeNumber, m.ChequeNumber);
                }
                else
                {
                    ChequeNumber = m.ChequeNumber;
                }
            }
            // IsDSlipProcessed Property
            object myIsDSlipProcessed, otherIsDSlipProcessed;
            bool isMyModified33 = GetOriginalFieldValue(ChequeHeaderTable.IsDSlipProcessedFldName, out myIsDSlipProcessed);
            if (!isMyModified33) myIsDSlipProcessed = IsDSlipProcessed;

            otherIsDSlipProcessed = m.IsDSlipProcessed;

            if (!myIsDSlipProcessed.Equals(otherIsDSlipProcessed))
            {
                if (isMyModified33 && !IsDSlipProcessed.Equals(m.IsDSlipProcessed))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsDSlipProcessedPropertyName, IsDSlipProcessed, m.IsDSlipProcessed);
                }
                else
                {
                    IsDSlipProcessed = m.IsDSlipProcessed;
                }
            }
            // DSlipID Property
            object myDSlipID, otherDSlipID;
            bool isMyModified34 = GetOriginalFieldValue(ChequeHeaderTable.DSlipIDFldName, out myDSlipID);
            if (!isMyModified34) myDSlipID = DSlipID;

            otherDSlipID = m.DSlipID;

            if (!myDSlipID.Equals(otherDSlipID))
            {
                if (isMyModified34 && !DSlipID.Equals(m.DSlipID))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.DSlipIDPropertyName, DSlipID, m.DSlipID);
                }
                else
                {
                    DSlipID = m.DSlipID;
                }
            }
            // IsSalOrder Property
            object myIsSalOrder, otherIsSalOrder;
            bool isMyModified35 = GetOriginalFieldValue(ChequeHeaderTable.IsSalOrderFldName, out myIsSalOrder);
            if (!isMyModified35) myIsSalOrder = IsSalOrder;

            otherIsSalOrder = m.IsSalOrder;

            if (!myIsSalOrder.Equals(otherIsSalOrder))
            {
                if (isMyModified35 && !IsSalOrder.Equals(m.IsSalOrder))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.IsSalOrderPropertyName, IsSalOrder, m.IsSalOrder);
                }
                else
                {
                    IsSalOrder = m.IsSalOrder;
                }
            }
            // UseClicRev Property
            object myUseClicRev, otherUseClicRev;
            bool isMyModified36 = GetOriginalFieldValue(ChequeHeaderTable.UseClicRevFldName, out myUseClicRev);
            if (!isMyModified36) myUseClicRev = UseClicRev;

            otherUseClicRev = m.UseClicRev;

            if (!myUseClicRev.Equals(otherUseClicRev))
            {
                if (isMyModified36 && !UseClicRev.Equals(m.UseClicRev))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.UseClicRevPropertyName, UseClicRev, m.UseClicRev);
                }
                else
                {
                    UseClicRev = m.UseClicRev;
                }
            }
            // RemovedFromBatchPrinting Property
            object myRemovedFromBatchPrinting, otherRemovedFromBatchPrinting;
            bool isMyModified37 = GetOriginalFieldValue(ChequeHeaderTable.RemovedFromBatchPrintingFldName, out myRemovedFromBatchPrinting);
            if (!isMyModified37) myRemovedFromBatchPrinting = RemovedFromBatchPrinting;

            otherRemovedFromBatchPrinting = m.RemovedFromBatchPrinting;

            if (!myRemovedFromBatchPrinting.Equals(otherRemovedFromBatchPrinting))
            {
                if (isMyModified37 && !RemovedFromBatchPrinting.Equals(m.RemovedFromBatchPrinting))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.RemovedFromBatchPrintingPropertyName, RemovedFromBatchPrinting, m.RemovedFromBatchPrinting);
                }
                else
                {
                    RemovedFromBatchPrinting = m.RemovedFromBatchPrinting;
                }
            }
            // ChequeID Property
            object myChequeID, otherChequeID;
            // The row key is merged last, under the same rule, so a different ChequeID on disk is
            // adopted when this instance has not changed its own.
            bool isMyModified38 = GetOriginalFieldValue(ChequeHeaderTable.ChequeIDFldName, out myChequeID);
            if (!isMyModified38) myChequeID = ChequeID;

            otherChequeID = m.ChequeID;

            if (!myChequeID.Equals(otherChequeID))
            {
                if (isMyModified38 && !ChequeID.Equals(m.ChequeID))
                {
                    throw new MergePropertyException(ChequeHeaderMeta.ChequeHeaderClassName, ChequeHeaderMeta.ChequeIDPropertyName, ChequeID, m.ChequeID);
                }
                else
                {
                    ChequeID = m.ChequeID;
                }
            }

            // Perform any custom merging specified by the subclass .... 
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion //Merging

        #region New Data Accessors
        
        /// <summary>
        /// Amount wrapped into a money value.
        /// </summary>
        public Money AmountUsed
        {
            // Attaches the currency looked up from CurrencyID on each read, so every read returns
            // a new Money value.
            get { return new Money(Amount, Currencies.Instance.GetCurrency(CurrencyID)); }
            // Only the number is stored and the currency carried by value is dropped, so
            // CurrencyID has to be set separately to match.
            set { Amount = value.Amount; }
        }

        /// <summary>
        /// Bank Account Number that cheque is coming from.
        /// </summary>
        public IAcctNum BankAccountNumber
        {
              get
              {
                  // Builds a new account number object from the stored ID and department on every
                  // read. Nothing is cached.
                  return VersionFactoryDomainData.Instance.CreateAccountNum(BankAcct, BankDptID);
              }
              set
              {
                 // Splits the account into its ID and department. These are two separate tracked
                 // sets, each firing its own hooks, and either is skipped if unchanged.
                 BankAcct = value.AcctNumAsID;
                 BankDptID = AcctNum.GetDepartmentID(value);
              }
        }

     
        /// <summary>
        ///Bank Department ID that cheque is coming from.
        /// </summary>
        public int BankDepartmentID
        {
            get
            {
                // Read-only public view of the protected BankDptID.
                return BankDptID;
            }
        }
        
        public int JEntIdReversed
        {
            // Plain field access with no hooks, so assigning it does not mark the entity changed.
            get { return m_jEntIdReversed; }
            // Must be set before an adjusting post that reverses a stored row, because
            // UpdateForPosting writes this value onto the reversal row.
            set { m_jEntIdReversed = value; }
        }

        public int JEntIdAdjusted
        {
            // Plain field access with no hooks, like JEntIdReversed.
            get { return m_jEntIdAdjusted; }
            // Must be set before an adjusting post, because UpdateForPosting assigns it as the
            // JourEntID of the new row it saves.
            set { m_jEntIdAdjusted = value; }
        }
        
        #endregion

        #region Public Methods
        /// <summary>
        /// Posts this cheque against its stored copy. Returns false when a stored copy exists by
        /// ChequeID but cannot be loaded or marked as reversed; every other path returns true, even
        /// when UpdateRecord inside it fails to get its lock.
        /// </summary>
        public bool UpdateForPosting(bool postCheque, bool postForDSlip, bool isAdjust)
        {
            // A positive ChequeID means a stored row exists, so it is loaded and compared.
            // Otherwise the cheque is new and is saved only when postCheque is true.
            if (ChequeID > 0)
            {
                // Cloning keeps this object's edits intact while the copy is reloaded from
                // storage. Every later decision compares this object with that reloaded copy.
                ChequeHeader chequeFromDisk = (ChequeHeader)Clone();
                // Pull out the original cheque record from the db.
                if (!chequeFromDisk.Load())
                    return false;

                // Quick path: a post whose amounts, date, account, currency, journal entry, type,
                // ledger, rate and text fields all match the stored row. The stored row is
                // rewritten in place instead of being reversed or replaced.
                if (postCheque && IsSameCheque(chequeFromDisk))
                {
                    // The stored print count wins over this object's, and IsPrinted is recomputed
                    // from it: a stored Printed1 of 2 gives IsPrinted true.
                    Printed1 = chequeFromDisk.Printed1;
                    IsPrinted = Printed1 > 0;
                    IsEntered = true;
                    // The stored row's audit stamp is cloned in, so the copy that UpdateRecord
                    // locks carries the stamp just read from storage rather than this object's
                    // older one.
                    AuditStamp = (AuditStamp)chequeFromDisk.AuditStamp.Clone();

                    UpdateRecord(true);
                }
                else
                {
                    // there may be a record here already ... if so, it is marked
                    // as reversed and a reversing record is posted.
                    if (IsEntered)
                    {
                        // The stored row is first flagged as reversed and written with a
                        // concurrency check. Only after that succeeds is the same object turned
                        // into the reversing row.
                        chequeFromDisk.IsReversed = true;
                        // A false result returns before this object is touched, so its ChequeID
                        // and flags are unchanged when the caller sees false.
                        if (!chequeFromDisk.UpdateRecord(true))
                            return false;
                        // A reversal row is written only when the stored row has a journal entry
                        // ID above 0. With 0, the stored row is only flagged as reversed.
                        if (chequeFromDisk.JourEntID > 0)
                        {
                            // Turns the loaded copy into a new row, so the Save below inserts a
                            // reversal instead of overwriting the stored row that was just
                            // flagged.
                            chequeFromDisk.ResetAsAdded();
                            // Both amounts are negated. A stored 250.00 in the cheque currency and
                            // 312.50 at home become -250.00 and -312.50 on the reversal.
                            chequeFromDisk.Amount *= -1;
                            chequeFromDisk.AmountHome *= -1;
                            chequeFromDisk.IsReversal = true;
                            // Adjusting posts use the caller-supplied m_jEntIdReversed. Otherwise
                            // the reversal takes this cheque's JourEntID minus one, so 42 gives
                            // 41.
                            chequeFromDisk.JourEntID = isAdjust? m_jEntIdReversed : JourEntID - 1;
                            chequeFromDisk.Save();
                            // This object now carries the reversal row's key. FindSameCheque and
                            // the field copies below receive chequeFromDisk, which at this point
                            // is that reversal row, not the original stored one.
                            ChequeID = chequeFromDisk.ChequeID;
                        }
                    }

                    // With postCheque false, the method stops after any reversal and returns true.
                    if (postCheque)
                    {
                        bool resetAsAdded = false;
                        // Deposit-slip posts always become a new row, which skips both
                        // FindSameCheque and the adjust settings.
                        if (postForDSlip)
                        {
                            // This is a deposit slip cheque ... post it as a new record.

                            ResetAsAdded();
                            // New rows start as entered and unprinted, whatever print state the
                            // edited cheque carried.
                            IsEntered = true;
                            IsPrinted = false;
                            Printed1 = 0;

                            Save();
                        }
                        else
                        {
                            // Adjusting posts always save a new row. Other posts let the subclass
                            // decide through FindSameCheque whether the stored row can be reused.
                            if (isAdjust)
                            {
                                resetAsAdded = true; 
                            }
                            else
                            {
                                // A true result from FindSameCheque reuses the stored row, and
                                // false saves a new one.
                                resetAsAdded = !FindSameCheque(chequeFromDisk);
                            }
                            if (!resetAsAdded)
                            {
                                // Reuse path: identity, audit stamp, print state and user come
                                // from the stored copy so the rewrite keeps them. All other fields
                                // come from this object's edits.
                                IsEntered = true;
                                AuditStamp = (AuditStamp)chequeFromDisk.AuditStamp.Clone();
                                ChequeID = chequeFromDisk.ChequeID;
                                IsPrinted = chequeFromDisk.IsPrinted;
                                Printed1 = chequeFromDisk.Printed1;
                                User = chequeFromDisk.User;

                                UpdateRecord(true);
                            }
                            else
                            {
                                // Format this to become a new record.
                                ResetAsAdded();
                                // The new-row path mirrors the deposit-slip one, except that an
                                // adjusting post also stamps the caller-supplied journal entry ID.
                                IsEntered = true;
                                IsPrinted = false;
                                Printed1 = 0;

                                if (isAdjust)
                                {
                                    // JEntIdAdjusted holds 0 unless a caller set it, because
                                    // nothing else in this class assigns the field.
                                    JourEntID = JEntIdAdjusted;
                                }

                                Save();

                            }
                        }
                    }
                }
            }
            else if (postCheque)
            {
                // Posting a new cheque ... make it have the values we want.
                IsEntered = true;
                // A new cheque is saved unprinted with a zero print count. No stored copy is
                // loaded or compared.
                IsPrinted = false;
                Printed1 = 0;

                Save();
            }
            // Reached by every path that did not return false, including a new cheque with
            // postCheque false, where nothing is saved.
            return true;
        }

        /// <summary>
        /// Locks a clone of this cheque, with or without a concurrency check, and saves this object
        /// only when the lock succeeds. Otherwise it returns false without saving.
        /// </summary>
        public bool UpdateRecord(bool conCheck)
        {
            // Holds the lock result. It stays false only if the chosen lock call fails.
            bool updated = false;

            // creates a copy of the cheque object for the locking
            // operations.
            ChequeHeader chequeLock = (ChequeHeader)Clone();
            // With conCheck true, the clone is asked to lock and to check concurrency, and with
            // false it only locks. Any refresh done while locking lands on the clone, leaving this
            // object's edits untouched.
            if (conCheck)
                updated = chequeLock.LockAndCheckConcurrency();
            else
                updated = chequeLock.Lock();
            // The above locking operations take care of any necessary refreshes ...
            // but we need to exit if there was a concurrency conflict, since if
            // there was a conflict, we were not able to get a valid lock on the table.
            if (!updated)
                return false;

            // This object is saved, not the locked clone, so the edits made before the call are
            // what get written.
            Save();

            return true;
        }
        #endregion

        #region Private Methods

        #region Cheque comparison methods
        /// <summary>
        /// A chain of field checks used as the quick-path test in UpdateForPosting; once one check
        /// fails, the rest short-circuit. Print state, cheque number, deposit fields, user and
        /// status flags are not compared, so differences there do not matter.
        /// </summary>
        private bool IsSameCheque(ChequeHeader header)
        {
            // Starts true so an unbroken run of matches returns true. In the journal entry check
            // below, a stored value of 0 matches anything: this cheque's 57 against a stored 0
            // passes, but 57 against a stored 56 fails.
            bool isSame = true;

            // Verify that the monetary amounts are the same
            isSame = isSame && AmountUsed == header.AmountUsed;

            // Verify that the money amounts in home currency are the same
            isSame = isSame && AmountHome == header.AmountHome;

            // check that the dates are the same
            isSame = isSame && Date == header.Date;

            // Check that the account number is the same.
            isSame = isSame &&  this.BankAccountNumber == header.BankAccountNumber;

            // Check that the currency is the same
            isSame = isSame && CurrencyID == header.CurrencyID;

            // Check that the last analysis ID is the same
            isSame = isSame && ((JourEntID == header.JourEntID) || (header.JourEntID == 0));

            // Check that the cheque type is the same
            isSame = isSame && PaymentType == header.PaymentType;

            // Check that the ledger is the same
            isSame = isSame && LedgerID == header.LedgerID;

            // Check that the exchange rate is the same
            isSame = isSame && ExchRate == header.ExchRate;

            // Check for strings that must be the same.
            isSame = isSame && IsSameString(Address1, header.Address1);
            // Each text field goes through IsSameString, so these fields follow a different
            // sameness rule from the == checks above.
            isSame = isSame && IsSameString(Address2, header.Address2);
            isSame = isSame && IsSameString(Address3, header.Address3);
            isSame = isSame && IsSameString(Address4, header.Address4);
            isSame = isSame && IsSameString(Address5, header.Address5);
            isSame = isSame && IsSameString(Comment, header.Comment);
            isSame = isSame && IsSameString(Name, header.Name);
            isSame = isSame && IsSameString(Source, header.Source);
            // CreditCardName is included, so switching cards on an otherwise identical cheque
            // keeps posting off the quick path.
            isSame = isSame && IsSameString(CreditCardName, header.CreditCardName);

            // True only when every comparison above held.
            return isSame;
        }

        /// <summary>
        /// String sameness rule for IsSameCheque. MiscDll.StripTrailingBlanks is applied to str1,
        /// and then string.Compare is used, which is case-sensitive and culture-aware. It treats
        /// two nulls as equal and ranks null below any string, so null against a non-null value
        /// counts as different.
        /// </summary>
        private bool IsSameString(string str1, string str2)
        {
            str1 = MiscDll.StripTrailingBlanks(str1);
            return (string.Compare(str1, str2) == 0);
        }
        #endregion

        #endregion
    }
}
