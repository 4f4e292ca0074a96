/*
 * Loads job category rows for a report, limited to the ids the caller passes.
 * JobCategoryRptDataDLO.Load builds an id-list condition on tJobCat.lId and formats it into the
 * {0} slot of a SQL resource. The inherited LoadRange then uses the CreateDHO and
 * FillDHOFromReader overrides to turn each row into a JobCategoryRptDataDHO. Besides the
 * category's id and two names, each row carries a double adjustment, an employee id and a short
 * province number. Equality looks only at the category fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One job category row. Besides the category's own id and names, it holds an adjustment
    /// amount, an employee id and a province number that come from the same row of the query.
    /// </summary>
    public class JobCategoryRptDataDHO : TransientDHO
    {
        #region Construction and Destruction

        #endregion       

        #region Implementation

        public int lId
        {
            get
            {
                return m_lId;
            }

            set
            {
                m_lId = value;
            }
        }

        public string sName
        {
            get
            {
                return m_sName;
            }

            set
            {
                m_sName = value;
            }
        }

        public string sNameF
        {
            get
            {
                return m_sNameF;
            }

            set
            {
                m_sNameF = value;
            }
        }

        /// <summary>
        /// Read from the fourth column as a double, with 0 as the default.
        /// </summary>
        public double PenAdj
        {
            get
            {
                return m_PenAdj;
            }
            set
            {
                m_PenAdj = value;
            }
        }

        public int EmployeeID
        {
            get
            {
                return m_empID;
            }
            set
            {
                m_empID = value;
            }
        }

        /// <summary>
        /// Stored as a 16-bit value and read with GetInt16, so the column must fit in a short.
        /// </summary>
        public short ProvNum
        {
            get
            {
                return m_provNum;
            }
            set
            {
                m_provNum = value;
            }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Compares only lId, sName and sNameF after an exact type check. PenAdj, EmployeeID and
        /// ProvNum are ignored, so two rows for the same category but different employees compare
        /// equal.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (Object.ReferenceEquals(this, o)) return true;

            if (this.GetType() != o.GetType()) return false;

            JobCategoryRptDataDHO other = o as JobCategoryRptDataDHO;

            if (this.m_lId != other.m_lId ||
                this.m_sName != other.m_sName ||
                this.m_sNameF != other.m_sNameF )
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
        /// <summary>
        /// All fields default to 0 or String.Empty, so an unfilled row holds no nulls.
        /// </summary>
        private int m_lId = 0;

        private String m_sName = String.Empty;

        private String m_sNameF = String.Empty;

        private double m_PenAdj = 0;

        private int m_empID = 0;

        private short m_provNum = 0;

        #endregion
    }

    public class JobCategoryRptDataDLO : TransientDLO
    {
        #region	Public Methods

        #region Constructors

        public JobCategoryRptDataDLO() { }

        #endregion

        /// <summary>
        /// LoadRange
        /// Load requested records by record ID
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="jobCatIds"></param>
        /// <returns></returns>
        public List<TransientDHO> Load(DbOperationContext operation, IList jobCatIds)
        {
            // Build WHERE clause
            string criteria = SimplyDLOUtilities.CreateWhereClauseByIDList("tJobCat.lId", jobCatIds);
	//Replace the table holder {0} with WHERE clause
            string sql = DALResourceManager.GetSQLString("NET_sbl_sql", "SELECT_JOBCATEGORIES_JOBRPT");
            // Because string.Format is used, any literal brace in the resource text other than the
            // {0} slot would have to be doubled.
            sql = string.Format(sql, criteria);

            return LoadRange(sql, operation);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// FillDHOFromReader
        /// Fill DHO based on table information
        /// </summary>
        /// <param name="record"></param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(System.Data.IDataRecord record, TransientDHO baseDHO)
        {
            // Columns 0 to 5 are read in this fixed order: id, name, name F, adjustment, employee
            // id, province number.
            int index = 0;
            JobCategoryRptDataDHO dho = (JobCategoryRptDataDHO)baseDHO;

            dho.lId = GetInt32(record, index++, 0);
            dho.sName = GetString(record, index++, String.Empty);
            dho.sNameF = GetString(record, index++, String.Empty);
            dho.PenAdj = GetDouble(record, index++, 0);
            dho.EmployeeID = GetInt32(record, index++, 0);
            // The sixth column is read as Int16, with 0 as the default.
            dho.ProvNum = GetInt16(record, index++, 0);
        }

        protected override TransientDHO CreateDHO()
        {
            return new JobCategoryRptDataDHO();
        }
        #endregion
    }
}
