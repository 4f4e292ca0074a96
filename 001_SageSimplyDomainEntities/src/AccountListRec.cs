using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using Sage.Simply;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;


namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// List record class for the account list
    /// </summary>
    public abstract class AccountListRec : ListRec, IAcctForTreeView, ISearchListItem ,IAcctListItem 
    {
        #region --- public properties ---

        [StatusField(false)]
        public AcctNum  AcctNum
        {
            // The account number is stored as its AcctNumAsID in lId, and a new AcctNum is built
            // on every read.
            get { return new AcctNum(MyAccountListRecDHO.lId); }
            set { MyAccountListRecDHO.lId = value.AcctNumAsID;}
        }

        [StatusField(false)]
        public override string  DisplayString
        {
            get { return GetAcctNumAndDesc(); }
        }

        // MCS  Name	sName localized name
        [StatusField(true)]
        public  override string  Name
        {
            get{ return MyAccountListRecDHO.sName;}
            set{ MyAccountListRecDHO.sName  = value;}
        }

        // MCS   NameAlt sNameAlt alternate name
        [StatusField(false)]
        public string NameAlt
        {
            get { return MyAccountListRecDHO.sNameAlt; }
            set { MyAccountListRecDHO.sNameAlt = value; }
        }

        public string NameInCurrentLanguage
        {
            get
            {
                // The English name is used when the language is English, and the alternate name
                // otherwise. The setter follows the same rule.
                if (SimplyLanguage.Instance.UseEnglish())
                    return MyAccountListRecDHO.sName;

                return MyAccountListRecDHO.sNameAlt;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    MyAccountListRecDHO.sName = value;
                else
                    MyAccountListRecDHO.sNameAlt = value;
            }
        }
        // MCS lntrnalId   ID (internal id as surrogate key)
        [StatusField(false)]
        public override int  ID
        {
            get{ return MyAccountListRecDHO.lIntrnalId;}
            set{ MyAccountListRecDHO.lIntrnalId  = value; }
        }

        // MCS  Inactive   bInactive account in-active flag
        [StatusField(true)]
        public override bool  Inactive
        {
            get{ return MyAccountListRecDHO.bInactive;}
            set{ MyAccountListRecDHO.bInactive  = value; }
        }
        // MCS  AccountType  cFunc               account type
        [StatusField(true)]/// when read from db, this needs to be mapping
        public AccountType AccountType
        {
            get {
                // cFunc holds the account type in string form, which is turned into an AccountType
                // on every read.
                return Sage.Simply.Domain.DataTypes.AccountType.CreateAccounType(MyAccountListRecDHO.cFunc); 
            }
            set { MyAccountListRecDHO.cFunc = value.CovertBackToString();}
        }

        //StartBalance   dYts   start balance
        [StatusField(false)]
        public Money StartBalance
        {
            get { return new Money(MyAccountListRecDHO.dYts ); }
            set { MyAccountListRecDHO.dYts= value.Amount; }
        }

        // CurrentBalance  dYtc   current balance
        [StatusField(false)]
        public Money CurrentBalance
        {
            // The current balance is always reported in the home currency, while the foreign
            // balances use the account's Currency.
            get { return new Money(MyAccountListRecDHO.dYtc, Currencies.Instance.GetHomeCurrency()); }
            set { MyAccountListRecDHO.dYtc = value.Amount; }
        }
        
        // MCS  FrgnStartBalance    dForYts  foreign currency start balance
        [StatusField(false)]
        public Money FrgnStartBalance
        {
            get { return new Money(MyAccountListRecDHO.dForYts, Currency); }
            set { MyAccountListRecDHO.dForYts = value.Amount; }
        }

        // FrgnCurrentBalance  dForYtc foreign currency current balance
        [StatusField(false)]
        public Money FrgnCurrentBalance
        {
            get { return new Money(MyAccountListRecDHO.dForYtc, Currency); }
            set { MyAccountListRecDHO.dForYtc = value.Amount; }
        }
        
        // MCS   Used  bUsed used flag 
        [StatusField(true)]
        public  bool  Used
        {
            get{ return MyAccountListRecDHO.bUsed;}
            set{ MyAccountListRecDHO.bUsed=value;}
        }
        
        // MCS   UsedLY  bUsedLY used last year flag 
        [StatusField(true)]
        public  bool  UsedLY
        {
            get{ return MyAccountListRecDHO.bUsedLY;}
            set{ MyAccountListRecDHO.bUsedLY = value;}
        }

        // MCS Credit  bCredit credit flag
        [StatusField(true)]
        public  bool  Credit
        {
            get{ return MyAccountListRecDHO.bCredit;}
            set{ MyAccountListRecDHO.bCredit=value;}
        }
       
        // MCS Invent  bInvent   linked with inventory
        [StatusField(true)]
        public  bool  Invent
        {
            get{ return  MyAccountListRecDHO.bInvent;}
            set{ MyAccountListRecDHO.bInvent=value;}
        }

        // MCS Allocate  bAllocate flag
        [StatusField(true)]
        public  bool  Allocate
        {
            get{ return MyAccountListRecDHO.bAllocate;}
            set{ MyAccountListRecDHO.bAllocate=value;}
        }

        // MCS  DoBRec  bDoBRec bank reconsiliation required
        [StatusField(true)]
        public bool  DoBRec
        {
            get{ return MyAccountListRecDHO.bDoBRec;}
            set{ MyAccountListRecDHO.bDoBRec=value;}
        }
        
        // MCS  ReadyBR bReadyBR  bank reconsiliation in progress
        [StatusField(true)]
        public  bool  ReadyBR
        {
            get{ return MyAccountListRecDHO.bReadyBR;}
            set{ MyAccountListRecDHO.bReadyBR=value;}
        }

        // MCS  UseOLB  bUseOLB used for on-line banking
        [StatusField(true)]
        public  bool  UseOLB
        {
            get{ return MyAccountListRecDHO.bUseOLB;}
            set{ MyAccountListRecDHO.bUseOLB=value;}
        }
        
        // MCS  AcctClass  nAcctClass  account class
        [StatusField(true)]
        public  short  AcctClass
        {
            get{ return MyAccountListRecDHO.nAcctClass;}
            set{ MyAccountListRecDHO.nAcctClass=value;}
        }

        // MCS  Currency  lCurrncyId  currency internal ID
        [StatusField(true)]
        public CurrencyInfo  Currency
        {
            // Only the currency ID is stored, and the CurrencyInfo is looked up from Currencies on
            // every read.
            get{ return Currencies.Instance.GetCurrency(MyAccountListRecDHO.lCurrncyId);}
            set{ MyAccountListRecDHO.lCurrncyId=value.ID;}
        }
        
        // MCS  Suppress  bSuppress  foreign currency status !!!!!!!!!!!warning suppress or bsuppress!!!!!!!
        [StatusField(true)]
        public  bool  Suppress
        {
            get{ return  MyAccountListRecDHO.bSuppress;}
            set{ MyAccountListRecDHO.bSuppress=value;}
        }

        // MCS InvBld  bInvBld inventory build linking flag
        [StatusField(true)]
        public bool InvBld
        {
            get { return MyAccountListRecDHO.bInvBld; }
            set { MyAccountListRecDHO.bInvBld = value; }
        }

        // MCS BRSetOStd   bBRSetOStd  brsetostd
        [StatusField(true)]
        public bool BRSetOStd
        {
            get{ return MyAccountListRecDHO.bBRSetOStd; }
            set{ MyAccountListRecDHO.bBRSetOStd=value;}
        }


        // MCS DispNotes bDispNotes Display account notes when opening a general journal.
        [StatusField(true)]
        public bool DispNotes
        {
            get { return MyAccountListRecDHO.bDispNotes; }
            set { MyAccountListRecDHO.bDispNotes = value; }
        }

        
        // Department IDs assigned to this account
        [StatusField(false)]
        public IBasicList DeptNodes
        {
            get
            {
                // Created the first time it is read, so callers never get null unless null was set
                // explicitly.
                if (m_deptNodes == null)
                {
                    m_deptNodes = new BasicList<AccountDept>();                
                }
                return m_deptNodes;
            }
            set { m_deptNodes = value; }
        }

        [StatusField(false)]
        public string AcctClassString
        {
            get { return AccountRanges.Instance.GetAccountGroup(AcctNum).GetClassString(AcctClass); }
        }

        [StatusField(false)]
        public string AcctNameString
        {
            get 
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return MyAccountListRecDHO.sName;

                return MyAccountListRecDHO.sNameAlt;
            }
        }
        #endregion
        #region --- private data ---

        private  IBasicList  m_deptNodes = null;

        [StatusField(false)]
        public IAccountListRecDHO MyAccountListRecDHO
        {
            // All fields live in the TransientDHO. The cast gives null if that object is not an
            // IAccountListRecDHO.
            get { return TransientDHO as IAccountListRecDHO; }
        }

        #endregion

        #region ---- Cloned from v12 reporting ----
        /// <summary>
        /// Not stored in the DHO. CalculateBalances fills it in, and it keeps its value until the
        /// next calculation.
        /// </summary>
        private Money m_total;

        public Money Total
        {
            get { return m_total; }
            set { m_total = value; }
        }
      

        [StatusField(false)]
        public Money AsAtBalance
        {
            get { return new Money(MyAccountListRecDHO.dYtcAsAt, Currency); }
            set { MyAccountListRecDHO.dYtcAsAt = value.Amount; }
        }
        #endregion
        #region --- Constructor && inherited methods --- 
        public AccountListRec()
        {
            ZeroLstRecord();
        }

        public AccountListRec( TransientDHO dho ) : base(dho) { }

        /// <summary>
        /// Zero the data.
        /// </summary>
        public override void ZeroLstRecord()
        {
            // The subclass clears its database fields first, then the currency is set to the home
            // currency, and then the base record is cleared.
            this.ZeroDBObject();
            Currency = Currencies.Instance.GetHomeCurrency();
            base.ZeroLstRecord();
        }

        /// <summary>
        /// Sets the list rec from the account ledger record
        /// </summary>
        /// <param name="ledgerRec"></param>
        public override void SetFromLedgRec(Object ledgerRec)
        {
            Account account = (Account)ledgerRec;
           
            ID = account.ID;
            AcctNum = account.AcctNum;
            Name = account.Name;
            NameAlt = account.NameAlt;
            Inactive = account.Inactive;
            AccountType = account.AccountType;
            StartBalance = account.StartBalance;
            CurrentBalance = account.CurrentBalance;
            FrgnStartBalance = account.FrgnStartBalance;
            FrgnCurrentBalance = account.FrgnCurrentBalance;
            Used = account.Used;
            UsedLY = account.UsedLY;
            Credit = account.Credit;
            this.Invent = account.Invent;
            InvBld = account.InvBld;
            Allocate = account.Allocate;
            DoBRec = account.DoBRec;
            ReadyBR = account.ReadyBR;
            //OnlineBanking
            UseOLB = account.UseOnLineBanking;
            AcctClass = account.AcctClass;
            Currency = account.Currency;
            Suppress = account.Suppress; // bsuppress, but not foreign currency, warning!!
            // ID is assigned twice in this method. The second assignment has the same value as the
            // first.
            ID = account.ID;
            BRSetOStd = account.BRSetOStd;

            // Department nodes come from the ledger record itself, not from
            // LoadAllAcctDeptIdsToMemory.
            m_deptNodes = ((Account)ledgerRec).GetDepartmentNodes();
        }
        #endregion

       #region --- public methods and helpers( until the code gets mature...) ---

        /// <summary>
        /// Gets the account number and description
        /// </summary>
        /// <param name="numAndDesc">Form the account number and name string.</param>
        /// <param name="showNum">Flag whether to include account number.</param>
        /// <returns>Returns the account's number.</returns>
        public AcctNum GetAcctNumAndDesc(ref string numAndDesc, bool showNum)
        {
            numAndDesc = GetAcctNumAndDesc(showNum);
            return AcctNum;
        }

        /// <summary>
        /// This is a function that depends on global company, so it has nothing to 
        /// do with the AccountListRec.
        /// </summary>
        /// <param name="showNum"></param>
        /// <returns></returns>
        public string GetAcctNumAndDesc(bool showNum)
        {
            string numAndDesc;
            AcctNum acctNum = AcctNum;
            // An invalid account number gives an empty string whatever showNum is.
            if (acctNum.IsValid())
            {
                numAndDesc = NameInCurrentLanguage;
                if (showNum)
                    numAndDesc = AcctNum.ToString() + " " + numAndDesc;
                return numAndDesc;
            }
            else
                return "";
        }
        /// <summary>
        /// Gets the account number and description as set for the company
        /// </summary>
        /// <returns></returns>
        public string GetAcctNumAndDesc()
        {          
            // The number is included only when the company setting AcctInTrn is on, which matches
            // how LedgerRecordExisting parses the text back.
            return GetAcctNumAndDesc(CompOther.Instance.AcctInTrn);
        }
        #endregion

        #region implementation of IAcctForTreeview
        [StatusField(false)]
        public string NumberString
        {
            get { return AcctNum.ToString(); }
        }

        [StatusField(false)]
        public string DescriptionString
        {
            get { return NameInCurrentLanguage; }
        }

        [StatusField(false)]
        public IAcctNum IAcctNum
        {
            get { return AcctNum; }
            // Only the numeric ID is copied, so the stored value does not depend on the IAcctNum
            // passed in.
            set { AcctNum = new AcctNum(value.AcctNumAsID); }
        }

        [StatusField(false)]
        public AccountListRec ListRecord
        {
            get
            { return this; }

        }
        #endregion

        #region --- abstract methods ----
        /// <summary>
        /// Zero the database object associated with this list rec. Do not initialize whatever is 
        /// NOT in the database as well as common to all inherited
        /// </summary>
        protected abstract void ZeroDBObject();
     
        #endregion

        /// <summary>
        /// Account types numbered from 0 in the group order of AccountGroup.SimplyAcctGroup
        /// (asset 0, liability 1, equity 2, income 3, expense 4); only income is named.
        /// </summary>
        public enum AcctType
        {
            Income = (int)AccountGroup.SimplyAcctGroup.AcctGroupRev - 1
        }

    
    }
}
