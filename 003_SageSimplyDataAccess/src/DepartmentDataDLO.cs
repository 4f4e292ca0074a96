using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    // ********************************************
    /// <summary>
    /// <para>
    /// Represents the data access class for DepartmentDataDLO
    /// object in Spiderman. 
    /// </para>
    /// </summary>
    // ********************************************
    public class DepartmentDataDLO : TransientDLO
    {
        // ********************************************
        /// <summary>
        /// Loads all the Departments.
        /// </summary>
        /// <param name="operation">Represents the DB operation.</param>
        /// <returns>List of TransientDHO types.</returns>
        // ********************************************
        public List<TransientDHO> Load(DbOperationContext operation)
        {
            // This returns every department row the stored query selects; no filter is added here.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_DEPT");

            return this.LoadRange(sql, operation);
        }

        /// <summary>
        /// This loads the departments stored for one history set. The set number is placed straight
        /// into the query's only placeholder.
        /// </summary>
        public List<TransientDHO> LoadHist(DbOperationContext operation, int histSet)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTDEPT");
            sql = String.Format(sql, histSet);
            return this.LoadRange(sql, operation);
        }

        // ********************************************
        /// <summary>
        /// Fills the DHO with values from the reader.
        /// </summary>
        /// <param name="record">The IDataRecord instance.</param>
        /// <param name="baseDHO">The TransientDHO instance.</param>
        // ********************************************
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // The column order is id, code, name, foreign name, active flag. Both the current and
            // the history query must match it.
            int iDbField = 0;
            DepartmentDataDHO wDHO = (DepartmentDataDHO)baseDHO;

            wDHO.DeptId = GetInt32(record, iDbField++, 0);
            wDHO.DeptCode = GetString(record, iDbField++, string.Empty);
            wDHO.Name = GetString(record, iDbField++, string.Empty);
            wDHO.ForeignName = GetString(record,iDbField++,string.Empty);
            // A null active byte reads as inactive.
            wDHO.IsActive = GetBooleanByte(record, iDbField++, false);
        }

        // ********************************************
        /// <summary>
        /// Creates a DHO. 
        /// </summary>
        /// <returns>TransientDHO</returns>
        // ********************************************
        protected override TransientDHO CreateDHO()
        {
            return new DepartmentDataDHO();
        }
    }//end of class

}//end of namespace
