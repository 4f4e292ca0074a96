using System;
using System.Collections.Generic;
using System.Linq;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using System.Reflection;
using Sage.Simply.InteropToLegacy;
using System.Data.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Eudora LinkedAccounts class
    /// Since the LinkedAccounts setting is kept in two rows in the tLnkAcct SQL server table,
    /// and the framework is designed to have one-entity-one-row-of-the-table, this necessitates
    /// that we combine two entity-style LinkedAccountsLines together into one batch-behavior-style
    /// collective LinkedAccounts. We did this by changing the CreateEntity method to create a special
    /// entity class LinkedAccountsLine (a DataAccessEx object).
    /// 
    /// The Instance is created through a LinkedAccounts object that contains the connection between 
    /// AccountLine and DeptLine (the two individual LinkedAccountsLine). 
    /// </summary>
    public class LinkedAccounts : CompanySettingCollection, ICloneable
    {
        #region Fields
        /// <summary>Single instance of linked accounts for Accounts Receivable and Accounts Payable.</summary>
        private static LinkedAccounts m_instance = null;
        #endregion

        #region Constructors
        public LinkedAccounts()
        {
        }
        #endregion

        #region Entity Data Properties (All accounts and auditstamps).

        #region AccountLine property and DeptLine property
        /// <summary>private property that returns the tLnkAcct account entity cast as the derived type</summary>
        private LinkedAccountsLine AccountLine
        {
            get
            {
                // The account line is always at index 0 of the list, and the department line is at
                // index 1; every property below reads and writes both.
                return LinkedAccountsLineList[0];
            }
        }

        /// <summary>
        /// private property that returns the tLnkAcctDept entity cast as the derived type
        /// </summary>
        private LinkedAccountsLine DeptLine
        {
            get
            {
                // Index 1 holds the department IDs that pair with the account IDs at index 0,
                // field for field.
                return LinkedAccountsLineList[1];
            }
        }
        #endregion

        /// <summary>
        /// property that exposes the audit stamp for accessing. To reduce confusion, presently only one audit stamp is created since the LinkedAccountsLine
        /// structure don't give individual audit stamps in case the underlying data are not kept in sync. (accounts vs department entities)
        /// </summary>
        public AuditStamp AuditStamp
        {
            get
            {
                // The assert fires when the two revisions are equal, so the message is shown for
                // the matching case; only AccountLine's stamp is returned either way.
                SimplyAssert.IsTrue(AccountLine.Revision != DeptLine.Revision,
                    "The Audit Stamp for Account Line and Department Line in tLnkAcct are inconsistent.");
                return AccountLine.AuditStamp;
            }
            set
            {
                // The setter writes the same stamp to both lines so the account row and the
                // department row are saved together.
                AccountLine.AuditStamp = value;
                DeptLine.AuditStamp = value;
            }
        }
        #endregion

        #region Convenient Properties for getting and setting IAcctNum accounts based on account ID and department ID
        /// <summary>
        /// property that returns and sets the IAcctNum for bank linked payable
        /// </summary>
        public IAcctNum BankLinkedPayable
        {
            get
            {
                // Each account property joins the account ID from AccountLine with the department
                // ID from DeptLine under the same field name, so both lines must stay in step.
                return CreateAcctNum(AccountLine.AcNcashV, DeptLine.AcNcashV);
            }
            set
            {
                // Setting one of these properties writes the account ID to AccountLine and its
                // department to DeptLine; a null value throws before either line changes.
                AccountLine.AcNcashV = value.AcctNumAsID;
                DeptLine.AcNcashV = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for bank linked receivable
        /// </summary>
        public IAcctNum BankLinkedReceivable
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNcashC, DeptLine.AcNcashC);
            }
            set
            {
                AccountLine.AcNcashC = value.AcctNumAsID;
                DeptLine.AcNcashC = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for bank linked payroll.
        /// </summary>
        public IAcctNum BankLinkedPayroll
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNcashE, DeptLine.AcNcashE);
            }
            set
            {
                AccountLine.AcNcashE = value.AcctNumAsID;
                DeptLine.AcNcashE = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for account receivable
        /// </summary>
        public IAcctNum AccountReceivable
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNaccRec, DeptLine.AcNaccRec);
            }
            set
            {
                AccountLine.AcNaccRec = value.AcctNumAsID;
                DeptLine.AcNaccRec = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for account payable
        /// </summary>
        public IAcctNum AccountPayable
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNaccPay, DeptLine.AcNaccPay);
            }
            set
            {
                AccountLine.AcNaccPay = value.AcctNumAsID;
                DeptLine.AcNaccPay = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for advanced from employees
        /// </summary>
        public IAcctNum AcNholOwe
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNholOwe, DeptLine.AcNholOwe);
            }
            set
            {
                AccountLine.AcNholOwe = value.AcctNumAsID;
                DeptLine.AcNholOwe = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for taxable tip payable
        /// </summary>
        public IAcctNum AcNqTipPy
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNqTipPy, DeptLine.AcNqTipPy);
            }
            set
            {
                AccountLine.AcNqTipPy = value.AcctNumAsID;
                DeptLine.AcNqTipPy = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for retained earning
        /// </summary>
        public IAcctNum RetainedEarning
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNretErn, DeptLine.AcNretErn);
            }
            set
            {
                AccountLine.AcNretErn = value.AcctNumAsID;
                DeptLine.AcNretErn = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for current earning
        /// </summary>
        public IAcctNum CurrentEarning
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNcurErn, DeptLine.AcNcurErn);
            }
            set
            {
                AccountLine.AcNcurErn = value.AcctNumAsID;
                DeptLine.AcNcurErn = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for freight revenue
        /// </summary>
        public IAcctNum AcNFrRev
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNFrRev, DeptLine.AcNFrRev);
            }
            set
            {
                AccountLine.AcNFrRev = value.AcctNumAsID;
                DeptLine.AcNFrRev = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for sales discount
        /// </summary>
        public IAcctNum AcNsalDis
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNsalDis, DeptLine.AcNsalDis);
            }
            set
            {
                AccountLine.AcNsalDis = value.AcctNumAsID;
                DeptLine.AcNsalDis = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for freight expense
        /// </summary>
        public IAcctNum AcNFrExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNFrExp, DeptLine.AcNFrExp);
            }
            set
            {
                AccountLine.AcNFrExp = value.AcctNumAsID;
                DeptLine.AcNFrExp = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for UIC expense
        /// </summary>
        public IAcctNum AcNuicExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNuicExp, DeptLine.AcNuicExp);
            }
            set
            {
                AccountLine.AcNuicExp = value.AcctNumAsID;
                DeptLine.AcNuicExp = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for CPP expense
        /// </summary>
        public IAcctNum AcNcppExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNcppExp, DeptLine.AcNcppExp);
            }
            set
            {
                AccountLine.AcNcppExp = value.AcctNumAsID;
                DeptLine.AcNcppExp = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for QPP expense
        /// </summary>
        public IAcctNum AcNqppExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNqppExp, DeptLine.AcNqppExp);
            }
            set
            {
                AccountLine.AcNqppExp = value.AcctNumAsID;
                DeptLine.AcNqppExp = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for WCB expense
        /// </summary>
        public IAcctNum AcNwcbExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNwcbExp, DeptLine.AcNwcbExp);
            }
            set
            {
                AccountLine.AcNwcbExp = value.AcctNumAsID;
                DeptLine.AcNwcbExp = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for QIP
        /// </summary>
        public IAcctNum AcNqHipEx
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNqHipEx, DeptLine.AcNqHipEx);
            }
            set
            {
                AccountLine.AcNqHipEx = value.AcctNumAsID;
                DeptLine.AcNqHipEx = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for EHT
        /// </summary>
        public IAcctNum AcNehtExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNehtExp, DeptLine.AcNehtExp);
            }
            set
            {
                AccountLine.AcNehtExp = value.AcctNumAsID;
                DeptLine.AcNehtExp = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for ADC
        /// </summary>
        public IAcctNum AcNadcExp
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNadcExp, DeptLine.AcNadcExp);
            }
            set
            {
                AccountLine.AcNadcExp = value.AcctNumAsID;
                DeptLine.AcNadcExp = GetDepartmentID(value);
            }
        }


        /// <summary>
        /// property that returns and sets the IAcctNum for Purchases Discount
        /// </summary>
        public IAcctNum AcNpurDis
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNpurDis, DeptLine.AcNpurDis);
            }
            set
            {
                AccountLine.AcNpurDis = value.AcctNumAsID;
                DeptLine.AcNpurDis = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// property that returns and sets the IAcctNum for Inventory Adjustment
        /// </summary>
        public IAcctNum AcNinvAdj
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNinvAdj, DeptLine.AcNinvAdj);
            }
            set
            {
                AccountLine.AcNinvAdj = value.AcctNumAsID;
                DeptLine.AcNinvAdj = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for track duty when it's implemented
        /// </summary>
        public IAcctNum AcTrackDuty
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNTkDuty, DeptLine.AcNTkDuty);
            }
            set
            {
                AccountLine.AcNTkDuty = value.AcctNumAsID;
                DeptLine.AcNTkDuty = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for track conventional when it's implemented
        /// </summary>
        public IAcctNum AcNTrackConv
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNActCon, DeptLine.AcNActCon);
            }
            set
            {
                AccountLine.AcNActCon = value.AcctNumAsID;
                DeptLine.AcNActCon = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// property that returns and sets the IAcctNum for account in transit
        /// </summary>
        public IAcctNum AcctInTransit
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNinTran, DeptLine.AcNinTran);
            }
            set
            {
                AccountLine.AcNinTran = value.AcctNumAsID;
                DeptLine.AcNinTran = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// Cash Pre Payment account number (R79)
        /// </summary>
        public IAcctNum AcNPrePyCash
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNPrePyC, DeptLine.AcNPrePyC);
            }
            set
            {
                AccountLine.AcNPrePyC = value.AcctNumAsID;
                DeptLine.AcNPrePyC = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// Pre Payment Account Number (R101)
        /// </summary>
        public IAcctNum AcNPrePayment
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNPrePay, DeptLine.AcNPrePay);
            }
            set
            {
                AccountLine.AcNPrePay = value.AcctNumAsID;
                DeptLine.AcNPrePay = GetDepartmentID(value);
            }
        }

        /// <summary>
        /// Pre Payment Account Number (R102)
        /// </summary>
        public IAcctNum AcNPrePaymentPUJ
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNPrePyP, DeptLine.AcNPrePyP);
            }
            set
            {
                AccountLine.AcNPrePyP = value.AcctNumAsID;
                DeptLine.AcNPrePyP = GetDepartmentID(value);
            }
        }
        #region Eudora 4.0 account numbers for US entries for linked accounts
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpAP
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpAP, DeptLine.AcNUExpAP);
            }
            set
            {
                AccountLine.AcNUExpAP = value.AcctNumAsID;
                DeptLine.AcNUExpAP = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpBP
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpBP, DeptLine.AcNUExpBP);
            }
            set
            {
                AccountLine.AcNUExpBP = value.AcctNumAsID;
                DeptLine.AcNUExpBP = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpCP
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpCP, DeptLine.AcNUExpCP);
            }
            set
            {
                AccountLine.AcNUExpCP = value.AcctNumAsID;
                DeptLine.AcNUExpCP = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpDP
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpDP, DeptLine.AcNUExpDP);
            }
            set
            {
                AccountLine.AcNUExpDP = value.AcctNumAsID;
                DeptLine.AcNUExpDP = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpEP
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpEP, DeptLine.AcNUExpEP);
            }
            set
            {
                AccountLine.AcNUExpEP = value.AcctNumAsID;
                DeptLine.AcNUExpEP = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts.
        /// </summary>
        public IAcctNum AcNUExpAE
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpAE, DeptLine.AcNUExpAE);
            }
            set
            {
                AccountLine.AcNUExpAE = value.AcctNumAsID;
                DeptLine.AcNUExpAE = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpBE
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpBE, DeptLine.AcNUExpBE);
            }
            set
            {
                AccountLine.AcNUExpBE = value.AcctNumAsID;
                DeptLine.AcNUExpBE = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpCE
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpCE, DeptLine.AcNUExpCE);
            }
            set
            {
                AccountLine.AcNUExpCE = value.AcctNumAsID;
                DeptLine.AcNUExpCE = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpDE
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpDE, DeptLine.AcNUExpDE);
            }
            set
            {
                AccountLine.AcNUExpDE = value.AcctNumAsID;
                DeptLine.AcNUExpDE = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes.
        /// </summary>
        public IAcctNum AcNUExpEE
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNUExpEE, DeptLine.AcNUExpEE);
            }
            set
            {
                AccountLine.AcNUExpEE = value.AcctNumAsID;
                DeptLine.AcNUExpEE = GetDepartmentID(value);
            }
        }
        
        /// <summary>
        /// Folios US Tax Accrual Accounts, us sales taxes. goes to the 5950 section tLnkAcct.nQipPyExp
        /// </summary>
        public IAcctNum AcNQpipEx
        {
            get
            {
                return CreateAcctNum(AccountLine.AcNQpipEx, DeptLine.AcNQpipEx);
            }
            set
            {
                AccountLine.AcNQpipEx = value.AcctNumAsID;
                DeptLine.AcNQpipEx = GetDepartmentID(value);
            }
        }

        #endregion
        #endregion

        #region LinkedAccountsList properties

        /// <summary>
        /// The settings list cast to its actual type; the setting is used as a collection
        /// holding its own LinkedAccountsLine lines, the account line and the department line.
        /// </summary>
        public LinkedAccountsLineList LinkedAccountsLineList
        {
            get
            {
                return (LinkedAccountsLineList)this.Settings;
            }
        }

        /// <summary>
        /// Single instance of the linked accounts, registered and loaded on first use.
        /// </summary>
        public static LinkedAccounts Instance
        {
            get
            {
                // The instance is created and registered before it loads, and it is cleared again
                // if either step throws, so the next call retries rather than returning a
                // half-loaded object.
                if (m_instance == null)
                {
                    m_instance = new LinkedAccounts();
                    try
                    {
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                        // In shared mode, when settings are not read from the database, the data
                        // sync reload fills this instance in place of LoadSetting.
                        if (SimplySystem.Instance.SharedMode 
                            && !CompanySettingCollection.LoadFromDatabase)
                        {
                            SADataSync.ReloadSNLinkedAccts();
                        }
                        else
                        {
                            m_instance.LoadSetting();
                        }
                    }
                    catch
                    {
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }
        #endregion

        #region Overrides: CreateList, PurgeSetting

        /// <summary>
        /// Overridden to create a list of LinkedAccountsLine entities.
        /// </summary>
        /// <returns></returns>
        public override EntityList CreateEntityList()
        {
            return new LinkedAccountsLineList();
        }

        /// <summary>
        /// Purge the company setting and clears now the list property is obsolete.
        /// </summary>
        public override void PurgeSetting()
        {
            // After a purge the next call to Instance builds and registers a new object.
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A public Clear method allowing to empty the linked account setting list
        /// Created specifically for the legacy CLeareMun and CopyMun method.
        /// </summary>
        public void Clear()
        {
            this.Settings.Clear();
        }

        /// <summary>
        /// Specific Create method is required to create a LinkedAccountsLine or an effective tLnkAcct object.
        /// </summary>
        /// <param name="compId">The company Id</param>
        /// <param name="lineNum">The position(or line number) that determines if it's an account or department line</param>
        /// <returns>LinkedAccountsLine object that is part of both linked account lines in tLnkAcct and tLnkDept</returns>
        public LinkedAccountsLine CreateLinkedAccountLine(int compId, short lineNum)
        {
            return new LinkedAccountsLine(compId, lineNum);
        }

        /// <summary>
        /// Specific Create method is required to create a LinkedAccountsLine or an tLnkAcct object.
        /// </summary>
        /// <returns>LinkedAccountsLine object that is one component of LinkedAccounts,</returns>
        public LinkedAccountsLine CreateLinkedAccountLine()
        {
            return new LinkedAccountsLine();
        }

        /// <summary>
        /// Reload the linked accounts instance
        /// </summary>
        public void ReloadAndLock()
        {
            // The reload comes from data sync or the database, and the list is saved at once.
            if (!CompanySettingCollection.LoadFromDatabase)
            {
                SADataSync.ReloadSNLinkedAccts();
            }
            else
            {
                LoadSetting();
            }
            Settings.Save();
        }

        /// <summary>
        /// returns if an account is in the linked account control accounts list or not. Control Accounts
        /// are the ones that we update the Created By field etc for.
        /// </summary>
        /// <param name="acctNum">the account number to check</param>
        /// <returns></returns>
        public bool IsLinkedControlAccounts(IAcctNum acctNum)
        {
            // Control accounts are AR and AP, the payroll advance receivable, AcNholOwe and both
            // prepayment accounts.
            return IsAcctARAP(new AcctNum(acctNum))
                || acctNum.EqualsNumAsID(IncomePrlSettings.Instance.AdvancedReceivable)
                || acctNum.EqualsNumAsID(AcNholOwe)
                || acctNum.EqualsNumAsID(AcNPrePayment)
                || acctNum.EqualsNumAsID(AcNPrePaymentPUJ);
        }

        /// <summary>
        /// returns if an account is in the bank linked account list or not.
        /// </summary>
        /// <param name="acctNum">the account number to check</param>
        /// <returns></returns>
        public bool IsBankLinkedAccounts(IAcctNum acctNum)
        {
            return BankLinkedPayable.EqualsNumAsID(acctNum)
                || BankLinkedReceivable.EqualsNumAsID(acctNum)
                || BankLinkedPayroll.EqualsNumAsID(acctNum)
                || (CompOther.Instance.UseMultiCurr && AcctNum.IsInForeignBank(acctNum));
        }

        public override object Clone()
        {
            LinkedAccounts retVal = new LinkedAccounts();
            this.CopyTo(retVal);
            return retVal;
        }

        public bool IsLinkedAccount(AcctNum acctNum)
        {
            return IsLinkedAccount(
                acctNum, AcctNum.GetAcctNumIDComparison());
        }

        /// <summary>
        /// returns if an account is linked, but not postable
        /// i.e. bank linked accounts are postable, so it is not included here.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <returns></returns>
        public bool IsLinkedAccountNotPostable(AcctNum acctNum)
        {
            // The bank-linked accounts are left out because they can still be posted to.
            return acctNum.EqualsNumAsID(AccountReceivable)
                || acctNum.EqualsNumAsID(AccountPayable)
                || acctNum.EqualsNumAsID(IncomePrlSettings.Instance.AdvancedReceivable)
                || acctNum.EqualsNumAsID(AcNholOwe)
                || acctNum.EqualsNumAsID(AcNPrePayment)
                || acctNum.EqualsNumAsID(AcNPrePaymentPUJ);
        }

        /// <summary>
        /// main entry to determine if an account is a linked account in all linked account related classes
        /// </summary>
        /// <param name="toCompare">the account number to check</param>
        /// <param name="compare">comparison function, either ID or Num</param>
        /// <returns></returns>
        public bool IsLinkedAccount(Object toCompare, AcctNum.CompareToAcctNum compare)
        {
            bool retVal = false;

            // Non-payroll links are checked first, then income and then deduction settings; the
            // first match returns true.
            retVal = IsNonPrlLinkedAccount(toCompare, compare);
            if (!retVal)
            {
                retVal = IncomePrlSettings.Instance.IsLinkedAccount(
                    toCompare, compare);
            }
            if (!retVal)
            {
                retVal = DeductPrlSettings.Instance.IsLinkedAccount(
                    toCompare, compare);
            }
            return retVal;
        }

        public bool IsAcctARAP(IAcctNum acctNum)
        {
            return acctNum.EqualsNumAsID(AccountReceivable) ||
                acctNum.EqualsNumAsID(AccountPayable);
        }

        public override bool Reload()
        {
            //Nothing to do in not shared mode
            if (!SimplySystem.Instance.SharedMode)
            {
                return true;
            }
            if (!CompanySettingCollection.LoadFromDatabase)
            {
                return SADataSync.ReloadSNLinkedAccts();
            }
            else
            {
                // A database reload also reloads the income and deduction settings, because
                // IsLinkedAccount checks them as well.
                LoadSetting();
                IncomePrlSettings.Instance.LoadSetting();
                DeductPrlSettings.Instance.LoadSetting();
                return true;
            }
        }

        public void ReplaceLinkedAccount(AcctNum oldAcct, AcctNum newAcct)
        {
            // Replacement runs on this object and on both payroll settings, matching what
            // IsLinkedAccount searches.
            ReplaceAccounts(oldAcct, newAcct);
            IncomePrlSettings.Instance.ReplaceLinkedAccount(
                oldAcct, newAcct);
            DeductPrlSettings.Instance.ReplaceLinkedAccount(
                oldAcct, newAcct);
        }

        public void ResetAsUnchanged()
        {
            AccountLine.ResetAsUnchanged();
            DeptLine.ResetAsUnchanged();
        }

        #endregion

        #region private/protected methods
        /// <summary>
        /// replace all the linked account in tLnkAcct
        /// </summary>
        /// <param name="oldAcct"></param>
        /// <param name="newAcct"></param>
        protected void ReplaceAccounts(AcctNum oldAcct, AcctNum newAcct)
        {
            // Every public property typed IAcctNum is treated as a linked account here, so adding
            // a new IAcctNum property makes it replaceable with no other change.
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                if (p.PropertyType == typeof(IAcctNum))
                {
                    IAcctNum accNum = (IAcctNum)p.GetValue(this, null);
                    if (accNum.EqualsNumAsID(oldAcct))
                    {
                        // The new account ID is stored with the department of the old value, so
                        // replacing an account keeps each link's department.
                        p.SetValue(this,
                            CreateAcctNum(newAcct.AcctNumAsID, 
                            GetDepartmentID(accNum)),
                            null);
                    }
                }
            }
        }

        /// <summary>
        /// find if an account is a linked account in LinkAccounts.
        /// </summary>
        /// <param name="toCompare">the account number you want to compare</param>
        /// <param name="compare">the comparison function</param>
        /// <returns></returns>
        protected bool IsNonPrlLinkedAccount(object toCompare,
            AcctNum.CompareToAcctNum compare)
        {
            // This scans the same reflected IAcctNum properties as ReplaceAccounts and returns on
            // the first match, so order does not change the result.
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                if (p.PropertyType == typeof(IAcctNum))
                {
                    IAcctNum accNum = (IAcctNum)p.GetValue(this, null);
                    if (compare(accNum, toCompare))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the department of an IAcctNum
        /// </summary>
        /// <param name="acctNum">the IAcctNum in question.</param>
        /// <returns>the department id</returns>
        private int GetDepartmentID(IAcctNum acctNum)
        {
            return AcctNum.GetDepartmentID(acctNum);
        }

        /// <summary>
        /// Create the IAcctNum with the account ID and department ID information
        /// </summary>
        /// <param name="acctNum">account ID</param>
        /// <param name="deptID">department ID</param>
        /// <returns>new IAcctNum</returns>
        private IAcctNum CreateAcctNum(Int32 acctNum, Int32 deptID)
        {
            return VersionFactoryDomainData.Instance.CreateAccountNum(acctNum, deptID);
        }

        #endregion
    }

    /// <summary>
    /// Eudora IncomePrlSettings class
    /// </summary>
    public class IncomePrlSettings
        : PayrollSettings
    {
        #region Fields
        /// <summary>Single instance of payroll settings .</summary>
        private static IncomePrlSettings m_instance;
        #endregion

        #region Constructors
        /// <summary>Private constructor to prevent instantiation of the Payroll Setting config.</summary>
        private IncomePrlSettings()
        {
        }
        #endregion

        #region IncomePrlSettings list properties

        public IAcctNum AdvancedReceivable
        {
            get
            {
                // Setting ID 1 is the advance receivable setting.
                return GetPayrollSettingByID(AdvRecSettingID).LinkedAcctNum;
            }
        }

        /// <summary>
        /// Convenient property that returns the account number of the first regualr wage in the Income list.
        /// </summary>
        public IAcctNum RegularWage
        {
            get
            {
                return GetPayrollSettingByID(RegularWageID).LinkedAcctNum;
            }
        }

        /// <summary>
        /// Convenient property for identifying the account ID for advanced receivable.
        /// </summary>
        public int AdvRecSettingID
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Convenient property for getting the setting ID for the first Regular wage type income.
        /// </summary>
        public int RegularWageID
        {
            get
            {
                // A new empty setting is made only to read the regular wage ID.
                IncomePrlSetting setting = CreatePayrollSetting() as IncomePrlSetting;
                return setting.GetRegularWageID();
            }
        }

        public IncomePrlSettingList IncomePrlSettingList
        {
            get
            {
                return (IncomePrlSettingList)this.Settings;
            }
        }
        #endregion

        #region misc properties

        public INCOME_CLASS GetIncomeClassTypeByID(int id)
        {
            return (this.GetPayrollSettingByID(id) as IncomePrlSetting).IncomeType;
        }

        /// <summary>
        /// Determine whether given income id is a user defined income.
        /// </summary>
        /// <param name="incomeID">income id</param>
        /// <returns>True if the id is from 9 to 28, otherwise false.</returns>
        public bool IsUserDefinedIncome(int incomeID)
        {
            // Both ends are inclusive, so 9 and 28 are user defined and 8 and 29 are not.
            return (9 <= incomeID && incomeID <= 28);
        } 
        #endregion

        /// <summary>
        /// Single instance of the payroll income settings, registered and loaded on first use.
        /// </summary>
        public static IncomePrlSettings Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new IncomePrlSettings();
                    try
                    {
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                        if (SimplySystem.Instance.SharedMode
                            && !CompanySettingCollection.LoadFromDatabase)
                        {
                            SADataSync.ReloadSNLinkedAccts();
                        }
                        else
                        {
                            m_instance.LoadSetting();
                        }
                    }
                    catch
                    {
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        #region Overrides

        /// <summary>
        /// Overridden to create a list of IncomePrlSetting entities.
        /// </summary>
        /// <returns></returns>
        public override EntityList CreateEntityList()
        {
            return new IncomePrlSettingList();
        }

        /// <summary>
        /// Purge the company setting and clears now the list property is obsolete.
        /// </summary>
        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }

        public override PayrollSettings GetUIList()
        {
            // Income settings are shown in full, so the instance itself is returned.
            return this;
        }
        #endregion

        #region public methods to provide time to check for a user inputs or during dao load

        public IBasicList GetSystemTypeSettings()
        {
            IBasicList retVal = new BasicList<IncomePrlSetting>();
            foreach (IncomePrlSetting setting in this.Settings)
            {
                // Settings whose displayable type is -1 are left out of the list.
                if (setting.IncomeTypeDisplayable != -1)
                {
                    retVal.Add(setting);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Asks the user to confirm changed income types; if no is clicked,
        /// the income types are reset.
        /// 
        /// Returns false if no is clicked, otherwise true.
        /// </summary>
        /// <returns></returns>
        public override bool SettingsValid()
        {
            // Salary and hourly changes are checked first; designated pay or hour changes are
            // asked about only when neither of those changed.
            if ((IncomeTypeChanged(INCOME_CLASS.INCOME_SALARY)) ||
                (IncomeTypeChanged(INCOME_CLASS.INCOME_HOURLY)))
            {
                if (SimplySystem.Instance.AlertInstance.AskAlert(
                    new SimplyMessage(SimplyMessageId.NONE, 
                        "Setup", "SPRLFLAG")) == AlertResult.NO)
                {
                    // Answering no puts back the income types of the loaded instance, then the
                    // check fails.
                    this.ResetIncomeTypes();
                    return false;
                }
            }
            else if ((IncomeTypeChanged(INCOME_CLASS.INCOME_DESIGNATED_PAY)) ||
                (IncomeTypeChanged(INCOME_CLASS.INCOME_DESIGNATED_HOUR)))
            {
                if (SimplySystem.Instance.AlertInstance.AskAlert(
                    new SimplyMessage(SimplyMessageId.NONE,
                        "Setup", "SPRLFLAG2")) == AlertResult.NO)
                {
                    this.ResetIncomeTypes();
                    return false;
                }
            }

            return true;
        }

        public bool IncomeTypeChanged(INCOME_CLASS incomeClass)
        {
            for (int i = 0; i < Settings.Count; i++)
            {
                IncomePrlSetting mIncomePrlSetting = this.IncomePrlSettingList[i];
                // This object is compared by index with the loaded Instance, so both lists must be
                // the same length and in the same order; when called on Instance itself it never
                // finds a change.
                IncomePrlSetting mIncomePrlSettingIn = Instance.IncomePrlSettingList[i];

                // A change counts only when the type differs and the old or new type is the given
                // class, so moving from salary to hourly matches both checks.
                if ((mIncomePrlSetting.IncomeType != mIncomePrlSettingIn.IncomeType) &&
                    ((mIncomePrlSetting.IncomeType == incomeClass) ||
                        (mIncomePrlSettingIn.IncomeType == incomeClass)))
                {
                    return true;
                }
            }

            return false;
        }

        public void ResetIncomeTypes()
        {
            for (int i = 0; i < Settings.Count; i++)
            {
                IncomePrlSetting mIncomePrlSetting = this.IncomePrlSettingList[i];
                IncomePrlSetting mIncomePrlSettingIn = Instance.IncomePrlSettingList[i];
                mIncomePrlSetting.IncomeType = mIncomePrlSettingIn.IncomeType;
            }
        }

        /// <summary>
        /// Check if user changed anything that requiresn the insurance check
        /// </summary>
        /// <returns></returns>
        public bool CheckForInshrChangesOK()
        {
            if (IncomeInsuranceHrChanged())
            {
                if (SimplySystem.Instance.AlertInstance.AskAlert(
                    new SimplyMessage(SimplyMessageId.NONE,
                        "Setup", "SPRLFLAG3")) == AlertResult.NO)
                {
                    this.ResetInsHrs();
                    return false;
                }
            }
            return true;
        }

        public bool IncomeInsuranceHrChanged()
        {
            for (int i = 0; i < Settings.Count; i++)
            {
                IncomePrlSetting mIncomePrlSetting = this.IncomePrlSettingList[i];
                IncomePrlSetting mIncomePrlSettingIn = Instance.IncomePrlSettingList[i];
                // Only unnamed rows are skipped; the prompt is shown only when insured hours go
                // from on to off, not the other way.
                if (mIncomePrlSetting.Name.Length > 0 && (mIncomePrlSettingIn.InsHr &&
                    !mIncomePrlSetting.InsHr))
                {
                    return true;
                }
            }

            return false;
        }

        public void ResetInsHrs()
        {
            for (int i = 0; i < Settings.Count; i++)
            {
                IncomePrlSetting mIncomePrlSetting = this.IncomePrlSettingList[i];
                IncomePrlSetting mIncomePrlSettingIn = Instance.IncomePrlSettingList[i];
                // Every row's insured hours are restored from the loaded instance, named or not.
                mIncomePrlSetting.InsHr = mIncomePrlSettingIn.InsHr;
            }
        }

        public IncomePrlSetting GetByPayRate(int payRate)
        {
            foreach (IncomePrlSetting setting in this.Settings)
            {
                if (payRate == setting.PayRate)
                {
                    return setting;
                }
            }
            // The first setting with the given pay rate is returned, or null when no setting has
            // it.
            return null;
        }
        #endregion

        public override PayrollSetting CreatePayrollSetting()
        {
            return new IncomePrlSetting();           
        }


        public override object Clone()
        {
            IncomePrlSettings retVal = new IncomePrlSettings();
            this.CopyTo(retVal);
            return retVal;
        }
    }

    /// <summary>
    /// Eudora DeductPrlSettings class
    /// </summary>
    public class DeductPrlSettings
        : PayrollSettings
    {
        #region Fields
        /// <summary>Single instance of payroll settings .</summary>
        private static DeductPrlSettings m_instance;
        #endregion

        #region Constructors
        /// <summary>Private constructor to prevent instantiation of the Payroll Setting config.</summary>
        private DeductPrlSettings()
        {
        }
        #endregion

        /// <summary>
        /// Single instance of the payroll deduction settings, registered and loaded on first use.
        /// </summary>
        public static DeductPrlSettings Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new DeductPrlSettings();
                    try
                    {
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                        if (SimplySystem.Instance.SharedMode
                            && !CompanySettingCollection.LoadFromDatabase)
                        {
                            SADataSync.ReloadSNLinkedAccts();
                        }
                        else
                        {
                            m_instance.LoadSetting();
                        }
                    }
                    catch
                    {
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        #region Overrides

        /// <summary>
        /// Overridden to create a list of DeductPrlSetting entities.
        /// </summary>
        /// <returns></returns>
        public override EntityList CreateEntityList()
        {
            return new DeductPrlSettingList();
        }

        /// <summary>
        /// Purge the company setting and clears now the list property is obsolete.
        /// </summary>
        public override void PurgeSetting()
        {
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            m_instance = null;
        }
        #endregion

        #region deduct settings properties

        public DeductPrlSettingList DeductPrlSettingList
        {
            get
            {
                return (DeductPrlSettingList)this.Settings;
            }
        }
        #endregion

        #region public methods to provide time to check for a user inputs or during dao load

        public override PayrollSettings GetUIList()
        {
            // A new unregistered list holds only the settings that are not system generated; the
            // entries are the same objects, not copies.
            DeductPrlSettings retVal = new DeductPrlSettings();
            foreach (DeductPrlSetting setting in Settings)
            {
                if (!setting.IsSystemGenerated)
                {
                    retVal.Settings.Add(setting);
                }
            }
            return retVal;
        }

        public override bool SettingsValid()
        {
            // Deduction settings have no confirmation step, so they always pass.
            return true;
        }

        public override PayrollSetting CreatePayrollSetting()
        {
            return new DeductPrlSetting();
        }

        #endregion

        public override object Clone()
        {
            DeductPrlSettings retVal = new DeductPrlSettings();
            this.CopyTo(retVal);
            return retVal;
        }
    }
}
