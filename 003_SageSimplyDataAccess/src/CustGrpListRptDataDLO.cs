/*
 * Loads the rows for the customer group list report. Load takes a SQL statement from the sbl_sql
 * resource set and has the report sort/filter builder merge the caller's filter and sort criteria
 * into it. It then passes the finished text and the caller's operation context to the base
 * LoadRange. The class overrides CreateDHO and FillDHOFromReader, which produce a
 * CustGrpListRptDataDHO and fill it from 38 columns in a fixed order.
 */
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using MySql.Data.MySqlClient;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    public class CustGrpListRptDataDLO : TransientDLO
    {

        public CustGrpListRptDataDLO(): base()
        { }

        #region Load methods

        public List<TransientDHO> Load(
            DbOperationContext operation,
            IBasicList sortCriteria,
            IBasicList filterCriteria
            )
        {

            // The statement text comes from a resource, so its SELECT list must return columns in
            // exactly the order FillDHOFromReader reads them.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_GRPCUST");

            //add sortCriteria
            sql = Reports.SortFilterSQLBuilder.FormatWithSortFilterStrings(sql, filterCriteria, sortCriteria);

            // Only the SQL returned by the builder runs. Note that the builder takes filter
            // criteria before sort criteria, the reverse of Load's own parameter order.
            List<TransientDHO> result = base.LoadRange(
                sql,
                operation
                );

            return result;
        }

        #endregion

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // i goes up after every read, so each line takes the next column: lId is column 0,
            // sWebSite 13, the two dates 14 and 15, and nNetDay 37. Inserting, removing or
            // reordering a line shifts every later field onto the wrong column.
            int i = 0;
            // The cast throws InvalidCastException for any other DHO type; CreateDHO below returns
            // the matching type.
            CustGrpListRptDataDHO custGrpDHO = (CustGrpListRptDataDHO)baseDHO;

            // Each read passes a fallback of the same kind as the field's initializer in the DHO:
            // 0, string.Empty or false.
            custGrpDHO.lId = EntityDLO.GetInt32(record, i++, 0);
            custGrpDHO.sName = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sCntcName = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sStreet1 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sStreet2 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sCity = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sProvState = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sCountry = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sPostalZip = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sPhone1 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sPhone2 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sFax = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sEmail = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sWebSite = EntityDLO.GetString(record, i++, string.Empty);
            // The dates are read without a fallback argument and go into nullable properties.
            custGrpDHO.dtSince = EntityDLO.GetNullableDateTime(record, i++);
            custGrpDHO.dtLastSal = EntityDLO.GetNullableDateTime(record, i++);
            // The two flags are read as bytes through GetBooleanByte, with false as the fallback.
            custGrpDHO.bInactive = EntityDLO.GetBooleanByte(record, i++, false);
            custGrpDHO.bIntCust = EntityDLO.GetBooleanByte(record, i++, false);
            custGrpDHO.dTotal = EntityDLO.GetDouble(record, i++, 0.0);
            custGrpDHO.dYtd = EntityDLO.GetDouble(record, i++, 0.0);
            custGrpDHO.dCrLimit = EntityDLO.GetDouble(record, i++, 0.0);
            custGrpDHO.lCurrncyId = EntityDLO.GetInt32(record, i++, 0);
            custGrpDHO.lDfltDptId = EntityDLO.GetInt32(record, i++, 0);
            custGrpDHO.sDeptCode = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sDeptDesc = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sDeptDescF = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sUsrDfnd1 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sUsrDfnd2 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sUsrDfnd3 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sUsrDfnd4 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.sUsrDfnd5 = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.Salesperson = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.PrcDesc = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.PrcDescF = EntityDLO.GetString(record, i++, string.Empty);
            custGrpDHO.lTaxCode = EntityDLO.GetInt32(record, i++, 0);
            custGrpDHO.fDiscPay = EntityDLO.GetDouble(record, i++, 0.0);
            // The last two columns are read as 16-bit integers to match the short properties.
            custGrpDHO.nDiscDay = EntityDLO.GetInt16(record, i++, 0);
            custGrpDHO.nNetDay = EntityDLO.GetInt16(record, i++, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            // Returns a blank DHO that holds the defaults from its field initializers.
            return new CustGrpListRptDataDHO();
        }

    }
}
