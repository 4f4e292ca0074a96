using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using System.Text;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data Layer Object Used for loading the List of JourEntAcctRptDataDHO's used
    /// for Journal Entry Audit Trail (tjourent + tjourac) report.
    /// </summary>
    public class JourEntAcctRptDataDLO : TransientDLO
    {
        /// <summary>
        /// Default Constructor -- needed for Reflection Framework.
        /// </summary>
        public JourEntAcctRptDataDLO()
        {
        }

        /// <summary>
		/// Loads a list of JourEntAcctRptDataDHO's based on a journal number.
		/// </summary>
		/// <param name="operation">the DbOperationContext.</param>
        /// <param name="yearIndex">the fiscal year index.</param>
        /// <param name="jourNum">The journal number</param>
        /// <param name="compId">the company id.</param>
        /// <param name="isConsd">whether the data is consolidated.</param>
		/// <returns>the list of JourEntAcctRptDataDHO's based on the supplied criteria.</returns>
        public List<TransientDHO> SelectJourEntAcctByJourNumCompId(DbOperationContext operation, 
			int yearIndex, int jourNum, int compId, bool isConsd)
        {
            // The fiscal year index chooses which journal-account table name is placed into the
            // query.
            JourEntryFiscYrUtil util = JourEntryFiscYrUtil.CreateInstance(yearIndex, false);

			string sQry = "";

			// The consolidated query adds a company id filter and reads its template from a
			// different resource set than the single-company query.
			if (isConsd)
			{
				sQry = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JACCTBYIDANDCOMP_CON");
				// Placeholder order: {0} table name, {1} company id, {2} journal number.
				sQry = string.Format(sQry, util.GetJourEntAcctTBName(), compId, jourNum);
			}
			else
			{
				sQry = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_JACCTBYID_RPT");
				// Placeholder order: {0} table name, {1} journal number; the company id is not
				// used here.
				sQry = string.Format(sQry, util.GetJourEntAcctTBName(), jourNum);
			}

			return base.LoadRange(sQry, operation);
        }

        /// <summary>
		/// Method which takes an IDataRow from the database and fills the 
		/// DHO holder object coresponding to the DLO.
		/// </summary>
		/// <param name="record"></param>
		/// <param name="baseDHO"></param>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// The columns are read by position, so this order must match both the consolidated and
			// the single-company select lists.
			int i = 0;
            JourEntAcctRptDataDHO jAcctData = (JourEntAcctRptDataDHO)baseDHO;

            jAcctData.lJEntId = EntityDLO.GetInt32(record, i++,0);
            jAcctData.nLineNum = EntityDLO.GetInt16(record, i++, 0);
            jAcctData.lAcctId = EntityDLO.GetInt32(record, i++,0);
            jAcctData.dAmount = EntityDLO.GetDouble(record, i++, 0d);
            jAcctData.dAmountFor = EntityDLO.GetDouble(record, i++, 0d);
            jAcctData.szComment = EntityDLO.GetString(record, i++, string.Empty);
            jAcctData.lAcctDptId = EntityDLO.GetInt32(record, i++,0);
            jAcctData.lCompId = EntityDLO.GetInt32(record, i++,0);
        }
	
		/// <summary>
		/// Template method that creates the data holder object for the DLO.
		/// </summary>
		/// <returns>the data holder object for the DLO.</returns>
        protected override TransientDHO CreateDHO()
		{
            return new JourEntAcctRptDataDHO();
		}
    }
}
