/*
 * Reads the customers for the customer/product analysis report and turns each row into a
 * CustProdAnalysisCustomerRptDataDHO. Load builds one SELECT, optionally limited to a list of
 * customer ids, and hands the command to the base class's LoadRange. LoadRange gets each new
 * object from CreateDHO and fills it through FillDHOFromReader. Values are read by position, so
 * the select list and the read sequence in FillDHOFromReader must always list the same columns in
 * the same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Reads the chosen customers (tCustomr) for the customer/product analysis report, with their
	/// custom fields, price list and salesperson, in name order.
	/// </summary>
	public class CustProdAnalysisCustomerRptDataDLO : TransientDLO
	{
		/// <summary>
		/// The LEFT JOINs keep customers that have no tCusUDF, price list or salesperson row; those
		/// columns come back null and are read as empty strings. The trailing space lets the WHERE
		/// or ORDER BY text be appended directly.
		/// </summary>
		private const string SelectColumns =
			"SELECT c.lId, c.sName, c.sCntcName, c.sStreet1, c.sStreet2, c.sCity, c.sProvState, c.sCountry, c.sPostalZip, " +
			"c.sPhone1, c.sPhone2, c.sFax, c.sEmail, c.sWebSite, c.fDiscPay, c.nDiscDay, c.nNetDay, c.dtSince, c.dtLastSal, " +
			"c.bInactive, c.bIntCust, u.sUsrDfnd1, u.sUsrDfnd2, u.sUsrDfnd3, u.sUsrDfnd4, u.sUsrDfnd5, p.sDesc, p.sDescF, " +
			"e.sName, c.lCurrncyId, c.dAmtYtd, c.dCrLimit, c.lTaxCode, c.lDfltDptId " +
			"FROM tCustomr c LEFT JOIN tCusUDF u ON u.lCusId = c.lId LEFT JOIN tPrcList p ON p.lId = c.lPrcListId " +
			"LEFT JOIN tEmp e ON e.lId = c.lSalManID ";

		public CustProdAnalysisCustomerRptDataDLO()
		{
		}

		/// <summary>
		/// A null custIds adds no WHERE, so every customer is returned. Otherwise the IN list holds
		/// the placeholder text that ReportQueryParameters.AddIdList returns for the ids it binds
		/// to the command. Rows are sorted by name, and then by id so that two customers with the
		/// same name always come back in the same order.
		/// </summary>
		public List<TransientDHO> Load(DbOperationContext operation, IList custIds)
		{
			using (IDbCommand command = operation.CreateCommand())
			{
				// no customer list (the customer report, where items are chosen): every customer
				command.CommandText = SelectColumns + (custIds == null ? "" : "WHERE c.lId IN (" +
					ReportQueryParameters.AddIdList(command, "lCusId", custIds) + ") ") + "ORDER BY c.sName, c.lId";
				// The command is disposed when the using block ends, so LoadRange has finished
				// reading from it by the time Load returns its list.
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Read by position, in the order of the select list.
			int i = 0;
			// The cast holds because CreateDHO supplies the objects being filled.
			CustProdAnalysisCustomerRptDataDHO dho = (CustProdAnalysisCustomerRptDataDHO)baseDHO;
			dho.lId = GetInt32(record, i++, 0);
			dho.sName = GetString(record, i++, string.Empty);
			dho.sCntcName = GetString(record, i++, string.Empty);
			dho.sStreet1 = GetString(record, i++, string.Empty);
			dho.sStreet2 = GetString(record, i++, string.Empty);
			dho.sCity = GetString(record, i++, string.Empty);
			dho.sProvState = GetString(record, i++, string.Empty);
			dho.sCountry = GetString(record, i++, string.Empty);
			dho.sPostalZip = GetString(record, i++, string.Empty);
			dho.sPhone1 = GetString(record, i++, string.Empty);
			dho.sPhone2 = GetString(record, i++, string.Empty);
			dho.sFax = GetString(record, i++, string.Empty);
			dho.sEmail = GetString(record, i++, string.Empty);
			dho.sWebSite = GetString(record, i++, string.Empty);
			dho.fDiscPay = GetDouble(record, i++, 0);
			dho.nDiscDay = GetInt16(record, i++, 0);
			dho.nNetDay = GetInt16(record, i++, 0);
			// A null date stays null here; no default date is substituted.
			dho.dtSince = GetNullableDateTime(record, i++);
			dho.dtLastSal = GetNullableDateTime(record, i++);
			// bInactive and bIntCust fall back to false when the column is null.
			dho.bInactive = GetBooleanByte(record, i++, false);
			dho.bIntCust = GetBooleanByte(record, i++, false);
			dho.sUsrDfnd1 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd2 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd3 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd4 = GetString(record, i++, string.Empty);
			dho.sUsrDfnd5 = GetString(record, i++, string.Empty);
			dho.sDesc = GetString(record, i++, string.Empty);
			dho.sDescF = GetString(record, i++, string.Empty);
			// The salesperson's name (e.sName) goes into sName1 because sName already holds the
			// customer's name.
			dho.sName1 = GetString(record, i++, string.Empty);
			dho.lCurrncyId = GetInt32(record, i++, 0);
			dho.dAmtYtd = GetDouble(record, i++, 0);
			dho.dCrLimit = GetDouble(record, i++, 0);
			dho.lTaxCode = GetInt32(record, i++, 0);
			dho.lDfltDptId = GetInt32(record, i++, 0);
		}

		protected override TransientDHO CreateDHO()
		{
			return new CustProdAnalysisCustomerRptDataDHO();
		}
	}
}
