using System;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.DataTypes;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>
    /// List model whose collection is flat, but each account row is followed by one row per active
    /// department of that account, so an account and its departments always occupy a contiguous run
    /// of positions.
    /// </summary>
    public class AccountDeptsListModel : AccountListModel
    {
        /// <summary>
        /// AccountDeptsListModel is a kind of link list with two layers.
        /// It is much special.
        /// </summary>
        #region default .ctors
        public AccountDeptsListModel()
            : base()
        { }

        public AccountDeptsListModel(IListRecFilter filter)
            : base(filter)
        {
        }
        #endregion

        protected override Type BindingClassType
        {
            get
            {
                return typeof(ListItemAcctDept);
            }
        }

        /// <summary>
        /// The department id represents if a department is applied to the account
        /// in other views.  So the display string we see is the same as the data field we see.
        /// 5-1200 - K101.  5-1200 - KION1
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="deptID"></param>
        /// <returns></returns>
        public string GetDisplayStringBegin(AcctNum acctNum, int deptID)
        {
            // With no department the text is just the account number; otherwise the department
            // code is appended after " - ", as in "5-1200 - K101".
            String displayText = acctNum.ToString();
            if (deptID != 0)
            {
                displayText = displayText + " - " + Sage.Simply.Domain.Entities.Departments.Instance.GetDeptInfoByDeptId(deptID).DeptCode;
            }
            return displayText;
        }

        // interface for view
        public override IAcctNum CreateEmptyKey()
        {
            // Keys for this model carry a department as well as an account number, so matching
            // uses AcctNumDeptID rather than a plain account key.
            return default(AcctNumDeptID);
        }

        /// <summary>
        /// A row matches only when both the account and the department agree; a department id of
        /// zero matches only the plain account row, which has no Department.
        /// </summary>
        protected override bool ItemMatchKey(object item, object key)
        {
            AcctNumDeptID anDept = (AcctNumDeptID)key;
            ListItemAcctDept litem = item as ListItemAcctDept;

            if (litem.IAcctNum.Equals(anDept))
            {
                int ndeptID = AcctNum.GetDepartmentID(anDept);
                if (litem.Department == null && ndeptID == 0)
                    return true;

                if (litem.Department != null && litem.Department.ID == ndeptID)
                    return true;

            }
            return false;
        }

        // this must be used when the windows text is something you typed
        // in the textbox !
        protected override IListItem ConvertToListItem(ListRec listRec, string text) 
        {
            ListItemAcctDept item = null;
            int pos = 0;

            // Searching starts past the add-on row when there is one, so that row is never taken
            // for an account.
            pos = HasAddOnItem ? 1 : 0;      // if list has AddAccount item, increase the start position
            for ( ; pos < ListCollection.Count; pos++)
            {
                if (listRec == ((ListItemAcctDept)ListCollection[pos]).AccountListRec)
                {
                    item = (ListItemAcctDept)ListCollection[pos];
                    break;
                }
            }

            if (item == null)
                return null;

            AccountListRec rec = item.AccountListRec;
            
            // if we didn't find any department
            if (rec.DeptNodes.Count == 0)
                return item;

            // The typed text starts with either the account number or the account name, depending
            // on AcctInTrn, and the department part is whatever follows that prefix.
            int nacctNameLen;
            nacctNameLen = CompOther.Instance.AcctInTrn ? rec.AcctNum.ToString().Length : rec.NameInCurrentLanguage.Length;
            // When the text is no longer than the prefix, no department was typed and the plain
            // account row is returned.
            if (text.Length > nacctNameLen)
            {
                string strDept = text.Substring(nacctNameLen, text.Length - nacctNameLen);
                int index = 0;

                // The separator may be " - " or a bare "-"; the index is moved past whichever is
                // found. If neither is present, IndexOf gives -1, the bump turns it into 0, and
                // the whole remainder is used.
                index = strDept.IndexOf(" - ");
                if (index == -1)
                {
                    index = strDept.IndexOf("-");
                    index = index + 1;
                }
                else
                    index = index + 3;

                strDept = strDept.Substring(index).TrimEnd();
                // In number mode only the first four characters are compared against the
                // department code.
                if (CompOther.Instance.AcctInTrn && strDept.Length > 4)
                    strDept = strDept.Substring(0, 4);

                // The department rows sit directly after the account row at pos, so the scan
                // starts at pos+1 and stops at the first row that is not a department row of
                // this account.
                for (int i = pos + 1; i < ListCollection.Count; i++)
                {

                    ListItemAcctDept subItem = (ListItemAcctDept)ListCollection[i];
                    if (subItem.AccountListRec != rec || subItem.Department == null)
                        break;
                    if (CompOther.Instance.AcctInTrn)
                    {
                        if (strDept.IndexOf(subItem.Department.DeptCode.ToString()) == 0)
                            return subItem;

                    }
                    else
                    {

                        // In name mode the department description is compared ignoring case.
                        if (string.Compare(strDept, subItem.Department.DeptDescInCurrentLang, true) == 0)
                            return subItem;
                    }

                }

            }
      
            return item;
        }


        /// <summary>
        /// Removes the account row at index together with every following row that shares its ID,
        /// which covers all of its department rows. The row at index is removed repeatedly because
        /// each removal shifts the next row into that slot.
        /// </summary>
        protected override void RemoveRecordAtPosition(ListRec listRec, int index)
        {

            //when we change name, we need re-sort it.
            //we need remove the corresponding item, but the dept may have been changed.
            //so <[., index]> may not highlight the corresponding item.
            int end = index;
            end = index;
            for(; end < ListCollection.Count; end++)
            {
                if ((ListCollection[end] as ListItemAcctDept).ID != listRec.ID)
                    break;
            }

            end--;
            for (int i = end; i >= index; i--)
                ListCollection.RemoveAt(index);
        }

        /// <summary>
        /// this is to find the selected listRec, if the listRec is inside list. Also get the position of it
        /// </summary>
        /// <param name="listRec"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        protected override bool IsRecordInList(ListRec listRec, ref int index)
        {
            // On success, index is the position of the first row for the record, which is the
            // account row itself. On failure, index ends at the collection count.
            index = 0;
            foreach (IListItem item in ListCollection )
            {
                ListItemAcctDept litem = item as ListItemAcctDept;
                if (litem != null)
                {
                    if (litem.AccountListRec.ID == listRec.ID)
                    {
                        return true;
                    }
                }
                index++;
            }

            return false;
        }


        /// <summary>
        /// The record is inserted at the position sorted by its display string, and its department
        /// rows are inserted right after it so the run stays contiguous.
        /// </summary>
        protected override bool FillInNewListRec(ListRec listRec)
        {
            if (!Filter.IsValidListRecToFill(listRec))
                return false;

            AccountListRec acctRec = (AccountListRec)listRec;

            // calculate the display string will make account-deptID pair.
            ListItemAcctDept item = new ListItemAcctDept(acctRec);

            // so the ndx will be always found. If the departmentID is wrong,
            // UI error will happen because of index out of range.
            int ndx = base.FindNdxByDisplayString(item);

            InsertOneRecordIntoCollection(acctRec, ndx);

            return true;
        }


        /// <summary>
        /// Appends the account row and then one row per active department. It returns the appended
        /// row whose account key equals the selected item's key, or null if there is none; a later
        /// match overwrites an earlier one.
        /// </summary>
        protected override IListItem AddOneRecordIntoCollection(ListRec listRec, IListItem selected)
        {
            // I will add it to the list in any way but if the first account->dept
            // happened to be the selected one, I will mark the selected one with this var

            AccountListRec acctRec = (AccountListRec)listRec;
            ListItemAcctDept deptItem = null;
            ListItemAcctDept searchForItem = null;

            if (selected != null)
            {
                deptItem = (ListItemAcctDept)selected;
            }

            ListItemAcctDept itemToAdd = new ListItemAcctDept(acctRec);

            ListCollection.Add(new ListItemAcctDept(acctRec));

            // decide if we need to return one list item as the searched item
            if (deptItem != null && 
                deptItem.IAcctNum.Equals(itemToAdd.IAcctNum))
            {
                searchForItem = itemToAdd;
            }

            // An account with no department nodes contributes only its own row.
            if (acctRec.DeptNodes == null)
                return searchForItem;

            foreach (AccountDept dept in acctRec.DeptNodes)
            {
                // here we weed out the inactive ones
                if (dept.Active == false)
                    continue;

                // compare so we know which node is the one
                itemToAdd = new ListItemAcctDept(acctRec, dept);
                ListCollection.Add(new ListItemAcctDept(acctRec, dept));

                // decide if we need to return one list item as the searched item
                if (deptItem != null &&
                    deptItem.IAcctNum.Equals(itemToAdd.IAcctNum))
                {
                    searchForItem = itemToAdd;
                }
            }

            return searchForItem;

        }

        /// <summary>
        /// Inserts the account row at index and its active department rows in the slots after it,
        /// in DeptNodes order.
        /// </summary>
        void InsertOneRecordIntoCollection(AccountListRec account, int index)
        {
            ListCollection.Insert(index++, new ListItemAcctDept(account));

            if (account.DeptNodes == null)
                return;

            foreach (AccountDept dept in account.DeptNodes)
            {
                // here we weed out the inactive ones
                if (dept.Active == false)
                    continue;

                ListCollection.Insert(index++, new ListItemAcctDept(account, dept));
            }
        }

    }   // end class AccountDeptListModel

    /// <summary>
    /// Base for the payables and receivables account pickers. It keeps a "show suggested"
    /// preference that selects the filter qualification.
    /// </summary>
    public abstract class APARAccountDeptsListModel : AccountDeptsListModel
    {
        private bool m_showSuggested;
        #region constructors
        public APARAccountDeptsListModel(IListRecFilter filter)
            : base(filter)
        {
            m_showSuggested = UserPreference.Instance.ShowSug;
        }

        public bool ShowSuggested
        {
            get
            {
                return m_showSuggested;
            }
            set
            {
                // Only a real change refilters the list and persists the preference, the latter
                // through a transaction.
                if (m_showSuggested != value)
                {
                    m_showSuggested = value;
                    UpdateFilter();

                    SimplySystem.Instance.TransactionManager.DoTransaction(
                                        new Sage.DALRONO.RALNONO.Framework.BusinessLogic.BoolTransactionMethod(
                                                                            ChangeSuggestedFlag));
                }
            }
        }
        #endregion


        /// <summary>
        /// Reloads from the shared account list, sorted by name unless number order was requested.
        /// The source collection is copied first so sorting leaves it untouched.
        /// </summary>
        public override void ReloadListSortingChanged(bool byNumber)
        {
            m_sortByNumber = byNumber;
            IBasicList list = ListUtil.CreateAnotherBasicListAndAddRange(
                                AccountListRecMgr.Instance.ListCollection);
            if(!byNumber)
                list.Sort(new AccountListModel.ComparerByAcctName());
            Load(null, list);
        }

        protected abstract void UpdateFilter();

        bool ChangeSuggestedFlag()
        {
            UserPreference.Instance.ShowSug = m_showSuggested;
            return true;
        }

    }   // end class APARAccountDeptListModel


    /// <summary>
    /// Payables picker; the qualification value follows ShowSuggested both at construction and
    /// whenever it changes.
    /// </summary>
    public class APAccountDeptsListModel : APARAccountDeptsListModel
    {
        #region constructors
        public APAccountDeptsListModel(IListRecFilter filter)
            : base(filter)
        {
            if (ShowSuggested)
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.APAcctEdit;
            else
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.APSuggestEdit;
            
        }
        #endregion

        protected override void UpdateFilter()
        {
            if (ShowSuggested)
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.APAcctEdit;
            else
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.APSuggestEdit;
        }

    }   // end class APAcctDeptModel

    /// <summary>
    /// Receivables picker; it sets the qualification the same way, with ARAcctEdit in the
    /// ShowSuggested case.
    /// </summary>
    public class ARAccountDeptsListModel : APARAccountDeptsListModel
    {
        #region constructors
        public ARAccountDeptsListModel(IListRecFilter filter)
            : base(filter)
        {
            if(ShowSuggested)
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.ARAcctEdit;
            else
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.APSuggestEdit;
        }
        #endregion

        protected override void UpdateFilter()
        {
            if (ShowSuggested)
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.ARAcctEdit;
            else
                (this.Filter as AcctEnterListFilter).QualificationValue = (int)AcctQualValues.APSuggestEdit;
        }

    }   // end class ARAcctDeptModel

}
