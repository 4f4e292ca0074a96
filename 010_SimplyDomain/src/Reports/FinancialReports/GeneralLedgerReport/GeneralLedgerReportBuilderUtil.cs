/*
 * Base for the year-specific data helpers of the general ledger report. CreateInstance picks the
 * current-year, last-year or history subclass from the options' date range. The virtual defaults
 * here read account, department and company balances from the current records, and subclasses may
 * override them. The table-name methods and the entry-type, account and department lookups forward
 * to m_fiscYrUtil and m_rptHistUtil. This class declares those fields but never sets them, so a
 * subclass must assign them before those methods are called.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.WebService;
using Simply.Domain.Reports.Support;



namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
  public abstract class GeneralLedgerReportBuilderUtil
  {
    /// <summary>
    /// Gives the journal entry table names for the selected year; read by GetJourEntTBName and
    /// GetJourEntAcctTBName.
    /// </summary>
    protected JourEntryFiscYrUtil m_fiscYrUtil;
    /// <summary>
    /// Serves the entry-type, account and department lookups for the selected year.
    /// </summary>
    protected ReportHistoryUtil m_rptHistUtil;

    public static GeneralLedgerReportBuilderUtil CreateInstance(GeneralLedgerOptionsModel opts)
    {
      // Current year is checked first, then last year. Any other range gets the history helper
      // built for that fiscal year number.
      if (opts.DateRange.IsCurrentYear)
        return new GeneralLedgerReportBuilderUtilTY();
      else if (opts.DateRange.IsLastYear)
        return new GeneralLedgerReportBuilderUtilLY();
      else
        return new GeneralLedgerReportBuilderUtilHist(opts.DateRange.FiscalYear);
    }

    public string GetJourEntTBName() { return m_fiscYrUtil.GetJourEntTBName(); }
    public string GetJourEntAcctTBName() { return m_fiscYrUtil.GetJourEntAcctTBName(); }

    /// <summary>
    /// The default loads a new list for the start to end range and does not use rptData.
    /// </summary>
    public virtual IBasicList SelectAcctDataForReport(Sage.Simply.Domain.Entities.Reports.GLAccountRptData rptData, int start,
        int end)
    {
      Sage.Simply.Domain.Entities.Reports.GLAccountRptDataList lst = new GLAccountRptDataList();
      lst.Load(start, end);
      return lst;
    }

    /// <summary>
    /// The default balance forward is the account record's own start balance, and its foreign
    /// counterpart follows below.
    /// </summary>
    public virtual Money GetBalanceForward(Sage.Simply.Domain.Entities.Reports.GLAccountRptData acctData)
    {
      return acctData.StartBalance;
    }

    public virtual Money GetForBalanceForward(Sage.Simply.Domain.Entities.Reports.GLAccountRptData acctData)
    {
      return acctData.ForeignStartBalance;
    }

    /// <summary>
    /// Loads the account's department links by the account's internal id. GetDeptStartBalance and
    /// GetDeptForStartBalance read rows from this list.
    /// </summary>
    public virtual IBasicList SelectAcctDeptForReport(int acctIntrnalId)
    {
      AcctDeptRelList lst = new AcctDeptRelList();
      lst.Load(new AcctDeptRelByAcctIdFilter(acctIntrnalId));
      return lst;
    }

    /// <summary>
    /// The start balance of one department of the account, from the rows SelectAcctDeptForReport
    /// gives.
    /// </summary>
    public virtual Money GetDeptStartBalance(IAcctDeptRel acctDeptRel)
    {
      return ((AcctDeptRel)acctDeptRel).StartBalance;
    }

    public virtual double GetDeptForStartBalance(IAcctDeptRel acctDeptRel)
    {
      // The foreign department start balance comes from ForYts and is returned as a double, not as
      // Money.
      return ((AcctDeptRel)acctDeptRel).ForYts;
    }

    public virtual IBasicList SelectYtsOfEachCompForReport(int acctIntrnalId)
    {
      CompYtsDataRptDataList lst = new CompYtsDataRptDataList();
      lst.Load(acctIntrnalId);
      return lst;
    }

    public virtual Money GetSubsidBalanceForward(IAcctNum acctNum)
    {
      // Finds the account record by number and reads StartBalanceAllSubs from its AcctListRecConsd
      // form; the foreign version below does the same with FrgnStartBalanceAllSubs.
      Sage.Simply.Domain.Entities.AccountListRec acctRec = Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.GetRecByAcctNum(acctNum);
      return (acctRec as Sage.Simply.Domain.Entities.AcctListRecConsd).StartBalanceAllSubs;
    }

    public virtual Money GetForSubsidBalanceForward(IAcctNum acctNum)
    {
      Sage.Simply.Domain.Entities.AccountListRec acctRec = Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.GetRecByAcctNum(acctNum);
      return (acctRec as Sage.Simply.Domain.Entities.AcctListRecConsd).FrgnStartBalanceAllSubs;
    }


    /// <summary>
    /// Entry type comes from the history helper of the selected year, using the entry id, module
    /// and import flag.
    /// </summary>
    public int GetJourEntEntryType(int jourEntId, short jourEntryModule, bool jourEntryAEImport)
    {
      return m_rptHistUtil.GetJourEntEntryType(jourEntId, jourEntryModule, jourEntryAEImport);
    }

    public Sage.Simply.Domain.Entities.AccountListRec GetAcctRecByAcctNum(IAcctNum acctNum)
    {
      return m_rptHistUtil.GetAcctRecByAcctNum(acctNum);
    }

    public DepartmentData GetDeptById(int deptId)
    {
      return m_rptHistUtil.GetDeptById(deptId);
    }


  }  // end class
} // end namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
