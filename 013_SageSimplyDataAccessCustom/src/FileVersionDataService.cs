/*
 * Reads single settings from the first row of tFileVer: database type, country code and database
 * version. Each getter returns 0 when the connection is closed or the table has no row.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class FileVersionDataService
    {
        #region Custom Service methods

        /// <summary>
        /// Retrives the database type from tFileVer table
        /// </summary>
        public static int GetDatabaseType()
        {
            int dbType = 0;
            if(ConnectionManager.Instance.IsConnectionOpen) {
				System.Data.DataSet ds = GenericDLO.Instance.RunSelectQuery("Select nDBType From tFileVer", ConnectionManager.Instance.GlobalOperation);
				if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
					// The cell is unboxed directly to short, so the column must hold a 16-bit
					// integer or the cast throws.
					dbType = (short)ds.Tables[0].Rows[0]["nDBType"];
				}
			} 
			return dbType;
        }

        public static int GetCountryCode()
        {
            int countryCode = 0;
            if(ConnectionManager.Instance.IsConnectionOpen) {
				System.Data.DataSet ds = GenericDLO.Instance.RunSelectQuery("Select nDataType From tFileVer", ConnectionManager.Instance.GlobalOperation);
				if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
					// Goes through text and Int16.Parse, so any value whose string form parses as
					// a 16-bit number is accepted.
					countryCode = Int16.Parse(ds.Tables[0].Rows[0][0].ToString());
				}
			} 
			return countryCode;
        }

        public static int GetDatabaseVersion()
        {
            int compVersion = 0;
            if(ConnectionManager.Instance.IsConnectionOpen) {
				System.Data.DataSet ds = GenericDLO.Instance.RunSelectQuery("Select nVers From tFileVer", ConnectionManager.Instance.GlobalOperation);
				if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
					compVersion = Int16.Parse(ds.Tables[0].Rows[0][0].ToString());
				}
			} 
			return compVersion;
        }

        #endregion Custom Service methods
    }
}
