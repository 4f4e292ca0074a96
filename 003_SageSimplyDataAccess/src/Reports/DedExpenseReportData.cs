/*
 * Collects payroll remittance detail rows for the deduction and expense items a caller selects,
 * within a date range. DedExpRptDataDLO.Load checks itemIDs for each known item id and builds one
 * SQL query per selected item, mostly by formatting resource fragments into a shared template
 * twice. It appends each query's rows to one list. AssignItemIdToListItem runs a query through
 * LoadRange and stamps every returned DedExpRptDataDHO with the item id that produced it, since
 * that id is not a column of the query. FillDHOFromReader reads the six remaining columns by
 * position.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply;
using System.Collections;

using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// One remittance detail row: date, cheque id, source, job category, employee record and amount
    /// from the query, plus lItemId, which is set after loading.
    /// </summary>
    [Serializable()]
    public class DedExpRptDataDHO : TransientDHO
    {
        #region Public Properties

        public int lItemId
        {
            get { return m_lItemId; }
            set { m_lItemId = value; }
        }

        public double dAmt
        {
            get { return m_dAmt; }
            set { m_dAmt = value; }
        }

        public int lEmpRecId
        {
            get { return m_lEmpRecId; }
            set { m_lEmpRecId = value; }
        }

        /// <summary>
        /// Nullable, so a row whose date column is empty keeps null rather than a default date.
        /// </summary>
        public DateTime? dtDate
        {
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }

        public int lChqId
        {
            get { return m_lChqId; }
            set { m_lChqId = value; }
        }
     
        public string sSource
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }
  
        public int lJobCatId
        {
            get { return m_lJobCatId; }
            set { m_lJobCatId = value; }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Value equality over all seven fields after an exact type check. The nullable date uses
        /// lifted !=, so two null dates count as equal. The amount uses plain double !=.
        /// </summary>
        public override bool Equals(object o)
        {
            if(o == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }
            if (this.GetType() != o.GetType())
            {
                return false;
            }
            DedExpRptDataDHO other = o as DedExpRptDataDHO;
            if (this.m_lItemId != other.m_lItemId ||
                this.m_dAmt != other.m_dAmt ||
                this.m_lEmpRecId != other.m_lEmpRecId ||
                this.m_dtDate != other.m_dtDate ||
                this.m_lChqId != other.m_lChqId ||
                this.m_sSource != other.m_sSource ||
                this.m_lJobCatId != other.m_lJobCatId)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        #region Private Members

        private int m_lItemId = 0;

        private double m_dAmt = 0;

        private int m_lEmpRecId = 0;

        private DateTime? m_dtDate = null;

        private int m_lChqId = 0;

        private string m_sSource = String.Empty;

        private int m_lJobCatId = 0;

        #endregion
    }
  
    public class DedExpRptDataDLO : TransientDLO
    {
        #region Private Constants

        /// <summary>
        /// Item ids a caller may put in itemIDs. Ids 1 to 8 and 29 each have their own select
        /// fragment. Ids 9 to 28 share one fragment with the id formatted in. Ids 101 to 105 map to
        /// letters A to E.
        /// </summary>
        private const int EMPL_INCOME_TAX = 1;
        private const int CPP_CONTRIBUTION = 2;
        private const int TAXABLE_BENEFITS = 3;
        private const int WORKERS_COMPENSATION = 4;
        private const int EMPLOYER_HEALTH_TAX = 5;
        private const int ALB_TAXABLE = 6;
        private const int ALB_CPP = 7;
        private const int QPHSF = 8;
        private const int FIRST_DEDUCTION = 9;
        private const int QPIP = 29;
        private const int UDE1 = 101;
        private const char UDE_LETTER_A = 'A';
        private const char UDE_LETTER_E = 'E';

        #endregion

        #region Public Methods

        #region Constructors

        public DedExpRptDataDLO() { }

        #endregion

        /// <summary>
        /// Every selected item adds its rows in a fixed order: ids 1 to 8, then 29, then 9 to 28,
        /// then 101 to 105, whatever order itemIDs has. An id listed twice is still queried once,
        /// and an empty itemIDs returns an empty list without running any query.
        /// </summary>
        public List<TransientDHO> Load(DbOperationContext operation, IList itemIDs, DateTime? startDate, DateTime? endDate)
        {
            // Both dates are converted once and reused in every query below.
            string date1 = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string date2 = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sql = "";
            string sql2 = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PAYREMIT_RPT");
            string selectIDs = "";
            string sql3 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_PAYREMIT_SUMMRPT_JOIN");
            string sql4 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_PAYREMIT_SUMMRPT_WHERE");
			List<TransientDHO> retDHOList = new List<TransientDHO>(); // End result return list

            // Get multiple records for Empl. Income Taxes
            if (itemIDs.Contains(EMPL_INCOME_TAX))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_EI");
                // Set up full query
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.EMPLOYEE_I_TAX);
                retDHOList.AddRange(AssignItemIdToListItem(EMPL_INCOME_TAX, sql, operation));
            }
            // Get multiple records for CPP Contributions
            if (itemIDs.Contains(CPP_CONTRIBUTION))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_CPP");
                // Set up full query
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.CPP_CONTRIBUTION);
                retDHOList.AddRange(AssignItemIdToListItem(CPP_CONTRIBUTION, sql, operation));
            }
            // Get multiple records for Taxable Benefits
            if (itemIDs.Contains(TAXABLE_BENEFITS))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_TAX");
                // Set up full query
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, Simply.Common.DEDUCTION_CLASS.TAXABLE_BENEFITS);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.TAXABLE_BENEFITS);
                retDHOList.AddRange(AssignItemIdToListItem(TAXABLE_BENEFITS, sql, operation));
            }
            // Get multiple records for WorkersCompensation
            if (itemIDs.Contains(WORKERS_COMPENSATION))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_WCB");
                // Set up full query
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, Simply.Common.DEDUCTION_CLASS.WCB);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.WCB);
                retDHOList.AddRange(AssignItemIdToListItem(WORKERS_COMPENSATION, sql, operation));
            }
            // Get multiple records for EHT
            if (itemIDs.Contains(EMPLOYER_HEALTH_TAX))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_EHT");
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, DEDUCTION_CLASS.EHT);
                // Set up full query  
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.EHT);
                retDHOList.AddRange(AssignItemIdToListItem(EMPLOYER_HEALTH_TAX, sql, operation));
            }
            // Get multiple records for ALB Taxable 
            if (itemIDs.Contains(ALB_TAXABLE))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_TAXQ");
                // Set up full query
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, DEDUCTION_CLASS.QP_ALBERTA_TAXABLE);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.QP_ALBERTA_TAXABLE);
                retDHOList.AddRange(AssignItemIdToListItem(ALB_TAXABLE, sql, operation));
            }
            // Get multiple records for ALB CPP
            if (itemIDs.Contains(ALB_CPP))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_CPPQ");
                // Set up full query
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, DEDUCTION_CLASS.CPP_CONTRIBUTION_ALBERTA);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.CPP_CONTRIBUTION_ALBERTA);
                retDHOList.AddRange(AssignItemIdToListItem(ALB_CPP, sql, operation));
            }
            // Get multiple records for QPHSF
            if (itemIDs.Contains(QPHSF))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_QHSF");
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, DEDUCTION_CLASS.CAN_QHSF_Health_Care);
                // Set up full query
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.CAN_QHSF_Health_Care);
                retDHOList.AddRange(AssignItemIdToListItem(QPHSF, sql, operation));
            }

            // Get multiple records for QPIP
            if (itemIDs.Contains(QPIP))
            {
                selectIDs = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ID_DED_CAN_QPIP");
                // Set up full query    
                sql = string.Format(sql2, selectIDs, sql3, date1, date2, selectIDs, sql4, DEDUCTION_CLASS.QPIP);
                sql = string.Format(sql, Simply.Common.DEDUCTION_CLASS.QPIP);
                retDHOList.AddRange(AssignItemIdToListItem(QPIP, sql, operation));
            }
            // One shared fragment serves every plain deduction id, with the id itself formatted
            // in.
            string sql5 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_PAYREMIT_DED");
            // Get deductions to employee and employer
            for (int i = FIRST_DEDUCTION; i < QPIP; i++)
            {
                if (itemIDs.Contains(i))
                {
                    // Set up full query
                    sql = string.Format(sql2, sql5, sql3, date1, date2, sql5, sql4, i);
                    sql = string.Format(sql, i);
                    retDHOList.AddRange(AssignItemIdToListItem(i, sql, operation));
                }
            }
            string sql6 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_PAYREMIT_UDE");
            // The user-defined ids run in step with the letters: A is 101, B is 102, up to E at
            // 105.
            int currUDEId = UDE1;
            // Get UDE (User defined employment) amounts
            for (char cLetter = UDE_LETTER_A;
                cLetter <= UDE_LETTER_E;
                cLetter++)
            {
                if (itemIDs.Contains(currUDEId))
                {
                    // The letter goes into the UDE fragment's {0}, so id 103 builds a fragment for
                    // C.
                    selectIDs = string.Format(sql6, cLetter);
                    // Set up full query
                    sql = string.Format(sql2, selectIDs, "", date1, date2, selectIDs, "", "");
                    retDHOList.AddRange(AssignItemIdToListItem(currUDEId, sql, operation));
                }
                // Advanced on every pass, whether or not the id was selected, so each id stays
                // paired with its letter.
                currUDEId++;
            }
            return retDHOList;
        }

        #endregion

        #region Protected Methods

        protected override void FillDHOFromReader(System.Data.IDataRecord record, TransientDHO baseDHO)
        {
            // Columns are read by position in the order date, cheque id, source, job category id,
            // employee record id, amount. lItemId is not read here; AssignItemIdToListItem sets it
            // afterwards.
            int index = 0;
            DedExpRptDataDHO dho = (DedExpRptDataDHO)baseDHO;

            dho.dtDate = GetNullableDateTime(record, index++);
            dho.lChqId = GetInt32(record, index++, 0);
            dho.sSource = GetString(record, index++, String.Empty);
            dho.lJobCatId = GetInt32(record, index++, 0);
            dho.lEmpRecId = GetInt32(record, index++, 0);
            dho.dAmt = GetDouble(record, index++, 0);
        }

        /// <summary>
        /// Supplies the row type the loader creates, which is why the foreach in
        /// AssignItemIdToListItem can treat every row as a DedExpRptDataDHO.
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new DedExpRptDataDHO();
        }

        #endregion

        /// <summary>
        /// Runs one query and writes the given id into lItemId on every returned row, so rows from
        /// different queries stay distinguishable in the combined list. A query that returns no
        /// rows adds nothing.
        /// </summary>
        private List<TransientDHO> AssignItemIdToListItem(int id, string sql, DbOperationContext operation)
        {
            List<TransientDHO> retList = new List<TransientDHO>();
            
            retList = LoadRange(sql, operation);
            foreach (DedExpRptDataDHO data in retList)
            {
                data.lItemId = id;
            }
            return retList;
        }
    }
}
