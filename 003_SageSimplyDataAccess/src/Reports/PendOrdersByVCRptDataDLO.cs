/*
 * Loads pending-order report rows for a vendor or a customer, optionally sorted and filtered.
 * LoadVend and LoadCust each pick a SQL template id and pass it, with the id and the criteria
 * lists, to LoadHelper. LoadHelper turns the criteria into SQL fragments, formats them into the
 * template and runs the query through the base LoadRange. FillDHOFromReader copies columns by
 * position into a PendOrdersByVCRptDataDHO created by CreateDHO.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class PendOrdersByVCRptDataDLO : TransientDLO
    {
        public PendOrdersByVCRptDataDLO() { }

        // id is vendorid unless it is -1
        public List<TransientDHO> LoadVend(DbOperationContext operation, int id, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            string selectPendOrderSQLId = "SBL_SQLSELECT_POHDRIDDATEFORRPT";
            return LoadHelper(operation, id, sortCriteria, filterCriteria, selectPendOrderSQLId);
        }

        // id is customerid unless it is -1
        public List<TransientDHO> LoadCust(DbOperationContext operation, int id, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            string selectPendOrderSQLId = "SBL_SQLSELECT_SOHDRIDDATEFORRPT";
            return LoadHelper(operation, id, sortCriteria, filterCriteria, selectPendOrderSQLId);
        }

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Ordinals run 0 through 7 and must match the order of the template's select list. The
            // two dates are read as nullable, so a missing date stays null.
            int iField = 0;
            PendOrdersByVCRptDataDHO dho = (PendOrdersByVCRptDataDHO)baseDHO;

            dho.lId = EntityDLO.GetInt32(record, iField++, 0);
            dho.lInvLocId = EntityDLO.GetInt32(record, iField++, 0);
            dho.sSONum = EntityDLO.GetString(record, iField++, string.Empty);
            dho.dtSODate = EntityDLO.GetNullableDateTime(record, iField++);
            dho.dtShipDate = EntityDLO.GetNullableDateTime(record, iField++);
            dho.dTotal = EntityDLO.GetDouble(record, iField++, 0.0);
            dho.lCurrncyId = EntityDLO.GetInt32(record, iField++, 0);
            dho.dExchRate = EntityDLO.GetDouble(record, iField++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new PendOrdersByVCRptDataDHO();
        }

        public List<TransientDHO> LoadHelper(DbOperationContext operation, int id, IBasicList sortCriteria, IBasicList filterCriteria, string selectPendOrderSQLId)
        {
            // Create sort and filter SQL strings from the parameters
            string sortSQLString = "";
            // A null or empty criteria list leaves the fragment as an empty string and skips the
            // builder.
            if ((sortCriteria != null) && (sortCriteria.Count > 0))
            {
                sortSQLString = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            string filterSQLString = "";
            if ((filterCriteria != null) && (filterCriteria.Count > 0))
            {
                filterSQLString = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // Load DHO - using the above index and order by string
            string sqlStr = DALResourceManager.GetSQLString(
                "sbl_sql",
                selectPendOrderSQLId);

            // Placeholders: {0} takes the id, {1} the filter fragment and {2} the sort fragment.
            // With id 3 and no criteria, the call is Format(template, 3, "", ""). Braces inside
            // the fragments are not re-parsed, because they are inserted as arguments.
            sqlStr = string.Format(sqlStr, id, filterSQLString, sortSQLString);

            return LoadRange(sqlStr, operation);
        }
    }
}
