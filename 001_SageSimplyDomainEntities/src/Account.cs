/*
 * Account is a general ledger entity whose typed properties read and write the fields of an
 * AccountDHO. Each setter returns early when the stored value already matches, and otherwise
 * brackets the write with PrePropertySet and PostPropertySet for change tracking. Reads go through
 * the base TryLoad or Load, using either an int id key or a wrapper key built from the account
 * number; Load() chooses between them from whichever one a constructor set. Other helpers combine
 * the eight balance fields or ask company singletons (CompOther, AccountRanges, LinkedAccounts,
 * Currencies) about this account. MarkAccountAsUsed shows the order an update needs: read, lock,
 * clone the original, change, then update.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Domain entity for Account (a general ledger account, table tAccount).
    /// </summary>
    public class Account : Ledger
    {
        #region Constructors

        public Account()
        {
            // Every constructor sets TableMergeRule.Abort, so instances get the same merge rule
            // however they were built.
            MergeRule = TableMergeRule.Abort;
        }

        public Account(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Abort;
        }

        /// <summary>
        /// The given holder is attached with SetDHO, so this instance takes its data from that
        /// object instead of reading the database.
        /// </summary>
        public Account(ITracksChanges parent, string parentPropertyName, AccountDHO dho) : base(parent, parentPropertyName)
        {
            SetDHO(dho);
            MergeRule = TableMergeRule.Abort;
        }

        /// <summary>
        /// Load() takes the id path here unless the id is 0 and an account number has also been
        /// set.
        /// </summary>
        public Account(int id)
        {
            // Only the internal id is set; nothing is read until a Load method is called.
            MyDHO.ID = id;
            MergeRule = TableMergeRule.Abort;
        }

        /// <summary>
        /// Load() takes the number path while ID is still 0; a null acctNum throws here because
        /// AcctNumAsID is read at once.
        /// </summary>
        public Account(IAcctNum acctNum)
        {
            // Only the account number is set; Load reads the account by it.
            MyDHO.AcctNum = acctNum.AcctNumAsID;
            MergeRule = TableMergeRule.Abort;
        }

        #endregion

        #region Data Object Helper properties

        /// <summary>
        /// This hides the base MyDHO with a typed view; the cast throws if the DHO in use is not an
        /// AccountDHO.
        /// </summary>
        protected new AccountDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (AccountDHO)DHO; }
        }

        /// <summary>
        /// The key is cast to an int key, so the cast throws if the DHO holds a key of any other
        /// type.
        /// </summary>
        public new KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        /// <summary>
        /// The base entity uses this singleton for its database reads, writes and counts.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return AccountDLO.Instance; }
        }

        /// <summary>
        /// The base entity uses this singleton to manage the account's list record.
        /// </summary>
        protected override ListRecMgr ListRecManager
        {
            get { return AccountListRecMgr.Instance; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The account number, stored as its AcctNumAsID in lId.
        /// </summary>
        public virtual AcctNum AcctNum
        {
            // A new AcctNum is built from the stored id on each get, so callers never hold a
            // reference to stored state.
            get { return new AcctNum(MyDHO.AcctNum); }
            set
            {
                // The stored id is compared, not the AcctNum objects, so assigning an equal number
                // sends no notification.
                if (MyDHO.AcctNum != value.AcctNumAsID)
                {
                    // PrePropertySet receives the old and new AcctNum objects, while the DHO and
                    // PostPropertySet receive the id. The finally makes PostPropertySet run even
                    // if the DHO write throws.
                    PrePropertySet("AcctNum", AcctNum, value);
                    try { MyDHO.AcctNum = value.AcctNumAsID; }
                    finally { PostPropertySet("AcctNum", value); }
                }
            }
        }

        public virtual string NameAlt
        {
            get { return MyDHO.NameAlt; }
            set { if (NameAlt != value) { PrePropertySet("NameAlt", NameAlt, value); try { MyDHO.NameAlt = value; } finally { PostPropertySet("NameAlt", value); } } }
        }

        /// <summary>
        /// The account's GIFI code (sGifiCode).
        /// </summary>
        public virtual string GifiCode
        {
            get { return MyDHO.GifiCode; }
            set { if (GifiCode != value) { PrePropertySet("GifiCode", GifiCode, value); try { MyDHO.GifiCode = value; } finally { PostPropertySet("GifiCode", value); } } }
        }

        /// <summary>
        /// The account type, held in cFunc in its string form.
        /// </summary>
        public virtual AccountType AccountType
        {
            // The type is rebuilt from the cFunc string on every read.
            get { return AccountType.CreateAccounType(MyDHO.Func); }
            set
            {
                // The value is turned back into its string before the comparison, so an equal type
                // sends no notification.
                string func = value.CovertBackToString();
                if (MyDHO.Func != func) { PrePropertySet("AccountType", AccountType, value); try { MyDHO.Func = func; } finally { PostPropertySet("AccountType", value); } }
            }
        }

        public virtual short AcctClass
        {
            get { return MyDHO.AcctClass; }
            set { if (AcctClass != value) { PrePropertySet("AcctClass", AcctClass, value); try { MyDHO.AcctClass = value; } finally { PostPropertySet("AcctClass", value); } } }
        }

        /// <summary>
        /// The account's currency; only its id is stored.
        /// </summary>
        public virtual CurrencyInfo Currency
        {
            // Each read looks the currency up by its stored id in the Currencies singleton.
            get { return Currencies.Instance.GetCurrency(MyDHO.Currency); }
            // Pre and Post receive the currency ids, not CurrencyInfo objects; a null value throws
            // when ID is read.
            set { if (MyDHO.Currency != value.ID) { PrePropertySet("Currency", MyDHO.Currency, value.ID); try { MyDHO.Currency = value.ID; } finally { PostPropertySet("Currency", value.ID); } } }
        }

        public virtual Money StartBalance
        {
            // Unlike the current balances, this Money is built from the amount alone, with no
            // currency argument.
            get { return new Money(MyDHO.StartBalance); }
            // Only Amount is stored and compared, so the currency of the assigned Money is
            // dropped.
            set { if (MyDHO.StartBalance != value.Amount) { PrePropertySet("StartBalance", MyDHO.StartBalance, value.Amount); try { MyDHO.StartBalance = value.Amount; } finally { PostPropertySet("StartBalance", value.Amount); } } }
        }

        public virtual Money StartBalanceLY
        {
            get { return new Money(MyDHO.StartBalanceLY); }
            set { if (MyDHO.StartBalanceLY != value.Amount) { PrePropertySet("StartBalanceLY", MyDHO.StartBalanceLY, value.Amount); try { MyDHO.StartBalanceLY = value.Amount; } finally { PostPropertySet("StartBalanceLY", value.Amount); } } }
        }

        /// <summary>
        /// The current balance, always in the home currency.
        /// </summary>
        public virtual Money CurrentBalance
        {
            get { return new Money(MyDHO.CurrentBalance, Currencies.Instance.GetHomeCurrency()); }
            // As with the other balance setters, only the amount is kept; the getter always
            // reattaches the home currency.
            set { if (MyDHO.CurrentBalance != value.Amount) { PrePropertySet("CurrentBalance", MyDHO.CurrentBalance, value.Amount); try { MyDHO.CurrentBalance = value.Amount; } finally { PostPropertySet("CurrentBalance", value.Amount); } } }
        }

        public virtual Money CurrentBalanceLY
        {
            get { return new Money(MyDHO.CurrentBalanceLY, Currencies.Instance.GetHomeCurrency()); }
            set { if (MyDHO.CurrentBalanceLY != value.Amount) { PrePropertySet("CurrentBalanceLY", MyDHO.CurrentBalanceLY, value.Amount); try { MyDHO.CurrentBalanceLY = value.Amount; } finally { PostPropertySet("CurrentBalanceLY", value.Amount); } } }
        }

        /// <summary>
        /// The foreign balances are in the account's own currency.
        /// </summary>
        public virtual Money FrgnStartBalance
        {
            // Each read also looks up Currency, so a foreign balance reflects the account's
            // currency id at the moment it is read.
            get { return new Money(MyDHO.FrgnStartBalance, Currency); }
            // An amount of a different currency is stored as is; no conversion happens here.
            set { if (MyDHO.FrgnStartBalance != value.Amount) { PrePropertySet("FrgnStartBalance", MyDHO.FrgnStartBalance, value.Amount); try { MyDHO.FrgnStartBalance = value.Amount; } finally { PostPropertySet("FrgnStartBalance", value.Amount); } } }
        }

        public virtual Money FrgnStartBalanceLY
        {
            get { return new Money(MyDHO.FrgnStartBalanceLY, Currency); }
            set { if (MyDHO.FrgnStartBalanceLY != value.Amount) { PrePropertySet("FrgnStartBalanceLY", MyDHO.FrgnStartBalanceLY, value.Amount); try { MyDHO.FrgnStartBalanceLY = value.Amount; } finally { PostPropertySet("FrgnStartBalanceLY", value.Amount); } } }
        }

        public virtual Money FrgnCurrentBalance
        {
            get { return new Money(MyDHO.FrgnCurrentBalance, Currency); }
            set { if (MyDHO.FrgnCurrentBalance != value.Amount) { PrePropertySet("FrgnCurrentBalance", MyDHO.FrgnCurrentBalance, value.Amount); try { MyDHO.FrgnCurrentBalance = value.Amount; } finally { PostPropertySet("FrgnCurrentBalance", value.Amount); } } }
        }

        public virtual Money FrgnCurrentBalanceLY
        {
            get { return new Money(MyDHO.FrgnCurrentBalanceLY, Currency); }
            set { if (MyDHO.FrgnCurrentBalanceLY != value.Amount) { PrePropertySet("FrgnCurrentBalanceLY", MyDHO.FrgnCurrentBalanceLY, value.Amount); try { MyDHO.FrgnCurrentBalanceLY = value.Amount; } finally { PostPropertySet("FrgnCurrentBalanceLY", value.Amount); } } }
        }

        public virtual bool Allocate
        {
            get { return MyDHO.Allocate; }
            set { if (Allocate != value) { PrePropertySet("Allocate", Allocate, value); try { MyDHO.Allocate = value; } finally { PostPropertySet("Allocate", value); } } }
        }

        public virtual bool BRSetOStd
        {
            get { return MyDHO.BRSetOStd; }
            set { if (BRSetOStd != value) { PrePropertySet("BRSetOStd", BRSetOStd, value); try { MyDHO.BRSetOStd = value; } finally { PostPropertySet("BRSetOStd", value); } } }
        }

        public virtual bool Credit
        {
            get { return MyDHO.Credit; }
            set { if (Credit != value) { PrePropertySet("Credit", Credit, value); try { MyDHO.Credit = value; } finally { PostPropertySet("Credit", value); } } }
        }

        public virtual bool DoBRec
        {
            get { return MyDHO.DoBRec; }
            set { if (DoBRec != value) { PrePropertySet("DoBRec", DoBRec, value); try { MyDHO.DoBRec = value; } finally { PostPropertySet("DoBRec", value); } } }
        }

        public virtual bool InvBld
        {
            get { return MyDHO.InvBld; }
            set { if (InvBld != value) { PrePropertySet("InvBld", InvBld, value); try { MyDHO.InvBld = value; } finally { PostPropertySet("InvBld", value); } } }
        }

        public virtual bool Invent
        {
            get { return MyDHO.Invent; }
            set { if (Invent != value) { PrePropertySet("Invent", Invent, value); try { MyDHO.Invent = value; } finally { PostPropertySet("Invent", value); } } }
        }

        public virtual bool ReadyBR
        {
            get { return MyDHO.ReadyBR; }
            set { if (ReadyBR != value) { PrePropertySet("ReadyBR", ReadyBR, value); try { MyDHO.ReadyBR = value; } finally { PostPropertySet("ReadyBR", value); } } }
        }

        public virtual bool Suppress
        {
            get { return MyDHO.Suppress; }
            set { if (Suppress != value) { PrePropertySet("Suppress", Suppress, value); try { MyDHO.Suppress = value; } finally { PostPropertySet("Suppress", value); } } }
        }

        public virtual bool UseOnLineBanking
        {
            get { return MyDHO.UseOnLineBanking; }
            set { if (UseOnLineBanking != value) { PrePropertySet("UseOnLineBanking", UseOnLineBanking, value); try { MyDHO.UseOnLineBanking = value; } finally { PostPropertySet("UseOnLineBanking", value); } } }
        }

        public virtual bool Used
        {
            get { return MyDHO.Used; }
            set { if (Used != value) { PrePropertySet("Used", Used, value); try { MyDHO.Used = value; } finally { PostPropertySet("Used", value); } } }
        }

        public virtual bool UsedLY
        {
            get { return MyDHO.UsedLY; }
            set { if (UsedLY != value) { PrePropertySet("UsedLY", UsedLY, value); try { MyDHO.UsedLY = value; } finally { PostPropertySet("UsedLY", value); } } }
        }

        public virtual bool WageExp
        {
            get { return MyDHO.WageExp; }
            set { if (WageExp != value) { PrePropertySet("WageExp", WageExp, value); try { MyDHO.WageExp = value; } finally { PostPropertySet("WageExp", value); } } }
        }

        public virtual short BankAccountType
        {
            get { return MyDHO.BankAccountType; }
            set { if (BankAccountType != value) { PrePropertySet("BankAccountType", BankAccountType, value); try { MyDHO.BankAccountType = value; } finally { PostPropertySet("BankAccountType", value); } } }
        }

        public virtual short BankSelect
        {
            get { return MyDHO.BankSelect; }
            set { if (BankSelect != value) { PrePropertySet("BankSelect", BankSelect, value); try { MyDHO.BankSelect = value; } finally { PostPropertySet("BankSelect", value); } } }
        }

        /// <summary>
        /// The account's notes.
        /// </summary>
        public virtual string AcctNotes
        {
            get { return MyDHO.AcctNotes; }
            set { if (AcctNotes != value) { PrePropertySet("AcctNotes", AcctNotes, value); try { MyDHO.AcctNotes = value; } finally { PostPropertySet("AcctNotes", value); } } }
        }

        /// <summary>
        /// The bank account number (online banking); stored as its text.
        /// </summary>
        public virtual BankAccount BankAcctNumber
        {
            // A BankAccount is wrapped around the stored text on each read; the setter compares
            // and stores only that text.
            get { return new BankAccount(MyDHO.BankAcctNumber); }
            set { if (MyDHO.BankAcctNumber != value.BankAccountNumber) { PrePropertySet("BankAcctNumber", MyDHO.BankAcctNumber, value.BankAccountNumber); try { MyDHO.BankAcctNumber = value.BankAccountNumber; } finally { PostPropertySet("BankAcctNumber", value.BankAccountNumber); } } }
        }

        /// <summary>
        /// The bank's transit number (online banking); stored as its text.
        /// </summary>
        public virtual BankID BankTransitNumber
        {
            // Same pattern as BankAcctNumber: a new BankID on each read, with only its text
            // stored.
            get { return new BankID(MyDHO.BankTransitNumber); }
            set { if (MyDHO.BankTransitNumber != value.BankTransitNumber) { PrePropertySet("BankTransitNumber", MyDHO.BankTransitNumber, value.BankTransitNumber); try { MyDHO.BankTransitNumber = value.BankTransitNumber; } finally { PostPropertySet("BankTransitNumber", value.BankTransitNumber); } } }
        }

        public virtual bool DoBudget
        {
            get { return MyDHO.DoBudget; }
            set { if (DoBudget != value) { PrePropertySet("DoBudget", DoBudget, value); try { MyDHO.DoBudget = value; } finally { PostPropertySet("DoBudget", value); } } }
        }

        /// <summary>
        /// The next cheque number for payments (and payroll when SamePmtPrlCheque is set).
        /// </summary>
        public virtual int NextChequeNum
        {
            get { return MyDHO.NextChequeNum; }
            set { if (NextChequeNum != value) { PrePropertySet("NextChequeNum", NextChequeNum, value); try { MyDHO.NextChequeNum = value; } finally { PostPropertySet("NextChequeNum", value); } } }
        }

        /// <summary>
        /// The next payroll cheque number, when payroll has its own series.
        /// </summary>
        public virtual int NxtPrlChk
        {
            get { return MyDHO.NxtPrlChk; }
            set { if (NxtPrlChk != value) { PrePropertySet("NxtPrlChk", NxtPrlChk, value); try { MyDHO.NxtPrlChk = value; } finally { PostPropertySet("NxtPrlChk", value); } } }
        }

        public virtual int CompId
        {
            get { return MyDHO.CompId; }
            set { if (CompId != value) { PrePropertySet("CompId", CompId, value); try { MyDHO.CompId = value; } finally { PostPropertySet("CompId", value); } } }
        }

        /// <summary>
        /// The next deposit slip number of a bank account.
        /// </summary>
        public virtual int NextDSNum
        {
            get { return MyDHO.NextDSNum; }
            set { if (NextDSNum != value) { PrePropertySet("NextDSNum", NextDSNum, value); try { MyDHO.NextDSNum = value; } finally { PostPropertySet("NextDSNum", value); } } }
        }

        public virtual short ChequeDateFormatPayment
        {
            get { return MyDHO.ChequeDateFormatPayment; }
            set { if (ChequeDateFormatPayment != value) { PrePropertySet("ChequeDateFormatPayment", ChequeDateFormatPayment, value); try { MyDHO.ChequeDateFormatPayment = value; } finally { PostPropertySet("ChequeDateFormatPayment", value); } } }
        }

        public virtual short ChequeDateFormatPayroll
        {
            get { return MyDHO.ChequeDateFormatPayroll; }
            set { if (ChequeDateFormatPayroll != value) { PrePropertySet("ChequeDateFormatPayroll", ChequeDateFormatPayroll, value); try { MyDHO.ChequeDateFormatPayroll = value; } finally { PostPropertySet("ChequeDateFormatPayroll", value); } } }
        }

        public virtual bool SamePmtPrlCheque
        {
            get { return MyDHO.SamePmtPrlCheque; }
            set { if (SamePmtPrlCheque != value) { PrePropertySet("SamePmtPrlCheque", SamePmtPrlCheque, value); try { MyDHO.SamePmtPrlCheque = value; } finally { PostPropertySet("SamePmtPrlCheque", value); } } }
        }

        #endregion

        #region Methods

        public override SimplyEntity CreateInstance()
        {
            return new Account();
        }

        protected override EntityDHO CreateDHO()
        {
            return new AccountDHO();
        }

        /// <summary>
        /// Reads the account by its internal id or, when only its number is known, by number.
        /// </summary>
        public override bool Load()
        {
            // For example, after new Account(acctNum) the id is 0 and the number is not, so the
            // account is read by number. After new Account(5) it is read by id 5, and when both
            // are 0 the id path runs with 0.
            if (MyDHO.ID == 0 && MyDHO.AcctNum != 0)
                return ReadAccountByAcctNum(AcctNum);
            return Load(MyDHO.ID);
        }

        public bool Load(int id)
        {
            // TryLoad returns false instead of throwing when no row has the key.
            bool success = base.TryLoad(new KeyInfo<int>(id));
            if (success)
            {
                // A single notification with an empty property name follows a successful read,
                // instead of one notification per field.
                PostPropertySet("", null);
            }
            return success;
        }

        /// <summary>
        /// Reads the account with the given number; false if there is none.
        /// </summary>
        public bool Load(IAcctNum acctNum)
        {
            // This goes through ReadAccountByAcctNum, so unlike Load(int) it sends no empty-name
            // PostPropertySet after a successful read.
            return ReadAccountByAcctNum(acctNum);
        }

        protected override Entity NewBasedOnCurrent()
        {
            // The new instance reads its data from the database by this account's key.
            Account newInst = new Account();
            // The copy is read by this account's key into a fresh instance, so unsaved edits on
            // this instance are not carried into it.
            newInst.Load(this.DHO.Key);
            return newInst;
        }

        /// <summary>
        /// Reads the account with the given number (the lId unique key); false if there is none.
        /// </summary>
        public bool ReadAccountByAcctNum(IAcctNum acctNum)
        {
            // The number is wrapped as a unique-key lookup; a failed lookup returns false.
            return TryLoad(new KeyInfo<KeyInfoWrapper.AcctNumKey>(new KeyInfoWrapper.AcctNumKey(acctNum.AcctNumAsID)));
        }

        /// <summary>
        /// Reads the account with the given number, which must exist.
        /// </summary>
        public void ReadAccountByAcctNumExists(IAcctNum acctNum)
        {
            // The base Load is used here instead of TryLoad, and nothing is returned, so reporting
            // a missing account is left to the base class.
            Load(new KeyInfo<KeyInfoWrapper.AcctNumKey>(new KeyInfoWrapper.AcctNumKey(acctNum.AcctNumAsID)));
        }

        /// <summary>
        /// The departments this account is linked to.
        /// </summary>
        public virtual IBasicList GetDepartmentNodes()
        {
            // When the company has no departments, an empty list is returned without scanning.
            BasicList<AccountDept> nodes = new BasicList<AccountDept>();
            if (!CompOther.Instance.HasDepartments)
                return nodes;
            // A department is added once for every one of its nodes that matches, so a department
            // with two matching nodes appears twice.
            foreach (AccountDept dept in Departments.Instance.Settings)
            {
                foreach (AcctDeptNode node in dept.AcctDeptNodes)
                {
                    // Nodes are matched on the internal ID, not the account number, so the account
                    // must already have its id.
                    if (node.AcctIntId == ID)
                        nodes.Add(dept);
                }
            }
            return nodes;
        }

        public string GetAcctNumAndDesc(bool showNum)
        {
            // An invalid number yields an empty string even when a description exists.
            if (!AcctNum.IsValid())
                return "";
            // Name is used when the language is English and NameAlt otherwise.
            string desc = SimplyLanguage.Instance.UseEnglish() ? Name : NameAlt;
            // With showNum true the result is the number's text, one space, then the description;
            // with false it is the description alone.
            return showNum ? AcctNum.ToString() + " " + desc : desc;
        }

        public string GetAcctNumAndDesc()
        {
            // The default follows the company's AcctInTrn setting, while DisplayStringInReport
            // follows AcctInRpt.
            return GetAcctNumAndDesc(CompOther.Instance.AcctInTrn);
        }

        public bool IsInventAccount()
        {
            return Invent;
        }

        /// <summary>
        /// Posted to this year or last year.
        /// </summary>
        public bool IsAccountUsed()
        {
            return Used || UsedLY;
        }

        public bool IsLinkedAccount()
        {
            return LinkedAccounts.Instance.IsLinkedAccount(AcctNum);
        }

        public bool IsForeignAccount()
        {
            // Currency is looked up by id, and the account counts as foreign when that currency is
            // not the home one.
            return !Currency.IsHome;
        }

        /// <summary>
        /// A postable account of a bank or cash class.
        /// </summary>
        public bool IsBankCashClassType()
        {
            // The number, type and class are all passed, so the answer depends on the company's
            // account ranges and not on this entity alone.
            return AccountRanges.Instance.IsAcctBankCashType(AcctNum, AccountType, AcctClass);
        }

        /// <summary>
        /// A start or current balance, in home or foreign currency, this year.
        /// </summary>
        public bool HasAnyBalanceThisYear()
        {
            // The || chain stops at the first non-zero balance; the foreign getters further along
            // each do a currency lookup.
            return StartBalance.NotZero() || CurrentBalance.NotZero()
                || FrgnStartBalance.NotZero() || FrgnCurrentBalance.NotZero();
        }

        public bool HasAnyBalanceLastYear()
        {
            return StartBalanceLY.NotZero() || CurrentBalanceLY.NotZero()
                || FrgnStartBalanceLY.NotZero() || FrgnCurrentBalanceLY.NotZero();
        }

        public bool HasAnyBalance()
        {
            // This year is tested first, and last year only when every balance for this year is
            // zero.
            return HasAnyBalanceThisYear() || HasAnyBalanceLastYear();
        }

        public bool IsAnyVendorUsingAcct()
        {
            // The check runs in the data service against the account number, not the internal id.
            return Sage.Simply.DataAccess.Custom.AccountDataService.AnyVendorUsingAcct(AcctNum);
        }

        public bool IsAnyCustomerUsingAcct()
        {
            return Sage.Simply.DataAccess.Custom.AccountDataService.AnyCustomerUsingAcct(AcctNum);
        }

        public bool IsAnyEmployeeUsingAcct()
        {
            // The employee check goes through a country factory, so which data service answers
            // depends on the country setup.
            return Support.CountryFactoryDomainData.Instance.CreateEmployeeDataService().IsAnyEmployeeUsingAcct(AcctNum);
        }

        /// <summary>
        /// Sets a new start balance; the current balance, which includes it, moves by the same
        /// difference.
        /// </summary>
        public void AdjustStartBalance(Money newStartBalance)
        {
            // The difference must be taken before StartBalance changes. For example, start 100,
            // current 400, new start 150 gives a difference of 50, so start becomes 150 and
            // current becomes 450.
            Money difference = new Money(newStartBalance.Amount - StartBalance.Amount, CurrentBalance.Currency);
            StartBalance = newStartBalance;
            // The start and current balances are set in two property sets, so two notifications
            // fire.
            CurrentBalance = CurrentBalance + difference;
        }

        /// <summary>
        /// Sets a new foreign start balance; the foreign current balance moves by the same
        /// difference.
        /// </summary>
        public void AdjustFrgnStartBalance(Money newStartBalance)
        {
            // The difference is expressed in the account's own currency; for example, foreign
            // start 20, current 80, new start 5 gives -15, leaving current at 65.
            Money difference = new Money(newStartBalance.Amount - FrgnStartBalance.Amount, Currency);
            FrgnStartBalance = newStartBalance;
            FrgnCurrentBalance = FrgnCurrentBalance + difference;
        }

        /// <summary>
        /// Marks the account with the given number as posted to; false if it cannot be read or
        /// locked.
        /// </summary>
        public bool MarkAccountAsUsed(IAcctNum acctNum)
        {
            // The read replaces whatever this instance held before with the account that has the
            // given number.
            if (!ReadAccountByAcctNum(acctNum))
                return false;
            // An account already marked as used returns true without taking a lock.
            if (Used)
                return true;
            // The lock comes before the clone, so no change is made when the lock fails.
            if (!Lock())
                return false;
            // The clone keeps the state from before the change, and UpdateLedgerAndList receives
            // it as the original.
            Account original = Clone() as Account;
            Used = true;
            UpdateLedgerAndList(original);
            return true;
        }

        /// <summary>
        /// The next payment cheque number of the account with the given number; 0 if there is
        /// no such account.
        /// </summary>
        public int GetNextChequeNum(IAcctNum acctNum)
        {
            // The read also loads this instance with that account, and 0 stands for not found.
            if (!ReadAccountByAcctNum(acctNum))
                return 0;
            return NextChequeNum;
        }

        public Money GetCurrentBalance()
        {
            return CurrentBalance;
        }

        public Money GetCurrentBalanceLY()
        {
            return CurrentBalanceLY;
        }

        /// <summary>
        /// The classes an account of this number's group can take.
        /// </summary>
        public ListItemCollection GetAccountClassList()
        {
            // The account group comes from the number's range, and the selectable classes come
            // from that group.
            return AccountRanges.Instance.GetAccountGroup(AcctNum).GetClassesDataSource();
        }

        /// <summary>
        /// The number is a valid account number within the company's account ranges.
        /// </summary>
        public bool CheckAcctNum(IAcctNum acctNum)
        {
            // The range test runs only when the number is valid, because && short-circuits.
            return acctNum.IsValid() && AccountRanges.Instance.IsAcctInValidRange(acctNum);
        }

        /// <summary>
        /// A linked account keeps its class: the user is told so, and true is returned.
        /// </summary>
        public bool IsLinkAcctNoClassChgWarn()
        {
            // The alert fires only for a linked account; a true result means the caller should
            // refuse the class change.
            if (!IsLinkedAccount())
                return false;
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRT_ALERT_ID,
                SimplyLanguage.Instance.GetString("Alert", "ALRTNOTACCTCLSCHANGE")));
            return true;
        }

        /// <summary>
        /// A used foreign-currency bank or cash account keeps its class once multiple currencies
        /// are on.
        /// </summary>
        public bool PreventChange()
        {
            // The company setting is checked first, so when multiple currencies are off none of
            // the account lookups run.
            return CompOther.Instance.UseMultiCurr && IsAccountUsed() && !Currency.IsHome && IsBankCashClassType();
        }

        /// <summary>
        /// The group (asset, liability, ...) the account's number falls in.
        /// </summary>
        public AccountGroup GetAccountGroup()
        {
            return AccountRanges.Instance.GetAccountGroup(AcctNum);
        }

        /// <summary>
        /// The account as reports name it: its number (when reports show account numbers) and description.
        /// </summary>
        public string DisplayStringInReport
        {
            // The setting is read on every access, so a change to AcctInRpt shows up at once.
            get { return GetAcctNumAndDesc(CompOther.Instance.AcctInRpt); }
        }

        /// <summary>
        /// Returns the count of all accounts
        /// </summary>
        /// <returns>The count if successful, or 0 if an exception was thrown and no transaction</returns>
        public static long CountAll()
        {
            long returnVal = 0;

            try
            {
                // The count runs on the shared global operation of the ConnectionManager.
                returnVal = AccountDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the error is rethrown unchanged with throw, so the code
                // that owns the transaction sees the failure.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    // Outside a transaction the error goes to DomainExceptionHandler, which may
                    // itself throw; only if it returns does the count stay 0.
                    DomainExceptionHandler.HandleException(ex);
                }
            }

            return returnVal;
        }

        #endregion
    }
}
