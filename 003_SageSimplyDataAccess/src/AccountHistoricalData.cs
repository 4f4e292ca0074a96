/*
 * Loads rows from one stored SQL query into AcctHistDataDHO objects, seven values per row.
 * AcctHistDataDLO.Load fetches the SQL text by resource key and runs it through the inherited
 * LoadRange. The class supplies the row type through CreateDHO and the column mapping through
 * FillDHOFromReader. AcctHistDataDHO is a mutable holder whose Equals and GetHashCode both use all
 * seven fields, so two holders with the same values compare equal and hash alike.
 */
using System.Data;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    public class AcctHistDataDHO : DALRONO.RALNONO.Framework.DataAccess.TransientDHO
    {
        private short m_nHistSet;
        private int m_lActIntId;
        private int m_lId;
        private int m_lActHIntId;
        private int m_lActNum;
        private string m_sActName = string.Empty;
        private string m_sYearDesc = string.Empty;

        public short nHistSet
        {
            get { return m_nHistSet; }
            set { m_nHistSet = value; }
        }

        public int lActIntId
        {
            get { return m_lActIntId; }
            set { m_lActIntId = value; }
        }

        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public int lActHIntId
        {
            get { return m_lActHIntId; }
            set { m_lActHIntId = value; }
        }

        public int lActNum
        {
            get { return m_lActNum; }
            set { m_lActNum = value; }
        }

        public string sActName
        {
            get { return m_sActName; }
            set { m_sActName = value; }
        }

        public string sYearDesc
        {
            get { return m_sYearDesc; }
            set { m_sYearDesc = value; }
        }

        /// <summary>
        /// Equality requires the exact same runtime type, so a subclass instance never equals a
        /// base instance even with identical values. Strings compare by value, and two null strings
        /// count as equal.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            AcctHistDataDHO tmpDHO = (AcctHistDataDHO)o;

            if (m_nHistSet != tmpDHO.m_nHistSet) return false;
            if (m_lActIntId != tmpDHO.m_lActIntId) return false;
            if (m_lId != tmpDHO.m_lId) return false;
            if (m_lActHIntId != tmpDHO.m_lActHIntId) return false;
            if (m_lActNum != tmpDHO.m_lActNum) return false;
            if (m_sActName != tmpDHO.m_sActName) return false;
            if (m_sYearDesc != tmpDHO.m_sYearDesc) return false;

            return true;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Folds the fields in declaration order with multiplier 31, letting the arithmetic
                // wrap inside unchecked. For nHistSet 1, lActIntId 2 and lId 3, the running value
                // goes 1, 33, 1026 before the remaining fields are folded in.
                int h = m_nHistSet;
                h = h * 31 + m_lActIntId;
                h = h * 31 + m_lId;
                h = h * 31 + m_lActHIntId;
                h = h * 31 + m_lActNum;
                // A null string contributes 0, which agrees with Equals treating two nulls as
                // equal.
                h = h * 31 + (m_sActName == null ? 0 : m_sActName.GetHashCode());
                h = h * 31 + (m_sYearDesc == null ? 0 : m_sYearDesc.GetHashCode());
                return h;
            }
        }
    }
}

namespace Sage.Simply.DataAccess
{
    public class AcctHistDataDLO : DALRONO.RALNONO.Framework.DataAccess.TransientDLO
    {
        public AcctHistDataDLO()
            : base()
        { }

        public List<TransientDHO> Load(DbOperationContext operation)
        {
            // The query text comes from the "sbl_sql" resource set under this key, and no
            // parameters or formatting are applied before it runs.
            string sSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ALLRELACCOUNT");
            return LoadRange(sSQL, operation);
        }

        protected override void FillDHOFromReader(IDataRecord record, DALRONO.RALNONO.Framework.DataAccess.TransientDHO baseDHO)
        {
            // Columns are read strictly by position, 0 through 6, so the query's select list must
            // keep exactly this order; inserting a read here shifts every later field onto the
            // wrong column.
            int index = 0;

            AcctHistDataDHO dho = (AcctHistDataDHO)baseDHO;
            dho.nHistSet = EntityDLO.GetInt16(record, index++, 0);
            dho.lActIntId = EntityDLO.GetInt32(record, index++, 0);
            dho.lId = EntityDLO.GetInt32(record, index++, 0);
            dho.lActHIntId = EntityDLO.GetInt32(record, index++, 0);
            dho.lActNum = EntityDLO.GetInt32(record, index++, 0);
            dho.sActName = EntityDLO.GetString(record, index++, string.Empty);
            dho.sYearDesc = EntityDLO.GetString(record, index++, string.Empty);
        }

        protected override TransientDHO CreateDHO()
        {
            return new AcctHistDataDHO();
        }
    }
}
