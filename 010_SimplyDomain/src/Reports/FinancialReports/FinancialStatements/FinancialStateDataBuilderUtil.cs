/*
 * Loads account and department data for a financial statement report and turns it into amount
 * lists of current balances, start balances and journal entry totals, per account or per
 * account-and-department pair. Initialize must be called first, because every loader reads its
 * year flags, dates and fiscal year from the stored options. LoadAccountData must run before the
 * account loaders and before LoadDeptRelData, and LoadDeptRelData must run before the department
 * loaders, because each loader walks a list that an earlier call stored in a field. Each public
 * loader picks a this-year/last-year path or a historical path, and the virtual protected helpers
 * do the work so subclasses can replace them. For a consolidated company, the account amounts also
 * add the all-subsidiaries figures from the account's consolidated list record.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

using Sage.Simply.DataViewerFramework.Data;

using Sage.Simply.Domain.Entities.Reports;
using System.Collections;


namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Util for data builder for financial state report.    
    /// </summary>
    public class FinancialStateDataBuilderUtil
    {
        #region Constructor
        /// <summary>
        /// All references start null. Any loader called before Initialize and the matching Load
        /// call would work on a null options object or list.
        /// </summary>
        public FinancialStateDataBuilderUtil()
        {
            m_dataBuilderOptions = null;
            m_accountDataList = null;
            m_departmentDataList = null;
            m_departmentRelDataList = null;
        }
        #endregion

        #region Public

        /// <summary>
        /// Only the reference is kept. A caller that changes the same options object between loads,
        /// such as the consolidated builder setting CurrentCompId, changes what the next load
        /// returns.
        /// </summary>
        public void Initialize(FinancialStateDataBuilderOptions dataBuilderOptions)
        {
            m_dataBuilderOptions = dataBuilderOptions;
        }

        #region Load Data

        /// <summary>
        /// Each call replaces the stored list with a new one, so earlier results are dropped. The
        /// list returned here is the same object that the balance loaders and GetAcctInternalIDs
        /// later walk.
        /// </summary>
        public GLAccountRptDataList LoadAccountData(int[] startAcctNums, int[] endAcctNums)
        {
            m_accountDataList = new GLAccountRptDataList();

            LoadAccountDataHelper(startAcctNums, endAcctNums);

            return m_accountDataList;
        }

        /// <summary>
        /// Yields one amount per loaded account, in list order, with ID set to the account's
        /// internal id. For example, a this-year parent current balance of 1,000 and a subsidiaries
        /// total of 250 give 1,250 for a consolidated company and 1,000 otherwise. If neither the
        /// this-year flag nor the last-year flag is set, the amounts keep their defaults.
        /// </summary>
        public FinancialStateAcctAmtList LoadAcctCurrentBalances()
        {
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get current balance for historical years");

            FinancialStateAcctAmtList resultList = new FinancialStateAcctAmtList();
            FinancialStateAcctAmt acctAmt;

            AcctListRecConsd consdAcctListRec = null;
            // The consolidated flag is read once, before the loop, and the same value applies to
            // every account.
            bool isConsdCompany = VersionFactoryDomain.Instance.IsConsolidatedCompany;            

            foreach (GLAccountRptData data in AccountDataList)
            {
                acctAmt = new FinancialStateAcctAmt();
                acctAmt.ID = data.IntrnalId;

                // The record is fetched only for consolidated companies and is read only inside
                // the matching isConsdCompany branches below. For other companies it stays null
                // and is never touched.
                if (isConsdCompany)
                {
                    // load consd acctlistrec for sub-accounts
                    consdAcctListRec = (AcctListRecConsd)AccountListRecMgr.Instance.FindListRecByAcctNum(data.AcctNum);
                }
                if (DataBuilderOptions.IsThisYear)
                {
                    acctAmt.Amount = data.CurrentBalance.Amount;
                    acctAmt.ForeignAmount = data.ForeignCurrentBalance.Amount;

                    if (isConsdCompany)
                    {
                        acctAmt.Amount += consdAcctListRec.CurrentBalanceAllSubs.Amount;
                        acctAmt.ForeignAmount += consdAcctListRec.FrgnCurrentBalanceAllSubs.Amount;
                    }
                }
                else if (DataBuilderOptions.IsLastYear)
                {
                    acctAmt.Amount = data.CurrentBalanceLY.Amount;
                    acctAmt.ForeignAmount = data.ForeignCurrentBalanceLY.Amount;

                    if (isConsdCompany)
                    {
                        acctAmt.Amount += consdAcctListRec.CurrentBalanceAllSubsLY.Amount;
                        acctAmt.ForeignAmount += consdAcctListRec.FrgnCurrentBalanceAllSubsLY.Amount;
                    }
                }


                resultList.Add(acctAmt);

            }//for

            return resultList;
        }

        /// <summary>
        /// Walks the relation list filled by LoadDeptRelData and yields one amount per
        /// account/department pair, keeping both ids. Unlike the account version, it makes no
        /// consolidated adjustment.
        /// </summary>
        public FinancialStateDeptAmtList LoadDeptCurrentBalances()
        {
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get current balance for historical years");

            FinancialStateDeptAmtList resultList = new FinancialStateDeptAmtList();
            FinancialStateDeptAmt deptAmt;

            foreach (DepartmentRelationData data in DepartmentRelationDataList)
            {
                deptAmt = new FinancialStateDeptAmt();
                deptAmt.AcctID = data.AcctID;
                deptAmt.DeptID = data.DeptID;

                if (DataBuilderOptions.IsThisYear)
                {
                    deptAmt.Amount = data.CurrentBalance;
                    deptAmt.ForeignAmount = data.ForeignCurrentBalance;
                }
                else if (DataBuilderOptions.IsLastYear)
                {
                    deptAmt.Amount = data.CurrentBalanceLY;
                    deptAmt.ForeignAmount = data.ForeignCurrentBalanceLY;
                }


                resultList.Add(deptAmt);

            }//for

            return resultList;
        }

        /// <summary>
        /// Dispatches on the year flags: this year and last year share one helper, and a historical
        /// year uses the other. If none of the three flags is set, the result is null, so callers
        /// must handle null.
        /// </summary>
        public FinancialStateAcctAmtList LoadAcctStartBalances()
        {
            FinancialStateAcctAmtList startBalanceList = null;

            if (DataBuilderOptions.IsThisYear || DataBuilderOptions.IsLastYear)
            {
                startBalanceList = LoadAcctStartBalancesTYLY();
            }
            else if (DataBuilderOptions.IsHistoricalYear)
            {
                startBalanceList = LoadAcctStartBalancesHist();
            }

            return startBalanceList;
        }


        /// <summary>
        /// Same dispatch as LoadAcctStartBalances, but for department amounts. It also returns null
        /// when no year flag is set.
        /// </summary>
        public FinancialStateDeptAmtList LoadDeptStartBalances()
        {
            FinancialStateDeptAmtList startBalanceList = null;

            if (DataBuilderOptions.IsThisYear || DataBuilderOptions.IsLastYear)
            {
                startBalanceList = LoadDeptStartBalancesTYLY();
            }
            else if (DataBuilderOptions.IsHistoricalYear)
            {
                startBalanceList = LoadDeptStartBalancesHist();
            }

            return startBalanceList;
        }

        /// <summary>
        /// Same dispatch for journal entry totals. The consolidated subclass in this document
        /// overrides both helpers, so which data comes back depends on the runtime type.
        /// </summary>
        public FinancialStateAcctAmtList LoadAcctJournalEntryTotals()
        {
            FinancialStateAcctAmtList totalsList = null;

            if (DataBuilderOptions.IsThisYear || DataBuilderOptions.IsLastYear)
            {
                totalsList = LoadAcctJournalEntryTotalsTYLY();
            }
            else if (DataBuilderOptions.IsHistoricalYear)
            {
                totalsList = LoadAcctJournalEntryTotalsHist();
            }

            return totalsList;
        }


        /// <summary>
        /// Same dispatch for department journal entry totals. It returns null when no year flag is
        /// set.
        /// </summary>
        public FinancialStateDeptAmtList LoadDeptJournalEntryTotals()
        {
            FinancialStateDeptAmtList totalsList = null;

            if (DataBuilderOptions.IsThisYear || DataBuilderOptions.IsLastYear)
            {
                totalsList = LoadDeptJournalEntryTotalsTYLY();
            }
            else if (DataBuilderOptions.IsHistoricalYear)
            {
                totalsList = LoadDeptJournalEntryTotalsHist();
            }

            return totalsList;
        }

        /// <summary>
        /// Creates a new department list on each call, fills it through the overridable helper and
        /// returns it through the property.
        /// </summary>
        public virtual
        DepartmentDataList LoadDepartmentData()
        {
            m_departmentDataList = new DepartmentDataList();

            LoadDepartmentDataHelper();

            return DepartmentDataList;
        }

        /// <summary>
        /// The account ids come from the account list, so LoadAccountData must already have run;
        /// otherwise the id lookup walks a null list. This year and last year share one load call,
        /// while the historical path goes through a virtual hook. The new relation list is what
        /// both department balance loaders iterate.
        /// </summary>
        public virtual
        DepartmentRelationDataList LoadDeptRelData()
        {
            // get account internal ids from Account data list
            IList acctInternalIDs = GetAcctInternalIDs();

            m_departmentRelDataList = new DepartmentRelationDataList();

            if (DataBuilderOptions.IsThisYear || DataBuilderOptions.IsLastYear)
            {
                DepartmentRelationDataList.LoadTYLY(acctInternalIDs);
            }
            else if (DataBuilderOptions.IsHistoricalYear)
            {
                LoadDeptRelDataHist(acctInternalIDs);
            }

            return DepartmentRelationDataList;
        }

        /// <summary>
        /// Loads the relations of the given accounts for the fiscal year in the options. Subclasses
        /// can override this to change where historical relations come from.
        /// </summary>
        protected virtual
        void LoadDeptRelDataHist(IList acctInternalIDs)
        {
            DepartmentRelationDataList.LoadHist(acctInternalIDs, DataBuilderOptions.FiscalYear);
        }
                     
        #endregion

        #endregion

        #region Properties
        /// <summary>
        /// Null until LoadAccountData has run. It then holds the most recently loaded list.
        /// </summary>
        protected GLAccountRptDataList AccountDataList
        {
            get { return m_accountDataList; }
        }

        protected DepartmentDataList DepartmentDataList
        {
            get { return m_departmentDataList; }
        }

        protected DepartmentRelationDataList DepartmentRelationDataList
        {
            get { return m_departmentRelDataList; }
        }

        /// <summary>
        /// Null until Initialize is called.
        /// </summary>
        protected FinancialStateDataBuilderOptions DataBuilderOptions
        {
            get { return m_dataBuilderOptions; }
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// For a historical year, data is loaded for the options' fiscal year. Every other case,
        /// including a run with no year flag set, loads the current data for the same account
        /// ranges.
        /// </summary>
        virtual protected  void LoadAccountDataHelper(int[] startAcctNums, int[] endAcctNums)
        {        
            if (DataBuilderOptions.IsHistoricalYear)
            {
                m_accountDataList.LoadHist(startAcctNums, endAcctNums, DataBuilderOptions.FiscalYear);
            }
            else
            {
                m_accountDataList.Load(startAcctNums, endAcctNums);
            }
        }

        /// <summary>
        /// Same shape as LoadAcctCurrentBalances, but it reads start balances. For consolidated
        /// companies, the record is fetched through GetConsdAcctListRec, which asserts that the
        /// record exists and is of the consolidated type. The consolidated subclass in this
        /// document calls this base version only when CurrentCompId is 1.
        /// </summary>
        virtual protected
        FinancialStateAcctAmtList LoadAcctStartBalancesTYLY()
        {
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get start balance for historical years in this method. Call LoadAcctStartBalancesHist instead!");

            FinancialStateAcctAmtList resultList = new FinancialStateAcctAmtList();
            FinancialStateAcctAmt acctAmt;

            AcctListRecConsd consdAcctListRec = null;
            bool isConsdCompany = VersionFactoryDomain.Instance.IsConsolidatedCompany;       
            
            foreach (GLAccountRptData data in AccountDataList)
            {
                acctAmt = new FinancialStateAcctAmt();
                acctAmt.ID = data.IntrnalId;

                if (isConsdCompany)
                {
                    // load consd acctlistrec for sub-accounts
                    consdAcctListRec = GetConsdAcctListRec(data.AcctNum);
                }

                // Last-year start balances use the LY fields. For example, a parent start balance
                // of 500 plus a subsidiaries figure of 120 gives 620.
                if (DataBuilderOptions.IsThisYear)
                {
                    acctAmt.Amount = data.StartBalance.Amount;
                    acctAmt.ForeignAmount = data.ForeignStartBalance.Amount;

                    if (isConsdCompany)
                    {
                        acctAmt.Amount += consdAcctListRec.StartBalanceAllSubs.Amount;
                        acctAmt.ForeignAmount += consdAcctListRec.FrgnStartBalanceAllSubs.Amount;
                    }
                }
                else if(DataBuilderOptions.IsLastYear) 
                {
                    acctAmt.Amount = data.StartBalanceLY.Amount;
                    acctAmt.ForeignAmount = data.ForeignStartBalanceLY.Amount;

                    if (isConsdCompany)
                    {
                        acctAmt.Amount += consdAcctListRec.StartBalanceAllSubsLY.Amount;
                        acctAmt.ForeignAmount += consdAcctListRec.FrgnStartBalanceAllSubsLY.Amount;
                    }
                }

                resultList.Add(acctAmt);
            }//for

            return resultList;
        }

        /// <summary>
        /// Builds one start amount per department relation, keeping its account and department ids.
        /// There is no consolidated adjustment for departments.
        /// </summary>
        virtual protected
        FinancialStateDeptAmtList LoadDeptStartBalancesTYLY()
        {
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get start balance for historical years in this method. Call LoadDeptStartBalancesHist instead!");

            FinancialStateDeptAmtList resultList = new FinancialStateDeptAmtList();
            FinancialStateDeptAmt deptAmt;

            foreach (DepartmentRelationData data in DepartmentRelationDataList)
            {
                deptAmt = new FinancialStateDeptAmt();
                deptAmt.AcctID = data.AcctID;
                deptAmt.DeptID = data.DeptID;

                if (DataBuilderOptions.IsThisYear || DataBuilderOptions.IsHistoricalYear)
                {
                    deptAmt.Amount = data.StartBalance;
                    deptAmt.ForeignAmount = data.ForeignStartBalance;
                }
                else if (DataBuilderOptions.IsLastYear)
                {
                    deptAmt.Amount = data.StartBalanceLY;
                    deptAmt.ForeignAmount = data.ForeignStartBalanceLY;
                }

                resultList.Add(deptAmt);
            }//for

            return resultList;
        }

        /// <summary>
        /// For a historical year, the account list was loaded for that fiscal year, so its plain
        /// start balance fields already hold that year's values. No subsidiary figures are added.
        /// </summary>
        virtual protected
        FinancialStateAcctAmtList LoadAcctStartBalancesHist()
        {
            SimplyAssert.IsTrue(DataBuilderOptions.IsHistoricalYear, "Cannot get start balance for This Year or Last Year in this method. Call LoadAcctStartBalancesTYLY instead!");

            FinancialStateAcctAmtList resultList = new FinancialStateAcctAmtList();
            FinancialStateAcctAmt acctAmt;

            foreach (GLAccountRptData data in AccountDataList)
            {
                acctAmt = new FinancialStateAcctAmt();
                acctAmt.ID = data.IntrnalId;
                acctAmt.Amount = data.StartBalance.Amount;
                acctAmt.ForeignAmount = data.ForeignStartBalance.Amount;

                resultList.Add(acctAmt);
            }//for

            return resultList;
        }

        /// <summary>
        /// Department counterpart of LoadAcctStartBalancesHist: it copies the start balances of the
        /// relations loaded for the historical fiscal year.
        /// </summary>
        virtual protected
        FinancialStateDeptAmtList LoadDeptStartBalancesHist()
        {
            SimplyAssert.IsTrue(DataBuilderOptions.IsHistoricalYear, "Cannot get start balance for This Year or Last Year in this method. Call LoadAcctStartBalancesTYLY instead!");

            FinancialStateDeptAmtList resultList = new FinancialStateDeptAmtList();
            FinancialStateDeptAmt deptAmt;

            foreach (DepartmentRelationData data in DepartmentRelationDataList)
            {
                deptAmt = new FinancialStateDeptAmt();
                deptAmt.AcctID = data.AcctID;
                deptAmt.DeptID = data.DeptID;
                deptAmt.Amount = data.StartBalance;
                deptAmt.ForeignAmount = data.ForeignStartBalance;

                resultList.Add(deptAmt);
            }//for

            return resultList;
        }

        /// <summary>
        /// Picks one of four loaders by year and by the consolidated flag. All of them are bounded
        /// by the options' StartDate and EndDate. If neither the this-year flag nor the last-year
        /// flag is set, the returned list is empty but not null.
        /// </summary>
        virtual protected
        FinancialStateAcctAmtList LoadAcctJournalEntryTotalsTYLY()
        {
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get journal entry totals for historical years in this method. Call LoadAcctJournalEntryTotalsHist instead!");

            bool isConsdCompany = VersionFactoryDomain.Instance.IsConsolidatedCompany;

            FinancialStateAcctAmtList totalsList = new FinancialStateAcctAmtList();

            if (DataBuilderOptions.IsThisYear)
            {
                if (isConsdCompany)
                {
                    totalsList.LoadConsdJournalEntryTotalsTY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                }
                else
                {
                    totalsList.LoadJournalEntryTotalsTY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                }
            }
            else if (DataBuilderOptions.IsLastYear)
            {
                if (isConsdCompany)
                {
                    totalsList.LoadConsdJournalEntryTotalsLY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                }
                else
                {
                    totalsList.LoadJournalEntryTotalsLY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
                }
            }

            return totalsList;
        }

        /// <summary>
        /// Department totals have only this-year and last-year variants, with no consolidated
        /// branch, and use the same date bounds as the account totals.
        /// </summary>
        virtual protected
        FinancialStateDeptAmtList LoadDeptJournalEntryTotalsTYLY()
        {
            SimplyAssert.IsTrue(!DataBuilderOptions.IsHistoricalYear, "Cannot get journal entry totals for historical years in this method. Call LoadDeptJournalEntryTotalsHist instead!");

            FinancialStateDeptAmtList totalsList = new FinancialStateDeptAmtList();

            if (DataBuilderOptions.IsThisYear)
            {
                totalsList.LoadJournalEntryTotalsTY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
            }
            else if (DataBuilderOptions.IsLastYear)
            {
                totalsList.LoadJournalEntryTotalsLY(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate);
            }

            return totalsList;
        }

        /// <summary>
        /// Looks up the HistoricalDates record for the fiscal year and passes its Id with the dates
        /// and the year. A missing record would fail when hd.Id is read.
        /// </summary>
        virtual protected
        FinancialStateAcctAmtList LoadAcctJournalEntryTotalsHist()
        {
            SimplyAssert.IsTrue(DataBuilderOptions.IsHistoricalYear, "Cannot get journal entry totals for This Year or Last Year in this method. Call LoadAcctJournalEntryTotalsTYLY instead!");

            HistoricalDates hd = HistoricalDates.FindHistoricalDates(DataBuilderOptions.FiscalYear);

            FinancialStateAcctAmtList totalsList = new FinancialStateAcctAmtList();

            totalsList.LoadJournalEntryTotalsHist(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate, DataBuilderOptions.FiscalYear, hd.Id);

            return totalsList;
        }

        /// <summary>
        /// Unlike the account version, this passes no HistoricalDates id, only the dates and the
        /// fiscal year.
        /// </summary>
        virtual protected
        FinancialStateDeptAmtList LoadDeptJournalEntryTotalsHist()
        {
            SimplyAssert.IsTrue(DataBuilderOptions.IsHistoricalYear, "Cannot get journal entry totals for This Year or Last Year in this method. Call LoadDeptJournalEntryTotalsTYLY instead!");

            FinancialStateDeptAmtList totalsList = new FinancialStateDeptAmtList();

            totalsList.LoadJournalEntryTotalsHist(DataBuilderOptions.StartDate, DataBuilderOptions.EndDate, DataBuilderOptions.FiscalYear);

            return totalsList;
        }

        /// <summary>
        /// Fills the list created by LoadDepartmentData, from the fiscal year's stored data when
        /// the year is historical and from current data otherwise.
        /// </summary>
        virtual protected
        void LoadDepartmentDataHelper()
        {
            if (DataBuilderOptions.IsHistoricalYear)
            {
                DepartmentDataList.LoadHist(DataBuilderOptions.FiscalYear);
            }
            else
            {
                DepartmentDataList.Load();
            }
        }
        #endregion
             
        #region Private Methods

        ///<summary>
        ///Get all Account Internal IDs in GLAccountRptData
        ///</summary>
        protected
        IList GetAcctInternalIDs()
        {
            // Keeps only positive internal ids, in list order; for example, ids 5, 0 and 8 give 5
            // and 8. The result is a List<int> typed as IList for the relation loaders.
            List<int> acctInternalIDs = new List<int>();

            foreach (GLAccountRptData data in AccountDataList)
            {
                if (data.IntrnalId > 0)
                {
                    acctInternalIDs.Add(data.IntrnalId);
                }
            }

            return acctInternalIDs;
        }

        /// <summary>
        /// Looks the record up by account number and asserts twice: once that a record was found,
        /// and once that it is the consolidated subtype. Both messages carry the account number as
        /// an id, so a failed lookup names the account.
        /// </summary>
        AcctListRecConsd GetConsdAcctListRec(IAcctNum acctNum)
        {
            AccountListRec accountListRec = AccountListRecMgr.Instance.FindListRecByAcctNum(acctNum);
            SimplyAssert.IsTrue(accountListRec != null, "Cannot find Account List Rec by Account Number: " + acctNum.AcctNumAsID);

            AcctListRecConsd consdAcctlistRec = accountListRec as AcctListRecConsd;
            SimplyAssert.IsTrue(consdAcctlistRec != null, "Account List Rec with Account Number: " + acctNum.AcctNumAsID + " is not a Consolidated AcctListRec!");

            return consdAcctlistRec;
        }

        #endregion       

        #region Private Fields

        /// <summary>
        /// Set only by Initialize and read through DataBuilderOptions by every loader.
        /// </summary>
        private FinancialStateDataBuilderOptions m_dataBuilderOptions;

        /// <summary>
        /// The three lists below are replaced, not cleared, by their Load methods, and the
        /// protected properties expose them to subclasses.
        /// </summary>
        private GLAccountRptDataList m_accountDataList;
        private DepartmentDataList m_departmentDataList;
        private DepartmentRelationDataList m_departmentRelDataList;

        #endregion
    }
}
