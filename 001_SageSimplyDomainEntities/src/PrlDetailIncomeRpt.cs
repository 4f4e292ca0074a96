/*
 * Exposes payroll detail income rows as entities backed by a PrlDetailIncomeRptDHO, and loads
 * lists of them in two ways: by payroll detail IDs, or by employee IDs within an optional date
 * range. Each load creates a new DLO and runs it on the connection manager's global operation. Its
 * records go to TransformDHOList, and TransformDHO wraps each one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class PrlDetailIncomeRpt : TransientEntity
  {
    public PrlDetailIncomeRpt()
    {
      PrlDetailIncomeRptDHO dho = new PrlDetailIncomeRptDHO();
      // The properties have no storage of their own and read and write this DHO's fields, so a new
      // entity starts with the DHO's default values.
      base.TransientDHO = dho;
    }
      
    public PrlDetailIncomeRpt(PrlDetailIncomeRptDHO dho): base(dho)
    {
    }
    
    public int DetId
    {
      get { return MyTransientDHO.lDetId; }
      set { MyTransientDHO.lDetId = value; }
    }
    
    public int IncId
    {
      get { return MyTransientDHO.lIncId; }
      set { MyTransientDHO.lIncId = value; }
    }
    
    public short Type
    {
      get { return MyTransientDHO.nType; }
      set { MyTransientDHO.nType = value; }
    }
    
    public double AmtPrUnit
    {
      get { return MyTransientDHO.dAmtPrUnit; }
      set { MyTransientDHO.dAmtPrUnit = value; }
    }
    
    public double UnitsPrPd
    {
      get { return MyTransientDHO.dUnitsPrPd; }
      set { MyTransientDHO.dUnitsPrPd = value; }
    }
    
    public double PeriodHrs
    {
      get { return MyTransientDHO.dPeriodHrs; }
      set { MyTransientDHO.dPeriodHrs = value; }
    }
    
    public double AmtPerPd
    {
      get { return MyTransientDHO.dAmtPerPd; }
      set { MyTransientDHO.dAmtPerPd = value; }
    }
    
	public PrlDetailIncomeRptDHO MyTransientDHO
    {
      get { return TransientDHO as PrlDetailIncomeRptDHO ; }
    }
    
    
  }
  
  public class PrlDetailIncomeRptList : TransientEntityList<PrlDetailIncomeRpt>
  {
    /// <summary>
    /// This takes a generic List&lt;int&gt;. LoadWithEmployeeIDs instead accepts any IList and also
    /// filters by start and end dates.
    /// </summary>
    public void LoadWithPayrollDetailIDs(List<int> ids)
    {
      TransformDHOList(
        (new PrlDetailIncomeRptDLO()).LoadWithPayrollDetailIDs(ConnectionManager.Instance.GlobalOperation,
          ids));
    }
    
    public void LoadWithEmployeeIDs(IList ids, DateTime? start, DateTime? end)
    {
          TransformDHOList(
        (new PrlDetailIncomeRptDLO()).LoadWithEmployeeIDs(ConnectionManager.Instance.GlobalOperation,
          ids, start, end));
    }
    
    protected override PrlDetailIncomeRpt TransformDHO(TransientDHO dho)
    {
      // The cast throws if the record is not a PrlDetailIncomeRptDHO.
      PrlDetailIncomeRptDHO IDLEntity = (PrlDetailIncomeRptDHO)dho;
      return new PrlDetailIncomeRpt(IDLEntity);
    }
  }
}
