/*
 * Abstract base for per-ledger data access. Each subclass names its table through
 * GetLedgerTableStringKey, and GetTableName resolves that key through the dbtable resources. The
 * shared methods splice the resulting name into a case-insensitive name lookup, an existence check
 * and unique-index statements, all run through GenericDLO on the global operation.
 * CreateDataServiceByModule maps a module value to the matching concrete service and falls back to
 * the account service for any other value.
 */
using System.Data;


namespace Sage.Simply.DataAccess.Custom
{
	public abstract class LedgerDataService 
    {
        #region Public Members

        /// <summary>
        /// recID is reset to 0 first, so it stays 0 when nothing matches; on a match it takes lId
        /// from the first row only. isEnglish is handed to GetFindNameNoCaseQuery, whose base
        /// version ignores it.
        /// </summary>
        public bool FindNameNoCase(string name, bool isEnglish, ref int recID)
        {
            recID = 0;
            string sql = this.GetFindNameNoCaseQuery(isEnglish);
            string newName = SimplyDLOUtilities.EscapeStringForMySQL(name);

            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, this.GetTableName(), newName);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow row = ds.Tables[0].Rows[0];
                recID = (int)row["lId"];
                return true;
            }

            return false;
        }

        public virtual bool IsLedgerRecExists(int recID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LEDGERBYID");
            // The template takes the table name in {0}, {1} and {2} and the record id in {3}.
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, this.GetTableName(), this.GetTableName(), this.GetTableName(), recID);
            bool exists = GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
            return exists;
        }

        public virtual void DropUniqueNameIndex()
        {
            // AddUniqueNameIndex recreates an index of the same name on sName, so both methods
            // must read the same GetUniqueNameKeyName value for a drop and a re-add to match.
            string sql = "ALTER TABLE " + this.GetTableName() + " DROP INDEX " + this.GetUniqueNameKeyName();
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        public virtual void AddUniqueNameIndex()
        {
            string sql = "CREATE UNIQUE INDEX " + this.GetUniqueNameKeyName() + " on " + this.GetTableName() + "(sName)";
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        public static LedgerDataService CreateDataServiceByModule(Sage.Simply.DataTypes.MODULES module)
        {
            switch (module)
            {
                case Sage.Simply.DataTypes.MODULES.VEN:
                    return new VendorDataService();

                case Sage.Simply.DataTypes.MODULES.CEN:
                    return new CustomerDataService();

                case Sage.Simply.DataTypes.MODULES.MEN:
                    return new EmployeeDataService();

                case Sage.Simply.DataTypes.MODULES.INVENT:
                    return new InventDataService();

                case Sage.Simply.DataTypes.MODULES.JEN:
                    return new ProjectDataService();

                // Any module not listed above, including unrecognised values, gets an
                // AccountDataService rather than an error.
                default:
                    return new AccountDataService();
            }
        }
        #endregion

        #region Protected Members

        protected abstract string GetLedgerTableStringKey();

        protected virtual string GetFindNameNoCaseQuery(bool isEnglish)
        {
            return DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LEDGERBYNAME");
        }

        /// <summary>
        /// Subclasses whose index has another name override this; DropUniqueNameIndex and
        /// AddUniqueNameIndex both read it.
        /// </summary>
        protected virtual string GetUniqueNameKeyName()
        {
            return "Key_1";
        }

        protected string GetTableName()
        {
            return DALResourceManager.GetSQLString("dbtable", this.GetLedgerTableStringKey());
        }
        #endregion
    }
}
