/*
 * Reads the minimum and maximum journal entry numbers, together with a company id, from a journal
 * entry table chosen by fiscal year index. Load puts the table name into the stored query and runs
 * it through the inherited LoadRange. Each row becomes a MaxMinJEntNumOfCompRptDataDHO holding
 * three integers.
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
    public class MaxMinJEntNumOfCompRptDataDHO : DALRONO.RALNONO.Framework.DataAccess.TransientDHO
    {
        #region Data Declaration

        private int m_lMinJNum;
        private int m_lMaxJNum;
        private int m_lCompId;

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

        public int lCompId
        {
            get { return m_lCompId; }
            set { m_lCompId = value; }
        }

        /// <summary>
        /// Two holders are equal only when they share the exact runtime type and all three integers
        /// match.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            MaxMinJEntNumOfCompRptDataDHO tmpDHO = (MaxMinJEntNumOfCompRptDataDHO)o;
            if (m_lMinJNum != tmpDHO.m_lMinJNum) return false;
            if (m_lMaxJNum != tmpDHO.m_lMaxJNum) return false;
            if (m_lCompId != tmpDHO.m_lCompId) return false;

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
    public class MaxMinJEntNumOfCompRptDataDLO : DALRONO.RALNONO.Framework.DataAccess.TransientDLO
    {
        public MaxMinJEntNumOfCompRptDataDLO()
            : base()
        { }

        public List<TransientDHO> Load(DbOperationContext operation, int yearIndex)
        {
            string sSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_MINMAXJOURENTNUMOFCOMP");
            // The year index picks the journal entry table through JourEntryFiscYrUtil, with false
            // passed as the second argument. The returned name replaces each {0} in the query
            // text, so the query itself never carries the year.
            string tableName = JourEntryFiscYrUtil.CreateInstance(yearIndex, false).GetJourEntTBName();
            string finalSQL = string.Format(sSQL, tableName);
            return LoadRange(finalSQL, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, DALRONO.RALNONO.Framework.DataAccess.TransientDHO baseDHO)
        {
            // Positions 0, 1 and 2 map to the minimum, the maximum and the company id, so the
            // query's select list must return them in that order.
            int index = 0;

            MaxMinJEntNumOfCompRptDataDHO dho = (MaxMinJEntNumOfCompRptDataDHO)baseDHO;
            dho.lMinJNum = EntityDLO.GetInt32(record, index++, 0);
            dho.lMaxJNum = EntityDLO.GetInt32(record, index++, 0);
            dho.lCompId = EntityDLO.GetInt32(record, index++, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new MaxMinJEntNumOfCompRptDataDHO();
        }

    }
}
