/*
 * Reads a minimum and maximum journal entry number from a journal entry table chosen by fiscal
 * year index. The two load methods differ only in the stored query they use and its resource set.
 * Both substitute the same table name before running LoadRange, and every row becomes a
 * MaxMinJEntNumRptDataDHO with two integers.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
    public class MaxMinJEntNumRptDataDHO : DALRONO.RALNONO.Framework.DataAccess.TransientDHO
    {
        #region Data Declaration

        private int m_lMinJNum;
        private int m_lMaxJNum;

        #endregion

        #region Public

        public int lMinJNum
        {
            get { return m_lMinJNum; }
            set { m_lMinJNum = value; }
        }

        public int lMaxJNum
        {
            get { return m_lMaxJNum; }
            set { m_lMaxJNum = value; }
        }

        /// <summary>
        /// Equal only for the exact same runtime type with both numbers matching.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            MaxMinJEntNumRptDataDHO tmpDHO = (MaxMinJEntNumRptDataDHO)o;
            if (m_lMinJNum != tmpDHO.m_lMinJNum) return false;
            if (m_lMaxJNum != tmpDHO.m_lMaxJNum) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}

namespace Sage.Simply.DataAccess.Reports
{
    public class MaxMinJEntNumRptDataDLO : DALRONO.RALNONO.Framework.DataAccess.TransientDLO
    {
        public MaxMinJEntNumRptDataDLO()
            : base()
        { }

        /// <summary>
        /// Takes its query from the "NET_sbl_sql" resources, while Load reads from "sbl_sql". The
        /// table-name lookup and the {0} substitution are the same in both methods.
        /// </summary>
        public List<TransientDHO> LoadAfterYearEnd(DbOperationContext operation, int yearIndex)
        {
            string sSQL = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_HIST_MINMAXJNUM_AFTERYEAREND");
            string tableName = JourEntryFiscYrUtil.CreateInstance(yearIndex, false).GetJourEntTBName();
            string finalSQL = string.Format(sSQL, tableName);
            return LoadRange(finalSQL, operation);
        }

        public List<TransientDHO> Load(DbOperationContext operation, int yearIndex)
        {
            string sSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HIST_MINMAXJNUM");
            string tableName = JourEntryFiscYrUtil.CreateInstance(yearIndex, false).GetJourEntTBName();
            // string.Format throws a FormatException if the query text holds a placeholder beyond
            // {0}, since only the table name is supplied.
            string finalSQL = string.Format(sSQL, tableName);
            return LoadRange(finalSQL, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, DALRONO.RALNONO.Framework.DataAccess.TransientDHO baseDHO)
        {
            // Both queries must return the minimum at position 0 and the maximum at position 1,
            // since this one reader serves both load methods.
            int index = 0;

            MaxMinJEntNumRptDataDHO dho = (MaxMinJEntNumRptDataDHO)baseDHO;
            dho.lMinJNum = EntityDLO.GetInt32(record, index++, 0);
            dho.lMaxJNum = EntityDLO.GetInt32(record, index++, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new MaxMinJEntNumRptDataDHO();
        }

    }
}
