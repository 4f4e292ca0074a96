/*
 * Reads inventory records by issuing template-based selects on the shared global connection
 * operation. FindInvPartCode resolves one part code to an id and then rechecks the returned code
 * for an exact match. GetSerializedInvtIDs collects ids using one of two templates, chosen by
 * includeInactive.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;
using System.Collections.Generic;

namespace Sage.Simply.DataAccess.Custom
{
	public class InventListRecDataService
	{
		/// <summary>
		/// Id is written from the first row whenever any row comes back, even when that row's
		/// sPartCode fails the recheck. Callers should therefore rely on the return value rather
		/// than on Id. The recheck is a culture-sensitive, case-sensitive CompareTo against the
		/// unescaped partCode.
		/// </summary>
		public static bool FindInvPartCode(string partCode, ref int Id)
		{
			bool found = false;

			string sqlStr;
			sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVENTBYPARTCODE");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, SimplyDLOUtilities.EscapeStringForMySQL(partCode) );
			DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
			if ( retSet.Tables.Count > 0 && retSet.Tables[0].Rows.Count > 0 )
			{
				DataRow row = retSet.Tables[0].Rows[0];
				Id = (int)row["lId"];
                string strRetVal = row["sPartCode"].ToString();
                found = (strRetVal.CompareTo(partCode) == 0);
			}
			return found;
		}

        ////////////////////////////////////////////////////////////////////////////////
        public static List<int> GetSerializedInvtIDs(bool includeInactive)
        {
            List<int> invtListIDs = new List<int>();
            invtListIDs.Clear();
            
            int invtIDInList = 0;
            string sqlstr = "";
            if (includeInactive)
            {
                sqlstr = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SERIALIZEDINVENTITEMS_ALL_NET");
            }
            else
            {
                sqlstr = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SERIALIZEDINVENTITEMS_NET");
                sqlstr = string.Format(CultureInfo.InvariantCulture, sqlstr, includeInactive);
            }

            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlstr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[0] != System.DBNull.Value)
                    {
                        invtIDInList = (int)row["lId"];
                        invtListIDs.Add(invtIDInList);
                    }
                }
            }

            return invtListIDs;
        }

	}
}
