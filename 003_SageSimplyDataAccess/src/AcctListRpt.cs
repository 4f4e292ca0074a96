/*
 * Loads the account list report rows. AcctListRptDataDLO.Load takes one stored query, merges the
 * caller's filter and sort criteria into it, and runs it through the inherited LoadRange. Each row
 * becomes an AcctListRptDataDHO with sixteen values, filled by position in FillDHOFromReader from
 * the object CreateDHO returns. The holder compares all sixteen fields in Equals.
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
    /// Plain mutable holder for one account row. The setters do no checking, so whatever value the
    /// reader supplies is stored as is.
    /// </summary>
    [Serializable]
    public class AcctListRptDataDHO : TransientDHO
    {
        #region Data Declaration

        // Variables
        private int m_lId;
        private int m_lIntrnalId;
        private string m_sName = string.Empty;
        private string m_cFunc = string.Empty;
        private short m_nAcctClass = 0;
        private int m_lCurrncyId;
        /// <summary>
        /// Both amount fields start at 0 and are filled from positions 6 and 7 of the query result.
        /// </summary>
        private double m_dYtc = 0;
        private double m_dForYtc = 0;
        private string m_sGifiCode = string.Empty;
        /// <summary>
        /// Filled from position 9 through EntityDLO.GetBooleanByte rather than through an integer
        /// or string read.
        /// </summary>
        private bool m_bInactive;
        private string m_sUsrDfnd1 = string.Empty;
        private string m_sUsrDfnd2 = string.Empty;
        private string m_sUsrDfnd3 = string.Empty;
        private string m_sUsrDfnd4 = string.Empty;
        private string m_sUsrDfnd5 = string.Empty;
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

        public double dYtc
        {
            get { return m_dYtc; }
            set { m_dYtc = value; }
        }

        public double dForYtc
        {
            get { return m_dForYtc; }
            set { m_dForYtc = value; }
        }

        public string sGifiCode
        {
            get { return m_sGifiCode; }
            set { m_sGifiCode = value; }
        }

        public bool bInactive
        {
            get { return m_bInactive; }
            set { m_bInactive = value; }
        }

        public string sUsrDfnd1
        {
            get { return m_sUsrDfnd1; }
            set { m_sUsrDfnd1 = value; }
        }

        public string sUsrDfnd2
        {
            get { return m_sUsrDfnd2; }
            set { m_sUsrDfnd2 = value; }
        }

        public string sUsrDfnd3
        {
            get { return m_sUsrDfnd3; }
            set { m_sUsrDfnd3 = value; }
        }

        public string sUsrDfnd4
        {
            get { return m_sUsrDfnd4; }
            set { m_sUsrDfnd4 = value; }
        }

        public string sUsrDfnd5
        {
            get { return m_sUsrDfnd5; }
            set { m_sUsrDfnd5 = value; }
        }

        public string sNameAlt
        {
            get { return m_sNameAlt; }
            set { m_sNameAlt = value; }
        }

        /// <summary>
        /// Returns false on null and true on the same reference, then requires the exact runtime
        /// type. After that it compares field by field in declaration order and returns false at
        /// the first mismatch. dYtc and dForYtc use exact double inequality, so amounts that differ
        /// only in their last bits make the objects unequal.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;

            AcctListRptDataDHO tmpDHO = (AcctListRptDataDHO)o;
            if (m_lId != tmpDHO.m_lId) return false;
            if (m_lIntrnalId != tmpDHO.m_lIntrnalId) return false;
            if (m_sName != tmpDHO.m_sName) return false;
            if (m_cFunc != tmpDHO.m_cFunc) return false;
            if (m_nAcctClass != tmpDHO.m_nAcctClass) return false;
            if (m_lCurrncyId != tmpDHO.m_lCurrncyId) return false;
            if (m_dYtc != tmpDHO.m_dYtc) return false;
            if (m_dForYtc != tmpDHO.m_dForYtc) return false;
            if (m_sGifiCode != tmpDHO.m_sGifiCode) return false;
            if (m_bInactive != tmpDHO.m_bInactive) return false;
            if (m_sUsrDfnd1 != tmpDHO.m_sUsrDfnd1) return false;
            if (m_sUsrDfnd2 != tmpDHO.m_sUsrDfnd2) return false;
            if (m_sUsrDfnd3 != tmpDHO.m_sUsrDfnd3) return false;
            if (m_sUsrDfnd4 != tmpDHO.m_sUsrDfnd4) return false;
            if (m_sUsrDfnd5 != tmpDHO.m_sUsrDfnd5) return false;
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
    public class AcctListRptDataDLO : DALRONO.RALNONO.Framework.DataAccess.TransientDLO
    {
        #region Constructor
        public AcctListRptDataDLO()
            : base()
        { }
        #endregion

        #region Database Routines

        /// <summary>
        /// The stored SBL_SQLSELECT_ALLACCT text from "sbl_sql" is reformatted with the sort and
        /// filter text, and only that resulting string is run.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            string sSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ALLACCT");
            // The builder receives filterCriteria before sortCriteria, the reverse of this
            // method's parameter order. Keep that order when editing the call, or each list would
            // be passed in the other's place.
            sSQL = Sage.Simply.DataAccess.Reports.SortFilterSQLBuilder.FormatWithSortFilterStrings(sSQL, filterCriteria, sortCriteria);
            return LoadRange(sSQL, operation);
        }

        #endregion

        #region Private

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Positions run 0 to 15 and follow the query's select list one for one. Adding a
            // column to the query means adding a read at the matching position here and a field in
            // the holder.
            int index = 0;
            AcctListRptDataDHO dho = (AcctListRptDataDHO)baseDHO;

            dho.lId = EntityDLO.GetInt32(record, index++, 0);
            dho.lIntrnalId = EntityDLO.GetInt32(record, index++, 0);
            dho.sName = EntityDLO.GetString(record, index++, string.Empty);
            dho.cFunc = EntityDLO.GetString(record, index++, string.Empty);
            dho.nAcctClass = EntityDLO.GetInt16(record, index++, 0);
            dho.lCurrncyId = EntityDLO.GetInt32(record, index++, 0);
            dho.dYtc = EntityDLO.GetDouble(record, index++, 0);
            dho.dForYtc = EntityDLO.GetDouble(record, index++, 0);
            dho.sGifiCode = EntityDLO.GetString(record, index++, string.Empty);
            // The inactive flag at position 9 is the only value here read through GetBooleanByte.
            dho.bInactive = EntityDLO.GetBooleanByte(record, index++, false);
            dho.sUsrDfnd1 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd2 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd3 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd4 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sUsrDfnd5 = EntityDLO.GetString(record, index++, string.Empty);
            dho.sNameAlt = EntityDLO.GetString(record, index++, string.Empty);
        }

        /// <summary>
        /// CreateDHO sets which holder type the inherited loading code receives, and
        /// FillDHOFromReader casts to that same type. If the two ever disagree, the cast throws an
        /// InvalidCastException, so they must change together.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new AcctListRptDataDHO();
        }

        #endregion
    }
}
