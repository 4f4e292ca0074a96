using System.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// Collection of DepartmentRelationData
  /// </summary>
  public class DepartmentRelationDataList : TransientEntityList<DepartmentRelationData>
  {
    /// <summary>
    /// Queries db for a collection of DepartmentRelation This Year and Last Year
    /// </summary>
    public void LoadTYLY(IList acctInternalIDs)
    {
      // Every load goes through the shared global operation, so it runs on whatever connection and
      // transaction that operation currently holds.
      this.TransformDHOList(
        new DepartmentRelationDataDLO().LoadTYLY(ConnectionManager.Instance.GlobalOperation, acctInternalIDs));
    }

    /// <summary>
    /// Queries db for a collection of DepartmentRelation Hist
    /// </summary>
    public void LoadHist(IList acctInternalIDs, int histSet)
    {
      // histSet is passed straight through to the DLO; this class does no range check on it.
      this.TransformDHOList(
        new DepartmentRelationDataHistDLO().LoadHist(ConnectionManager.Instance.GlobalOperation, acctInternalIDs, histSet));
    }
  
    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO (actually a DepartmentRelationDataDHO) to be transformed into DepartmentRelationData</param>
    /// <returns>Returns DepartmentRelationData</returns>
		protected override DepartmentRelationData TransformDHO(TransientDHO dho)
		{
      // The cast throws InvalidCastException if the DLO ever yields a DHO of another type, so each
      // load method must return only DepartmentRelationDataDHO rows.
      DepartmentRelationDataDHO departmentRelationDataDHO = (DepartmentRelationDataDHO)dho;
      return new DepartmentRelationData( departmentRelationDataDHO ); 
		}
  }
}
