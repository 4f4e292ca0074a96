/*
 * Loads inventory list report rows of thirty-one values each. Load and LoadItemOnly each choose an
 * English or French select clause from the "NET_sbl_sql" resources by the english flag, then
 * append the matching FROM text. They add the caller's filter and sort criteria and run the result
 * through the inherited LoadRange. Both methods share CreateDHO and FillDHOFromReader, so every
 * row becomes an InvGrpListRptDataDHO filled by position, whichever method loaded it.
 */
using System.Data;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class InvGrpListRptDataDLO : DALRONO.RALNONO.Framework.DataAccess.TransientDLO
    {
        #region Constructor
        public InvGrpListRptDataDLO()
            : base()
        { }
        #endregion

        #region Database Routines
        public List<TransientDHO> Load(DbOperationContext operation, IBasicList sortCriteria, IBasicList filterCriteria, bool english)
        {
            // The empty starting value is always replaced by one of the two branches below.
            string sSQL = "";

            if (english)
                sSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSELECT_EN");
            else
                sSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSELECT_FR");

            // The single space keeps the select list and the FROM text from running together. The
            // same FROM text follows both the English and the French select clause.
            sSQL = sSQL + " " + DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSELECT_FROM");
            // Filter criteria go to the builder before sort criteria, the reverse of this method's
            // parameter order.
            sSQL = SortFilterSQLBuilder.FormatWithSortFilterStrings(sSQL, filterCriteria, sortCriteria);
            return LoadRange(sSQL, operation);
        }

        /// <summary>
        /// Builds its query the same way as Load, but from the _LOC_ variants of the three resource
        /// keys. Because the reader below is shared, the _LOC_ select clauses must return the same
        /// thirty-one columns in the same order as the others.
        /// </summary>
        public List<TransientDHO> LoadItemOnly(DbOperationContext operation, IBasicList sortCriteria, IBasicList filterCriteria, bool english)
        {
            string sSQL = "";

            if (english)
                sSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSELECT_LOC_EN");
            else
                sSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSELECT_LOC_FR");

            sSQL = sSQL + " " + DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVSELECT_LOC_FROM");
            sSQL = SortFilterSQLBuilder.FormatWithSortFilterStrings(sSQL, filterCriteria, sortCriteria);
            return LoadRange(sSQL, operation);
        }

        #endregion

        #region Private

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Positions 0 to 30 are read strictly in order. Any change to column order in one of
            // the four select clauses must be mirrored here, since both load methods share this
            // reader.
            int index = 0;
            InvGrpListRptDataDHO dho = (InvGrpListRptDataDHO)baseDHO;

            dho.lInvLocId = EntityDLO.GetInt32(record, index++, 0);
            dho.sGrpCode = EntityDLO.GetString(record, index++, string.Empty);
            dho.lId = EntityDLO.GetInt32(record, index++, 0);
            dho.sName = EntityDLO.GetString(record, index++, string.Empty);
            dho.sPartCode = EntityDLO.GetString(record, index++, string.Empty);
            dho.bService = EntityDLO.GetBooleanByte(record, index++, false);
            dho.bServAct = EntityDLO.GetBooleanByte(record, index++, false);
            dho.bInactive = EntityDLO.GetBooleanByte(record, index++, false);
            dho.bIntServ = EntityDLO.GetBooleanByte(record, index++, false);
            dho.dCostStk = EntityDLO.GetDouble(record, index++, 0);
            dho.dInStock = EntityDLO.GetDouble(record, index++, 0);
            dho.dAvg = EntityDLO.GetDouble(record, index++, 0);
            dho.lInvCatId = EntityDLO.GetInt32(record, index++, 0);
            dho.sCatName = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd1 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd2 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd3 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd4 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd5 = EntityDLO.GetString(record, index++, string.Empty);
            dho.lAcNAsset = EntityDLO.GetInt32(record, index++, 0);
            dho.lAcNExp = EntityDLO.GetInt32(record, index++, 0);
            dho.lAcNRev = EntityDLO.GetInt32(record, index++, 0);
            dho.lAcNVar = EntityDLO.GetInt32(record, index++, 0);
            dho.lDptAssId = EntityDLO.GetInt32(record, index++, 0);
            dho.lDptExpId = EntityDLO.GetInt32(record, index++, 0);
            dho.lDptRevId = EntityDLO.GetInt32(record, index++, 0);
            dho.lDptVarId = EntityDLO.GetInt32(record, index++, 0);
            dho.sSellUnit = EntityDLO.GetString(record, index++, string.Empty);
            dho.sBuyUnit = EntityDLO.GetString(record, index++, string.Empty);
            dho.sStockUnit = EntityDLO.GetString(record, index++, string.Empty);
            dho.sLongDesc = EntityDLO.GetString(record, index++, string.Empty);
        }

        protected override TransientDHO CreateDHO()
        {
            return new InvGrpListRptDataDHO();
        }

        #endregion
    }
}
