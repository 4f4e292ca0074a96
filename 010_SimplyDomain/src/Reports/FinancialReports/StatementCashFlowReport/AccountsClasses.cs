using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    /// <summary>
    /// Account class codes the statement of cash flows sorts accounts by. A class code only has a
    /// meaning inside its account group (AssetAcctGroup, LiabilityAcctGroup(Pro), ...), so one name
    /// stands for the same code in every group it is used with; the code is what the account's
    /// nAcctClass holds. Each value is the code that fits every group the builder uses the name
    /// with (the gain/loss lines, the cash equivalents, and the operating, investing and financing
    /// class lists).
    /// </summary>
    public static class AccountsClasses
    {
        public enum Names : short
        {
            // group's general class: asset, liability, equity (share capital and the like)
            Expense = AssetAcctGroup.CLASSET,
            // asset credit-card receivable, liability credit card, equity credit card
            COGS = AssetAcctGroup.CLASCREDITCARD,
            // asset accounts receivable, liability accounts payable
            AccountsReceivable = AssetAcctGroup.CLACCTREC,
            // asset other receivables, liability payroll, equity owner's withdrawals
            OtherExpense = AssetAcctGroup.CLLREC,
            // asset inventory, liability debt, equity share capital
            OtherIncome1 = AssetAcctGroup.CLINV,
            // asset current assets (a cash equivalent), liability current liabilities, equity
            // retained earnings
            Inventory = AssetAcctGroup.CLCURASSET,
            // asset capital assets, liability long-term liabilities
            LongTermLiab = AssetAcctGroup.CLCAP,
            // asset other assets, liability other liabilities
            OtherAsset = AssetAcctGroup.CLOTHERASSET,
            // asset cash equivalents, liability sales tax payable, equity dividends
            OtherCurrentAsset = AssetAcctGroupPro.CLCASHEQUIV,
            // expense amortization/depreciation, liability payroll tax payable, asset marketable
            // securities
            FixedAsset = ExpenseAcctGroupPro.CLEXPAMORTDEP,
            // asset allowance for bad debts, liability employee deductions payable
            OtherLiablity = AssetAcctGroupPro.CLBADDEBT,
            // revenue gain, asset other current assets, liability income tax payable
            OtherIncome = RevenueAcctGroupPro.CLGAIN,
            // revenue extraordinary gain, asset long-term receivables, liability short-term debt
            Other = RevenueAcctGroupPro.CLEXTRAGAIN,
            // asset other investments, liability other current liabilities
            Investment = AssetAcctGroupPro.CLOTHERINVESTMENT,
            // asset accumulated amortization, liability long-term debt
            NonPostingJob = AssetAcctGroupPro.CLAMORTDEP,
            // expense loss, asset other non-current assets, liability deferred revenue
            OtherExpense1 = ExpenseAcctGroupPro.CLLOSS,
            // expense extraordinary loss, liability other long-term liabilities
            Other1 = ExpenseAcctGroupPro.CLEXTRALOSS,
            // liability deferred income tax
            AccountsPayable = LiabilityAcctGroupPro.CLDEFERREDINCTAX,
        }
    }
}
