/*
 * Loads summary rows into VCAgedSumRptDataDHO objects for four report queries that differ only in
 * the SQL resource ID. LoadHelper fetches the template and fills in the user ID, a department
 * clause with the caller's filter, and the sort text. It then runs the query once through
 * LoadRange. BuildDeptIdFilter turns the department argument into that clause, and
 * FillDHOFromReader maps each row by column position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
  public class VCAgedSumRptDataDLO : TransientDLO
  {
    #region Public Methods
    public VCAgedSumRptDataDLO() :
      base() { }

    /// <summary>
    /// All four public loaders share the same parameters and differ only in the resource ID they
    /// pass.
    /// </summary>
    public List<TransientDHO> LoadVendOverdue(DbOperationContext operation, int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
    {
      return LoadHelper("SBL_SQLSELECT_VENOVERSUM", operation, departmentID, userID, sortCriteria, filteCriteria);     
    }

    public List<TransientDHO> LoadCustOverdue(DbOperationContext operation, int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
    {
      return LoadHelper("SBL_SQLSELECT_CUSOVERSUM", operation, departmentID, userID, sortCriteria, filteCriteria);
    }

    public List<TransientDHO> LoadVendAged(DbOperationContext operation, int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
    {
      return LoadHelper("SBL_SQLSELECT_VENAGESUM", operation, departmentID, userID, sortCriteria, filteCriteria);
    }

    public List<TransientDHO> LoadCustAged(DbOperationContext operation, int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
    {
      return LoadHelper("SBL_SQLSELECT_CUSAGESUM", operation, departmentID, userID, sortCriteria, filteCriteria);
    }
    #endregion

    #region Protected Methods
    /// <summary>
    /// Columns are read by position, so each of the four templates must return these nine columns
    /// in this order, and a reordered column would land in the wrong field.
    /// </summary>
    protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
    {
      int ordinal = 0;
      VCAgedSumRptDataDHO dho = (VCAgedSumRptDataDHO)baseDHO;
      dho.lDeptId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.lCurrId= EntityDLO.GetInt32(record, ordinal++, 0);
      dho.lVCId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.sName = EntityDLO.GetString(record, ordinal++, string.Empty);
      dho.TotalAmt = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.CurrentAmt = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.Age1Amt = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.Age2Amt = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.Age3Amt = EntityDLO.GetDouble(record, ordinal++, 0);
    }

    protected override TransientDHO CreateDHO()
    {
      return new VCAgedSumRptDataDHO();
    }
    #endregion

    #region Private Helper Methods
    /// <summary>
    /// Placeholders: {0} user ID, {1} department clause with the caller filter appended, {2} sort
    /// text. Null or empty sort and filter lists leave their text empty.
    /// </summary>
    private List<TransientDHO> LoadHelper(string sqlStringID, DbOperationContext operation, int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
    {
      string sqlSQLtext = DALResourceManager.GetSQLString("sbl_sql", sqlStringID);
      string sortString = "";
      if (sortCriteria != null && sortCriteria.Count > 0)
      {
        sortString = SortFilterSQLBuilder.BuildSortString(sortCriteria);
      }
      string filterString = "";
      if (filteCriteria != null && filteCriteria.Count > 0)
      {
        filterString = SortFilterSQLBuilder.BuildFilterString(filteCriteria, false);
      }
      // The caller's filter text follows the department clause directly, and the trailing space
      // added in BuildDeptIdFilter keeps the two apart whenever a clause was built.
      string deptIdFilter = BuildDeptIdFilter(departmentID) + filterString;
      sqlSQLtext = String.Format(sqlSQLtext, userID, deptIdFilter, sortString);
      return LoadRange(sqlSQLtext, operation);
    }

    /// <summary>
    /// The branches do not overlap. A value of 0 or more uses the department template, so 3 yields
    /// that template formatted with 3 plus a space. -1 uses the other template, and -2 gives the
    /// literal " 1 ". Anything below -2 gives an empty string, so only the caller's filter reaches
    /// {1}.
    /// </summary>
    private string BuildDeptIdFilter(int deptID)
    {
      string deptFilter = "";
      if (deptID >= 0)
      {
        deptFilter = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_DEPTID");
        deptFilter = String.Format(deptFilter, deptID) + " ";
      }
      if (deptID == -1)
      {
        deptFilter = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTFLTR_OTHERDEPTID");
        // The value -1 itself is passed to this template as {0}.
        deptFilter = String.Format(deptFilter, deptID) + " ";
      }
      if (deptID == -2)
      {
        deptFilter = " 1 ";
      }
      return deptFilter;
    }
    #endregion
  }
}
