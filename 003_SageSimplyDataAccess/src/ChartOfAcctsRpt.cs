/*
 * Loads chart-of-accounts report rows, eight values each, into ChartOfAcctsRptDataDHO.
 * ChartOfAcctsRptDataDLO.Load picks one of two stored queries by the reportYear argument: the
 * values 1000 and 1001 use a fixed query, and any other value is substituted into a historical
 * query template. The chosen SQL runs through the inherited LoadRange, with CreateDHO and
 * FillDHOFromReader supplying the holder type and the positional column mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Holds the account list row's identifying fields without the two amounts, the GIFI code field
    /// and the five user-defined fields. Equals compares all eight remaining fields.
    /// </summary>
    [Serializable]
    public class ChartOfAcctsRptDataDHO : TransientDHO
    {
        #region Data Declaration

        // Variables
        private int m_lId;
        private int m_lIntrnalId;
        private string m_sName = string.Empty;
        private string m_cFunc = string.Empty;
        private short m_nAcctClass = 0;
        private int m_lCurrncyId;
        private bool m_bInactive;
        private string m_sNameAlt = string.Empty;

        #endregion

        #region Public

        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public int lIntrnalId
        {
            get { return m_lIntrnalId; }
            set { m_lIntrnalId = value; }
        }

        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string cFunc
        {
            get { return m_cFunc; }
            set { m_cFunc = value; }
        }

        public short nAcctClass
        {
            get { return m_nAcctClass; }
            set { m_nAcctClass = value; }
        }

        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        public bool bInactive
        {
            get { return m_bInactive; }
            set { m_bInactive = value; }
        }

        public string sNameAlt
        {
            get { return m_sNameAlt; }
            set { m_sNameAlt = value; }
        }

        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            ChartOfAcctsRptDataDHO tmpDHO = (ChartOfAcctsRptDataDHO)o;
            if (m_lId != tmpDHO.m_lId) return false;
            if (m_lIntrnalId != tmpDHO.m_lIntrnalId) return false;
            if (m_sName != tmpDHO.m_sName) return false;
            if (m_cFunc != tmpDHO.m_cFunc) return false;
            if (m_nAcctClass != tmpDHO.m_nAcctClass) return false;
            if (m_lCurrncyId != tmpDHO.m_lCurrncyId) return false;
            if (m_bInactive != tmpDHO.m_bInactive) return false;
            if (m_sNameAlt != tmpDHO.m_sNameAlt) return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

    }
}

namespace Sage.Simply.DataAccess
{
    public class ChartOfAcctsRptDataDLO : DALRONO.RALNONO.Framework.DataAccess.TransientDLO
    {
        #region Constructor
        public ChartOfAcctsRptDataDLO()
            : base()
        { }
        #endregion

        #region Database Routines

        public List<TransientDHO> Load(DbOperationContext operation, int reportYear)
        {
            string sSQL;

            // Only these two exact values select the fixed query, which takes no formatting. Every
            // other integer, including 0 and negatives, goes to the historical template.
            if (reportYear == 1000 || reportYear == 1001)
            {
                sSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_GLIDTYPE");
            }
            else
            {
                string strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTGLIDTYPE");
                // string.Format replaces each {0} in the template with the year's decimal text, so
                // reportYear 3 puts "3" there. A template with a higher placeholder or an
                // unmatched brace makes Format throw a FormatException.
                sSQL = string.Format(strSQL, reportYear);
            }

            return LoadRange(sSQL, operation);
        }

        #endregion

        #region Private

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Eight columns at positions 0 to 7 are read in order. The fixed and historical
            // queries must both return them in this same order, since one reader serves both.
            int index = 0;
            ChartOfAcctsRptDataDHO dho = (ChartOfAcctsRptDataDHO)baseDHO;

            dho.lId = EntityDLO.GetInt32(record, index++, 0);
            dho.lIntrnalId = EntityDLO.GetInt32(record, index++, 0);
            dho.sName = EntityDLO.GetString(record, index++, string.Empty);
            dho.cFunc = EntityDLO.GetString(record, index++, string.Empty);
            dho.nAcctClass = EntityDLO.GetInt16(record, index++, 0);
            dho.lCurrncyId = EntityDLO.GetInt32(record, index++, 0);
            // The inactive flag sits at position 6 here rather than 9 as in the account list row,
            // because this row has no amount or code columns before it.
            dho.bInactive = EntityDLO.GetBooleanByte(record, index++, false);
            dho.sNameAlt = EntityDLO.GetString(record, index++, string.Empty);
        }

        protected override TransientDHO CreateDHO()
        {
            return new ChartOfAcctsRptDataDHO();
        }

        #endregion
    }
}
