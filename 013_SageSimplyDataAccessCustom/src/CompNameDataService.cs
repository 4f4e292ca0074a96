/*
 * Checks whether a user-defined field may be blank for accounts, vendors, customers, employees,
 * inventory or projects. Each public check passes a query resource id to BlankFieldOk.
 * BlankFieldOk turns the index into a field name and answers true when that query returns no rows.
 * Subclasses supply the employee query id.
 */
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public abstract class CompNameDataService
    {
        #region Service methods

        /// <summary>
        /// Only indexes 0 to 4 are checked against the database; larger ones are accepted without a
        /// query.
        /// </summary>
        private const int NUM_USERDEFINED_FIELDS = 5;

        protected abstract string BlankEmployeeQueryResId { get; }

        public bool BlankAccountFieldOk(int fieldIdx)
        {
            return BlankFieldOk(fieldIdx, "SBL_SQLSELECT_NONBLANKGENUSRDEFS");
        }

        public bool BlankVendorFieldOk(int fieldIdx)
        {
            return BlankFieldOk(fieldIdx, "SBL_SQLSELECT_NONBLANKVENUSRDEFS");
        }

        public bool BlankCustomerFieldOk(int fieldIdx)
        {
            return BlankFieldOk(fieldIdx, "SBL_SQLSELECT_NONBLANKCENUSRDEFS");
        }

        public bool BlankEmployeeFieldOk(int fieldIdx)
        {
            // The query id comes from the subclass, unlike the fixed ids of the other checks.
            return BlankFieldOk(fieldIdx, BlankEmployeeQueryResId);
        }

        public bool BlankInventoryFieldOk(int fieldIdx)
        {
            return BlankFieldOk(fieldIdx, "SBL_SQLSELECT_NONBLANKINVENTUSRDEFS");
        }

        public bool BlankProjectFieldOk(int fieldIdx)
        {
            return BlankFieldOk(fieldIdx, "SBL_SQLSELECT_NONBLANKJENUSRDEFS");
        }

        private string GetFieldNameForIdx(int fieldIdx)
        {
            // this method is very fragile, eg, if a resource id missing then an exception will 
            // be thrown.
            string fieldNumber = (fieldIdx + 1).ToString();
            return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSRTFLTR_USRDEF_FIELD"+fieldNumber);
        }

        private bool BlankFieldOk(int fieldIdx, string queryResId)
        {
            // Example: fieldIdx 5 exceeds 4 and returns true at once.
            if (fieldIdx > NUM_USERDEFINED_FIELDS - 1)
            {
                return true;
            }

            string sql = DALResourceManager.GetSQLString("sbl_sql", queryResId);
            sql = string.Format(CultureInfo.InvariantCulture, sql, GetFieldNameForIdx(fieldIdx));
            // Negated: any returned row makes the blank field not acceptable.
            return !GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
        }
        #endregion
    }

    public class CompNameDataServiceCdn : CompNameDataService
    {
        protected override string BlankEmployeeQueryResId
        {
            get { return "SBL_SQLSELECT_NONBLANKMENUSRDEFS"; }
        }
    }
}
