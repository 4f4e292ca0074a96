/*
 * Holds the cheque log report options by extending the direct deposit log options with one bank
 * account choice and two permission flags. The chosen account is kept as the first entry of
 * IDLists[0]. AccountInternalID reads and writes that entry, and Account turns the ID into an
 * account number whose validity enables the OK button. InitAsDefaultTemplate runs the base date
 * setup first and then preselects the account linked as the bank payable account. The two Include
 * flags come from the current user's rights, and the builder passes them to the data load.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using System.Collections;

namespace Simply.Domain.Reports.BankingReports.ChequeLogReport
{
  public class ChequeLogOptionsModel : DirectDepositLogOptionsModel
  {
    /// <summary>
    /// OK stays disabled until the selected ID resolves to a valid account number.
    /// </summary>
    public override bool EnableOKButton => this.Account.IsValid();

    public AccountListModel ListModel
    {
      get
      {
        ReportAccountListModel reportAccountListModel = new ReportAccountListModel(new AcctEnterListFilter(AcctEnterListFilter.qBANK));
        return reportAccountListModel;
      }
    }

    public int AccountInternalID
    {
      get
      {
        // Returns 0 when the entry is not a list or the list is empty, so no account is selected
        // until a value is set.
        return this.IDLists[(short) 0] is IBasicList IDList && IDList.Count > 0 ? (int) IDList[0] : 0;
      }
      set
      {
        // An unchanged value returns early, so Pre/PostPropertySet fire only on a real change;
        // otherwise the list is cleared so it holds only the new ID.
        if (this.AccountInternalID == value)
          return;
        this.PrePropertySet("AccountInternalID", this.AccountInternalID, value);
        if (this.IDLists[(short) 0] is IBasicList IDList)
        {
          IDList.Clear();
          IDList.Add(value);
        }
        this.PostPropertySet("AccountInternalID", value);
      }
    }

    public AcctNum Account
    {
      get
      {
        return (AcctNum) (AccountListRecMgr.Instance.GetRecById(this.AccountInternalID) as AccountListRec).IAcctNum;
      }
    }

    public bool IncludePayments
    {
      get
      {
        User user = User.Instance;
        // Admin or full access grants payment cheques without the vendor ledger report right.
        return user.IsAdmin || user.IsFullAccess || user.CanReportVendorLedger();
      }
    }

    public bool IncludePayroll
    {
      get
      {
        User user = User.Instance;
        return user.IsAdmin || user.IsFullAccess || user.CanReportPayrollJournals();
      }
    }

    public override string ReportOptionsTitle
    {
      get => SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGTITLE");
    }

    public override void InitAsDefaultTemplate()
    {
      base.InitAsDefaultTemplate();
      int acctId = 0;
      // When no account matches the linked payable account number, the selection stays as the base
      // template left it.
      if (!AccountListRecMgr.Instance.FindAcctIdByAcctNum(LinkedAccounts.Instance.BankLinkedPayable, ref acctId))
        return;
      this.AccountInternalID = acctId;
    }

    protected override ReportInfo CreateDefaultReportInfo()
    {
      return new ChequeLogReportInfo(this);
    }

    protected override int CreateReportTypeID() => 312;
  }
}
