/*
 * Builds and runs the time-billing report query; its joins, leading name columns, filters and sort
 * order all depend on the caller's options. Load reads fragments from the sbl_sql and NET_sbl_sql
 * resource sets and turns the order-by list into optional joins, extra leading columns and an
 * ORDER BY string. It adds invoice and payroll-status filters from InventoryInvoiceSQL and
 * PayrollStatusSQL and formats everything into one template. The order-by list is kept in a field
 * because FillDHOFromReader must know which optional leading columns were selected before it can
 * read the fixed columns by position.
 */
namespace Sage.Simply.DataAccess.Reports
{
   using System;
    using System.Collections.Generic;
	using System.Data;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	/// <summary>
	/// Time Billing Report DLO class
	/// </summary>
	public class TimeBillingRptDataDLO : TransientDLO
	{
        /// <summary>
        /// Set by each Load call and read by FillDHOFromReader for every record. Changing it
        /// between building a query and reading that query's records would shift the column
        /// offsets.
        /// </summary>
        private IBasicList m_orderByArray;

        /// <summary>
        /// The TimeBillingRptDataDLO constructor.
        /// </summary>
        public TimeBillingRptDataDLO()
            : base()
		{
            // Place all constructor logic here.
		}

        /// <summary>
        /// Performs the complete load functionality and returns a list in a specified orderByArray based on TimeBilling report DataSource.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        /// <param name="sortCriteria">Sort criteria</param>
        /// <param name="filterCriteria">Filter Criteria</param>
        /// <param name="orderByArray">order by Array</param>
        /// <param name="sortByPartCode">Part code sort</param>
        /// <param name="includeInvoiced">Include invoiced</param>
        /// <param name="includeUnInvoiced">Include uninvoiced</param>
        /// <param name="includePaid">Include paid</param>
        /// <param name="includeNotPaid">Include not paid</param>
        /// <param name="includeNonPayroll">Include non payroll</param>
        /// <returns>List of time billing report data</returns>
        public List<TransientDHO> Load(DbOperationContext operation, DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria,
             IBasicList orderByArray, bool sortByPartCode, bool includeInvoiced, bool includeUnInvoiced, bool includePaid,
            bool includeNotPaid, bool includeNonPayroll)
        {
            // Stored before any SQL is built, so the record mapping later uses the same list that
            // decided which columns the query selects.
            m_orderByArray = orderByArray;
            string selectSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_FORREPORTS");

            // The select-list fragments come from NET_sbl_sql, while the matching ORDER BY
            // fragments below come from sbl_sql. The part code fragment from sbl_sql serves both
            // as a select column and as a sort term.
            string sEmployeeSort = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TSLIPS_EMPSORT");
            string sCustomerSort = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TSLIPS_CUSTSORT");
            string sCustomerCurrID = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_CUSTCURRID");
            string sInventNameSort = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_TSLIPS_INVNAMESORT");
            string sPartCodeSort = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_INVCODESORT");

            string sEmployeeSortStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_EMPSORT");
            string sCustomerSortStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_CUSTSORT");
            string sInvenNameSortStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_INVNAMESORT");
            string sDateSortStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_DATESORT");
            string sIncomeSortStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_INCOMESORT");

            string sEmployeeSQL = "";
            string sCustomerSQL = "";
            string sCustomerCurrIDSQL = "";
            string sInventNameSQL = "";
            string sPartCodeSQL = "";
            string sEmployeeJoin = "";
            string sCustomerJoin = "";
            string sInventJoin = "";
            string sSortStringSQL = "";
            // Always included, unlike the optional fragments. Those stay empty strings when
            // unused, so their placeholders add nothing to the template.
            string sStatusNotInProgressSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_NOTINPROGRESS");

            // add to order by clause based on orderBy list sequence from application
            if (ArrayContainsID(orderByArray, (int)TimeBillingDataSource.client))
            {
                // client adds the employee join and one column; customer adds a join and two
                // columns (name and currency id); inventory adds a join and two columns (part code
                // and inventory name). Each is decided by membership only, so a duplicate entry
                // still adds its columns once.
                sEmployeeJoin = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_EMPJOIN");
                sEmployeeSQL = sEmployeeSort;
            }
            if (ArrayContainsID(orderByArray, (int)TimeBillingDataSource.customer))
            {
                sCustomerJoin = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_CUSTJOIN");
                sCustomerSQL = sCustomerSort;
                sCustomerCurrIDSQL = sCustomerCurrID;
            }
            if (ArrayContainsID(orderByArray, (int)TimeBillingDataSource.inventory))
            {
                sInventJoin = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_INVJOIN");
                sPartCodeSQL = sPartCodeSort;
                sInventNameSQL = sInventNameSort;
            }
          
            // The ORDER BY terms, unlike the columns, follow the list's own sequence. Each entry
            // appends its fragment directly, with no separator added here. A repeated entry
            // appends its fragment again, and values that match no case are skipped.
            if (orderByArray != null)
            {
                foreach (int iVal in orderByArray)
                {
                    switch (iVal)
                    {
                        case (int)TimeBillingDataSource.billInc:
                            sSortStringSQL += sIncomeSortStr;
                            break;
                        case (int)TimeBillingDataSource.date:
                            sSortStringSQL += sDateSortStr;
                            break;
                        case (int)TimeBillingDataSource.customer:
                            sSortStringSQL += sCustomerSortStr;
                            break;
                        case (int)TimeBillingDataSource.client:
                            sSortStringSQL += sEmployeeSortStr;
                            break;
                        case (int)TimeBillingDataSource.inventory:
                            // For inventory, sortByPartCode chooses between the part code fragment
                            // and the inventory name fragment; both columns are selected either
                            // way.
                            if (sortByPartCode) //sort by part code
                                sSortStringSQL += sPartCodeSort;
                            else //sort by inventory name
                                sSortStringSQL += sInvenNameSortStr;
                            break;
                    }
                }
            }


            string sInvoicedAccountsSQL = InventoryInvoiceSQL(includeInvoiced, includeUnInvoiced);
            string sPayrollStatusSQL = PayrollStatusSQL(includePaid, includeNotPaid, includeNonPayroll);
			// FillDHOFromReader reads the optional columns in this concatenation order: employee,
			// customer, currency id, part code, inventory name, so the two must be changed
			// together. Example: a list holding customer and date yields the leading columns
			// customer name and currency id, and lId is then read at index 2.
			string sOrderByString = sEmployeeSQL + sCustomerSQL + sCustomerCurrIDSQL + sPartCodeSQL + sInventNameSQL;
            
			// Placeholders are {0} optional columns, {1} to {3} joins, {4} and {5} converted start
			// and end dates, {6} invoice filter, {7} not-in-progress filter, {8} payroll status
			// filter and {9} sort string.
			selectSQL = string.Format(selectSQL, sOrderByString, sEmployeeJoin, sCustomerJoin, sInventJoin,
                    SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate), 
                    sInvoicedAccountsSQL, sStatusNotInProgressSQL, sPayrollStatusSQL, sSortStringSQL);

			return base.LoadRange(selectSQL, operation);
		}

		#region Load Utilities
		/// <summary>
		/// Assigns the list of items to the OutObject 
		/// </summary>
		/// <param name="record">DataReader object containing the Data needed to fill the DHO</param>
		/// <param name="baseDHO">TransientDHO object being created as a result of the load of an Entity Derived DHO</param>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int iCol = 0;

			TimeBillingRptDataDHO dho = (TimeBillingRptDataDHO)baseDHO;

            // These checks mirror the ones in Load, run against the stored list, and advance iCol
            // only for columns that were selected. With a null list none of them apply, and the
            // fixed columns start at index 0.
            if (ArrayContainsID(m_orderByArray, (int)TimeBillingDataSource.client))
            {
                dho.EmpName = EntityDLO.GetString(record, iCol++, String.Empty);
            }
            if (ArrayContainsID(m_orderByArray, (int)TimeBillingDataSource.customer))
            {
                dho.CustName = EntityDLO.GetString(record, iCol++, String.Empty);
                dho.lCurrncyId = EntityDLO.GetInt32(record, iCol++, 0);
            }
             if (ArrayContainsID(m_orderByArray, (int)TimeBillingDataSource.inventory))
            {
				dho.sPartCode = EntityDLO.GetString(record, iCol++, String.Empty);
				dho.InventName = EntityDLO.GetString(record, iCol++, String.Empty);
            }
            
			// The 18 fixed columns follow any optional ones in this set order.
			dho.lId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lEmpId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.dtDate = EntityDLO.GetNullableDateTime(record, iCol++);
			dho.sSource = EntityDLO.GetString(record, iCol++, String.Empty);
			dho.lCustId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lInventId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.nStatus = EntityDLO.GetInt16(record, iCol++, 0);
			dho.lCurrId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lITRecId = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lActTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.lBillTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.dAmount = EntityDLO.GetDouble(record, iCol++);
		    dho.dAmtInv = EntityDLO.GetDouble(record, iCol++);
			dho.lPayTime = EntityDLO.GetInt32(record, iCol++, 0);
			dho.nPayRate = EntityDLO.GetInt16(record, iCol++, 0);
			dho.nPayStatus = EntityDLO.GetInt16(record, iCol++, 0);
			dho.dEstRate = EntityDLO.GetDouble(record, iCol++);
			dho.dActRate = EntityDLO.GetDouble(record, iCol++);
		}

		/// <summary>
		/// Creates and returns a TransientDHO.
		/// </summary>
		/// <returns></returns>
		protected override TransientDHO CreateDHO() 
		{
			return new TimeBillingRptDataDHO();
		}
        #endregion

        /// <summary>
        /// A linear scan that unboxes each element as an int. A null list counts as containing
        /// nothing, and the first match returns true.
        /// </summary>
        private bool ArrayContainsID(IBasicList orderByArray, int val)
      {
	     	if (orderByArray == null)
               return false;
            else
            {
                foreach (int iVal in orderByArray)
                {
                    if (iVal == val)
                        return true;
                }
            }
			return false;
	  }

       /// <summary>
       /// Returns the invoice filter. When both flags are true it returns an empty string, so no
       /// filter applies. Otherwise the single-placeholder ONINV template is filled with 1 for
       /// invoiced only, 0 for uninvoiced only, or -1 when neither is wanted.
       /// </summary>
       private string InventoryInvoiceSQL(bool includeInvoicedAccounts, bool includeUnInvoicedAccounts)
       {
           if (includeInvoicedAccounts == true)
           {
               if (includeUnInvoicedAccounts == true)
               {
				   return ""; // invoice or invoiced - don't bother doing a sql test - get all records
				}
           }

			string sInvoicedAccountsSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_ONINV");
           
           if (includeInvoicedAccounts == true)
           {
               sInvoicedAccountsSQL = String.Format(sInvoicedAccountsSQL, 1); // get invoiced accounts only
           }
           else if (includeUnInvoicedAccounts == true)
           {
               sInvoicedAccountsSQL = String.Format(sInvoicedAccountsSQL, 0); // get uninvoiced accounts only
           }
           else
           {
               sInvoicedAccountsSQL = String.Format(sInvoicedAccountsSQL, -1); // get defunct - gets neither invoiced or uninvoiced accounts
           }

            return sInvoicedAccountsSQL;
		}

       /// <summary>
       /// Builds an OR group of PRLSTATUS template clauses, one per flag that is set, wrapped as "
       /// AND ( ... ) ". When all three flags are false it returns an empty string, which adds no
       /// status condition at all. Example: with includePaid and includeNonPayroll true, the result
       /// is " AND (" + clause(paid) + " OR " + clause(0) + ") ".
       /// </summary>
       private string PayrollStatusSQL(bool includePaid, bool includeNotPaid, bool includeNonPayroll)
       {
           if ((includePaid == false) && (includeNotPaid == false) && (includeNonPayroll == false))
           {
               return ""; // don't need the status SQL added on
           }

           string sPayrollStatusSQL = " AND (";
           string sTemplateWhere = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSLIPS_PRLSTATUS");

		   if (includePaid == true)
           {
                sPayrollStatusSQL += String.Format(sTemplateWhere, (int)PayrollStatus.paid);
                // An OR is appended only when a later flag will add a clause, so the group never
                // ends in a dangling OR.
                if ((includeNotPaid == true) || (includeNonPayroll == true))
                {
                    sPayrollStatusSQL += " OR ";
                }
           }
           if (includeNotPaid == true)
           {
               sPayrollStatusSQL += String.Format(sTemplateWhere, (int)PayrollStatus.notPaid);
               if (includeNonPayroll == true)
               {
                   sPayrollStatusSQL += " OR ";
               }
           }
           if (includeNonPayroll == true)
           {
               sPayrollStatusSQL += String.Format(sTemplateWhere, 0);  // account is not able to be paid
           }
           sPayrollStatusSQL += ") ";

           return sPayrollStatusSQL;
       }

    }
}
