/*
 * Converts an imported QuickBooks chart of accounts into Simply accounts sorted into fixed groups,
 * then numbers and saves them. The constructor gives each of thirteen group lists a header and a
 * total account. It also builds a list of localized QuickBooks type names whose positions equal
 * the QBAccountClass values. ImportRecords runs MapChartOfAccounts, which places each row into a
 * group list chosen by its type and nests child rows under their top-level ancestor, followed by a
 * subtotal. AssignAccountNumber then spreads numbers between each list's header and total.
 * ImportRecords then calls Save and registers the row-key map that SaveNewRecords fills.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using QuickBooks = Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.Domain.DataTypes;

namespace Simply.Domain.QBConversion
{
    /// <summary>
    /// One instance holds state for a conversion run: the key map and the log dictionary are never
    /// cleared after construction, and the group lists it fills are the inherited lists passed in
    /// InitSimplyAccountGroupList.
    /// </summary>
    public class ChartAccountAdapter : SimplyEntityAdapter 
    {
        #region QBAccountClass enum
        /// <summary>
        /// Each value is a position in m_qbAcctTypeList, because GetQBAccountTypeID returns IndexOf
        /// on that list; members must stay in the same order as the Add calls in
        /// InitQBAccountTypeList. The short base lets values be compared directly with the short
        /// class IDs.
        /// </summary>
        public enum QBAccountClass : short 
        {
            NET_QBConv_AP,
            NET_QBConv_AR,
            NET_QBConv_BANK,
            NET_QBConv_CCARD,	
            NET_QBConv_COGS,
            NET_QBConv_EQUITY,
            NET_QBConv_EXEXP,
            NET_QBConv_EXINC,
            NET_QBConv_EXP,
            NET_QBConv_FIXASSET,
            NET_QBConv_INC,
            NET_QBConv_LTLIAB,
            NET_QBConv_NONPOSTING,
            NET_QBConv_OASSET,
            NET_QBConv_OCASSET,
            NET_QBConv_OCLIAB,
            NET_QBConv_INVTASSET,
            NET_QBConv_UNDEPFUNDS,
            NET_QBConv_PAYROLLLIB,
            NET_QBConv_SALESTAXPAY,
            NET_QBConv_OPENINGBALEQUITY,
            NET_QBConv_RETEARNING,
            NET_QBConv_UNCATINCOME,
            NET_QBConv_PAYROLLEXP,
            NET_QBConv_UNCATEXPENSE
        }
        #endregion
        #region private variables
        /// <summary>
        /// Localized QuickBooks account type names indexed by QBAccountClass value, filled once in
        /// the constructor.
        /// </summary>
        ArrayList m_qbAcctTypeList;
        /// <summary>
        /// Log entries keyed by account number and name, filled in SaveNewRecords and written to
        /// the conversion log.
        /// </summary>
        Dictionary<string, bool> m_logAccountsHash;
        /// <summary>
        /// Imported row key to saved Account, filled in SaveNewRecords and registered in
        /// EntityKeyMappings by ImportRecords.
        /// </summary>
        private Dictionary<int, Account> m_accountObjectHash;
        
        #endregion
        #region public constructor
        /// <summary>
        /// The group lists receive their header and total before any row is mapped, since
        /// GetAccountInsertIndex and AssignAccountNumber treat the first and last entry of each
        /// list as header and total.
        /// </summary>
        public ChartAccountAdapter()
        {
            m_accountObjectHash = new Dictionary<int, Account>();
            InitSimplyAccountGroupList();
            InitQBAccountTypeList();
            m_logAccountsHash = new Dictionary<string, bool>();
            m_logAccountsHash.Clear();     
        }
        #endregion
        #region public properties
        /// <summary>
        /// Localized label for this step; ImportRecords uses the same resource as the key under
        /// which the account map is registered.
        /// </summary>
        public override string ProgressName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ChartAccount");
            }
        }
        
        /// <summary>
        /// Built on first read and cached in the inherited m_dependencies field; it holds only the
        /// chart of accounts entity.
        /// </summary>
        public override List<QuickBooksEntities> Dependencies
        {
            get 
            { 
                if (m_dependencies == null) 
                {	
                    m_dependencies = new List<QuickBooksEntities>();
                    m_dependencies.Add(QuickBooksEntities.ChartOfAccount) ;	
                }	
                return m_dependencies; 
            }
        }
        #endregion

        #region private properties 
        private ArrayList QBAccountTypeList
        {
            get
            {
                return m_qbAcctTypeList;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Row AccountType and SpecialAccount text is matched against these strings, so each
        /// resource must equal the type name as it appears in the imported data, and the Add order
        /// defines the QBAccountClass values.
        /// </summary>
        private void InitQBAccountTypeList()
        {
            m_qbAcctTypeList = new ArrayList();
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_AP"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_AR"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_BANK"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_CCARD"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_COGS"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_EQUITY"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_EXEXP"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_EXINC"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_EXP"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_FIXASSET"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_INC"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_LTLIAB"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_NONPOSTING"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_OASSET"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_OCASSET"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_OCLIAB"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_INVTASSET"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UNDEPFUNDS"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PAYROLLLIB"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_SALESTAXPAY"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_OPENINGBALEQUITY"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_RETEARNING"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UNCATINCOME"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_PAYROLLEXP"));
            m_qbAcctTypeList.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_UNCATEXPENSE"));
        }

        /// <summary>
        /// Each block sets one group's header and total number and names, and the gap between the
        /// two numbers is the range AssignAccountNumber fills for that group.
        /// </summary>
        private void InitSimplyAccountGroupList()
        {
			AcctNum acctHead = new AcctNum();
			AcctNum acctTotal = new AcctNum();
			string headName = "";
			string totalName = "";

            //CurrentAssets
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(10000000));
			// Both numbers pass through AccountRanges, and the converted values, not these
			// literals, are the bounds AssignAccountNumber reads.
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(14990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_CAHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_CATOT");
			CreateHeadAndTotalAccount(CurrentAssetsList, acctHead, acctTotal , headName, totalName);

            //InventoryAssets
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(15000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(15990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_INVASSETHEADNAME");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_INVASSETTOTNAME");
			CreateHeadAndTotalAccount(InventoryAssetsList, acctHead, acctTotal, headName, totalName);

            //CapitalAssets
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(16000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(16990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_FAHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_FATOT");
			CreateHeadAndTotalAccount(CapitalAssetsList, acctHead, acctTotal, headName, totalName);

            //OtherAssets
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(18000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(18990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_OAHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_OATOT");
			CreateHeadAndTotalAccount(OtherAssetsList, acctHead, acctTotal, headName, totalName);

            //CurrentLiabilities
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(20000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(24990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_CLHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_CLTOT");
			CreateHeadAndTotalAccount(CurrentLiabList, acctHead, acctTotal, headName, totalName);
            
            //LongTermLiabilities
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(26000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(26990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_LTHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_LTTOT");
			CreateHeadAndTotalAccount(LongTermLiabList, acctHead, acctTotal, headName, totalName);

            //Equities
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(35000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(36990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_EQHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_EQTOT");
			CreateHeadAndTotalAccount(EquitiesList, acctHead, acctTotal, headName, totalName);

            //Income
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(40000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(44990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_INHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_INTOT");
			CreateHeadAndTotalAccount(IncomeList, acctHead, acctTotal, headName, totalName);

            //OtherIncome
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(46000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(46990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_OIHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_OITOT");
			CreateHeadAndTotalAccount(OtherIncomeList, acctHead, acctTotal, headName, totalName);

            //COGS
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(50000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(51990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_COGSHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_COGSTOT");
			CreateHeadAndTotalAccount(COGSGroupList, acctHead, acctTotal, headName, totalName);

            //PayRollExp
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(52000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(52990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_PRLEXPHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_PRLEXPTOT");
			CreateHeadAndTotalAccount(PayrollExpGroupList, acctHead, acctTotal, headName, totalName);

            //G and A Expense
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(53000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(56990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_GEXPHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_GEXPTOT");
			CreateHeadAndTotalAccount(GeneralAdminExpenseGroupList, acctHead, acctTotal, headName, totalName);

            //OtherExpense
			acctHead = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(57000000));
			acctTotal = AccountRanges.Instance.GetNewAcctNumForNewRanges(new AcctNum(59990000));
			headName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_OEHEAD");
			totalName = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ACCT_OETOT");
			CreateHeadAndTotalAccount(OtherExpenseList, acctHead, acctTotal, headName, totalName);
        }

		/// <summary>
		/// Appends the header, then the total, so a fresh list is [header, total] and every later
		/// insert lands between them. Both get CompId 0, so FindAccountByKey with a nonzero row key
		/// never matches them and SaveNewRecords leaves them out of the key map.
		/// </summary>
		private void CreateHeadAndTotalAccount(ArrayList acctList, AcctNum acctHeader, AcctNum acctTotal, string acctHeaderStr, string acctTotalStr)
        {
			Account account = new Account();
			Account totAccount = new Account();

			account.AcctNum = acctHeader;
			account.AccountType = Sage.Simply.Domain.DataTypes.AccountType.GroupHeader;
			account.AcctClass = (short)AcctClass.Header;
			account.Name = acctHeaderStr;
			account.NameAlt = acctHeaderStr; 
			account.CompId = 0;
			account.BankSelect = 1;
			account.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
			acctList.Add(account);

			totAccount.AcctNum = acctTotal;
			totAccount.AccountType = Sage.Simply.Domain.DataTypes.AccountType.GroupTotal;
			totAccount.AcctClass = (short)AcctClass.Total;
			totAccount.Name = acctTotalStr;
			totAccount.NameAlt = acctTotalStr;
			totAccount.CompId = 0;
			totAccount.BankSelect = 1;
			totAccount.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
			acctList.Add(totAccount);
        }

        /// <summary>
        /// The special class matters only for bank, receivable and other current asset rows, where
        /// an inventory special type sends the account to the inventory list. Unknown classes,
        /// including -1, fall to current assets. Lookups, inserts and searches for one row all use
        /// the same class pair, so they reach the same list.
        /// </summary>
        private ArrayList GetSimplyAccountGroupList(short acctClass, short specAcctClass)
        {
	        switch (acctClass)
	        {
                case (short)QBAccountClass.NET_QBConv_BANK:
                case (short)QBAccountClass.NET_QBConv_AR:
		        case (short)QBAccountClass.NET_QBConv_OCASSET:
			        if (specAcctClass == (short)QBAccountClass.NET_QBConv_INVTASSET)
				        return InventoryAssetsList;
			        else
				        return CurrentAssetsList;
                case (short)QBAccountClass.NET_QBConv_FIXASSET:
			        return CapitalAssetsList;
                case (short)QBAccountClass.NET_QBConv_OASSET:
			        return OtherAssetsList;
                case (short)QBAccountClass.NET_QBConv_AP:
                case (short)QBAccountClass.NET_QBConv_CCARD:
                case (short)QBAccountClass.NET_QBConv_OCLIAB:
                case (short)QBAccountClass.NET_QBConv_PAYROLLLIB:
                case (short)QBAccountClass.NET_QBConv_SALESTAXPAY:
			        return CurrentLiabList;
                case (short)QBAccountClass.NET_QBConv_LTLIAB:
			        return LongTermLiabList;
                case (short)QBAccountClass.NET_QBConv_EQUITY:
                case (short)QBAccountClass.NET_QBConv_OPENINGBALEQUITY:
                case (short)QBAccountClass.NET_QBConv_RETEARNING:
			        return EquitiesList;
                case (short)QBAccountClass.NET_QBConv_INC:
			        return IncomeList;
                case (short)QBAccountClass.NET_QBConv_EXINC:
                case (short)QBAccountClass.NET_QBConv_UNCATINCOME:
			        return OtherIncomeList;
                case (short)QBAccountClass.NET_QBConv_COGS:
			        return COGSGroupList;	
                case (short)QBAccountClass.NET_QBConv_EXP:
			        return GeneralAdminExpenseGroupList;
                case (short)QBAccountClass.NET_QBConv_PAYROLLEXP:
			        return PayrollExpGroupList;
                case (short)QBAccountClass.NET_QBConv_EXEXP:
                case (short)QBAccountClass.NET_QBConv_UNCATEXPENSE:
			        return OtherExpenseList;
                case (short)QBAccountClass.NET_QBConv_INVTASSET:
			        return InventoryAssetsList;
                default:
                    return CurrentAssetsList;
	        }
        }

        /// <summary>
        /// Rows are handled once each in table order, and each path calls InProgress once per row,
        /// so progress ends at the count given to StartProgress.
        /// </summary>
        private void MapChartOfAccounts(ChartOfAccountDataSet.ChartOfAccountDataTable chartAccountTable)
        {
            int numRecords = chartAccountTable.Rows.Count;
            int index = 0;
            int parentIndex = 0;
            int subTotalIndex = 0;
            ChartOfAccountDataSet.ChartOfAccountRow topParentRow;
            string subTotalName;
            short accountClass;
            short acctGroup;
            short accountClassTmp;
            bool hasInvAssetAcct = false;

            StartProgress(numRecords);

            foreach (ChartOfAccountDataSet.ChartOfAccountRow currentRow in chartAccountTable)
            {
                // Non-posting rows are not imported; the compare is case-sensitive against the
                // localized name.
                if (string.Compare(currentRow.AccountType, (string)QBAccountTypeList[(int)QBAccountClass.NET_QBConv_NONPOSTING]) == 0)
                {
                    InProgress();
                    continue;
                }

                accountClass = GetQBAccountTypeID(currentRow.AccountType);
                // SpecialAccount is often blank, giving -1, which matches no special case in the
                // switches below.
                short specAcctClass = GetQBAccountTypeID(currentRow.SpecialAccount);

                // A row already in its group list was added earlier as the top parent of a child
                // that came first, so it is not added twice.
                index = FindAccountByKey(GetSimplyAccountGroupList(accountClass, specAcctClass), currentRow.Key);
                if (index != -1)
                {
                    InProgress();
                    continue;
                }

                // Accounts start as GroupAccount and become SubAccount below only when they have a
                // parent.
                Account account = new Account();
				account.AccountType = Sage.Simply.Domain.DataTypes.AccountType.GroupAccount;
                account.Name = QuickBooks.StringUtilities.Head(currentRow.FullName.Trim(), 35);
                account.NameAlt = QuickBooks.StringUtilities.Head(currentRow.FullName.Trim(), 35);
                account.BankSelect = 1;

                // Bank rows are detected by the literal BANK with case ignored, not through the
                // type list. Only bank rows take the row's currency and turn the note into a bank
                // account number; other rows use the home currency and keep the note as account
                // notes.
                if (string.Compare(currentRow.AccountType.ToUpper().Trim(), "BANK", true) == 0)
                {
                    account.Currency = GetCurrencyFromKey(currentRow.Currency);
                    account.BankAcctNumber = new BankAccount(currentRow.Note);
                }
                else
                {
                    account.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
                    account.AcctNotes = currentRow.Note; 
                }
                
                // acctGroup comes back as 1 to 5, or -1 for an unknown class; Income and Expense
                // accounts are marked for allocation. The flag records that an inventory asset
                // account exists, so no placeholder is added after the loop.
                account.AcctClass = AssignAccountClass(accountClass, specAcctClass, out acctGroup);
                if ((acctGroup == (short)AcctGroup.Income) || (acctGroup == (short)AcctGroup.Expense))
                    account.Allocate = true;
                if (account.AcctClass == (short)AcctClass.InventoryAssets)
                    hasInvAssetAcct = true;
                
                //Assign Balance
                AssignAccountBalance(acctGroup, ref account, currentRow);
                
                //AssignInactive
                if (currentRow.Balance == 0)
				    account.Inactive = AssignAccountInactive(currentRow.Inactive);
			    else
				    account.Inactive = false;
                
                // CompId carries the row key until SaveNewRecords, and the duplicate and parent
                // checks find accounts through it.
                account.CompId = currentRow.Key;

                // Nesting of any depth is flattened: the child is placed under its top-level
                // ancestor, not its direct parent.
                if (currentRow.Parent != 0)   //parent
                {
                    // Example: row C with parent B, whose parent A has parent 0, gets A as
                    // topParentRow.
                    topParentRow = FindTopParentRow(currentRow.Parent, chartAccountTable);
                    if (topParentRow != null)
                    {
                        Account parentAccount = new Account();

                        // The parent is searched for in the child's group list, so a new parent is
                        // created there with the child's class even if its own row has another
                        // type.
                        parentIndex = FindAccountByKey(GetSimplyAccountGroupList(accountClass, specAcctClass), topParentRow.Key);
                        if (parentIndex == -1)    // this is a new parent for the child account that we want to insert
                        {
                            parentAccount.Name = QuickBooks.StringUtilities.Head(topParentRow.FullName.Trim(), 35);
                            parentAccount.NameAlt = QuickBooks.StringUtilities.Head(topParentRow.FullName.Trim(), 35);
						    parentAccount.AccountType = Sage.Simply.Domain.DataTypes.AccountType.SubAccount;
						    // The parent takes the child's class and group, not values derived
						    // from its own row type.
						    parentAccount.AcctClass = AssignAccountClass(accountClass, specAcctClass, out acctGroup);
                            if ((acctGroup == (short)AcctGroup.Income) || (acctGroup == (short)AcctGroup.Expense))
                                parentAccount.Allocate = true;
                            if (parentAccount.AcctClass == (short)AcctClass.InventoryAssets)
                                hasInvAssetAcct = true;
						    parentAccount.BankSelect = 1;

						    if (string.Compare(topParentRow.AccountType.Trim(), "Bank", true) == 0)
						    {
							    parentAccount.Currency = GetCurrencyFromKey(topParentRow.Currency);
							    parentAccount.BankAcctNumber = new BankAccount(topParentRow.Note);
						    }
						    else
						    {
							    parentAccount.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
							    parentAccount.AcctNotes = topParentRow.Note; 
						    }
                            AssignAccountBalance(acctGroup, ref parentAccount, topParentRow);
                            parentAccount.Inactive = AssignAccountInactive(topParentRow.Inactive);
                            parentAccount.CompId = topParentRow.Key;

                            // parentIndex now holds the parent's position, which the subtotal step
                            // below relies on.
                            parentIndex = GetAccountInsertIndex(parentAccount, accountClass, specAcctClass);
                            InsertAccountToList(parentAccount, accountClass, specAcctClass, parentIndex);
                        }
                        else	//found this parent account, since a parent account is also an account
                        {
                            // The class pair is recomputed from the same row, so this is the same
                            // list as above. AcctClass is copied out and written back around the
                            // AccountType change so the account keeps its class.
                            Account accountParent = (Account)GetSimplyAccountGroupList(GetQBAccountTypeID(currentRow.AccountType), GetQBAccountTypeID(currentRow.SpecialAccount))[parentIndex];
                            accountClassTmp = accountParent.AcctClass;
                            accountParent.AccountType = Sage.Simply.Domain.DataTypes.AccountType.SubAccount;
                            accountParent.AcctClass = accountClassTmp;
                        }

                        // insert subtotal account before sub account
						subTotalName = QuickBooks.StringUtilities.Head((topParentRow.FullName + SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_SubTotalAffix")).Trim(), 35).Trim(); 
						// Subtotals are found by their cut name, and only among SubTotal accounts,
						// so this name must be cut the same way as in CreateSubTotalAccont.
						subTotalIndex = FindAccountByName(GetSimplyAccountGroupList(accountClass, specAcctClass), subTotalName);
                        if (subTotalIndex == -1)    //this is a new sub total account
                        {
                            // A new subtotal goes directly below the parent and takes the parent's
                            // class.
                            subTotalIndex = CreateSubTotalAccont(subTotalName, ((Account)GetSimplyAccountGroupList(accountClass, specAcctClass)[parentIndex]).AcctClass, 
                                GetSimplyAccountGroupList(accountClass, specAcctClass), parentIndex);
                        }

						// finally insert new account
                        accountClassTmp = account.AcctClass;
                        // AcctClass is kept across the AccountType change, as for the parent
                        // above.
                        account.AccountType = Sage.Simply.Domain.DataTypes.AccountType.SubAccount;
                        account.AcctClass = accountClassTmp;
                        
                        // Inserting at the subtotal's index pushes the subtotal down, so children
                        // keep row order between parent and subtotal. Example: [H, P, ST, T] with
                        // the subtotal at 2 becomes [H, P, C1, ST, T]; the next child finds the
                        // subtotal at 3 and gives [H, P, C1, C2, ST, T].
                        InsertAccountToList(account, accountClass, specAcctClass, subTotalIndex);
                        
                    }
                    else 
                    {
                        // Without a top parent row, the account is placed as a top-level account.
                        index = GetAccountInsertIndex(account, accountClass, specAcctClass);
                        InsertAccountToList(account, accountClass, specAcctClass, index);
                    }
                }
                else  //non parent
                {
                    // Top-level rows are placed by class through GetAccountInsertIndex.
                    index = GetAccountInsertIndex(account, accountClass, specAcctClass);
                    InsertAccountToList(account, accountClass, specAcctClass, index);
                }

                InProgress();
            }

            // insert an INVENTORY ASSETS row if there wasn't one
            if (!hasInvAssetAcct)
            {
                // Placeholder inventory asset account with CompId 0 and no balance set. The
                // OCASSET and INVTASSET pair routes it to the inventory list, and CompId 0 keeps
                // it out of the key map.
                Account account = new Account();
                account.Name = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_INVASSETNAME");
                account.NameAlt = account.Name;
                account.AccountType = Sage.Simply.Domain.DataTypes.AccountType.GroupAccount;
                account.AcctClass = (short)AcctClass.InventoryAssets;
                account.CompId = 0;
                account.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
                index = GetAccountInsertIndex(account, (short)QBAccountClass.NET_QBConv_OCASSET, (short)QBAccountClass.NET_QBConv_INVTASSET);
                InsertAccountToList(account, (short)QBAccountClass.NET_QBConv_OCASSET, (short)QBAccountClass.NET_QBConv_INVTASSET, index);
            }

            // Numbering must follow all inserts, because numbers are spread by position within
            // each list.
            AssignAccountNumber();
            
            CompleteProgress();
        }

        /// <summary>
        /// Returns the name's position in the localized list, which equals its QBAccountClass
        /// value. Blank text gives -1, and so does text that is not in the list, through IndexOf.
        /// Only the blank check uses the trimmed text; the lookup uses the text as given.
        /// </summary>
        private short GetQBAccountTypeID(string qbAccountType)
        {
            //An empty account type string (e.g. an empty "SpecialAccountType")
            //has no class ID.
            if (!string.IsNullOrEmpty(qbAccountType.Trim()))
            {
                return (short) this.QBAccountTypeList.IndexOf(qbAccountType);
            }
            else
            {
                return -1;
            }
        }
        
        /// <summary>
        /// QB stores balances in their own currency. Accounts in the home currency take the row balance directly;
        /// accounts in another currency take their home balance from the account amounts collected during import
        /// and keep the row balance as the foreign balance.
        /// </summary>
        /// <param name="acctGroup"></param>
        /// <param name="account"></param>
        /// <param name="currentRow"></param>
        private void AssignAccountBalance(short acctGroup, ref Account account, ChartOfAccountDataSet.ChartOfAccountRow currentRow)
	    {
		    // Asset and expense groups keep the QuickBooks sign; every other group, including -1
		    // from an unknown type, is negated. Example: a home-currency liability row with
		    // balance 250 gets start and current balance -250 and foreign balances of 0.
		    if ((acctGroup == (short)AcctGroup.Asset) || (acctGroup == (short)AcctGroup.Expense))
            {					
				    // The row's currency decides whether the row balance is already a
				    // home-currency amount.
				    if(GetCurrencyFromKey(currentRow.Currency).ID == CompOther.Instance.HomeCurrencyID)
				    {
					    account.StartBalance = new Money(Convert.ToDouble(currentRow.Balance));
					    account.CurrentBalance = new Money(Convert.ToDouble(currentRow.Balance));
					    account.FrgnStartBalance = new Money(0);
					    account.FrgnCurrentBalance = new Money(0);
				    }
				    else
				    {
					    // A foreign-currency row whose key has no entry in AccountAmountHash gets
					    // 0 for all four balances, not the row balance.
					    if(QuickBooksEntityAdapter.AccountAmountHash.ContainsKey(currentRow.Key))
					    {
						    account.StartBalance = new Money(QuickBooksEntityAdapter.AccountAmountHash[currentRow.Key]);
						    account.CurrentBalance = new Money(QuickBooksEntityAdapter.AccountAmountHash[currentRow.Key]);
						    account.FrgnStartBalance = new Money(Convert.ToDouble(currentRow.Balance));
						    account.FrgnCurrentBalance = new Money(Convert.ToDouble(currentRow.Balance));
					    }
					    else
					    {
						    account.StartBalance = new Money(0);
						    account.CurrentBalance = new Money(0);
						    account.FrgnStartBalance = new Money(0);
						    account.FrgnCurrentBalance = new Money(0);
					    }
				    }
            }
            else
            {
				    if(GetCurrencyFromKey(currentRow.Currency).ID == CompOther.Instance.HomeCurrencyID)
				    {
					    account.StartBalance = new Money(-1 * Convert.ToDouble(currentRow.Balance));
					    account.CurrentBalance = new Money(-1 * Convert.ToDouble(currentRow.Balance));
                        account.FrgnStartBalance = new Money(0);
					    account.FrgnCurrentBalance = new Money(0);
				    }
				    else
				    {
					    if(QuickBooksEntityAdapter.AccountAmountHash.ContainsKey(currentRow.Key))
					    {
						    account.StartBalance = new Money(-1 * Convert.ToDouble(QuickBooksEntityAdapter.AccountAmountHash[currentRow.Key]));
						    account.CurrentBalance = new Money(-1 * Convert.ToDouble(QuickBooksEntityAdapter.AccountAmountHash[currentRow.Key]));
						    account.FrgnStartBalance = new Money(-1 * Convert.ToDouble(currentRow.Balance));
						    account.FrgnCurrentBalance = new Money(-1 * Convert.ToDouble(currentRow.Balance));
					    }
					    else
					    {
						    account.StartBalance = new Money(0);
						    account.CurrentBalance = new Money(0);
						    account.FrgnStartBalance = new Money(0);
						    account.FrgnCurrentBalance = new Money(0);
					    }
				    }			
		    }
	    }

        /// <summary>
        /// Maps the main QuickBooks class to a Simply class; the special class refines other
        /// current asset, other current liability, equity, income and expense types. acctGroup is 1
        /// for asset classes, 2 for liability, 3 for equity, 4 for income and 5 for expense, and
        /// other code compares these literals with AcctGroup members, so they must keep matching
        /// that enum. Unknown classes give -1 for both.
        /// </summary>
        private short AssignAccountClass(short qbAcctClass, short qbSpecAcctClass, out short acctGroup)
        {
            short retAccountClass = -1;
            switch (qbAcctClass)
	        {
                case (short)QBAccountClass.NET_QBConv_AP:
			        retAccountClass = (short)AcctClass.AcctsPayable;
			        acctGroup = 2;
			        break;
                case (short)QBAccountClass.NET_QBConv_AR:
			        retAccountClass = (short)AcctClass.AcctsReceivable;
			        acctGroup = 1;
			        break;
                case (short)QBAccountClass.NET_QBConv_FIXASSET:
			        retAccountClass = (short)AcctClass.CapitalAssets;
			        acctGroup = 1;
			        break;
                case (short)QBAccountClass.NET_QBConv_OASSET:
			        retAccountClass = (short)AcctClass.OtherAssets;
			        acctGroup = 1;
			        break;
                case (short)QBAccountClass.NET_QBConv_OCASSET:
			        // Undeposited funds and inventory asset specials each get their own class; the
			        // inventory case matches the inventory list chosen by
			        // GetSimplyAccountGroupList.
			        if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_UNDEPFUNDS)
				        retAccountClass = (short)AcctClass.UndepositedFunds;
			        else if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_INVTASSET)
				        retAccountClass = (short)AcctClass.InventoryAssets;
			        else
				        retAccountClass = (short)AcctClass.CurrentAsset;

			        acctGroup = 1;
			        break;
                case (short)QBAccountClass.NET_QBConv_CCARD:
			        retAccountClass = (short)AcctClass.CreditCard;
			        acctGroup = 2;
			        break;
                case (short)QBAccountClass.NET_QBConv_BANK:
			        retAccountClass = (short)AcctClass.Cash;
			        acctGroup = 1;
			        break;
                case (short)QBAccountClass.NET_QBConv_LTLIAB:
			        retAccountClass = (short)AcctClass.LongTermLiab;
			        acctGroup = 2;
			        break;
                case (short)QBAccountClass.NET_QBConv_OCLIAB:
			        // Payroll and sales tax specials pick their own liability classes, and all
			        // three outcomes go to the current liabilities list.
			        if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_PAYROLLLIB)
				        retAccountClass = (short)AcctClass.CurrentPayrollLiab;
			
			        else if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_SALESTAXPAY)
				        retAccountClass = (short)AcctClass.CurrentTaxLiab;
			        else
				        retAccountClass = (short)AcctClass.CurrentLiabilities;

			        acctGroup = 2;
			        break;
                case (short)QBAccountClass.NET_QBConv_EQUITY:
			        // Opening balance equity and plain equity both give Equity; only retained
			        // earnings differs.
			        if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_OPENINGBALEQUITY)
				        retAccountClass = (short)AcctClass.Equity;
			        else if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_RETEARNING)
				        retAccountClass = (short)AcctClass.RetainedEarning;
			        else
				        retAccountClass = (short)AcctClass.Equity;
                    acctGroup = 3; 
			        break;
                case (short)QBAccountClass.NET_QBConv_INC:
			        // Uncategorized income gets the OtherIncome class, yet
			        // GetSimplyAccountGroupList still places an INC row in IncomeList.
			        if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_UNCATINCOME)
				        retAccountClass = (short)AcctClass.OtherIncome;
			        else
				        retAccountClass = (short)AcctClass.Income;
			        acctGroup = 4;
			        break;
                case (short)QBAccountClass.NET_QBConv_EXINC:
			        retAccountClass = (short)AcctClass.OtherIncome;
			        acctGroup = 4;
			        break;
                case (short)QBAccountClass.NET_QBConv_COGS:
			        retAccountClass = (short)AcctClass.COGS;
			        acctGroup = 5;
			        break;
                // Example: EXP with special PAYROLLEXP gives PayrollExp and group 5; EXP with any
                // other special, including uncategorized expense, gives GenAdminExpense.
                case (short)QBAccountClass.NET_QBConv_EXP:
			        if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_PAYROLLEXP)
				        retAccountClass = (short)AcctClass.PayrollExp;
			        else if (qbSpecAcctClass == (short)QBAccountClass.NET_QBConv_UNCATEXPENSE)
				        retAccountClass = (short) AcctClass.GenAdminExpense;
			        else
				        retAccountClass = (short)AcctClass.GenAdminExpense;

			        acctGroup = 5;				
			        break;					
                case (short)QBAccountClass.NET_QBConv_EXEXP:
			        retAccountClass = (short)AcctClass.OtherExp;
			        acctGroup = 5;
			        break;	
                default:
                    retAccountClass = -1;
			        acctGroup = -1;
                    break;
	        }

            return retAccountClass;
        }

        /// <summary>
        /// Any non-blank Inactive text counts as inactive; blank or whitespace-only text gives
        /// false.
        /// </summary>
        private bool AssignAccountInactive(string inactive)
        {
            bool retBool;
			if (string.IsNullOrEmpty(inactive.Trim()))
			{
				retBool = false;
			}
			else
			{
				retBool = true;
			}
            return retBool;

        }

		/// <summary>
		/// The list is chosen by the same class pair as in GetAccountInsertIndex, so an index from
		/// that method fits this list.
		/// </summary>
		private void InsertAccountToList(Account account, short acctClass, short specAcctClass, int index)
        {
			GetSimplyAccountGroupList(acctClass, specAcctClass).Insert(index, account);
        }

        /// <summary>
        /// Each pass scans the whole table and follows one parent link, so the cost is nesting
        /// depth times row count. The loop ends only when a row with Parent 0 is reached from the
        /// given key.
        /// </summary>
        private ChartOfAccountDataSet.ChartOfAccountRow FindTopParentRow(int key, ChartOfAccountDataSet.ChartOfAccountDataTable chartAccountTable)
        {
            ChartOfAccountDataSet.ChartOfAccountRow returnRow = null;
            bool rootReached = false;
            while (!rootReached)
            {
                foreach (ChartOfAccountDataSet.ChartOfAccountRow currentRow in chartAccountTable)
                {
                    if (currentRow.Key == key)
                    {
                        if (currentRow.Parent != 0)
                        {
                            key = currentRow.Parent;
                            break;
                        }
                        else
                        {
                            returnRow = currentRow;
                            rootReached = true;
                            break;
                        }
                    }
                }
            }
            return returnRow;
        }

        //-1 not found
        private int FindAccountByKey(ArrayList acctList, int key)
        {
            int index = -1; 
            foreach(Account acct in acctList)
            {
                // Header, total and subtotal accounts carry CompId 0, so a nonzero key matches
                // only an imported row; the first match wins.
                if (acct.CompId == key)
                {
                    index = acctList.IndexOf(acct); 
                    break; 
                }
            }

            return index; 
        }


        //-1 not found
        private int FindAccountByName(ArrayList acctList, string name) 
        {
            int index = -1;

            foreach (Account acct in acctList)
            {
                // Only SubTotal accounts are compared, case-sensitively, so an imported account
                // with the same name is never returned.
                if (acct.AccountType.IsSubTotal() && string.Compare(acct.Name, name) == 0)
                {
                    index = acctList.IndexOf(acct);
                    break;
                }				
            }

            return index;
        }

        /// <summary>
        /// Returns the subtotal's index, which is parentAcctIndex + 1. The name is cut to 35
        /// characters like the other names, and MapChartOfAccounts looks it up by that cut name.
        /// </summary>
        private int CreateSubTotalAccont(string subTotalAcctName, short accountClass, ArrayList acctList, int parentAcctIndex)
        {
            Account subTotalAccount = new Account();

            subTotalAccount.Name = QuickBooks.StringUtilities.Head(subTotalAcctName.Trim(), 35);
            subTotalAccount.NameAlt = QuickBooks.StringUtilities.Head(subTotalAcctName.Trim(), 35);
			subTotalAccount.AccountType = Sage.Simply.Domain.DataTypes.AccountType.SubTotal;
            subTotalAccount.AcctClass = accountClass;
            subTotalAccount.CompId = 0;
            subTotalAccount.BankSelect = 1;
            subTotalAccount.Currency = new CurrencyInfo(CompOther.Instance.HomeCurrencyID);
            // Placing the subtotal directly under the parent lets later children, inserted at this
            // index, sit between parent and subtotal.
            acctList.Insert(parentAcctIndex + 1, subTotalAccount);

            return parentAcctIndex + 1;
        }

        /// <summary>
        /// Renumbers the inner accounts of every list; the first and last entries keep their
        /// numbers as bounds. The step is the range divided by the account count, capped at 5, then
        /// scaled by 10 to the power of 8 minus AcctNumLen.
        /// </summary>
        private void AssignAccountNumber()
        {
            long intervalToInsert = 2;
            long fromPrevIntvlToNextIntvl = 0;
            int length = 0;
            int numAccts = 0;
            int intervalBegin = 0;
            int intervalEnd = 0;
            int curNum = 0; 

            length = CompOther.Instance.AcctNumLen;
            Account FirstAcct;
            Account LastAcct;

            foreach (ArrayList baseAcctsList in SAAcctsList)
            {
                foreach(ArrayList acctsList in baseAcctsList)
                {					
                    FirstAcct = (Account)acctsList[0];
                    intervalBegin = FirstAcct.AcctNum.AcctNumAsID;
                       
                    LastAcct = (Account)acctsList[acctsList.Count-1];
                    intervalEnd = LastAcct.AcctNum.AcctNumAsID;

                    numAccts = acctsList.Count;

                    // Both operands are int, so the division is done in whole numbers before
                    // widening to long.
                    fromPrevIntvlToNextIntvl = (intervalEnd - intervalBegin)/numAccts;
                    if (fromPrevIntvlToNextIntvl >=5)
                        fromPrevIntvlToNextIntvl = 5; 

                    // Example: begin 10000000, end 14990000, ten accounts and AcctNumLen 4 give a
                    // step of 499000, capped to 5, and an interval of 5 × 10^4 = 50000.
                    intervalToInsert = (long)(fromPrevIntvlToNextIntvl * Math.Pow(10, (8 - length)));
                        
                    // With the example values, the inner accounts get 10050000, 10100000 and so
                    // on, one interval apart.
                    curNum = (int)(FirstAcct.AcctNum.AcctNumAsID + intervalToInsert);
                    foreach(Account account in acctsList)
                    {												
                        // The first and last entries are skipped so they keep their range numbers.
                        if (account == FirstAcct || account == LastAcct)
                        {
                            continue;
                        }
 
                        account.AcctNum = new AcctNum(curNum);
                        curNum = (int)(curNum + intervalToInsert);
                    }
                }
            }
        }

		/// <summary>
		/// Only lists holding more than their header and total are saved, and every entry in them
		/// is saved in list order, including header, total and subtotals. Lists with no imported
		/// accounts are not saved at all.
		/// </summary>
		protected override bool SaveNewRecords()
		{            
            //Log/SaveAccounts account in Savelist(account hierarchy list).  
            AccountUDF accountUDF = new AccountUDF();
            // One Account object is reused to load each saved account by number and read its ID.
            Account account = new Account(); 
            foreach (ArrayList baseAcctsList in SAAcctsList)
            {
                foreach (ArrayList acctsList in baseAcctsList)
                {
                    if (acctsList.Count > 2)
                    {
                        foreach (Account acct in acctsList)
                        {                            
                            // The imported key is recorded before CompId is overwritten, so the
                            // key mapping refers to the saved objects. Header, total, subtotal and
                            // placeholder accounts have CompId 0 and are left out. A repeated key
                            // keeps the last account saved with it.
                            if (acct.CompId != 0)
                                m_accountObjectHash[acct.CompId] = acct;
                            
                            acct.CompId = 1;//force to save it as new record. To let SA assign these accounts with account assigned. Otherwise, UDFs can't saved. 
                            acct.Save();
                            // Reloading by AcctNum yields the ID assigned on save. ResetAsAdded is
                            // called before each UDF save, and only the ID changes between saves.
                            account.Load(acct.AcctNum); 
                            accountUDF.ResetAsAdded();
                            accountUDF.ID = account.ID; 
                            accountUDF.Save();
                            
                            // The log key joins number and name; Dictionary.Add throws
                            // ArgumentException if the same pair is logged twice.
                            m_logAccountsHash.Add(acct.AcctNum + " " + acct.Name, true);
                        }
                    }               
                }
            }

            // The log is written once, after all lists are saved.
            ConversionLog.Instance().WriteModuleRecords(m_logAccountsHash, ConversionDateType.Accounts);
			return true;
		}
		protected override void LoadDefault()
		{
			//do nothing
		}
        /// <summary>
        /// The DataSet must be a ChartOfAccountDataSet or the cast throws InvalidCastException;
        /// associatedData is not used. Mapping runs before Save, and the registered key map is the
        /// same dictionary SaveNewRecords fills.
        /// </summary>
        public override void ImportRecords(DataSet chartAccountDataSet, params DataTable[] associatedData)
        {
            ChartOfAccountDataSet coaDataSet = (ChartOfAccountDataSet)chartAccountDataSet;
            ChartOfAccountDataSet.ChartOfAccountDataTable chartAccountTable = coaDataSet.ChartOfAccountTable;

            MapChartOfAccounts(chartAccountTable);
            Save();

            SimplyEntityAdapter.EntityKeyMappings.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_ChartAccount"), m_accountObjectHash);
        }

	    /// <summary>
	    /// Keeps each list ordered by AcctClass. The scan skips subtotals, passes every account of
	    /// a smaller or equal class and stops at the first larger one, so a new account lands after
	    /// its class peers. If nothing stops the scan, the index is Count - 1, just above the
	    /// total; a list with only header and total gives 1. Example: [H, A(3), B(5), C(5), D(7),
	    /// T] gives 4 for class 5, before D, and 5 for class 9, before T.
	    /// </summary>
	    public int GetAccountInsertIndex(Account account, short acctClass, short specAcctClass)
	    {
		    ArrayList acctList = GetSimplyAccountGroupList(acctClass, specAcctClass);
		    int index = 0;

		    //account number insertion should be done ordered by group first   
		    if (acctList.Count > 2)
		    {
			    //Start from 1, as there is already the header account in the list 
			    for (index = 1; index < acctList.Count - 1 ; index++ )
			    {
				    Account actAcctInCurList = (Account)acctList[index];
				    //ignore the sub total account 
				    if (actAcctInCurList.AccountType == Sage.Simply.Domain.DataTypes.AccountType.SubTotal)
					    continue;

				    if (actAcctInCurList.AcctClass < account.AcctClass)
					    continue;
				    else if (actAcctInCurList.AcctClass != account.AcctClass)
				    {
					    break;
				    }
			    }
		    }
		    else
		    {
			    index = 1;	//Position after header account
		    }

		    return index;
	    }
        #endregion
    }
}
