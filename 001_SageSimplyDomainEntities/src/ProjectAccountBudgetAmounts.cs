/*
 * Holds budget amounts per project, account and department, each with an amount type, as entities
 * backed by a DHO. The list loads them for a set of projects and a range of periods rather than
 * dates. Load picks one of three DLO queries from fiscalYear, each run on the connection manager's
 * global operation, and TransformDHO wraps the returned records.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class ProjectAccountBudgetAmounts : TransientEntity, IProjectAmounts
  {
    public ProjectAccountBudgetAmounts()
    {
      ProjectAccountBudgetAmountsDHO dho = new ProjectAccountBudgetAmountsDHO();
      base.TransientDHO = dho;
    }
      
    public ProjectAccountBudgetAmounts(ProjectAccountBudgetAmountsDHO dho): base(dho)
    {
    }
    
    public int PrjId
    {
      get { return MyTransientDHO.lPrjId; }
      set { MyTransientDHO.lPrjId = value; }
    }
    
    public int AcctId
    {
      get { return MyTransientDHO.lAcctId; }
      set { MyTransientDHO.lAcctId = value; }
    }
    
    public int DptId
    {
      get { return MyTransientDHO.lDptId; }
      set { MyTransientDHO.lDptId = value; }
    }
    
    public double BgtAmt
    {
      get { return MyTransientDHO.dBgtAmt; }
      set { MyTransientDHO.dBgtAmt = value; }
    }
    
    public short AmtType
    {
      get { return MyTransientDHO.nAmtType; }
      set { MyTransientDHO.nAmtType = value; }
    }
    
	/// <summary>
	/// This as cast yields null for any other DHO type, and every property then throws.
	/// </summary>
	public ProjectAccountBudgetAmountsDHO MyTransientDHO
    {
      get { return TransientDHO as ProjectAccountBudgetAmountsDHO ; }
    }
  }
  
  public class ProjectAccountBudgetAmountsList : TransientEntityList<ProjectAccountBudgetAmounts>
  {
    public void Load(IList projectIds, int fromPeriod, int toPeriod, int fiscalYear)
    {
      // The routing matches the actual-amount lists: 1000 goes to LoadTY and 1001 to LoadLY. Any
      // other number, such as 3, reaches LoadHist as histYear 3. fromPeriod and toPeriod pass
      // through unchanged.
      if ( fiscalYear == 1000 ) {
        LoadTY(projectIds, fromPeriod, toPeriod);
      } else if ( fiscalYear == 1001 ) {
      LoadLY(projectIds, fromPeriod, toPeriod);      
      } else {
        LoadHist(projectIds, fromPeriod, toPeriod, fiscalYear);      
      }
    }
    
    public void LoadTY(IList projectIds, int fromPeriod, int toPeriod)
    {
      TransformDHOList(
        (new ProjectAccountBudgetAmountsDLO()).LoadTY(ConnectionManager.Instance.GlobalOperation,
          projectIds, fromPeriod, toPeriod));
    }
    
    public void LoadLY(IList projectIds, int fromPeriod, int toPeriod)
    {
      TransformDHOList(
        (new ProjectAccountBudgetAmountsDLO()).LoadLY(ConnectionManager.Instance.GlobalOperation,
          projectIds, fromPeriod, toPeriod));
    }
    
    /// <summary>
    /// Only this loader takes the year itself; LoadTY and LoadLY pass just the projects and
    /// periods.
    /// </summary>
    public void LoadHist(IList projectIds, int fromPeriod, int toPeriod, int histYear)
    {
      TransformDHOList(
        (new ProjectAccountBudgetAmountsDLO()).LoadHist(ConnectionManager.Instance.GlobalOperation,
          projectIds, fromPeriod, toPeriod, histYear));
    }
    
	protected override ProjectAccountBudgetAmounts TransformDHO(TransientDHO dho)
    {
      // A direct cast, so a mismatched record throws InvalidCastException.
      ProjectAccountBudgetAmountsDHO IDLEntity = (ProjectAccountBudgetAmountsDHO)dho;        
      return new ProjectAccountBudgetAmounts(IDLEntity);
    }
  }
}
