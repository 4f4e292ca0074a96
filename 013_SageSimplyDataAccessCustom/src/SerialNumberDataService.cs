/*
 * Reads and rewrites serial-number status rows for inventory items through SQL templates from the
 * sbl_sql resource, run on the global operation. Methods that take a single serial-number string
 * pass it through EscapeStringForMySQL before formatting it in. Status changes are written as a
 * remove followed by an insert, so the two insert methods call one of the remove methods first.
 * The latest-status query text comes from one private helper, so the existence check and the
 * status read query the same rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Custom
{
    public static class SerialNumberDataService
    {
        /// <summary>
        /// Returns true when the status query finds any row. The fourth format argument is 0 here,
        /// while the by-location variant puts the location id in that same position.
        /// </summary>
        public static bool IsSerialNumberAvailable(int inventID, string serialNumber, short status)
        {
            string strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SERIALNUMBER_STATUS");

            string serialNumberEscaped = SimplyDLOUtilities.EscapeStringForMySQL(serialNumber);

            strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, inventID, status, serialNumberEscaped, 0);
            
            bool bret = GenericDLO.Instance.SelectQueryHasResults(strSQL, ConnectionManager.Instance.GlobalOperation);

            return bret;
        }

        /// <summary>
        /// Same flow as IsSerialNumberAvailable, but with a different template key and inventLocID
        /// as the fourth format argument.
        /// </summary>
        public static bool IsSerialNumberAvailableWithInventLocId(int inventID, int inventLocID, string serialNumber, 
                                                                    short status)
        {
            string strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SERIALNUMBER_STATUS_BYLOC");

            string serialNumberEscaped = SimplyDLOUtilities.EscapeStringForMySQL(serialNumber);

            strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, inventID, status, serialNumberEscaped, 
                                                inventLocID);

            bool bret = GenericDLO.Instance.SelectQueryHasResults(strSQL, ConnectionManager.Instance.GlobalOperation);
            return bret;
        }

        /// <summary>
        /// True when the shared latest-status query returns at least one row, in any table of the
        /// result.
        /// </summary>
        public static bool IsSelectSerialNumberOnLatest(int inventId, string serialNum) 
        {
            string strSql = CreateCommonQueryString_IsSelectSerialNumberOnLatest(inventId, serialNum);
            bool bret = GenericDLO.Instance.SelectQueryHasResults(strSql, ConnectionManager.Instance.GlobalOperation);

            return bret;
        }

        /// <summary>
        /// The ref arguments are left untouched when there is no table, no row, or a DBNull first
        /// column, so callers should set defaults before the call. Otherwise they are set from the
        /// first row only.
        /// </summary>
        public static void GetLatestStatus(int inventId, string serialNum, ref int serialNumId, ref short status, 
                                            ref bool isUsedForBOM)
        {
            string strSql = CreateCommonQueryString_IsSelectSerialNumberOnLatest(inventId, serialNum);

            DataSet ds = GenericDLO.Instance.RunSelectQuery(strSql, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow row = ds.Tables[0].Rows[0];
                if (row[0] == System.DBNull.Value)  // not exist, do not change it
                    return;

                // These are unboxing casts, so lInvSNumID must come back as int, nStatus as short
                // and bBOM as byte; any other column type throws InvalidCastException.
                serialNumId = (int)row["lInvSNumID"];
                status = (short)row["nStatus"];
                byte byteValue = (byte)row["bBOM"];
                // Any nonzero byte counts as true; for example, bBOM 1 sets isUsedForBOM true and
                // 0 sets it false.
                if (byteValue != 0)
                {
                    isUsedForBOM = true;
                }
                else
                {
                    isUsedForBOM = false;
                }
            }
        }

        public static List<string> GetDuplicatedSerialNumberOnRefresh(List<string> dupSerialNumList, short status, int inventId)
        {
            // The values are escaped and joined into a list for the SQL text (CreateStringItemListStr
            // escapes each), which is placed between the select and where parts below.
            string strSql = SimplyDLOUtilities.CreateStringItemListStr(dupSerialNumList);

            string selectClause = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SERIALNUM_REFRESH_ONDUP");

            string whereClauseSerialNum = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SERIALNUM_REFRESH_ONDUP_STATUS");
            
            
            // Status and inventId fill placeholders 0 and 1 of the where part only; the select
            // part and the item list are joined unformatted.
            whereClauseSerialNum = string.Format(CultureInfo.InvariantCulture,
                whereClauseSerialNum, status, inventId);

            strSql = selectClause + strSql + whereClauseSerialNum;

            DataSet ds = GenericDLO.Instance.RunSelectQuery(strSql, ConnectionManager.Instance.GlobalOperation);

            List<string> dupSerialNumList1 = new List<string>();

            // Collects sSerialNum from every row of every returned table, skipping rows whose
            // first column is DBNull. Repeated values are kept, and order follows the result set.
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow row in dt.Rows)
                {
                    if (row[0] == System.DBNull.Value)
                        continue;

                    string serialNumber = (string)row["sSerialNum"];
                    dupSerialNumList1.Add(serialNumber);
                }

            }
            return dupSerialNumList1;
        }

        /// <summary>
        /// Removes the existing row for inventId and serialNumId first, then inserts a fresh one
        /// with status Available and usedInBuild false. If the escaped text is empty, only the
        /// removal happens.
        /// </summary>
        public static void InsertUpdateSerialNumberAvailability(int inventId, int serialNumId, string serialNumString)
        {
            // remove firstly
            RemoveSerialNumberAvailability(inventId, serialNumId);

            string serialNumEscaped = SimplyDLOUtilities.EscapeStringForMySQL(serialNumString);

            if (serialNumEscaped.Length > 0)
            {
                string strSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_INSERT_SERIALNUM_AVAILABLE");
                bool usedInBuild = false;
                strSql = string.Format(CultureInfo.InvariantCulture, strSql, inventId, serialNumEscaped,
                    serialNumId, SerialNumberStatus.Available, usedInBuild);
                GenericDLO.Instance.RunNonQuery(strSql, ConnectionManager.Instance.GlobalOperation);
            }
        }

        /// <summary>
        /// Removes the row matching the old status, then inserts a row with statusToSave.
        /// RemoveSerialNumber gets the unescaped serialNum and escapes it itself. This insert
        /// passes isFromBOM as its fifth argument and formats without an explicit culture.
        /// </summary>
        public static void UpdateSerialNumberAvailability(int inventId, string serialNum, int serialNumId,
                                        short statusToSave, short status, bool isFromBOM, bool usedInBuild)
        {
            string sNum = SimplyDLOUtilities.EscapeStringForMySQL(serialNum);

            // remove firstly
            RemoveSerialNumber(inventId, serialNum, serialNumId,
                                            status, isFromBOM, usedInBuild);

            string strSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_INSERT_SERIALNUM_AVAILABLE");
            strSql = string.Format(strSql, inventId, sNum, serialNumId, statusToSave, isFromBOM);

            GenericDLO.Instance.RunNonQuery(strSql, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Changes the text of the row identified by serialNumId; no status is read or written.
        /// </summary>
        public static void RenameSerialNumberAvailability(int serialNumId, string serialNum)
        {
            // Rename record
            string serialNumEscaped = SimplyDLOUtilities.EscapeStringForMySQL(serialNum);

            string strSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_RENAME_SERIALNUM_LASTSTATUS");
            strSql = string.Format(strSql, serialNumEscaped, serialNumId);

            GenericDLO.Instance.RunNonQuery(strSql, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Deletes by inventory id and serial-number id only, so the serial-number text plays no
        /// part in which row is removed.
        /// </summary>
        public static void RemoveSerialNumberAvailability(int inventId, int serialNumId)
        {
            string strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_REMOVE_AVAIL_SERIALNUM_BYID");
            strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, inventId, serialNumId);

            GenericDLO.Instance.RunNonQuery(strSQL, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// usedInBuild picks between two templates. The used-in-build one takes isFromBOM as a
        /// fifth argument; the other takes only inventory id, text, id and status.
        /// </summary>
        public static void RemoveSerialNumber(int inventId, string serialNum, int serialNumId,
                                            short status, bool isFromBOM, bool usedInBuild)
        {
            string serialNumEscaped = SimplyDLOUtilities.EscapeStringForMySQL(serialNum);

            string strSQL = string.Empty;
            if (usedInBuild)
            {
                strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_REMOVE_SERIALNUM_LASTSTATUS_USEDINBUILD");
                strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, inventId, serialNumEscaped,
                                                        serialNumId, status, isFromBOM);
            }
            else
            {
                strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_REMOVE_SERIALNUM_LASTSTATUS");
                strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, inventId, serialNumEscaped,
                                                        serialNumId, status);
            }

            GenericDLO.Instance.RunNonQuery(strSQL, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Formats the template with serialNumId as its only argument and runs it.
        /// </summary>
        public static void MarkSerializedBOMDissemabled(int serialNumId)
        {
            string strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_MARK_BUILDITEM_DISSEM");
            strSQL = string.Format(strSQL, serialNumId);

            GenericDLO.Instance.RunNonQuery(strSQL, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Shared by IsSelectSerialNumberOnLatest and GetLatestStatus, so the existence check and
        /// the status read always use identical query text.
        /// </summary>
        private static string CreateCommonQueryString_IsSelectSerialNumberOnLatest(int inventId, string serialNum)
        {
            string strSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SELECT_SERIALNUMBER_ONLASTEST");

            string serialNumberEscaped = SimplyDLOUtilities.EscapeStringForMySQL(serialNum);

            strSql = string.Format(CultureInfo.InvariantCulture, strSql, inventId, serialNumberEscaped);
            return strSql;
        }
    }
}
