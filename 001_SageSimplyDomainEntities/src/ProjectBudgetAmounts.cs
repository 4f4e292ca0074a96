/*
 * Holds budgeted revenue and budgeted expense per project as entities backed by a
 * ProjectBudgetAmountsDHO. The list loads them for a set of projects across a range of periods.
 * Load picks one of three DLO queries from fiscalYear, each run on the connection manager's global
 * operation, and TransformDHO wraps the returned records.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class ProjectBudgetAmounts : TransientEntity, IProjectAmounts
  {
    public ProjectBudgetAmounts()
    {
      ProjectBudgetAmountsDHO dho = new ProjectBudgetAmountsDHO();
      // The properties write straight into this DHO, so setting BudgetedRevenue changes the record
      // the entity was built from or created with.
      base.TransientDHO = dho;
    }
      
    public ProjectBudgetAmounts(ProjectBudgetAmountsDHO dho): base(dho)
    {
    }
    
    public int PrjId
    {
      get { return MyTransientDHO.lPrjId; }
      set { MyTransientDHO.lPrjId = value; }
    }
    
    public double BudgetedRevenue
    {
      get { return MyTransientDHO.dBudgetedRevenue; }
      set { MyTransientDHO.dBudgetedRevenue = value; }
    }
    
    public double BudgetedExpense
    {
      get { return MyTransientDHO.dBudgetedExpense; }
      set { MyTransientDHO.dBudgetedExpense = value; }
    }
    
	/// <summary>
	/// Returns null if TransientDHO is any other type, and every property then throws.
	/// </summary>
	public ProjectBudgetAmountsDHO MyTransientDHO
    {
      get { return TransientDHO as ProjectBudgetAmountsDHO ; }
    }
  }
  
  public class ProjectBudgetAmountsList : TransientEntityList<ProjectBudgetAmounts>
  {
    public void Load(IList projectIds, int fromPeriod, int toPeriod, int fiscalYear)
    {
      // Exactly 1000 routes to LoadTY and exactly 1001 to LoadLY. Other values, such as 4, go to
      // LoadHist with histYear 4.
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
        (new ProjectBudgetAmountsDLO()).LoadTY(ConnectionManager.Instance.GlobalOperation,
          projectIds, fromPeriod, toPeriod));
    }
    
    public void LoadLY(IList projectIds, int fromPeriod, int toPeriod)
    {
      TransformDHOList(
        (new ProjectBudgetAmountsDLO()).LoadLY(ConnectionManager.Instance.GlobalOperation,
          projectIds, fromPeriod, toPeriod));
    }
    
    public void LoadHist(IList projectIds, int fromPeriod, int toPeriod, int histYear)
    {
      TransformDHOList(
        (new ProjectBudgetAmountsDLO()).LoadHist(ConnectionManager.Instance.GlobalOperation,
          projectIds, fromPeriod, toPeriod, histYear));
    }
    
	protected override ProjectBudgetAmounts TransformDHO(TransientDHO dho)
    {
      // A direct cast, so a mismatched record throws InvalidCastException.
      ProjectBudgetAmountsDHO IDLEntity = (ProjectBudgetAmountsDHO)dho;
      return new ProjectBudgetAmounts(IDLEntity);
    }
  }
}
