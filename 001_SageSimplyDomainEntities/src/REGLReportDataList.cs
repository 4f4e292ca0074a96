using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  ///Collection of REGLReportData
  /// </summary>
  public class REGLReportDataList : TransientEntityList<REGLReportData>
  {
    /// <summary>
    /// Performs the load
    /// </summary>
    public void Load(MODULES module, bool isThisYear, DateTime? startDate, DateTime? endDate)
    {
      // module and isThisYear together choose which register is read and for which year; the dates
      // are forwarded unchanged.
      TransformDHOList(
        new REGLReportDataDLO().Load(ConnectionManager.Instance.GlobalOperation, module, isThisYear, startDate, endDate));
    }

    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO (actually a REGLReportDataDHO) to be transformed into REGLReportData</param>
    /// <returns>Returns a REGLReportData</returns>
		protected override REGLReportData TransformDHO(TransientDHO dho)
		{
      // The cast requires the DLO to produce REGLReportDataDHO objects only.
      REGLReportDataDHO registerReportDataDHO = (REGLReportDataDHO)dho;
      return new REGLReportData(registerReportDataDHO); 
		}
  }
}
