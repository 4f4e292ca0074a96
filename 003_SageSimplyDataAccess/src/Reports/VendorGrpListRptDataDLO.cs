/*
 * Loads the rows of the vendor group list report. Load takes a SQL template from a resource entry,
 * has SortFilterSQLBuilder merge the filter and sort criteria into it, and passes the finished
 * query and context to the TransientDLO base's LoadRange. The two protected overrides supply an
 * empty VendorGrpListRptDataDHO and populate it from one data record by column position. The base
 * class decides when to call them.
 */
using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Modified  VendorGrpListRptDataDLO class, returns vendors belonging to this group
    /// </summary>
    public class VendorGrpListRptDataDLO : TransientDLO
    {
        #region Constructors

        /// <summary>
        /// Default parameterless Constructor
        /// </summary>
        public VendorGrpListRptDataDLO()
        { }

        #endregion

       

        #region Methods

        /// <summary>
        /// Loads a list of vendor group list DHOs, given filter  and  sort  params
        /// </summary>
        /// <returns>List of vendor group list DHOs that match loadcriteria</returns>
        public List<TransientDHO> Load(DbOperationContext operation, 
                                    Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList sortCriteria,
                                    Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList filterCriteria)
        {
            // The select text lives in a resource entry, not in code. Its column order must match
            // the read order in FillDHOFromReader.
            string query = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_GRPVEND_NET");
            // The builder takes filter criteria before sort criteria, which is the reverse of the
            // order of Load's own parameters.
            query = SortFilterSQLBuilder.FormatWithSortFilterStrings(query, filterCriteria, sortCriteria);
            // The result is typed as TransientDHO, so callers cast each element to
            // VendorGrpListRptDataDHO to reach its fields.
            return base.LoadRange(query, operation);
        }


               

        #endregion

        #region Protected Methods

        /// <summary>
        /// Fills in the passed in DHO object
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
           
            // ndx walks the columns. Each read uses the current value and then advances it, so the
            // order of the statements below is the column contract: lId at 0 through sTaxId at 34.
            int ndx = 0;
            // The cast expects baseDHO to have come from CreateDHO. Any other TransientDHO type
            // throws InvalidCastException here.
            VendorGrpListRptDataDHO dho = (VendorGrpListRptDataDHO)baseDHO;

            dho.lId = GetInt32(record, ndx++);
            dho.sName = GetString(record, ndx++);
            dho.sCntcName = GetString(record, ndx++);
            dho.sStreet1 = GetString(record, ndx++);
            dho.sStreet2 = GetString(record, ndx++);
            dho.sCity = GetString(record, ndx++);
            dho.sProvState = GetString(record, ndx++);
            dho.sCountry = GetString(record, ndx++);
            dho.sPostalZip = GetString(record, ndx++);
            dho.sPhone1 = GetString(record, ndx++);
            dho.sPhone2 = GetString(record, ndx++);
            dho.sFax = GetString(record, ndx++);
            dho.sEmail = GetString(record, ndx++);
            dho.sWebSite = GetString(record, ndx++);
            // The two date columns, 14 and 15, go into DateTime? properties through the nullable
            // reader.
            dho.dtSince = GetNullableDateTime(record, ndx++);
            dho.dtLastPur = GetNullableDateTime(record, ndx++);
            // Column 16 is read as a byte-backed boolean.
            dho.bInactive = GetBooleanByte(record, ndx++);
            dho.dTotal = GetDouble(record, ndx++, 0);
            dho.dYtd = GetDouble(record, ndx++, 0);
            dho.lCurrncyId = GetInt32(record, ndx++);
            dho.lDfltDptId = GetInt32(record, ndx++);
            dho.sDeptCode = GetString(record, ndx++);
            dho.sDeptDesc = GetString(record, ndx++);
            dho.sDeptDescF = GetString(record, ndx++);
            dho.sUsrDfnd1 = GetString(record, ndx++);
            dho.sUsrDfnd2 = GetString(record, ndx++);
            dho.sUsrDfnd3 = GetString(record, ndx++);
            dho.sUsrDfnd4 = GetString(record, ndx++);
            dho.sUsrDfnd5 = GetString(record, ndx++);
            dho.fDiscPay = GetDouble(record, ndx++, 0);
            // The two day counts, columns 30 and 31, are read as 16-bit integers to fit the short
            // properties.
            dho.nDiscDay = GetInt16(record, ndx++);
            dho.nNetDay = GetInt16(record, ndx++);
            dho.dCCYrAdjPy = GetDouble(record, ndx++, 0);
            dho.dCCYrClrPy = GetDouble(record, ndx++, 0);
            // The last read uses index 34, so the query has to return at least 35 columns.
            dho.sTaxId = GetString(record, ndx++);
        }

        /// <summary>
        /// Creates and DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            // The new instance has string.Empty in every string field except sTaxId, which is null
            // until FillDHOFromReader assigns it.
            return new VendorGrpListRptDataDHO();
        }

        #endregion
    }
}
