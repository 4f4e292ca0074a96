/*
 * Loads TransactionDetailDHO rows for MODULES.VEN or any other module through three Load
 * overloads. They load by party, source and transaction type (optionally narrowed to one cheque),
 * by header id, or by detail id. Each overload picks a key, fetches the SQL template from the
 * "sbl_sql" resource set, fills its placeholders with string.Format and passes the result to the
 * inherited LoadRange. Every template must return the same 42 columns in the same order, because
 * one FillDHOFromReader reads them all by position.
 */
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	public class TransactionDetailDLO : TransientDLO
	{
		#region Constructors
		public TransactionDetailDLO() { }
		#endregion

		public List<TransientDHO> Load(DbOperationContext operation, MODULES module, int venCenId, string source,
			VYDTYPE transType, int chqID)
		{
			string Key = "";

			// There are three cases. VEN with chqID 0 uses the type-and-source key, and VEN with a
			// nonzero chqID uses the cheque key. Any other module uses the CEN key, whatever chqID
			// holds.
			if (module == MODULES.VEN)
			{
				if (chqID == 0)
					Key = "SBL_SQLSELECT_VYDVENBYTYPESOURCE";
				else
					Key = "SBL_SQLSELECT_VYDBYTYPESOURCECHQID";
			}
			else
				Key = "SBL_SQLSELECT_VYDCENBYTYPESOURCE";

			// The cheque template takes venCenId, the numeric transaction type and chqID as {0} to
			// {2}. The other two take the MySQL-escaped source, venCenId and type. For example,
			// VEN with chqID 57 puts 57 into {2} and ignores source, while a non-VEN module with
			// chqID 57 still takes the source path.
			string SQL = DALResourceManager.GetSQLString("sbl_sql", Key);

			//If (chqID != 0) then format SQL statement without source
			//Bank Reconcile does not need to pass source , so we can't filter based on it. 
			//It will look for the chqID
			if (module == MODULES.VEN && chqID != 0)
				SQL = string.Format(SQL, venCenId, (int)transType, chqID);
			else
				SQL = string.Format(SQL, SimplyDLOUtilities.EscapeStringForMySQL(source), venCenId, (int)transType);

			return (LoadRange(SQL, operation));
		}

		public List<TransientDHO> Load(DbOperationContext operation, MODULES module, int headerID, bool inclCorr)
		{
			string Key = "";

			if (module == MODULES.VEN)
				Key = "SBL_SQLSELECT_VYDVENTRANDETAILS";
			else
				Key = "SBL_SQLSELECT_VYDCENTRANDETAILS";

			string SQL = DALResourceManager.GetSQLString("sbl_sql", Key);

			// inclCorr becomes 1 or 0 in {0}, and headerID fills {1}.
			SQL = string.Format(SQL, (inclCorr ? 1 : 0), headerID);
			return (LoadRange(SQL, operation));
		}

		public List<TransientDHO> Load(DbOperationContext operation, MODULES module, int detailID)
		{
			string Key = "";

			if (module == MODULES.VEN)
				Key = "SBL_SQLSELECT_VYDVENBYTRANID";
			else
				Key = "SBL_SQLSELECT_VYDCENBYTRANID";

			string SQL = DALResourceManager.GetSQLString("sbl_sql", Key);

			// detailID fills {0} of whichever template the module selected.
			SQL = string.Format(SQL, detailID);
			return (LoadRange(SQL, operation));
		}

		#region Overridden Methods

		/// <summary>
		/// Reads 42 columns by position, 0 to 41, for every template above. Header values come from
		/// 0 to 21 and detail values from 22 to 41.
		/// </summary>
		protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
		{
			int IndexCount = 0;
			TransactionDetailDHO _transactionDetailDHO = (TransactionDetailDHO)baseDHO;


			_transactionDetailDHO.lHeaderId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.lVenCusId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.dtHeaderDate = GetNullableDateTime(record, IndexCount++);
			_transactionDetailDHO.sHeaderSource = GetString(record, IndexCount++, string.Empty);
			_transactionDetailDHO.nHeaderTranType = GetInt16(record, IndexCount++, 0);
			_transactionDetailDHO.dPreTaxAmt = GetDouble(record, IndexCount++, 0.0);
			_transactionDetailDHO.dDiscPer = GetDouble(record, IndexCount++, 0.0);
			_transactionDetailDHO.nDiscDay = GetInt16(record, IndexCount++, 0);
			_transactionDetailDHO.nNetDay = GetInt16(record, IndexCount++, 0);
			// Boolean columns are read as byte flags, with false as the default.
			_transactionDetailDHO.bHasDetail = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.bNotRecd = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.bDiscBfrTx = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.bIsCash = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.bIsForCurr = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.lCurrncyId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.dHeaderExchRate = GetDouble(record, IndexCount++, 0.0);
			_transactionDetailDHO.lJECashId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.sRef = GetString(record, IndexCount++, string.Empty);
			_transactionDetailDHO.lOrdId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.nPdType = GetInt16(record, IndexCount++, 0);
			_transactionDetailDHO.sCreditNam = GetString(record, IndexCount++, string.Empty);
			_transactionDetailDHO.bPPFilled = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.lDetailId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.dtASDate = GetNullableDateTime(record, IndexCount++);
			_transactionDetailDHO.tmASTime = GetNullableDateTime(record, IndexCount++);
			_transactionDetailDHO.sASUserId = GetString(record, IndexCount++, string.Empty);
			_transactionDetailDHO.sASOrgId = GetString(record, IndexCount++, string.Empty);
			_transactionDetailDHO.lVenCusTrId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.dtDetailDate = GetNullableDateTime(record, IndexCount++);
			_transactionDetailDHO.dAmount = GetDouble(record, IndexCount++, 0.0);
			_transactionDetailDHO.dAmtHm = GetDouble(record, IndexCount++, 0.0);
			_transactionDetailDHO.sDetailSource = GetString(record, IndexCount++, string.Empty);
			_transactionDetailDHO.nDetailTranType = GetInt16(record, IndexCount++, 0);
			_transactionDetailDHO.lBnkAcctId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.bHistTran = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.bCCard = GetBooleanByte(record, IndexCount++, false);
			_transactionDetailDHO.dDetailExchRate = GetDouble(record, IndexCount++, 0.0);
			_transactionDetailDHO.lChqId = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.lBankDptId = GetInt32(record, IndexCount++, 0);
			// Read with GetInt32 into the int bWebStore, unlike the byte-flag columns around it.
			_transactionDetailDHO.bWebStore = GetInt32(record, IndexCount++, 0);
			_transactionDetailDHO.dAmtOwg = GetDouble(record, IndexCount++, 0.0);
			// Column 41 is the last one read; a query returning fewer columns fails here or
			// earlier.
			_transactionDetailDHO.bReversed = GetBooleanByte(record, IndexCount++, false);
		}

		protected override TransientDHO CreateDHO()
		{
			// Must match the cast in FillDHOFromReader, or that cast throws InvalidCastException.
			return new TransactionDetailDHO();
		}
		#endregion
	}
}
