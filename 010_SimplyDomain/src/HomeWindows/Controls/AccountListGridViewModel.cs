/*
 * Supplies the home window's account grid: a bindable list of the account records whose account
 * group accepts their class through IsAcctCCBankCashClass, plus that grid's column layout. The
 * list is filled once at construction and rebuilt by UpdateList. The column set comes from
 * FillDefaultGridInfo, which the base class runs lazily the first time DataGridViewInfo is read.
 * ContainerID keys the stored column layout for this grid.
 */
using System.Text;
using Sage.Simply.Windows.Domain.CommonControls;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using System.Windows.Forms;
using Sage.Simply.DataTypes;

namespace Simply.Domain.HomeWindows.Controls {
    public class AccountListGridViewModel : ListGridViewModel {
        private SortableBindingList<AccountListRec> m_accountList;

        /// <summary>
        /// These values equal each column's position in ColumnList when all three columns are
        /// added, and the binding instance's ColumnVisible1 and ColumnVisible2 index into those
        /// positions.
        /// </summary>
        private enum ColumnIDs {
            AccountDescription = 0,
            AccountClass = 1,
            Balance = 2
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AccountListGridViewModel()
            : base() {
            m_accountList = new SortableBindingList<AccountListRec>();
            CreateList();
        }

        /// <summary>
        /// Gets the list of account, filtered to bank etc ones only.  Updated dynamically
        /// </summary>
        public SortableBindingList<AccountListRec> AccountList {
            get {
                return m_accountList;
            }
        }

        /// <summary>
        /// Gets the column list memento key
        /// </summary>
        public override int ContainerID {
            get {
                // The base Load uses this as the grid's ID, which GridViewInfo narrows to short
                // for the stored container key.
                return ContainerIDs.IDC_CNT_HOMEWINDOW_ACCT;
            }
        }

        private void CreateList() {
            foreach (AccountListRec accountRec in AccountListRecMgr.Instance.ListCollection) {
                // A record is kept only when the group looked up from its account number accepts
                // its class; every other record is skipped.
                if (AccountRanges.Instance.GetAccountGroup(accountRec.AcctNum).IsAcctCCBankCashClass(accountRec.AcctClass)) {
                    this.AccountList.Add(accountRec);
                }
            }
        }

        public override void UpdateList() {
            // Clearing and refilling the same instance, rather than assigning a new list, keeps
            // the object returned by AccountList current for anything bound to it.
            AccountList.Clear();

            foreach (AccountListRec accountRec in AccountListRecMgr.Instance.ListCollection) {
                if (AccountRanges.Instance.GetAccountGroup(accountRec.AcctNum).IsAcctCCBankCashClass(accountRec.AcctClass)) {
                    this.AccountList.Add(accountRec);
                }
            }

            // Sorting is applied only here; CreateList in the constructor adds records without
            // calling ApplySort.
            this.AccountList.ApplySort();
        }

        /// <summary>
        /// Called to create the column properties for the grid to display the correct columns and widths
        /// in the grid control
        /// </summary>
        protected override void FillDefaultGridInfo() {
            // The class and balance columns are added only when the user may report on or view the
            // account ledger.
            bool belowColumnABalanceDisplayed = User.Instance.CanReportAccountLedger() || User.Instance.CanViewAccountLedger();

            // Account
            DropdownTextGridColumnInfo colInfoAcctName = new DropdownTextGridColumnInfo();
            colInfoAcctName.HeaderTextStringFile = "rpt_options";
            colInfoAcctName.HeaderTextStringID = "RPTCOL_JE_ACCTDESC";
            colInfoAcctName.HeaderText = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
            colInfoAcctName.SortMode = DataGridViewColumnSortMode.Automatic;
            colInfoAcctName.HeaderAlign = GridColumnAlign.Left;
            colInfoAcctName.DataAlign = GridColumnAlign.Left;
            colInfoAcctName.DataPropertyName = "AcctNameString";
            // The description column takes the width of the two omitted columns: 400 alone, or 200
            // beside the 100-wide class and balance columns, 400 in total.
            colInfoAcctName.Width = belowColumnABalanceDisplayed ? 200 : 400;
            colInfoAcctName.ReadOnly = true;
            // CanHide false keeps the user from hiding this column, so the grid always shows at
            // least the description.
            colInfoAcctName.CanHide = false;
            colInfoAcctName.ColumnID = (int)ColumnIDs.AccountDescription;
            DataGridViewInfo.ColumnList.Add(colInfoAcctName);

            if (belowColumnABalanceDisplayed) {            
                // Class 
                TextGridColumnInfo colInfoAcctClass = new TextGridColumnInfo();
                colInfoAcctClass.HeaderTextStringFile = "NET_Homewindow";
                colInfoAcctClass.HeaderTextStringID = "CNT_COLTITLE_CLASS";
                colInfoAcctClass.HeaderText = SimplyLanguage.Instance.GetString("NET_Homewindow", "CNT_COLTITLE_CLASS");
                colInfoAcctClass.SortMode = DataGridViewColumnSortMode.Automatic;
                colInfoAcctClass.HeaderAlign = GridColumnAlign.Center;
                colInfoAcctClass.DataAlign = GridColumnAlign.Left;
                colInfoAcctClass.DataPropertyName = "AcctClassString";
                colInfoAcctClass.Width = 100;
                colInfoAcctClass.ReadOnly = true;
                colInfoAcctClass.ColumnID = (int)ColumnIDs.AccountClass;
                // Names the binding instance property that toggles this column; ColumnVisible1
                // reads ColumnList[1], which is this column because it is added second.
                colInfoAcctClass.VisiblePropertyName = "ColumnVisible1";
                DataGridViewInfo.ColumnList.Add(colInfoAcctClass);

                // Balance
                MoneyGridColumnInfo colInfoBalance = new MoneyGridColumnInfo();
                colInfoBalance.HeaderTextStringFile = "Ledger";
                colInfoBalance.HeaderTextStringID = "GEN_BALTAB";
                colInfoBalance.HeaderText = SimplyLanguage.Instance.GetString("Ledger", "GEN_BALTAB");
                colInfoBalance.SortMode = DataGridViewColumnSortMode.Automatic;
                colInfoBalance.HeaderAlign = GridColumnAlign.Center;
                colInfoBalance.DataAlign = GridColumnAlign.Right;
                colInfoBalance.DataPropertyName = "AsAtBalance";
                colInfoBalance.ShowSymbol = true;
                colInfoBalance.Width = 100;
                colInfoBalance.ReadOnly = true;
                colInfoBalance.ColumnID = (int)ColumnIDs.Balance;
                // ColumnVisible2 reads ColumnList[2], the third column added.
                colInfoBalance.VisiblePropertyName = "ColumnVisible2";
                DataGridViewInfo.ColumnList.Add(colInfoBalance);
            }

            // Set column display index from column order
            DataGridViewInfo.SetDefaultDisplayOrder();
        }
    }
}
