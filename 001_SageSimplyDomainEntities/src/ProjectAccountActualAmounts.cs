/*
 * Holds actual amounts per project, account and account department as entities backed by a DHO.
 * The list loads them for a set of projects, an optional date range and an account number range.
 * Load picks one of three DLO queries from fiscalYear, each run on the connection manager's global
 * operation, and TransformDHO turns the returned records into entities.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class ProjectAccountActualAmounts : TransientEntity, IProjectAmounts
  {
    public ProjectAccountActualAmounts()
    {
      ProjectAccountActualAmountsDHO dho = new ProjectAccountActualAmountsDHO();
      base.TransientDHO = dho;
    }
      
    public ProjectAccountActualAmounts(ProjectAccountActualAmountsDHO dho): base(dho)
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
    
    public int AcctDptId
    {
      get { return MyTransientDHO.lAcctDptId; }
      set { MyTransientDHO.lAcctDptId = value; }
    }
    
    public double ActualAmount
    {
      get { return MyTransientDHO.dActualAmount; }
      set { MyTransientDHO.dActualAmount = value; }
    }
    
	/// <summary>
	/// Returns null when TransientDHO is not a ProjectAccountActualAmountsDHO, and every property
	/// above then throws.
	/// </summary>
	public ProjectAccountActualAmountsDHO MyTransientDHO
    {
      get { return TransientDHO as ProjectAccountActualAmountsDHO ; }
    } 
  }
  
  public class ProjectAccountActualAmountsList : TransientEntityList<ProjectAccountActualAmounts>
  {
    public void Load(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum, int fiscalYear)
    {
      // Only the exact values 1000 and 1001 select LoadTY and LoadLY. Every other value, for
      // example 7, goes unchanged to LoadHist as histYear 7.
      if ( fiscalYear == 1000 ) {
        LoadTY(projectIds, from, to, startAcctNum, endAcctNum);
      } else if ( fiscalYear == 1001 ) {
        LoadLY(projectIds, from, to, startAcctNum, endAcctNum);    
      } else {
        LoadHist(projectIds, from, to, startAcctNum, endAcctNum, fiscalYear);      
      }
    }
    
    /// <summary>
    /// The three loaders can also be called directly, which skips the fiscalYear switch. Each one
    /// builds its own DLO on every call.
    /// </summary>
    public void LoadTY(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum)
    {        
      TransformDHOList(
        (new ProjectAccountActualAmountsDLO()).LoadTY(ConnectionManager.Instance.GlobalOperation,
          projectIds, from, to, startAcctNum, endAcctNum));
    }
    
    public void LoadLY(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum)
    {
      TransformDHOList(
        (new ProjectAccountActualAmountsDLO()).LoadLY(ConnectionManager.Instance.GlobalOperation,
          projectIds, from, to, startAcctNum, endAcctNum));
    }
    
    public void LoadHist(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum, int histYear)
    {
      TransformDHOList(
        (new ProjectAccountActualAmountsDLO()).LoadHist(ConnectionManager.Instance.GlobalOperation,
          projectIds, from, to, startAcctNum, endAcctNum, histYear));
    }
    
    protected override ProjectAccountActualAmounts TransformDHO(TransientDHO dho)
    {
      // A direct cast, so a record of another DHO type throws InvalidCastException.
      ProjectAccountActualAmountsDHO IDLEntity = (ProjectAccountActualAmountsDHO)dho;
      return new ProjectAccountActualAmounts(IDLEntity);
    }
  }
}
