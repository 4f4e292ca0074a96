using System.Data.SqlClient;
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Custom
{
	public class LocationDataService 
	{
		/// <summary>
		/// Returns true if the location is referenced either through lot-number records or through
		/// extended inventory records. The lot check runs first and returns early on a match.
		/// </summary>
		public static bool LocHasQtyVal(int locID)
		{
			// check if anything else is using this location first
			string sqlStr;
			bool retVal = false;

			// when something uses this location it is recorded as location via lotnum
			// the id will match the lot's id and the qty will be > 0
			sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_QTYVAL_INVBYLN_BYLOCID");
			sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, locID);
			retVal = GenericDLO.Instance.SelectQueryHasResults(sqlStr, ConnectionManager.Instance.GlobalOperation);
			if (retVal == true)
			{
				return true;
			}

            // or the invext location is located to this location
            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_STAT_INVEXT_BYLOCID");
			sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, locID);
            retVal = GenericDLO.Instance.SelectQueryHasResults(sqlStr, ConnectionManager.Instance.GlobalOperation);
			if (retVal == true)
			{
				return true;
			}

			return retVal;
		}

		public static void SetRecEntryToDefaultLocation(int locID)
		{
			// when a location gets deleted, replace all the usage
			// with the preference location, which is the default
			// customer/vendor preference location in all other cases, and 
			// if the customer/vendor is not assigned (like for adj/ict) then 90k
			string sqlStr;
			// Each update below is formatted with the location id only. They run in this order,
			// each as a separate statement, so a failure partway leaves the earlier updates
			// applied.
			string[] sqlStrSetNames = new string[] {
							"SBL_SQLUPDATE_RCBOM_BYLOCID",				// rcBom to location
							"SBL_SQLUPDATE_RCADJ_BYLOCID",				// rcAdj fromA
							"SBL_SQLUPDATE_RCADJ_BYLOCID_TO",			// rcAdj toA
							"SBL_SQLUPDATE_RCPUR_BYLOCID",				// rcPur to location
							"SBL_SQLUPDATE_RCSAL_BYLOCID",				// rcSal from location
							"SBL_SQLUPDATE_RCTRF_BYLOCID",				// rcTrf from and to location
			};

			foreach (string sqlStrSetName in sqlStrSetNames)
			{
				sqlStr = DALResourceManager.GetSQLString("sbl_sql", sqlStrSetName);
				sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,locID);
                GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
			}

		}

		public static void RemoveLocationData(int locID)
		{
			// remove location from inventory
			string sqlStr;
			
			// remove all the lot records with this location
			sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_INVBYLN_BYLOCID");
			sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, locID);
			GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
			
			sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_INVEXT_BYLOCID");
			sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, locID);
			GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);

		}

		public static void MarkLocatedAsUsed(int locID, bool used)
		{
			// mark the location as used or unused
			string sqlStr;
			
			sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_INVGRP_USED");
			// used is written as 1 or 0 in the first placeholder, with the location id in the
			// second.
			sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, used ? 1 : 0, locID);
			GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
			
		}
	}
}
