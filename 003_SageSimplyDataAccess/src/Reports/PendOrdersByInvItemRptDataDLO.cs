/*
 * Loads pending-order report rows for a set of inventory items, on either the purchase side or the
 * sales side. LoadPur and LoadSal only choose two SQL resource IDs and pass them to LoadHelper.
 * LoadHelper builds a location clause, the caller's sort text and the caller's filter text, then
 * runs the same query template once per inventory ID through the base LoadRange. Each returned row
 * becomes a PendOrdersByInvItemRptDataDHO through CreateDHO and FillDHOFromReader, which reads the
 * columns strictly by position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
public class PendOrdersByInvItemRptDataDLO : TransientDLO
  {
    #region Public Methods

    public PendOrdersByInvItemRptDataDLO() : base()
    {
    }

    /// <summary>
    /// Purchase variant: the two resource IDs select the purchase query template and the purchase
    /// location filter, and everything else is shared with LoadSal.
    /// </summary>
    public List<TransientDHO> LoadPur(DbOperationContext operation, IBasicList inventoryIds, IBasicList locationIds, Nullable<DateTime> date, IBasicList sortCriteria, IBasicList filterCriteria)
    {
      string PendOrdSQLResID = "SBL_SQLSELECT_POINVENTRPT";
      string PendOrdLocFilterResID = "SBL_RPTFILTER_PURORDLOC";

      return LoadHelper(operation, inventoryIds, locationIds, date, sortCriteria, filterCriteria, PendOrdSQLResID, PendOrdLocFilterResID);
    }

    /// <summary>
    /// Sales variant, with the same parameters and result shape as LoadPur; only the query resource
    /// and the location filter resource differ.
    /// </summary>
    public List<TransientDHO> LoadSal(DbOperationContext operation, IBasicList inventoryIds, IBasicList locationIds, Nullable<DateTime> date, IBasicList sortCriteria, IBasicList filterCriteria)
    {
      string PendOrdSQLResID = "SBL_SQLSELECT_SOINVENTRPT";
      string PendOrdLocFilterResID = "SBL_RPTFILTER_SALORDLOC";


      return LoadHelper(operation, inventoryIds, locationIds, date, sortCriteria, filterCriteria, PendOrdSQLResID, PendOrdLocFilterResID);
    }

    #endregion
    

    #region Protected Methods

    /// <summary>
    /// Reads the row by column position, so the purchase and sales templates must both return these
    /// seventeen columns in exactly this order, and adding or reordering a column shifts every
    /// later field. The last argument to each helper is the default value it is given.
    /// </summary>
    protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
    {
      int ordinal = 0;
      // The cast depends on CreateDHO returning this type, and any other DHO type would throw
      // InvalidCastException here.
      PendOrdersByInvItemRptDataDHO dho = (PendOrdersByInvItemRptDataDHO)baseDHO;      

      dho.lSOId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.lInventId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.lInvLocId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.sPartCode = EntityDLO.GetString(record, ordinal++, String.Empty);
      dho.lCusId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.sName = EntityDLO.GetString(record, ordinal++, String.Empty);
      dho.sSoNum = EntityDLO.GetString(record, ordinal++, String.Empty);
      dho.dtSODate = EntityDLO.GetNullableDateTime(record, ordinal++);
      dho.dRemaining = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.dPrice = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.lTaxCode = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.lTaxRev = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.lCurrncyId = EntityDLO.GetInt32(record, ordinal++, 0);
      dho.dExchRate = EntityDLO.GetDouble(record, ordinal++, 0);
      dho.nUnitType = EntityDLO.GetInt16(record, ordinal++, 0);
      dho.sUnits = EntityDLO.GetString(record, ordinal++, String.Empty);
      dho.sDesc = EntityDLO.GetString(record, ordinal++, String.Empty);
    }

    protected override TransientDHO CreateDHO()
    {
      return new PendOrdersByInvItemRptDataDHO();
    }
    #endregion    
  

    #region Public Helper Methods

    /// <summary>
    /// inventoryIds must be non-null because it is enumerated without a check, while an empty list
    /// runs no query and returns an empty list. Results are appended item by item, so with
    /// inventoryIds {5, 9} two queries run and the rows for 5 come before the rows for 9. Any sort
    /// therefore applies only within each item's block.
    /// </summary>
    public List<TransientDHO> LoadHelper(DbOperationContext operation, IBasicList inventoryIds, IBasicList locationIds, Nullable<DateTime> date, IBasicList sortCriteria, IBasicList filterCriteria, string pendOrdSQLResId, string pendOrdLocFilterResId)
    {
      String LocFilter = "";
      String SortString;
      String FilterString = "";
      String SQLtext;
      String FullSQLtext;
      List<TransientDHO> ccList;
      List<TransientDHO> ccResults = new List<TransientDHO>();

      //Get filter to limit invent items to location list
      if (locationIds != null)
      {
        // When locationIds is null, LocFilter stays empty and no location restriction is added.
        // Otherwise it is the AND fragment followed by a clause built from the chosen location
        // filter resource and the ID list.
        LocFilter = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
        string LocFilter2 = DALResourceManager.GetSQLString("NET_sbl_filter", pendOrdLocFilterResId);
        LocFilter = LocFilter + SimplyDLOUtilities.CreateWhereClauseByIDList(LocFilter2, locationIds);
      }

      //Get sort criteria
      SortString = "";
      if (sortCriteria != null && sortCriteria.Count > 0)
      {
        SortString = SortFilterSQLBuilder.BuildSortString(sortCriteria);
      }

      //Get filter criteria
      if (filterCriteria != null && filterCriteria.Count > 0)
      {
        FilterString = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
        // Caller filters are appended to the location text, so both reach the query together in
        // placeholder {2}, and with no location list the filter string stands alone.
        LocFilter = LocFilter + FilterString;
      }

      //Get order sql string      
      SQLtext = DALResourceManager.GetSQLString("sbl_sql", pendOrdSQLResId);

      //Fill the sql with invent ids
      foreach (int i in inventoryIds)   
      {
        // Placeholders: {0} inventory ID, {1} date as SQL text, {2} location plus caller filter,
        // {3} sort. The filter and sort text is identical for every item, and only {0} changes
        // between queries.
        FullSQLtext = String.Format(SQLtext, i, SimplyDLOUtilities.ConvertDateToSQLStr(date), LocFilter, SortString);
        ccList = base.LoadRange(FullSQLtext, operation);
        ccResults.AddRange(ccList);
      }

      return ccResults;
    }
    #endregion
  }
}
