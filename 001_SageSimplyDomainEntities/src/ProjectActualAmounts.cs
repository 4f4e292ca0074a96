/*
 * Holds one actual amount per project, with no account breakdown, as entities backed by a
 * ProjectActualAmountsDHO. The list takes the same inputs as the per-account version: projects,
 * optional dates, an account number range and fiscalYear. It routes to one of three DLO queries on
 * the connection manager's global operation, and TransformDHO wraps each returned record.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class ProjectActualAmounts : TransientEntity, IProjectAmounts
  {
    public ProjectActualAmounts()
    {
      ProjectActualAmountsDHO dho = new ProjectActualAmountsDHO();
      // The entity keeps no fields of its own; PrjId and ActualAmount read and write this DHO.
      base.TransientDHO = dho;
    }
      
    public ProjectActualAmounts(ProjectActualAmountsDHO dho): base(dho)
    {
    }
    
    public int PrjId
    {
      get { return MyTransientDHO.lPrjId; }
      set { MyTransientDHO.lPrjId = value; }
    }
    
    public double ActualAmount
    {
      get { return MyTransientDHO.dActualAmount; }
      set { MyTransientDHO.dActualAmount = value; }
    }
    
	public ProjectActualAmountsDHO MyTransientDHO
    {
      get { return TransientDHO as ProjectActualAmountsDHO ; }
    }    
    
  }
  
  public class ProjectActualAmountsList : TransientEntityList<ProjectActualAmounts>
  {
    public void Load(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum, int fiscalYear)
    {
      // 1000 selects LoadTY and 1001 selects LoadLY. Any other value, for example 12, goes to
      // LoadHist as histYear 12.
      if ( fiscalYear == 1000 ) {
        LoadTY(projectIds, from, to, startAcctNum, endAcctNum);
      } else if ( fiscalYear == 1001 ) {
        LoadLY(projectIds, from, to, startAcctNum, endAcctNum);    
      } else {
        LoadHist(projectIds, from, to, startAcctNum, endAcctNum, fiscalYear);      
      }
    }
    
    public void LoadTY(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum)
    {
      // The account range and the nullable dates go to the DLO unchanged, so null dates reach it
      // as null.
      TransformDHOList(
        (new ProjectActualAmountsDLO()).LoadTY(ConnectionManager.Instance.GlobalOperation,
          projectIds, from, to, startAcctNum, endAcctNum));
    }
    
    public void LoadLY(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum)
    {
      TransformDHOList(
        (new ProjectActualAmountsDLO()).LoadLY(ConnectionManager.Instance.GlobalOperation,
          projectIds, from, to, startAcctNum, endAcctNum));
    }
    
    public void LoadHist(IList projectIds, DateTime? from, DateTime? to, int startAcctNum, int endAcctNum, int histYear)
    {
      TransformDHOList(
        (new ProjectActualAmountsDLO()).LoadHist(ConnectionManager.Instance.GlobalOperation,
          projectIds, from, to, startAcctNum, endAcctNum, histYear));
    }
    
    protected override ProjectActualAmounts TransformDHO(TransientDHO dho)
    {
      // A direct cast, so a record of another type throws InvalidCastException.
      ProjectActualAmountsDHO IDLEntity = (ProjectActualAmountsDHO)dho;
      return new ProjectActualAmounts(IDLEntity);
    }
  }
}
