/*
 * Wraps employee payroll report rows as entities whose properties read and write straight through
 * to a DHO record, and loads lists of them. PrlDetailForEmployeeRptList.Load asks a new DLO for
 * the rows that match the given IDs and optional date range, using the shared global operation.
 * TransformDHO then turns each returned DHO into an entity. PrlDetailForJobCatRptList does the
 * same for the base job-category rows.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class PrlDetailForEmployeeRpt : PrlDetailForJobCatRpt
  {
    public PrlDetailForEmployeeRpt()
    {
      // This runs after the base constructor, so TransientDHO ends up holding this
      // employee-specific DHO. EmployeeRptTransientDHO and every property below depend on that.
      PrlDetailForEmployeeRptDHO dho = new PrlDetailForEmployeeRptDHO();
      base.TransientDHO = dho;
    }
      
    public PrlDetailForEmployeeRpt(PrlDetailForEmployeeRptDHO dho): base(dho)
    {
    }
    
    public string Source
    {
      get { return EmployeeRptTransientDHO.sSource; }
      set { EmployeeRptTransientDHO.sSource = value; }
    }
    
    public double QTSales
    {
      get { return EmployeeRptTransientDHO.dQTSales; }
      set { EmployeeRptTransientDHO.dQTSales = value; }
    }
    
    public double QTAlloc
    {
      get { return EmployeeRptTransientDHO.dQTAlloc; }
      set { EmployeeRptTransientDHO.dQTAlloc = value; }
    }
    
    public double QTFTaxtip
    {
      get { return EmployeeRptTransientDHO.dQTFTaxtip; }
      set { EmployeeRptTransientDHO.dQTFTaxtip = value; }
    }
    
    public double QTTaxtip
    {
      get { return EmployeeRptTransientDHO.dQTTaxtip; }
      set { EmployeeRptTransientDHO.dQTTaxtip = value; }
    }
    
    public short PayPeriod
    {
      get { return EmployeeRptTransientDHO.nPayPeriod; }
      set { EmployeeRptTransientDHO.nPayPeriod = value; }
    }
    
	/// <summary>
	/// This uses an as cast, so if TransientDHO holds any other type it yields null, and the
	/// property accessors above then throw NullReferenceException.
	/// </summary>
	public PrlDetailForEmployeeRptDHO EmployeeRptTransientDHO
    {
      get { return TransientDHO as PrlDetailForEmployeeRptDHO; }
    }
  }
  
  public class PrlDetailForEmployeeRptList : TransientEntityList<PrlDetailForEmployeeRpt>
  {
    public void Load(System.Collections.IList recordIDs, DateTime? start, DateTime? end)
    {
      TransformDHOList(
        (new PrlDetailForEmployeeRptDLO()).Load(ConnectionManager.Instance.GlobalOperation,
          recordIDs, start, end));
    }
    
    protected override PrlDetailForEmployeeRpt TransformDHO(TransientDHO dho)
    {
      // A direct cast, so a record of any other type throws InvalidCastException instead of being
      // skipped.
      PrlDetailForEmployeeRptDHO IDLEntity = (PrlDetailForEmployeeRptDHO)dho;
      return new PrlDetailForEmployeeRpt(IDLEntity);
    }
  }
  
  public class PrlDetailForJobCatRptList : TransientEntityList<PrlDetailForJobCatRpt>
  {
    public void Load(System.Collections.IList recordIDs, DateTime? start, DateTime? end)
    {
      TransformDHOList(
        (new PrlDetailForJobCatRptDLO()).Load(ConnectionManager.Instance.GlobalOperation,
          recordIDs, start, end));
    }
    
    protected override PrlDetailForJobCatRpt TransformDHO(TransientDHO dho)
    {
      PrlDetailForJobCatRptDHO IDLEntity = (PrlDetailForJobCatRptDHO)dho;
      return new PrlDetailForJobCatRpt(IDLEntity);
    }
  }
}
