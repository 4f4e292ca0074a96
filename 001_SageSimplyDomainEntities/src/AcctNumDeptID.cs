using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    /////
    /// AcctNumDeptID is used to combine the AcctNum and dept id into a single object so that the key
    /// can be exposed as an IAcctNum and still contain dept information.
    /// 
    public struct AcctNumDeptID : IAcctNum, ICloneable
    {
        /// <summary>
        /// A value type: a copy's DeptID can be changed without affecting the original.
        /// </summary>
        private AcctNum m_acctNum;		// Account number
        private int m_deptID;		// Department ID
        
        /// <summary>
        /// Department 0 means no department. Equals(IAcctNum) treats a plain AcctNum as department
        /// 0, and GetDisplayString shows the account alone.
        /// </summary>
        public AcctNumDeptID(int acctNumAsID)
            : this(acctNumAsID, 0)
        {
        }
        
        public AcctNumDeptID(int acctNumAsID, int deptID)
            : this(new AcctNum(acctNumAsID), deptID)
        {
        }

        public AcctNumDeptID(AcctNum acctNum)
            : this(acctNum,0)
        {
        }
        
        public AcctNumDeptID(AcctNum acctNum, int deptID)
        {
            m_acctNum = acctNum;
            m_deptID = deptID;
        }

        /// <summary>
        /// Department id of the object
        /// </summary>
        public int DeptID
        {
            get
            {
                return m_deptID;
            }
            set
            {
                m_deptID = value;
            }
        }

        public bool DoesAccountLinkToDepartment()
        {
            bool isLinked = false;

            // A linked account counts as linked whatever the department is.
            if (LinkedAccounts.Instance.IsLinkedAccount( this, AcctNum.GetAcctNumComparison()))
                return true;

            // The checks run in order, and the first one that finds a use stops the rest.
            if (
                DepartmentDataService.AnyVendorUsingAcctDeptAsDefExp(m_deptID, this.AcctNumAsID) ||
                DepartmentDataService.AnyCustomerUsingAcctDeptAsDefRev(m_deptID, this.AcctNumAsID) ||
                CountryFactoryDomainData.Instance.CreateEmployeeDataService().AnyEmployeeUsingAcctDeptAsDefWage(m_deptID, AcctNumAsID) ||
                DepartmentDataService.AnyInventUsingAcctDeptAsAsset(m_deptID, AcctNumAsID) ||
                DepartmentDataService.AnyInventUsingAcctDeptAsBOM(m_deptID, AcctNumAsID) ||
                DepartmentDataService.AnyInventUsingAcctDeptAsExp(m_deptID, AcctNumAsID) ||
                DepartmentDataService.AnyInventUsingAcctDeptAsRev(m_deptID, AcctNumAsID) ||
                DepartmentDataService.AnyInventUsingAcctDeptAsVar(m_deptID, AcctNumAsID) ||
                DepartmentDataService.FindCreditWithDeptAndAcct(m_deptID, AcctNumAsID)
                )
            {
                isLinked = true;
            }

            return isLinked;
        }
        /// <summary>
        /// Check AcctNum to modules tables for department accounts that are linked.
        /// This is used to verify if department account is linked or not.
        /// This was written to support FindDeptList::FormActivated
        /// </summary>
        /// <returns></returns>
        public bool IsDepartmentUsedByModules()
        {
            bool isLinked = false;

            // An account-level link counts only when the account is payables, receivables or
            // regular wage and that module actually uses the department.
            if (
                (LinkedAccounts.Instance.AccountPayable.EqualsNumAsID(this) && DepartmentDataService.AnyVendorUsingDept(m_deptID))
                ||
                (LinkedAccounts.Instance.AccountReceivable.EqualsNumAsID(this) && DepartmentDataService.AnyCustomerUsingDept(m_deptID)) ||
                (IncomePrlSettings.Instance.RegularWage.EqualsNumAsID(this) && CountryFactoryDomainData.Instance.CreateEmployeeDataService().AnyEmployeeUsingDept(m_deptID))
                )
            {
                isLinked = true;
            }

            return isLinked;
        }

        /// <summary>
        /// Utility method used to check for account and department usage
        /// </summary>
        /// <returns></returns>
        public bool IsDepartmentUsedByTransactions()
        {
            AcctDeptRelList oDepAccts = new AcctDeptRelList();
            // Only relations matching both the account and the department; use in either this or
            // last year counts.
            oDepAccts.SortAndFilter(new AcctDeptRelByIdsFilter(AcctNumAsID, m_deptID));

            foreach (AcctDeptRel oDepAcctRel in oDepAccts)
            {
                if (oDepAcctRel.UsedLY || oDepAcctRel.UsedTY)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Override for Equals which compares AcctNumAsID and DeptID of two AcctNumDeptID objects
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            //objects must be the same type
            if (!(obj is AcctNumDeptID))
                return false;

            // The cast follows the type test. Only the account number and the department are
            // compared.
            AcctNumDeptID p = (AcctNumDeptID)obj;
            return (this.AcctNumAsID == p.AcctNumAsID) && (DeptID == p.DeptID);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// AcctNum as integer
        /// </summary>
        public int AcctNumAsID
        {
            get
            {
                return m_acctNum.AcctNumAsID;
            }
            set
            {
                m_acctNum.AcctNumAsID = value;
            }
        }

        /// <summary>
        /// Return display string for combined accounts and department. Returns display
        /// string in form the ACCT - name or ACCT - DEPT - Name
        /// </summary>
        /// <returns></returns>
        public string GetDisplayString()
        {
            // A record is expected to exist for the account; its DeptNodes are read without a null
            // check.
            AccountListRec acctRec = AccountListRecMgr.Instance.GetRecByAcctNum(m_acctNum);

            if (m_deptID != 0)
            {
                foreach (AccountDept acctDept in acctRec.DeptNodes)
                {
                    if (acctDept.ID == m_deptID)
                        return new ListItemAcctDept(acctRec, acctDept).DisplayString;
                }

                // If we reached this point then we failed to find the dept id in the valid dept nodes list
                Debug.Fail("Invalid department ID");
                // Debug.Fail stops only debug builds; release builds return an empty string here.
                return "";
            }
            else
                return acctRec.DisplayString;
        }

        /// <summary>
        /// Return combined string of account number and department code, seperated by a dash, if a department exists.
        /// </summary>
        /// <returns></returns>
        public string GetNumberString()
        {
            string sAcctDept = m_acctNum.ToString();
            AccountListRec oAcctRec = AccountListRecMgr.Instance.GetRecByAcctNum(m_acctNum);

            foreach (AccountDept oAcctDepts in oAcctRec.DeptNodes)
            {
                // Appends " - " and the department code. With no matching department, the account
                // number stands alone.
                if (oAcctDepts.ID == m_deptID)
                    sAcctDept = sAcctDept + " - " + oAcctDepts.DeptCode;
            }

            return sAcctDept;
        }

        /// <summary>
        /// Return combined string of account description and department description, seperated by a dash, if a department exists.
        /// </summary>
        /// <returns></returns>
        public string GetDescriptionString()
        {
            // The account name is looked up through this value; the department text comes from the
            // record for m_acctNum.
            string depDescrip = AccountListRecMgr.Instance.GetRecByAcctNum(this).NameInCurrentLanguage;
            AccountListRec acctRec = AccountListRecMgr.Instance.GetRecByAcctNum(m_acctNum);

            foreach (AccountDept acctDept in acctRec.DeptNodes)
            {
                if (acctDept.ID == m_deptID)
                    depDescrip = depDescrip + " - " + acctDept.DeptDescInCurrentLang;
            }

            return depDescrip;
        }

        public bool IsValid()
        {
            return this.m_acctNum.IsValid();
        }

        #region ICloneable Members

        public object Clone()
        {
            // The clone is rebuilt from the two ids.
            return new AcctNumDeptID(AcctNumAsID, DeptID);
        }

        #endregion

        #region IAcctNum Members

        public bool Equals(IAcctNum acctNum)
        {
            bool ret = (AcctNumAsID == acctNum.AcctNumAsID);
            if (!ret) return false;
            // A plain AcctNum matches only when no department is set. Any other implementer is
            // treated as an AcctNumDeptID.
            if (acctNum is AcctNum) return DeptID == 0;
            return DeptID == ((AcctNumDeptID)acctNum).DeptID;
        }

        public bool EqualsNumAsID(IAcctNum acctNum)
        {
            // Compares the account number only and ignores the department.
            return (AcctNumAsID == acctNum.AcctNumAsID);
        }

        #endregion

    }
}
