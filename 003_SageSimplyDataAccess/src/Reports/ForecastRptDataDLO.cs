/*
 * Loads general ledger account rows with actual and forecast totals for a set of account-number
 * ranges. Load turns paired start and end bounds into a filter through AcctNumUtil, using the
 * template exposed by AcctNumFilterStr. It formats that filter into the stored query and runs it
 * through LoadRange. FillDHOFromReader then maps each row by position into the GLAccountRptDataDHO
 * made by CreateDHO.
 */
using System;
using System.Data;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
	public class ForecastRptDataDLO : TransientDLO
	{
		public ForecastRptDataDLO()
		{
		}

      /// <summary>
      /// start[k] and end[k] form the k-th range, so both arrays must be non-null and the same
      /// length. A length mismatch fails the assertion before any SQL is built.
      /// </summary>
      public List<TransientDHO> Load(DbOperationContext operation, int[] start, int[] end)
      {
         SimplyAssert.IsTrue( start.Length == end.Length, "The number of start account ID is not the same as the number of end account ID" );

         string sSql;
         sSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_GLIDVALFORECAST");
         sSql = String.Format( sSql, AcctNumUtil.GetAcctNumFilter(AcctNumFilterStr, start, end) );

         return LoadRange(sSql, operation);    
      }

      /// <summary>
      /// Virtual so that a subclass can supply a different range filter template and still reuse
      /// Load.
      /// </summary>
      protected virtual string AcctNumFilterStr
      {
         get
         {
            return DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_ACCOUNTNUMBER_RANGE");
         }
      }

      /// <summary>
      /// Reads eighteen columns in order, so the query template must return them in exactly this
      /// sequence.
      /// </summary>
      protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
      {
         int i = 0;
         GLAccountRptDataDHO dho = (GLAccountRptDataDHO) baseDHO;

         dho.lId = EntityDLO.GetInt32(record, i++);
         dho.lIntrnalId = EntityDLO.GetInt32(record, i++);
         dho.sName = EntityDLO.GetString(record,i++);
         dho.cFunc = EntityDLO.GetString(record,i++);
         dho.nAcctClass = EntityDLO.GetInt16(record,i++);
         dho.sGifiCode = EntityDLO.GetString(record,i++);
         dho.dYts = EntityDLO.GetDouble(record,i++);
         dho.dYtc = EntityDLO.GetDouble(record,i++);
         dho.dForYts = EntityDLO.GetDouble(record,i++);
         dho.dForYtc = EntityDLO.GetDouble(record,i++);
         dho.dYtsLY = EntityDLO.GetDouble(record,i++);
         dho.dYtcLY = EntityDLO.GetDouble(record,i++);
         dho.dForYtsLY = EntityDLO.GetDouble(record,i++);
         dho.dForYtcLY = EntityDLO.GetDouble(record,i++);
         dho.lCurrncyId = EntityDLO.GetInt32(record,i++);
         dho.bSuppress = EntityDLO.GetBooleanByte(record,i++);
         dho.bDoBudget = EntityDLO.GetBooleanByte(record,i++);
         dho.sNameAlt = EntityDLO.GetString(record, i++);
      }

      protected override TransientDHO CreateDHO()
      {
         return new GLAccountRptDataDHO();
      }
   }
}
