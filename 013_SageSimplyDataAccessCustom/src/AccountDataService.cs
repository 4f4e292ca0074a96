using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Globalization;
using System.Resources;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
	/// <summary>
	/// Provides data access for account data
	/// </summary>
	public class AccountDataService : LedgerDataService
	{
		public AccountDataService() : base()
		{
		}


		/// <summary>
		/// This method is used to check if there are any historical accounts exist with selected year and account.
		/// </summary>
		/// <param name="accountID">This gives the account id in which its hist account is to be searched.</param>
		/// <param name="histYear">This gives the year in which the hist account needs to be matched.</param>
		/// <returns></returns>
		public static bool IsHistoricalAccountExist(int accountID, int histYear)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", @"SBL_SQLSELECT_HISTACCTTINFOBYINTRLID");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, histYear, accountID);

			return GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// This method is used to find the hist account id mapped to the selected account id.
		/// </summary>
		/// <param name="accountID">This gives the account id in which its hist account is to be searched.</param>
		/// <param name="histYear">This gives the year in which the hist account needs to be matched.</param>
		/// <param name="histAccountID">Returns the hist account id.</param>
		/// <returns>True if there is any match for the passed in ids.</returns>
		public static bool FetchHistoricalAccountNumber(int accountID, int histYear, ref int histAccountID)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", @"SBL_SQLSELECT_HISTACCTIDBYCURRENT");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, histYear, accountID);

			DataSet retVal = GenericDLO.Instance.RunSelectQuery(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			if (retVal.Tables.Count > 0 && retVal.Tables[0].Rows.Count > 0)
			{
				// Only the first row is used; the cast needs the first column to be an int.
				histAccountID = (int)retVal.Tables[0].Rows[0][0];
				return true;
			}

			return false;
		}


		/// <summary>
		/// This method is used to check if there is any reference of the passed in account in currency.
		/// </summary>
		/// <param name="accountID">This gives the account id in which its hist account is to be searched.</param>
		/// <returns></returns>
		public static bool IsAccountMapped(int accountID)
		{
			// Passes zero as the company so the parent-level query is used.
			return IsAccountMapped(0, accountID);
		} // end of method


		/// <summary>
		/// This method is used to check if there is any reference of the passed in account in currency.
		/// </summary>
		/// <param name="compID">This gives the currency id in which the account has to be checked.</param>
		/// <param name="accountID">This gives the account id in which its hist account is to be searched.</param>
		/// <returns></returns>
		public static bool IsAccountMapped(int compID, int accountID)
		{
			string SQLSelectQuery;
			// A compID of zero selects the parent-level check; any other value checks the mapping
			// inside that company.
			if (compID == 0)
			{
				SQLSelectQuery = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_CONACCTMAPPEDPAR");
				SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, accountID);
			}
			else
			{
				SQLSelectQuery = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_CONACCTMAPPEDSUB");
				SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, compID, accountID);
			}

			return GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method


		/// <summary>
		/// This method returns the year description of the historical account data for the given year.
		/// </summary>
		/// <param name="year">The year whose description is to be read.</param>
		/// <returns>The year description, or an empty string if none is found.</returns>
		public static string GetAcctHGetDescById(int year)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", @"SQL_SQLSELECT_ACTHDESCBYID");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, year);

			DataSet retVal = GenericDLO.Instance.RunSelectQuery(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			// Returns the description from the first row found; an empty result gives an empty
			// string. The cast throws if sYearDesc is DBNull.
			foreach (DataTable table in retVal.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					return (string)row[@"sYearDesc"];
				}
			}

			return @"";
		} // end of method


		/// <summary>
		/// This method is used to check if any bank reconciliation uses the given account.
		/// </summary>
		/// <param name="acctNum">Represents the given account number</param>
		/// <returns>True if the account is used by a bank reconciliation</returns>
		public static bool IsAcctNumUsedByAnyBR(IAcctNum acctNum)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", @"SBL_SQLSELECT_BRACCTUSINGACCT");
			// Unlike the other queries, no InvariantCulture is given here, so the id is formatted
			// with the current culture.
			SQLSelectQuery = string.Format(SQLSelectQuery, acctNum.AcctNumAsID);

			return GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method



        /// <summary>
        /// This method checks whether the given internal id and asset id exists other than the passed internal id  in the acth rel.
        /// It also checks whether the internal id and asset id matches the passed internal id 
        /// and then returns true and therefore allows adding this value to the table
        /// </summary>
        /// <param name="internalId">Internal ID whose value is to be added to the account hist rel table</param>
        /// <param name="actHDatId">Asset ID which in which the given internal id is to be added</param>
        /// <param name="actHIntId">Indicates the internal record id in the account hist td.</param>
        /// <returns></returns>
        public static bool IsHistActAssignedToOther(int internalId, int actHDatId, int actHIntId)
        {
            bool retBool = false;

            string SQLSelectAssetInPValue = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_ACTHRELBYID");
            SQLSelectAssetInPValue = string.Format(CultureInfo.InvariantCulture, SQLSelectAssetInPValue, actHDatId, actHIntId);

            DataSet retVal = GenericDLO.Instance.RunSelectQuery(SQLSelectAssetInPValue, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            if (retVal.Tables.Count > 0)
            {
                foreach (DataTable table in retVal.Tables)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Any row whose lActIntId differs from internalId means another account
                        // already holds this history link. A row that matches internalId is
                        // skipped, so re-assigning the link to the same account is not reported as
                        // a conflict.
                        if (internalId != (int)row[@"lActIntId"])// indicates that the account is already there
                        {
                            retBool = true;
                            // Breaks only the inner row loop, but there is no further work once
                            // retBool is true.
                            break;
                        }
                    }
                }
            }

            return retBool;
        }


		// Without a year: the current year's budget table.
		public static AuditStamp GetAcctBgtDeptAStamp(IAcctNum acctNum)
		{
			return GetAcctBgtDeptAStamp(acctNum, 1);
		}

		public static AuditStamp GetAcctBgtDeptAStamp(IAcctNum acctNum, short whichYear)
		{
			string query = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLSELECT_ACCTBGTASTAMP");
			query = string.Format(CultureInfo.InvariantCulture, query, AccountBgtTableName(whichYear), acctNum.AcctNumAsID);

			return GetAuditStamp(query);
		}


		public static AuditStamp GetHistAccountAStamp(int internalID)
		{
			string query = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLSELECT_RELACCOUNTASTAMP");
			query = string.Format(CultureInfo.InvariantCulture, query, internalID);

			return GetAuditStamp(query);
		}


		public static void UpdateAcctBgtDeptChangeAcctNum(IAcctNum oldAcctNum, IAcctNum newAcctNum, short whichYear)
		{
			string SQLUpdateBgtDeptChangeAcctNum = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLUPDATE_ACCTBGT_CHANGEACCTNUM");
			// The new id is formatted before the old one, which suits a template that sets the new
			// value where the old one matched.
			SQLUpdateBgtDeptChangeAcctNum = string.Format(CultureInfo.InvariantCulture, SQLUpdateBgtDeptChangeAcctNum, AccountBgtTableName(whichYear), newAcctNum.AcctNumAsID, oldAcctNum.AcctNumAsID);

			GenericDLO.Instance.RunNonQuery(SQLUpdateBgtDeptChangeAcctNum, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}



		public static void InsertAcctDeptRelByIds(int internalID, int deptID)
		{
			string SQLInsert = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLINSERT_ACCTDEPTREL");
			// The department id comes before the internal id, the reverse of the parameter order,
			// to match the template's placeholders.
			SQLInsert = string.Format(CultureInfo.InvariantCulture, SQLInsert, deptID, internalID);

			GenericDLO.Instance.RunNonQuery(SQLInsert, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static void InsertAcctBgtByIds(int internalID, int deptID, short whichYear, int lRevStart, int lRevEnd, int lExpStart, int lExpEnd)
		{
			string SQLInsertBgt = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLINSERT_ACCTBGTDPT_BYDEPTACT");
			SQLInsertBgt = string.Format(CultureInfo.InvariantCulture, SQLInsertBgt, AccountBgtTableName(whichYear), deptID, internalID, lRevStart, lRevEnd, lExpStart, lExpEnd);

			GenericDLO.Instance.RunNonQuery(SQLInsertBgt, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public static void DeleteAcctDeptRelByIds(int internalID, int deptID)
		{
			string SQLDelete = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLDELETE_ACCTDEPTREL");
			SQLDelete = string.Format(CultureInfo.InvariantCulture, SQLDelete, deptID, internalID);

			GenericDLO.Instance.RunNonQuery(SQLDelete, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static void AddAllAcctBgtByDeptId(int deptID, short whichYear, IAcctNum revStart, IAcctNum revEnd, IAcctNum expStart, IAcctNum expEnd)
		{
			string SQLInsertBgt = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLINSERT_ALLACCTBGTDPT_DEPTID");
			SQLInsertBgt = string.Format(CultureInfo.InvariantCulture, SQLInsertBgt, AccountBgtTableName(whichYear), deptID, revStart.AcctNumAsID, revEnd.AcctNumAsID, expStart.AcctNumAsID, expEnd.AcctNumAsID);

			GenericDLO.Instance.RunNonQuery(SQLInsertBgt, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static void DeleteAllAcctDeptRelByAcctId(int internalID)
		{
			string SQLDelete = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLDELETE_ACCTDEPTREL_ACCTID");
			SQLDelete = string.Format(CultureInfo.InvariantCulture, SQLDelete, internalID);

			GenericDLO.Instance.RunNonQuery(SQLDelete, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static void DeleteAllAcctBgtByDeptId(int deptID, short whichYear)
		{
			string SQLDeleteBgt = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLDELETE_ALLACCTBGTDPT_DEPTID");
			SQLDeleteBgt = string.Format(CultureInfo.InvariantCulture, SQLDeleteBgt, AccountBgtTableName(whichYear), deptID);

			GenericDLO.Instance.RunNonQuery(SQLDeleteBgt, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public static void DeleteAcctBgtDeptByIds(int insternalID, int deptID, short whichYear)
		{
			string SQLDeleteBgt = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLDELETE_ACCTBGTDPT_BYDEPTACT");
			SQLDeleteBgt = string.Format(CultureInfo.InvariantCulture, SQLDeleteBgt, AccountBgtTableName(whichYear), deptID, insternalID);

			GenericDLO.Instance.RunNonQuery(SQLDeleteBgt, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		// Without a year: the current year's budget table.
		public static void DeleteAllAcctBgtDeptByAcctId(IAcctNum acctNum)
		{
			DeleteAllAcctBgtDeptByAcctId(acctNum, 1);
		}

		public static void DeleteAllAcctBgtDeptByAcctId(IAcctNum acctNum, short whichYear)
		{
			string SQLDeleteBgt = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLDELETE_ACCTBGTDPT_ACCTID");
			SQLDeleteBgt = string.Format(CultureInfo.InvariantCulture, SQLDeleteBgt, AccountBgtTableName(whichYear), acctNum.AcctNumAsID);

			GenericDLO.Instance.RunNonQuery(SQLDeleteBgt, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static void RemoveAllBdgtAcctAmtByAcct(IAcctNum acctNum)
		{
			// Clears both the current-year and last-year budget tables so that no budget row is
			// left behind under either year.
			GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTBUDGET",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTBUDGETLY",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method



		public static void RemoveAllHistAcctRelByIntId(int internalID)
		{
			GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTHISTREL",
				@"lActIntId",
				internalID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method


		/// <summary>
		/// This method is used to Deletes the Department Level fBals in Receivables and payables based on the account id and department id.
		/// </summary>
		/// <param name="lGynId"> Represents ID of the account for which the balances are to be deleted. </param>
		/// <param name="lDeptId"> Represents ID for which the balances are to be deleted. </param>
		public static void DeleteDeptFBalInfoFromARAPByIds(IAcctNum lGynId, long lDeptId)
		{
			string SQLDeleteQuery = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLDELETE_ACTFBAL_IDS");
			SQLDeleteQuery = string.Format(CultureInfo.InvariantCulture, SQLDeleteQuery, lGynId.AcctNumAsID, lDeptId);
			GenericDLO.Instance.RunNonQuery(SQLDeleteQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static bool AccountUsedForTracking(IAcctNum acctNum)
		{
			//get the latest tax rev
			int lastRev = TaxDataService.ReadLastestTaxRevision();
			// A revision of zero or less means there is no tax data to search, so the account is
			// reported as unused.
			if (lastRev <= 0)
				return false;

			string SqlAcctInTax = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_ACCTINTAXATH");
			// The account id is passed twice because the query template has two placeholders for
			// it, one for each tax account column.
			SqlAcctInTax = string.Format(CultureInfo.InvariantCulture, SqlAcctInTax, acctNum.AcctNumAsID, acctNum.AcctNumAsID, lastRev);

			bool hasResult = GenericDLO.Instance.SelectQueryHasResults(SqlAcctInTax, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			
			return hasResult;
		} // end of method

		public static bool IsAcctInCashEntry(IAcctNum acctNum)
		{
			DataSet dataSet = ReadRecordIDByAcctNum(acctNum, @"SBL_TBL_JOURENTACCTCASH");

			bool exist = (dataSet.Tables.Count > 0 &&
				dataSet.Tables[0].Rows.Count > 0);

			return exist;
		} // end of method


		public static bool HasStatementDownloadData(IAcctNum acctNum, ref int hdrSDID)
		{
			string SQLSelectStatement = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_SDHDRBYACCT");
			SQLSelectStatement = string.Format(CultureInfo.InvariantCulture, SQLSelectStatement, acctNum.AcctNumAsID);

			bool result = false;
			DataSet sdSet = GenericDLO.Instance.RunSelectQuery(SQLSelectStatement, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			if (sdSet.Tables.Count > 0 &&
				sdSet.Tables[0].Rows.Count > 0)
			{
				result = true;
			}

			if (result)
			{
				// Only the first header found is returned, so an account with several statement
				// headers reports just one id.
				hdrSDID = (int)sdSet.Tables[0].Rows[0][0];
			}
			return result;
		} // end of method


		public static bool RemoveAllSDByID(int hdrSDID)
		{
			bool retVal = false;

			string sqlDeleteStatementHDR = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLDELETE_SDHEADERBYID");
			sqlDeleteStatementHDR = string.Format(CultureInfo.InvariantCulture, sqlDeleteStatementHDR, hdrSDID);

			// The detail rows are deleted only when the header delete removed at least one row.
			// The result then depends on the detail delete alone, so a header with no details
			// gives false even though the header is gone.
			retVal = (GenericDLO.Instance.RunNonQuery(sqlDeleteStatementHDR, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation) > 0);

			if (retVal)
			{
				string sqlDeleteStatementDtl = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLDELETE_SDDETAILBYID");
				sqlDeleteStatementDtl = string.Format(CultureInfo.InvariantCulture, sqlDeleteStatementDtl, hdrSDID);

				retVal = (GenericDLO.Instance.RunNonQuery(sqlDeleteStatementDtl, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation) > 0);
			}

			return retVal;
		} // end of method


		public static bool RemoveAllBankReconInfoByAcct(IAcctNum acctNum)
		{
			// The delete of the extra bank-reconciliation row acts as a gate: if it removes no
			// row, nothing else is touched and false is returned. Once past that point the method
			// always returns true, whatever the later deletes report.
			bool retVal = (GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTBREXTRA",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation) > 0);

			if (!retVal)
				return retVal;


			//get all rec ids
			ArrayList recIDList = new ArrayList();
			// The summary ids have to be read before the summary rows are deleted, because the
			// detail rows are found through lBRSumId and could no longer be reached afterwards.
			DataSet dataSet = ReadRecordIDByAcctNum(acctNum, @"SBL_TBL_ACCOUNTRECSUM");
			foreach (DataTable table in dataSet.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					recIDList.Add((int)row[0]);
				}
			}

			//remove data from sub rec levels
			for (int i = 0; i < recIDList.Count; i++)
			{
				// Each pass overwrites retVal, so a summary with no detail rows does not stop the
				// loop and does not change the result.
				retVal = (GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTRECSUMJE",
					"lBRSumId",
					(int)recIDList[i],
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation) > 0);
			}

			retVal = (GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTRECSUM",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation) > 0);

			retVal = (GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTRECTRANS",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation) > 0);

			return true;
		} // end of method


		public static bool AcctNameUsedTwice(string acctName)
		{
			bool IsUsedTwice = false;

			string SQLStmt = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_LEDGERBYNAME");
			String tableName = DALResourceManager.GetSQLString(@"dbtable", @"SBL_TBL_ACCOUNT");
			// Escaped because the account name is free text put inside a quoted literal. A single
			// match is the account itself, so two or more rows mean the name is duplicated.
			SQLStmt = string.Format(CultureInfo.InvariantCulture, SQLStmt, tableName, EscapeSqlLiteral(acctName));

			DataSet dataSet = GenericDLO.Instance.RunSelectQuery(SQLStmt,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			if (dataSet.Tables.Count > 0 &&
				dataSet.Tables[0].Rows.Count >= 2)
			{
				IsUsedTwice = true;
			}

			return IsUsedTwice;
		} // end of method


		/// <summary>
		/// This method is used  to update all account fields from Tax  with the oldAccountNum to  newAcountNum value.
		/// </summary>
		/// <param name="oldAcctNum">Represents The Account number that has to be replaced.</param>
		/// <param name="newAcctNum">Represents The Account number that has to be put within the Tax.</param>
		public static void UpdateAccountForTaxTracking(IAcctNum oldAcctNum, IAcctNum newAcctNum)
		{
			string SQLUpdateAcctTaxTemplate = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLUPDATE_ACCTINTAXATH");
            // The same template is used twice, once for lAcSalTax and once for lAcPurTax. The
            // column name fills both the SET and the WHERE positions so that only that column is
            // renumbered.
            string SQLUpdateAcctTax = string.Format(CultureInfo.InvariantCulture, SQLUpdateAcctTaxTemplate, @"lAcSalTax", newAcctNum.AcctNumAsID,
                @"lAcSalTax", oldAcctNum.AcctNumAsID);
            GenericDLO.Instance.RunNonQuery(SQLUpdateAcctTax, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);


            SQLUpdateAcctTax = string.Format(CultureInfo.InvariantCulture, SQLUpdateAcctTaxTemplate, @"lAcPurTax", newAcctNum.AcctNumAsID,
                @"lAcPurTax", oldAcctNum.AcctNumAsID);
            GenericDLO.Instance.RunNonQuery(SQLUpdateAcctTax, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method


		/// <summary>
		/// This method is used to update the foreign bank account number with newAcctNum if oldAcctNum if it exitst in the database.
		/// </summary>
		/// <param name="oldAcctNum">Represents old account number</param>
		/// <param name="newAcctNum">Represents new account number</param>
		public static void RenumFrgnBnk(IAcctNum oldAcctNum, IAcctNum newAcctNum)
		{
			string SQLUpdateFrgnBnkNum = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLUPDATE_FRGNBNKNUM");
			SQLUpdateFrgnBnkNum = String.Format(CultureInfo.InvariantCulture, SQLUpdateFrgnBnkNum, newAcctNum.AcctNumAsID, oldAcctNum.AcctNumAsID);

			GenericDLO.Instance.RunNonQuery(SQLUpdateFrgnBnkNum, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// This method is used to check if any vendor uses the given account number as default GL account.
		/// </summary>
		/// <param name="acctNum"> Represents the given account number </param>
		/// <returns> True if there is any vendor that is using the given account number as default </returns>
		public static bool AnyVendorUsingAcct(IAcctNum acctNum)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_VENUSINGACCT");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, acctNum.AcctNumAsID);

			bool retVal = GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			return retVal;
		}

		/// <summary>
		/// This method is used to check if any customer uses the given account number as default GL account.
		/// </summary>
		/// <param name="acctNum"> Represents the given account number </param>
		/// <returns> True if there is any customer that is using the given account number as default </returns>
		public static bool AnyCustomerUsingAcct(IAcctNum acctNum)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_CENUSINGACCT");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, acctNum.AcctNumAsID);

			bool retVal = GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			return retVal;
		}

		/// <summary>
		/// This method is used to update the Sales and Purchase default GL account in all Vendor records  with the newAccountNum if it exists in the vendor file.
		/// </summary>
		/// <param name="oldAcctNum"> Represents the account number that has to be replaced. </param>
		/// <param name="newAcctNum"> Represents the account number that has to be put within the Vendor. </param>
		public static void RenumVenDefAcct(IAcctNum oldAcctNum, IAcctNum newAcctNum)
		{
			string SQLUpdateVenDefAcctNum = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLUPDATE_VENDEFACCTNUM");
			SQLUpdateVenDefAcctNum = String.Format(CultureInfo.InvariantCulture, SQLUpdateVenDefAcctNum, newAcctNum.AcctNumAsID, oldAcctNum.AcctNumAsID);

			GenericDLO.Instance.RunNonQuery(SQLUpdateVenDefAcctNum, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		public static void RemoveAllProjBFwdByAcct(IAcctNum acctNum)
		{
			// Both the current and last-year project balance-forward tables are cleared, matching
			// the budget removal above.
			GenericDLO.Instance.DeleteByID(@"SBL_TBL_PROJECTBALFWD",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			GenericDLO.Instance.DeleteByID(@"SBL_TBL_PROJECTBALFWDLY",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method

		public static void RemoveBudgetInfoByAcct(IAcctNum acctNum)
		{
			//budget info
			GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTBUDGET",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			GenericDLO.Instance.DeleteByID(@"SBL_TBL_ACCOUNTBUDGETLY",
				@"lAcctId",
				acctNum.AcctNumAsID,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

		} // end of method

		/// <summary>
		/// This method is used to Update fBal in the database after renumber process if any project component(like expense repors, AP,AR etc) is not used.
		/// </summary>
		/// <param name="oldAcctNum"> Represents the account number that has to be replaced.</param>
		/// <param name="newAcctNum"> Represents the account number that has to be put within the fBal.</param>
		public static void RenumFBal(IAcctNum oldAcctNum, IAcctNum newAcctNum)
		{
			string SQLRenumFBal = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLRENUM_FBAL");
			SQLRenumFBal = string.Format(CultureInfo.InvariantCulture, SQLRenumFBal, newAcctNum.AcctNumAsID, oldAcctNum.AcctNumAsID);

			GenericDLO.Instance.RunNonQuery(SQLRenumFBal, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// This method gets the total historical debits and credits for the given account ranges
		/// </summary>
		/// <param name="credits">returns the total credit</param>
		/// <param name="debits">returns the total debits</param>
		public static void GetTotalDbCrHist(out double credits, out double debits,
			int lAssetStart, int lAssetEnd,
			int lLiabStart, int lLiabEnd,
			int lEquStart, int lEquEnd,
			int lRevStart, int lRevEnd,
			int lExpStart, int lExpEnd)
		{
		// Initializing the out variables
			credits = 0.0;
			debits = 0.0;

		string SQLGetTotalDbCrHist  = @"";
        SQLGetTotalDbCrHist = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_ACCTTOTALDEBITHIST");
		// The arguments are in asset, expense, liability, equity, revenue order, not the order of
		// the method's parameters; the query template's placeholders expect this order.
		SQLGetTotalDbCrHist = string.Format(CultureInfo.InvariantCulture, SQLGetTotalDbCrHist, lAssetStart, lAssetEnd,
				lExpStart, lExpEnd, lLiabStart, lLiabEnd, lEquStart, lEquEnd, lRevStart, lRevEnd);

		DataSet retVal = GenericDLO.Instance.RunSelectQuery(SQLGetTotalDbCrHist, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

		if (retVal.Tables.Count > 0 &&
			retVal.Tables[0].Rows.Count > 0)
		{
			// A SUM over no rows comes back as DBNull, which is treated as a zero total. The cast
			// below needs the column to be a double, so a decimal or other numeric type would
			// throw.
			if (retVal.Tables[0].Rows[0][0] is DBNull)
			{
				debits = 0.0;
			}
			else // is a double
			{
				debits = (Double)retVal.Tables[0].Rows[0][0];
			}
		}

        // get credits
        SQLGetTotalDbCrHist = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_ACCTTOTALCREDITHIST");
		SQLGetTotalDbCrHist = string.Format(CultureInfo.InvariantCulture, SQLGetTotalDbCrHist,
				lAssetStart, lAssetEnd,
				lExpStart, lExpEnd,
				lLiabStart, lLiabEnd,
				lEquStart, lEquEnd,
				lRevStart, lRevEnd);

		retVal = GenericDLO.Instance.RunSelectQuery(SQLGetTotalDbCrHist, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		if (retVal.Tables.Count > 0 &&
			   retVal.Tables[0].Rows.Count > 0)
		{
			// Same DBNull handling as for debits; credits stays 0.0 if the query returns no row at
			// all.
			if (retVal.Tables[0].Rows[0][0] is DBNull)
			{
				credits = 0.0;
			}
			else // is a double
			{
				credits = (Double)retVal.Tables[0].Rows[0][0];
			}
		}
		} // end of method


		#region Virtuals


		public override void DropUniqueNameIndex()
		{
			/* This is a noop in .NET */ 
		}

		public override void AddUniqueNameIndex()
		{
			/* This is a noop in .NET */
		}


		public string GetActFBalCriteria()
		{
			// Sorts balance rows by department id.
			return "ORDER BY lDeptId";
		}



		/// <summary>
		/// This method is used to check if the record for the passed in account exists or not.
		/// </summary>
		/// <param name="recID">This is the id of the account to be searched for.</param>
		public override bool IsLedgerRecExists(int recID)
		{
			string selectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", "SBL_SQLSELECT_ACCOUNTBYINTERNALID");
			selectQuery = string.Format(CultureInfo.InvariantCulture, selectQuery, GetTableName(), recID);
			return GenericDLO.Instance.SelectQueryHasResults(selectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method

		#endregion

		#region Reconciliation Data Services

		/// <summary>
		/// This method is used to check if the record for the passed in account exists or not when trying to mark a transfer as reconciled.
		/// </summary>
		/// <param name="acctNum">This is the account to be searched for.</param>
		public bool IsAccountRecExists(IAcctNum acctNum)
		{
			// Calls the base lookup rather than the override in this class, so the base class's
			// record check is used and not the internal-id query.
			return base.IsLedgerRecExists(acctNum.AcctNumAsID);
		}

		/// <summary>
		/// Returns the last reconciled reconciliation date for the given account ID
		/// </summary>
		/// <param name="acctNum"></param>
		/// <param name="bRecDate">The returned date, if the reconcilation date is not null and is greater than the date returned</param>
		/// <returns>Boolean value, which indicates whether the reconcilation date should be used</returns>
		public bool GetLatestAcctRecDateForAcct(IAcctNum acctNum,
			ref DateTime? bRecDate)
		{
			int acctID = acctNum.AcctNumAsID;
			// An account id of zero is treated as no account, so no query is run.
			if (acctID == 0)
				return false;
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_LATEST_BRECDATE");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, acctID);

			DataSet set = GenericDLO.Instance.RunSelectQuery(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			if (set.Tables.Count > 0 && 
				set.Tables[0].Rows.Count > 0)
			{
				DataRow row = set.Tables[0].Rows[0];
				// A boxed value is never a Nullable at run time, so this test only passes when the
				// first column holds a real DateTime. A DBNull result returns false and leaves
				// bRecDate unchanged.
				if (row[0] is DateTime?)
				{
					// Reads the column by the name dtTemp, while the test above reads column 0;
					// the query has to return dtTemp as its first column for both to refer to the
					// same value.
					bRecDate = (DateTime?)row[@"dtTemp"];
					return true;
				}
			}

			return false;
		} // end of method


		public bool GetCurrentAcctRecDateForAcct(IAcctNum acctNum,
			ref DateTime? bRecDate)
		{
			int acctID = acctNum.AcctNumAsID;
			if (acctID == 0)
				return false;

			string SQLSelectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", @"SBL_SQLSELECT_BRPOSTEDSUMM_DATES_NET");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, acctID);

			DataSet set = GenericDLO.Instance.RunSelectQuery(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			if (set.Tables.Count > 0 && 
				set.Tables[0].Rows.Count > 0)
			{
				DataRow row = set.Tables[0].Rows[0];
				// A DBNull date fails this test, so the caller's bRecDate is left as it was and
				// false is returned.
				if (row[0] is DateTime?)
				{
					bRecDate = (DateTime?)row[0];
					return true;
				}
			}

			return false;
		} // end of method

		#endregion


		#region OLB setup

		/// <summary>
		/// This method Checks whether the data with input parameters exits chart of account table or not.
		/// </summary>
		/// <param name="isBankAcct">Represents  the acount types</param>
		/// <param name="transitNumber">Represents the branch number</param>
		/// <param name="accountNumber">Represents  bank account number</param>
		/// <param name="acctNumAsID">Represents  account number</param>
		/// <param name="useOLB">Represents Whether to  use Chart of account for online banking.</param>
		/// <param name="currCode">Represents currency code</param>
		/// <param name="assetStart">Represents  asset start account number</param>
		/// <param name="assetEnd">Represents  asset end account number</param>
		/// <param name="liabStart">Represents start date of liability account type in Chart of account tabel</param>
		/// <param name="liabEnd">Represents end date of liability account type in Chart of account tabel</param>
		/// <param name="equStart">Represents start date of equity account type in Chart of account tabel</param>
		/// <param name="equEnd">Represents  end date of equity account type in Chart of account tabel</param>
		/// <returns>True if the search is true</returns>
		public static bool OLBAcctSetup(bool isBankAcct, string transitNumber, string accountNumber,
						  ref int acctNumAsID, ref bool useOLB, ref string currCode,
						  IAcctNum assetStart, IAcctNum assetEnd,
						  IAcctNum liabStart, IAcctNum liabEnd,
						  IAcctNum equStart, IAcctNum equEnd)
		{
			string query;
			if (isBankAcct)
			{

				query = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_OLBACCTSETUPBANK");

				// The transit and account numbers are user text and are escaped before being put
				// into the quoted SQL; the account range ids are integers and are formatted as
				// they are.
				query = string.Format(CultureInfo.InvariantCulture, query,
								assetStart.AcctNumAsID, assetEnd.AcctNumAsID,
								liabStart.AcctNumAsID, liabEnd.AcctNumAsID,
								equStart.AcctNumAsID, equEnd.AcctNumAsID,
								EscapeSqlLiteral(transitNumber), EscapeSqlLiteral(accountNumber));
			}
			else
			{
				query = DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_OLBACCTSETUPCREDIT");

				// Only the account number is used to match when the account is not a bank account.
				query = string.Format(CultureInfo.InvariantCulture, query,
								assetStart.AcctNumAsID, assetEnd.AcctNumAsID,
								liabStart.AcctNumAsID, liabEnd.AcctNumAsID,
								equStart.AcctNumAsID, equEnd.AcctNumAsID,
								EscapeSqlLiteral(accountNumber));
			}
			bool retVal = false;
			DataSet dataSet = GenericDLO.Instance.RunSelectQuery(query, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
			{
				retVal = true;

				// Only the first matching row is used when several accounts match the bank
				// details.
				DataRow row = dataSet.Tables[0].Rows[0];

				acctNumAsID = (int)row[0];
				// The online banking flag is stored as a byte; only the value 1 counts as enabled.
				useOLB = ((byte)row[1] == 1);
				currCode = (string)row[2];
			}

			return retVal;
		} // end of method

		#endregion

		#region General

		/// <summary>
		/// This method determines if the account has been used in any of the budget and project tables
		/// </summary>
		/// <param name="acctNum">account for which to check</param>
		/// <param name="dept">department for which to check</param>
		/// <returns>True if the account is found, else false</returns>
		public static bool AcctUsedInBudget(int acctNum, int dept)
		{
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"sbl_sql", "SBL_SQLSELECT_ACCTBYPROJBUGET");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, acctNum, dept);

			return GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method


		/// <summary>
		/// This method determines if the account has been used in any of the budget and project tables
		/// </summary>
		/// <param name="acctNum">account for which to check</param>
		/// <returns>True if the account is found, else false</returns>
		public static bool AcctUsedInBudget(IAcctNum acctNum)
		{
			// This overload reads the query from the NET_sbl_sql set and formats only the account
			// id, while the two-argument overload uses sbl_sql with the account and the
			// department.
			string SQLSelectQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", "SBL_SQLSELECT_ACCTBYPROJBUGET");
			SQLSelectQuery = string.Format(CultureInfo.InvariantCulture, SQLSelectQuery, acctNum.AcctNumAsID);

			return GenericDLO.Instance.SelectQueryHasResults(SQLSelectQuery, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		} // end of method

		protected override string GetFindNameNoCaseQuery(bool isEnglish)
		{
			// English uses the base query; every other language uses the separate French-name
			// query.
			if (isEnglish)
				return base.GetFindNameNoCaseQuery(isEnglish);
			return DALResourceManager.GetSQLString(@"sbl_sql", @"SBL_SQLSELECT_LEDGERBYNAME_FR");
		}

		protected override string GetLedgerTableStringKey()
		{
			return @"SBL_TBL_ACCOUNT";
		}

		#endregion

		#region Private Methods

		private static DataSet ReadRecordIDByAcctNum(IAcctNum acctNum, String tableNameID)
		{
			string strQuery = DALResourceManager.GetSQLString(@"NET_sbl_sql", @"SELECT_BYACCTID");
			String tableName = DALResourceManager.GetSQLString(@"dbtable", tableNameID);
			strQuery = string.Format(CultureInfo.InvariantCulture, strQuery, tableName, acctNum.AcctNumAsID);

			DataSet dataSet = GenericDLO.Instance.RunSelectQuery(strQuery,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			return dataSet;
		} // end of method

		private static string AccountBgtTableName(short whichYear)
		{
			// A whichYear of 1 selects the current-year budget table; any other value, including 0
			// or 2, selects the last-year table.
			return DALResourceManager.GetSQLString(@"dbtable", (1 == whichYear) ? @"SBL_TBL_ACCOUNTBUDGET" : @"SBL_TBL_ACCOUNTBUDGETLY");
		}

		private static AuditStamp GetAuditStamp(string query)
		{
			// Returned empty, never null, when the query finds no row.
			AuditStamp stamp = new AuditStamp();

			DataSet dataSet = GenericDLO.Instance.RunSelectQuery(query, ConnectionManager.Instance.GlobalOperation);

			if (dataSet.Tables.Count > 0
				&& dataSet.Tables[0].Rows.Count > 0)
			{
				DataRow row = dataSet.Tables[0].Rows[0];
				// The date, organisation and user columns are cast directly and will throw on
				// DBNull. Only the time column is checked first, and it is left unset when it is
				// null.
				stamp.Date = (DateTime?)row[@"dtASDate"];
				stamp.OrgId = (string)row[@"sASOrgId"];
				if (row["tmASTime"] is DateTime)
					stamp.Time = (DateTime?)row[@"tmASTime"];
				stamp.UserId = (string)row[@"sASUserId"];
			}
			return stamp;
		}

		private static string EscapeSqlLiteral(string value)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal built by
			// string.Format; a null input stays null, and string.Format renders it as an empty
			// string.
			return (value == null) ? null : value.Replace(@"'", @"''");
		}

		#endregion
	}
}
