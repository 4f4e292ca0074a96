/*
 * Loads either the cash lines or the cheque lines of one deposit slip into DSCashChqRptDataDHO
 * objects. Load picks one of two SQL templates by loadCash, fills its single placeholder with the
 * deposit ID and stores the flag in m_loadCash before calling LoadRange. FillDHOFromReader reads
 * that flag to decide which column layout each row has, so the flag is state shared between the
 * two methods and must be set before rows are filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
#region StyleCop With Related Hints
// StyleCop Suppress Hint: This is a C# style file.
#endregion

using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data loader object for DSCashChqRpt Data.
    /// </summary>
    public class DSCashChqRptDataDLO : TransientDLO
    {
        #region Private variables
        /// <summary>
        /// Set by Load and read by FillDHOFromReader to pick the column layout; it stays false
        /// until the first Load.
        /// </summary>
        private bool m_loadCash;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public DSCashChqRptDataDLO()
            : base()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Load a list.
        /// </summary>
        /// <param name="operation">Operation context.</param>
        /// <param name="loadCash">Load cash ("show summary").</param>
        /// <param name="depositId">Source/number.</param>
        /// <returns>Retrieved list of DSCashChqRptData.</returns>
        public List<TransientDHO> Load(DbOperationContext operation, bool loadCash, int depositId)
        {
            string sql = "";
            // Set before LoadRange so that any FillDHOFromReader call made during this load sees
            // the layout chosen here.
            m_loadCash = loadCash;

            if (loadCash)
            {
                sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_DSCASHRPT_BYDSID");
            }
            else
            {
                sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_DSCHEQUERPT_BYDSID");
            }
            // The deposit ID goes into placeholder {0} of whichever template was chosen.
            sql = string.Format(sql, depositId);
            return LoadRange(sql, operation);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Fill DHO from base.
        /// </summary>
        /// <param name="record">Table record.</param>
        /// <param name="baseDHO">Base (Value) Object.</param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            int fldCount = 0;
            DSCashChqRptDataDHO dhObject = (DSCashChqRptDataDHO)baseDHO;

            dhObject.lId = EntityDLO.GetInt32(record, fldCount++, 0);
            // Cash rows have a count column after the ID and no date or cheque number; cheque rows
            // have a date and a cheque number there instead. For example, sDesc comes from column
            // 2 for cash rows and from column 3 for cheque rows.
            if (m_loadCash)
            {
                // The count is read with GetInt16 and widened into the int property.
                dhObject.nCount = EntityDLO.GetInt16(record, fldCount++, 0);
                // Properties that this layout lacks get fixed values, so every object has all its
                // properties set.
                dhObject.dtDate = null;
                dhObject.sChqNum = "";
            }
            else
            {
                dhObject.nCount = 0;
                dhObject.dtDate = EntityDLO.GetNullableDateTime(record, fldCount++);
                dhObject.sChqNum = EntityDLO.GetString(record, fldCount++, string.Empty);
            }
            dhObject.sDesc = EntityDLO.GetString(record, fldCount++, string.Empty);
            dhObject.lCurrId = EntityDLO.GetInt32(record, fldCount++, 0);
            dhObject.dAmtHome = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.dAmtForgn = EntityDLO.GetDouble(record, fldCount++, 0);
            dhObject.dAmtExch = EntityDLO.GetDouble(record, fldCount++, 0);
        }

        /// <summary>
        /// Create DHO.
        /// </summary>
        /// <returns>TransientDHO.</returns>
        protected override TransientDHO CreateDHO()
        {
            return new DSCashChqRptDataDHO();
        }
        #endregion
    }
}
