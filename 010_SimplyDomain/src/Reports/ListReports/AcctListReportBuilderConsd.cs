/*
 * Consolidated account list builder that adds each account's CurrentBalanceAllSubs amount to the
 * balance computed by the base builder's rules.
 */
using Sage.Simply.Common.Interfaces;

using Simply.Domain.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

using System.Collections;

namespace Simply.Domain.Reports.ListReports
{
    public class AcctListReportBuilderConsd : AcctListReportBuilder
    {
        protected override void CalculateBalance(AcctListRptData item, AcctNum acctNum, IList dataList)
        {
            // The consolidated record is looked up by account number for every row, whatever its
            // function.
            AcctListRecConsd consdRec = AccountListRecMgr.Instance.GetRecByAcctNum(acctNum) as AcctListRecConsd;
            if (item.Func == "S" ||
                item.Func == "T" ||
                item.Func == "X")
            {
                foreach (FinancialStateRptLine data in dataList)
                {
                    if (data.AccountID == item.IntrnalId)
                    {
                        // For S, T and X accounts, the balance is the financial-state balance plus
                        // the all-subsidiaries amount.
                        item.Ytc = data.Balances[0] + consdRec.CurrentBalanceAllSubs.Amount;
                    }
                }
            } 
            else 
            {
                // For other accounts, the amount is added to the Ytc loaded with the row.
                item.Ytc += consdRec.CurrentBalanceAllSubs.Amount;
            }
        }
    }
}
