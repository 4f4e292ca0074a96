/*
 * Lets the user pick a variance account for one inventory record and saves that choice. The
 * constructor fills an account list through the nested VarianceAccountFilter and preselects the
 * list's first entry. AccountSelected holds the current choice. OK runs SaveVarianceAccount inside
 * a transaction, and that method locks the inventory record by its ID before writing the account.
 */
using System;
using System.ComponentModel;

using Simply.Domain.General;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals.JournalSupport
{
    public class SetVarianceAcctModel : GenericDialogModel
    {
        private int m_inventID;
        private AccountListModel m_accountList;
        private IAcctNum m_acctSelected;

        public SetVarianceAcctModel(int inventID)
            : base()
        {
            m_inventID = inventID;
            // VarianceAccountFilter decides which accounts the list offers. The first listed item
            // becomes the initial selection, so the list is expected to hold at least one account.
            m_accountList = VersionFactoryDomain.Instance.CreateAccountListModel(
                new VarianceAccountFilter());
            m_acctSelected = (m_accountList.ListCollection[0] as IAcctListItem).IAcctNum;
        }

        public IAcctNum AccountSelected
        {
            get
            {
                return this.m_acctSelected;
            }
            set
            {
                // Assigning an equal account does nothing and fires no notifications. Otherwise
                // the model stores a clone, not the caller's instance.
                if (!this.m_acctSelected.Equals(value))
                {
                    this.PrePropertySet("AccountSelected", this.m_acctSelected, value);
                    try
                    {
                        this.m_acctSelected = value.Clone() as IAcctNum;
                    }
                    finally
                    {
                        // This runs from the finally block, so the post-set notification goes out
                        // even if cloning throws.
                        this.PostPropertySet("AccountSelected", this.m_acctSelected);
                    }
                }
            }
        }

        public AccountListModel AccountList
        {
            get { return m_accountList; }
        }

        public override bool EnableOKButton
        {
            get { return true; }
        }

        public override void OnOKClicked(object sender, CancelEventArgs e)
        {
            SimplySystem.Instance.TransactionManager.DoTransaction(
                new Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod(SaveVarianceAccount));
        }

        private void SaveVarianceAccount()
        {
            Invent invent = new Invent();
            invent.ID = m_inventID;

            // If the lock is refused, nothing is changed or saved and no message is shown.
            if (invent.Lock())
            {
                invent.VarianceAccount = this.AccountSelected;

                invent.Save();
            }

        }

        private class VarianceAccountFilter : AcctEnterListFilter
        {
            public VarianceAccountFilter()
                : base(641) 
            {
            }

            /// <summary>
            /// Base checks run first. A record that passes them is still rejected when its DoBRec
            /// flag is set.
            /// </summary>
            public override bool IsValidListRecToFill(ListRec listRec)
            {
                if (!base.IsValidListRecToFill(listRec))
                {
                    return false;
                }

                AccountListRec acctListRec = listRec as AccountListRec;

                return !acctListRec.DoBRec;
            }
        }
    }
}
