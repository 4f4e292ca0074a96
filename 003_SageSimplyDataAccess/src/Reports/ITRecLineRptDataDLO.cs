/*
 * Reads the tITRLine rows of one record for reporting. Load binds the record id to the ?lITRecId
 * placeholder and hands the command to LoadRange. Through their overrides, CreateDHO supplies the
 * object for each row and FillDHOFromReader supplies the column mapping. Both overrides must name
 * the same type, and the read order in FillDHOFromReader must follow the column order in
 * SelectByITRec.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// Reads the lines of one inventory transaction record (tITRLine) for the time and billing
	/// reports, in line order.
	/// </summary>
	public class ITRecLineRptDataDLO : TransientDLO
	{
		/// <summary>
		/// Twenty-one columns, read back by index 0 to 20. Inserting or reordering a column here
		/// shifts every later field unless the reads below are changed to match.
		/// </summary>
		private const string SelectByITRec =
			"SELECT lITRecId, nLineNum, sSource, lInventId, lAcctId, dQty, dPrice, dAmt, dCost, dRev, bTsfIn, bVarLine, " +
			"bReversal, bService, lAcctDptId, lInvLocId, bDefPrc, lPrcListId, dBasePrice, dLineDisc, bDefBsPric " +
			"FROM tITRLine WHERE lITRecId = ?lITRecId ORDER BY nLineNum";

		public ITRecLineRptDataDLO()
		{
		}

		public List<TransientDHO> Load(DbOperationContext operation, int itRecId)
		{
			// The using block disposes the command once LoadRange has returned its list.
			using (IDbCommand command = operation.CreateCommand(SelectByITRec))
			{
				// The name must match the ?lITRecId placeholder in SelectByITRec, or the id is not
				// bound.
				AddParameter(command, false, "?lITRecId", DbType.Int32, itRecId);
				return LoadRange(command);
			}
		}

		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			// Read by position, in the order of the select list.
			int i = 0;
			// Throws InvalidCastException for any object other than the ITRecLineRptDataDHO that
			// CreateDHO makes.
			ITRecLineRptDataDHO dho = (ITRecLineRptDataDHO)baseDHO;
			dho.lITRecId = GetInt32(record, i++, 0);
			// Read as Int16 to fit the short it is stored in; here i is 1, after lITRecId at index
			// 0.
			dho.nLineNum = GetInt16(record, i++, 0);
			dho.sSource = GetString(record, i++, string.Empty);
			dho.lInventId = GetInt32(record, i++, 0);
			dho.lAcctId = GetInt32(record, i++, 0);
			dho.dQty = GetDouble(record, i++, 0);
			dho.dPrice = GetDouble(record, i++, 0);
			dho.dAmt = GetDouble(record, i++, 0);
			dho.dCost = GetDouble(record, i++, 0);
			dho.dRev = GetDouble(record, i++, 0);
			dho.bTsfIn = GetBooleanByte(record, i++, false);
			dho.bVarLine = GetBooleanByte(record, i++, false);
			dho.bReversal = GetBooleanByte(record, i++, false);
			dho.bService = GetBooleanByte(record, i++, false);
			dho.lAcctDptId = GetInt32(record, i++, 0);
			dho.lInvLocId = GetInt32(record, i++, 0);
			dho.bDefPrc = GetBooleanByte(record, i++, false);
			dho.lPrcListId = GetInt32(record, i++, 0);
			dho.dBasePrice = GetDouble(record, i++, 0);
			dho.dLineDisc = GetDouble(record, i++, 0);
			// The last read, at index 20, which matches bDefBsPric as the final column of the
			// select list.
			dho.bDefBsPric = GetBooleanByte(record, i++, false);
		}

		protected override TransientDHO CreateDHO()
		{
			return new ITRecLineRptDataDHO();
		}
	}
}
