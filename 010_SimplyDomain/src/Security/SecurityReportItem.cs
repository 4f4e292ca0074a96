/*
 * Turns a report type id into a list entry whose display text is the localized report name shown
 * in report-security lists. The constructor stores the id and resolves the text at once, and
 * ToString returns that text, so list controls show it with no further setup. Most report types
 * take their name from the NET_SECURITY resource section. Several journal and ledger types instead
 * read a property of a newly created TerminologyBridge.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Security
{
	public class SecurityReportItem : ListItemBase
	{
        #region constructor
        /// <summary>
        /// rptTypeId is expected to be a ReportType value cast to int. An id with no matching case
        /// leaves DisplayString at whatever ListItemBase provides.
        /// </summary>
        public SecurityReportItem(int rptTypeId)
        {
            ID = rptTypeId;
            // This must run after ID is assigned, because the switch reads base.ID. Reversing the
            // two lines would switch on the id the base held before assignment.
            MapReportNameInfo();
        }
        #endregion

        /// <summary>
        /// Returning DisplayString lets controls that show items through ToString display the
        /// localized report name rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return DisplayString;
        }
        
        /// <summary>
        /// Each case assigns exactly one source of text and then breaks. With no default branch, a
        /// ReportType that has no case here produces an item whose name is never set.
        /// </summary>
        private void MapReportNameInfo()
        {
            // ID is stored as an int, so every case label casts its ReportType member to int to
            // match.
            switch (base.ID)
            {
                // Forecast and Budget use distinct keys in the same section, so they appear as
                // separate permission rows.
                case (int)Sage.Simply.DataTypes.ReportType.Forecast:				
                    DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_FORECAST");
                    break;
                case (int)Sage.Simply.DataTypes.ReportType.Budget:                    
                    DisplayString =  
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_BUDGET");
                    break;
				// The three budget summary statements each get their own key rather than sharing
				// the budget name.
				case (int)Sage.Simply.DataTypes.ReportType.BudgetSummaryBalanceSheet:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_SUBBS");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.BudgetSummaryIncomeStmt:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_SUBIS");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.BudgetSummaryTrialBalance:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_SUBTB");
					break;
				// The department balance sheet, income statement and trial balance follow the same
				// pattern of one key per type.
				case (int)Sage.Simply.DataTypes.ReportType.DepartmentBalanceSheet:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_DEPTBS");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.DepartmentIncomeStmt:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_DEPTIS");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.DepartmentTrialBalance:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_DEPTTB");
					break;
				// The data-set report uses a resource key, while the related journal just below
				// takes its name from TerminologyBridge.
				case (int)Sage.Simply.DataTypes.ReportType.DataSetReport:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_DS");
					break;
				// A new TerminologyBridge is created for every bridge-based case, so the name
				// reflects what the bridge reports when this item is built, not a fixed resource
				// string.
				case (int)Sage.Simply.DataTypes.ReportType.DSJournal:
					DisplayString = 
                        TerminologyBridge.Create().RptSecurityDSJournal;
					break;
                // General journal entries, and the accounts-receivable journal and all-journal
                // cases below, also use the bridge, so their wording stays with the terminology it
                // supplies.
                case (int)Sage.Simply.DataTypes.ReportType.JournalEntry:
                    DisplayString = TerminologyBridge.Create().RptSecurityGeneralJournalEntries;
                    break;
                // The chart of accounts and the account list further down have separate keys.
                case (int)Sage.Simply.DataTypes.ReportType.ChartOfAccounts:
                    DisplayString =  
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_CHARTACCT");
                    break;									
                case (int)Sage.Simply.DataTypes.ReportType.AccountsRecJournal:                    
					DisplayString = TerminologyBridge.Create().RptSecurityAcctRecJournal;
                    break;
				case (int)Sage.Simply.DataTypes.ReportType.ListAccounts:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_LISTACCT");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.Alljournal:
					DisplayString = 
                        TerminologyBridge.Create().RptSecurityAllJournalEntries;
					break;
				case (int)Sage.Simply.DataTypes.ReportType.ScheduleCF:
					DisplayString =
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_SCF");
					break;
                // Bank account transactions and the cheque print register each map to their own
                // NET_SECURITY key.
                case (int)Sage.Simply.DataTypes.ReportType.BankAccountTransReg:					
					DisplayString = 	
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_BANKACCTTRANS");
					break;
                case (int)Sage.Simply.DataTypes.ReportType.CheckPrintRegister:
                    DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_CFP");               
                    break;
				// The regular and user ledgers use separate keys, while GeneralLedger further down
				// goes through TerminologyBridge.
				case (int)Sage.Simply.DataTypes.ReportType.RegularLedger:				
					DisplayString =
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_REGL");					
					break;				
				case (int)Sage.Simply.DataTypes.ReportType.UserLedger:					
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_UREGL");					
					break;							                            
				// The accounts-receivable transaction detail and the accounts-receivable report
				// are distinct entries with separate keys.
				case (int)Sage.Simply.DataTypes.ReportType.AccountsRecTransDetail:
					DisplayString =  
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_ACCTRECTRANSDET");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.AccountReceivable:
					DisplayString =  
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_ACCTREC");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.GeneralLedger:	
					DisplayString =
                        TerminologyBridge.Create().RptSecurityGeneralLedger;
					break;
				// The two online cases, imported transactions and bank statements, are separate
				// entries.
				case (int)Sage.Simply.DataTypes.ReportType.OnlineImportTransactions:
					DisplayString =  
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_IMPONLINETRANS");
					break;
                case (int)Sage.Simply.DataTypes.ReportType.OnlineBankStats:
					DisplayString =  
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_ONLINEACCTSTMT");
					break;	
				// The cheque log and the direct deposit log each have their own key.
				case (int)Sage.Simply.DataTypes.ReportType.ChequeLog:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_CHQLOG");			
					break;
				case (int)Sage.Simply.DataTypes.ReportType.DirectDepositLog:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_DDLOG");			
					break;
				// The balance sheet, income statement and trial balance each pair a single-period
				// key with a multi-period key.
				case (int)Sage.Simply.DataTypes.ReportType.BalanceSheet:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_BS");
					break;
                case (int)Sage.Simply.DataTypes.ReportType.MultiPeriodBalanceSheet:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_MPBS");
                    break;
				case (int)Sage.Simply.DataTypes.ReportType.IncomeStatement:
					DisplayString =
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_IS");
                    break;
				case (int)Sage.Simply.DataTypes.ReportType.MultiPeriodIncomeStatement:
					DisplayString =
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_MPIS");
                    break;
				// The group master income statement is separate from both the single-period and
				// multi-period income statements.
				case (int)Sage.Simply.DataTypes.ReportType.GroupMasterIncomeStatement:
					DisplayString =
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_GMIS");
                    break;
				case (int)Sage.Simply.DataTypes.ReportType.TrialBalance:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_TB");
					break;
				case (int)Sage.Simply.DataTypes.ReportType.MultiPeriodTrialBalance:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_MPTB");
					break;
				// The tax report is the last case. An id that matches no case falls out of the
				// switch without raising or logging anything.
				case (int)Sage.Simply.DataTypes.ReportType.TaxReport:
					DisplayString = 
                        SimplyLanguage.Instance.GetString(
                        "NET_SECURITY", "RPT_SECURITY_TAX");
					break;
            }
        }
    }
}
