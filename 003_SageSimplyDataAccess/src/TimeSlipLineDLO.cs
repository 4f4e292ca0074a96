/*
 * Maps time slip lines to and from the tTSLine table through overrides of the SimplyDLO base
 * class. Reads pair SelectFieldsForGroup, which lists the columns, with FillDHOFromReader, which
 * consumes them in the same order into a TimeSlipLineDHO. Writes pair GetInsertColumns or
 * GetUpdateColumnsForGroup, which build the SQL text with ?-prefixed parameter names, with the
 * matching Add…ParametersForDHO methods, which bind values under exactly those names. Updates
 * check concurrency: GetWhereClause matches the two key columns and the four audit stamp columns
 * against the stamp the row was read with, so a row whose stamp has changed is not matched. Only
 * group 0 is supported, and any other group number throws.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data access object for tTSLine rows. Column names appear as string literals in several
	/// methods, so a column added or renamed here must be changed in every list and switch below.
	/// </summary>
	public class TimeSlipLineDLO : SimplyDLO
	{
		/// <summary>
		/// Shared instance that Instance creates on first access.
		/// </summary>
		private static TimeSlipLineDLO s_DLO;

		/// <summary>
		/// Protected so that outside code gets the object only through Instance, while subclasses
		/// can still construct it.
		/// </summary>
		protected TimeSlipLineDLO() {}

		#region Properties
		/// <summary>
		/// True because the table carries the four audit stamp columns, which are bound on insert
		/// and update and compared in the update WHERE clause.
		/// </summary>
		public override bool HasAuditStamp { get { return true; } }
		public override string TableName { get { return "tTSLine"; } }
		/// <summary>
		/// Composite key of two columns. A line is identified by its time slip record id and its
		/// line id together, never by the line id alone.
		/// </summary>
		public override string PrimaryKeyColumnNames { get { return "lTSRecId, lTSLineId"; } }
		/// <summary>
		/// The audit stamp columns act as the row's revision: GetWhereClause compares them with the
		/// previous stamp so that an update only hits an unchanged row.
		/// </summary>
		public override string RevisionColumnNames { get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; } }		
		#endregion

		/// <summary>
		/// Factory used by the base class to get an empty holder before filling it from a reader.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new TimeSlipLineDHO();
		}

		/// <summary>
		/// Builds the composite key from a record read positionally, not by name.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Ordinals 0 and 1 must hold lTSRecId and lTSLineId. That matches the group 0 select
			// list only when nothing is placed ahead of those two columns.
			int recordID = GetInt32(reader, 0);
			int lineID = GetInt32(reader, 1);
			// The key type built here is the only one LookupKeyColumnNames accepts, so keys from
			// this method round-trip through it.
			return new KeyInfo<KeyInfoWrapper.TSLineKey>(new KeyInfoWrapper.TSLineKey(recordID, lineID));
		}

		#region Column Support Methods
		/// <summary>
		/// Translates a TimeSlipLineProperty value into its tTSLine column name, for example
		/// BillingStatus becomes nStatus and PayrollDetailID becomes lMydId.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string columnName = null;
	 		// The cast assumes the caller passes a TimeSlipLineProperty. Any value without a case
	 		// below falls through with columnName still null.
	 		switch ((TimeSlipLineProperty) value)
			{
				case TimeSlipLineProperty.TimeSlipRecordID:
					columnName = "lTSRecId";
					break;

				case TimeSlipLineProperty.TimeSlipLineID:
					columnName = "lTSLineId";
					break;

				case TimeSlipLineProperty.LineNumber:
					columnName = "nLineNum";
					break;

				case TimeSlipLineProperty.CustomerID:
					columnName = "lCustId";
					break;

				case TimeSlipLineProperty.CustomerName:
					columnName = "sCustName";
					break;

				case TimeSlipLineProperty.InventoryID:
					columnName = "lInventId";
					break;

				case TimeSlipLineProperty.InventoryPartCode:
					columnName = "sPartCode";
					break;

				case TimeSlipLineProperty.InventoryDescription:
					columnName = "sDesc";
					break;

				case TimeSlipLineProperty.BillingStatus:
					columnName = "nStatus";
					break;

				case TimeSlipLineProperty.InvoicingType:
					columnName = "nInvType";
					break;

				case TimeSlipLineProperty.Chargeable:
					columnName = "bCanCharge";
					break;

				case TimeSlipLineProperty.ActualTime:
					columnName = "lActTime";
					break;

				case TimeSlipLineProperty.BillableTime:
					columnName = "lBillTime";
					break;

				case TimeSlipLineProperty.Price:
					columnName = "dPrice";
					break;

				case TimeSlipLineProperty.BillableAmount:
					columnName = "dAmount";
					break;

				case TimeSlipLineProperty.InvoicedAmount:
					columnName = "dAmtInv";
					break;

				case TimeSlipLineProperty.FlatFeeAmount:
					columnName = "dFlatFee";
					break;

				case TimeSlipLineProperty.CurrencyID:
					columnName = "lCurrId";
					break;

				case TimeSlipLineProperty.OnInvoice:
					columnName = "bOnInv";
					break;

				case TimeSlipLineProperty.Purgeable:
					columnName = "bCanPurge";
					break;

				case TimeSlipLineProperty.InventTrackingRecordID:
					columnName = "lITRecId";
					break;

				case TimeSlipLineProperty.InventTrackingLineNumber:
					columnName = "nITLineNum";
					break;

				case TimeSlipLineProperty.EmployeePaidTime:
					columnName = "lPayTime";
					break;

				case TimeSlipLineProperty.EmployeePayRate:
					columnName = "nPayRate";
					break;

				case TimeSlipLineProperty.EmployeePayStatus:
					columnName = "nPayStatus";
					break;

				case TimeSlipLineProperty.EstimatedRate:
					columnName = "dEstRate";
					break;

				case TimeSlipLineProperty.ActualRate:
					columnName = "dActRate";
					break;

				case TimeSlipLineProperty.PayrollDetailID:
					columnName = "lMydId";
					break;

				case TimeSlipLineProperty.Allocated:
					columnName = "bDisted";
					break;

				case TimeSlipLineProperty.AllocationMethod:
					columnName = "nDMethod";
					break;

				case TimeSlipLineProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;

				case TimeSlipLineProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;

				case TimeSlipLineProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;

				case TimeSlipLineProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
			}
			// Returns null when no case matched, unlike AppendValueParameter, which throws for an
			// unknown property.
			return columnName;
		}

		/// <summary>
		/// Creates a parameter holding the DHO's current value for the property named in sortOrder,
		/// adds it to the command and returns it. The DbType chosen for each property matches the
		/// one used in the insert and update bindings.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// Throws InvalidCastException if the holder is not a TimeSlipLineDHO.
			TimeSlipLineDHO baseDHO = (TimeSlipLineDHO) dho;
			IDbDataParameter param = command.CreateParameter();
			switch ((TimeSlipLineProperty) sortOrder.Property)
			{
				case TimeSlipLineProperty.TimeSlipRecordID:
					param.Value = baseDHO.TimeSlipRecordID;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.TimeSlipLineID:
					param.Value = baseDHO.TimeSlipLineID;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.LineNumber:
					param.Value = baseDHO.LineNumber;
					param.DbType = DbType.Int16;
					break;

				case TimeSlipLineProperty.CustomerID:
					param.Value = baseDHO.CustomerID;
					param.DbType = DbType.Int32;
					break;

				// For string columns, Size is set to the current length of the value, so a name of
				// 12 characters gives a parameter of size 12.
				case TimeSlipLineProperty.CustomerName:
					param.Value = baseDHO.CustomerName;
					param.DbType = DbType.String;
					param.Size = baseDHO.CustomerName.Length;
					break;

				case TimeSlipLineProperty.InventoryID:
					param.Value = baseDHO.InventoryID;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.InventoryPartCode:
					param.Value = baseDHO.InventoryPartCode;
					param.DbType = DbType.String;
					param.Size = baseDHO.InventoryPartCode.Length;
					break;

				case TimeSlipLineProperty.InventoryDescription:
					param.Value = baseDHO.InventoryDescription;
					param.DbType = DbType.String;
					param.Size = baseDHO.InventoryDescription.Length;
					break;

				case TimeSlipLineProperty.BillingStatus:
					param.Value = baseDHO.BillingStatus;
					param.DbType = DbType.Int16;
					break;

				case TimeSlipLineProperty.InvoicingType:
					param.Value = baseDHO.InvoicingType;
					param.DbType = DbType.Int16;
					break;

				case TimeSlipLineProperty.Chargeable:
					// The boolean flags (Chargeable, OnInvoice, Purgeable, Allocated) are bound as
					// Byte, the same storage FillDHOFromReader reads back with GetBooleanByte.
					param.Value = baseDHO.Chargeable;
					param.DbType = DbType.Byte;
					break;

				case TimeSlipLineProperty.ActualTime:
					param.Value = baseDHO.ActualTime;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.BillableTime:
					param.Value = baseDHO.BillableTime;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.Price:
					param.Value = baseDHO.Price;
					param.DbType = DbType.Double;
					break;

				case TimeSlipLineProperty.BillableAmount:
					param.Value = baseDHO.BillableAmount;
					param.DbType = DbType.Double;
					break;

				case TimeSlipLineProperty.InvoicedAmount:
					param.Value = baseDHO.InvoicedAmount;
					param.DbType = DbType.Double;
					break;

				case TimeSlipLineProperty.FlatFeeAmount:
					param.Value = baseDHO.FlatFeeAmount;
					param.DbType = DbType.Double;
					break;

				case TimeSlipLineProperty.CurrencyID:
					param.Value = baseDHO.CurrencyID;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.OnInvoice:
					param.Value = baseDHO.OnInvoice;
					param.DbType = DbType.Byte;
					break;

				case TimeSlipLineProperty.Purgeable:
					param.Value = baseDHO.Purgeable;
					param.DbType = DbType.Byte;
					break;

				case TimeSlipLineProperty.InventTrackingRecordID:
					param.Value = baseDHO.InventTrackingRecordID;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.InventTrackingLineNumber:
					param.Value = baseDHO.InventTrackingLineNumber;
					param.DbType = DbType.Int16;
					break;

				case TimeSlipLineProperty.EmployeePaidTime:
					param.Value = baseDHO.EmployeePaidTime;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.EmployeePayRate:
					param.Value = baseDHO.EmployeePayRate;
					param.DbType = DbType.Int16;
					break;

				case TimeSlipLineProperty.EmployeePayStatus:
					param.Value = baseDHO.EmployeePayStatus;
					param.DbType = DbType.Int16;
					break;

				case TimeSlipLineProperty.EstimatedRate:
					param.Value = baseDHO.EstimatedRate;
					param.DbType = DbType.Double;
					break;

				case TimeSlipLineProperty.ActualRate:
					param.Value = baseDHO.ActualRate;
					param.DbType = DbType.Double;
					break;

				case TimeSlipLineProperty.PayrollDetailID:
					param.Value = baseDHO.PayrollDetailID;
					param.DbType = DbType.Int32;
					break;

				case TimeSlipLineProperty.Allocated:
					param.Value = baseDHO.Allocated;
					param.DbType = DbType.Byte;
					break;

				case TimeSlipLineProperty.AllocationMethod:
					param.Value = baseDHO.AllocationMethod;
					param.DbType = DbType.Int16;
					break;

				// The audit stamp date and time are stored in two separate columns, and both are
				// bound as DateTime.
				case TimeSlipLineProperty.AuditStamp_Date:
					param.Value = baseDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;

				case TimeSlipLineProperty.AuditStamp_Time:
					param.Value = baseDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;

				case TimeSlipLineProperty.AuditStamp_UserId:
					param.Value = baseDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					param.Size = baseDHO.AuditStamp.UserId.Length;
					break;

				case TimeSlipLineProperty.AuditStamp_OrgId:
					param.Value = baseDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = baseDHO.AuditStamp.OrgId.Length;
					break;

				// Any property without a case, including one that ColumnNameFromEnum does not
				// know, ends here.
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			// The name is assigned after the switch, so the parameter is only added to the command
			// once a value and type have been set.
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Returns the key column names in the same order as the values inside the key: record id
		/// first, then line id.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;

			// Only the composite TSLineKey form is accepted. The key's concrete generic type must
			// match exactly.
			if ( key is KeyInfo<KeyInfoWrapper.TSLineKey>)
			{
				columnNames = new string[2];
				columnNames[0] = "lTSRecId";
				columnNames[1] = "lTSLineId";
			}
			else
			{
				// The bad key is logged before the throw, so the failure is recorded even if a
				// caller catches the exception.
				Log.Error(LogCategory.DataAccess, "Bad key type given for TimeSlipLine");
				throw new ArgumentException("Unknown key type", "key");
			}
			return columnNames;
		}
		#endregion //Column Support Methods

		#region Group Support Helpers
		/// <summary>
		/// Fills a TimeSlipLineDHO from one record. currentColumn is passed by reference and
		/// advanced once per value read, so the read order must follow the select list exactly.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base reads its own columns first and advances currentColumn past them. That is
			// why SelectFieldsForGroup puts the base's fields ahead of this class's list.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			TimeSlipLineDHO dho = (TimeSlipLineDHO) baseDHO;

			switch (groupNumber)
			{
				#region Primary Group
				// Group 0 consumes 34 columns. If currentColumn is 0 on arrival, it is 34 when the
				// case finishes. A column added to the select list must be read here at the same
				// position.
				case 0:
					dho.TimeSlipRecordID = GetInt32(record, currentColumn++);

					dho.TimeSlipLineID = GetInt32(record, currentColumn++);

					dho.LineNumber = GetInt16(record, currentColumn++);

					dho.CustomerID = GetInt32(record, currentColumn++);

					dho.CustomerName = GetString(record, currentColumn++);

					dho.InventoryID = GetInt32(record, currentColumn++);

					dho.InventoryPartCode = GetString(record, currentColumn++);

					dho.InventoryDescription = GetString(record, currentColumn++);

					dho.BillingStatus = GetInt16(record, currentColumn++);

					dho.InvoicingType = GetInt16(record, currentColumn++);

					// Byte columns become booleans here, the reverse of the Byte binding used when
					// writing.
					dho.Chargeable = GetBooleanByte(record, currentColumn++);

					dho.ActualTime = GetInt32(record, currentColumn++);

					dho.BillableTime = GetInt32(record, currentColumn++);

					dho.Price = GetDouble(record, currentColumn++);

					dho.BillableAmount = GetDouble(record, currentColumn++);

					dho.InvoicedAmount = GetDouble(record, currentColumn++);

					dho.FlatFeeAmount = GetDouble(record, currentColumn++);

					dho.CurrencyID = GetInt32(record, currentColumn++);

					dho.OnInvoice = GetBooleanByte(record, currentColumn++);

					dho.Purgeable = GetBooleanByte(record, currentColumn++);

					dho.InventTrackingRecordID = GetInt32(record, currentColumn++);

					dho.InventTrackingLineNumber = GetInt16(record, currentColumn++);

					dho.EmployeePaidTime = GetInt32(record, currentColumn++);

					dho.EmployeePayRate = GetInt16(record, currentColumn++);

					dho.EmployeePayStatus = GetInt16(record, currentColumn++);

					dho.EstimatedRate = GetDouble(record, currentColumn++);

					dho.ActualRate = GetDouble(record, currentColumn++);

					dho.PayrollDetailID = GetInt32(record, currentColumn++);

					dho.Allocated = GetBooleanByte(record, currentColumn++);

					dho.AllocationMethod = GetInt16(record, currentColumn++);

					// The audit date and time are read as nullable values, which fits the IS NULL
					// alternatives accepted by GetWhereClause.
					dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);

					dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);

					dho.AuditStamp.UserId = GetString(record, currentColumn++);

					dho.AuditStamp.OrgId = GetString(record, currentColumn++);

					// The holder is marked unchanged only after every field has been assigned, so
					// the assignments made while loading do not leave it flagged as modified.
					dho.IsUnchanged = true;
					break;
				#endregion
				
				// Group numbers other than 0 are rejected with the group number and the runtime
				// type name in the message.
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Builds the select list for a group. The base's fields come first, then the 34 columns of
		/// group 0 in the order FillDHOFromReader reads them.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);
			// The separator is added only when the base contributed something, so an empty base
			// list does not leave a leading comma.
			if (fields != null && fields.Length > 0)
				fields += ", ";

			switch (groupNumber)
			{
				#region Primary Group
				case 0:
					// Column order is load-bearing: it must match the GetXxx calls in
					// FillDHOFromReader one for one, and lTSRecId and lTSLineId lead the list as
					// GetKeyFromReader expects.
					fields += "lTSRecId, lTSLineId, nLineNum, lCustId, sCustName, lInventId, sPartCode, sDesc, nStatus, nInvType, bCanCharge, " + 
						        "lActTime, lBillTime, dPrice, dAmount, dAmtInv, dFlatFee, lCurrId, bOnInv, bCanPurge, lITRecId, nITLineNum, " + 
						        "lPayTime, nPayRate, nPayStatus, dEstRate, dActRate, lMydId, bDisted, nDMethod, dtASDate, tmASTime, sASUserId, " + 
						        "sASOrgId";
					break;
				#endregion

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return fields;
		}
		#endregion

		#region Insert Methods
		/// <summary>
		/// Appends the insert column list and the matching placeholder list to two builders that
		/// the base has already started.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Both builders receive a separator together. This relies on the base having written
			// to both of them or to neither.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lTSRecId, lTSLineId, nLineNum, lCustId, sCustName, " + 
				               "lInventId, sPartCode, sDesc, nStatus, nInvType, " + 
				               "bCanCharge, lActTime, lBillTime, dPrice, dAmount, " + 
				               "dAmtInv, dFlatFee, lCurrId, bOnInv, bCanPurge, " + 
				               "lITRecId, nITLineNum, lPayTime, nPayRate, nPayStatus, " + 
				               "dEstRate, dActRate, lMydId, bDisted, nDMethod, " + 
				               "dtASDate, tmASTime, sASUserId, sASOrgId");

			// Placeholders are positional partners of the column names above: the nth column takes
			// the nth ?name. Every name here must also be bound in
			// AddInsertCommandParametersForDHO.
			paramStr.Append("?lTSRecId, ?lTSLineId, ?nLineNum, ?lCustId, ?sCustName, " + 
				            "?lInventId, ?sPartCode, ?sDesc, ?nStatus, ?nInvType, " + 
				            "?bCanCharge, ?lActTime, ?lBillTime, ?dPrice, ?dAmount, " + 
				            "?dAmtInv, ?dFlatFee, ?lCurrId, ?bOnInv, ?bCanPurge, " + 
				            "?lITRecId, ?nITLineNum, ?lPayTime, ?nPayRate, ?nPayStatus, " + 
				            "?dEstRate, ?dActRate, ?lMydId, ?bDisted, ?nDMethod, " + 
				            "?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// Binds the insert values under the names used in GetInsertColumns, with the same DbTypes
		/// as AppendValueParameter.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			TimeSlipLineDHO dho = (TimeSlipLineDHO) baseDHO;
			// PreIncrement is called before the audit fields are bound, so the inserted stamp is
			// the value after the call, not the one held before it.
			dho.AuditStamp.PreIncrement();
			AddParameter(command, isReusingCmd, "?lTSRecId", DbType.Int32, dho.TimeSlipRecordID);

			AddParameter(command, isReusingCmd, "?lTSLineId", DbType.Int32, dho.TimeSlipLineID);

			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNumber);

			AddParameter(command, isReusingCmd, "?lCustId", DbType.Int32, dho.CustomerID);

			AddParameter(command, isReusingCmd, "?sCustName", DbType.String, dho.CustomerName);

			AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventoryID);

			AddParameter(command, isReusingCmd, "?sPartCode", DbType.String, dho.InventoryPartCode);

			AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.InventoryDescription);

			AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, dho.BillingStatus);

			AddParameter(command, isReusingCmd, "?nInvType", DbType.Int16, dho.InvoicingType);

			AddParameter(command, isReusingCmd, "?bCanCharge", DbType.Byte, dho.Chargeable);

			AddParameter(command, isReusingCmd, "?lActTime", DbType.Int32, dho.ActualTime);

			AddParameter(command, isReusingCmd, "?lBillTime", DbType.Int32, dho.BillableTime);

			AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, dho.Price);

			AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.BillableAmount);

			AddParameter(command, isReusingCmd, "?dAmtInv", DbType.Double, dho.InvoicedAmount);

			AddParameter(command, isReusingCmd, "?dFlatFee", DbType.Double, dho.FlatFeeAmount);

			AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, dho.CurrencyID);

			AddParameter(command, isReusingCmd, "?bOnInv", DbType.Byte, dho.OnInvoice);

			AddParameter(command, isReusingCmd, "?bCanPurge", DbType.Byte, dho.Purgeable);

			AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, dho.InventTrackingRecordID);

			AddParameter(command, isReusingCmd, "?nITLineNum", DbType.Int16, dho.InventTrackingLineNumber);

			AddParameter(command, isReusingCmd, "?lPayTime", DbType.Int32, dho.EmployeePaidTime);

			AddParameter(command, isReusingCmd, "?nPayRate", DbType.Int16, dho.EmployeePayRate);

			AddParameter(command, isReusingCmd, "?nPayStatus", DbType.Int16, dho.EmployeePayStatus);

			AddParameter(command, isReusingCmd, "?dEstRate", DbType.Double, dho.EstimatedRate);

			AddParameter(command, isReusingCmd, "?dActRate", DbType.Double, dho.ActualRate);

			AddParameter(command, isReusingCmd, "?lMydId", DbType.Int32, dho.PayrollDetailID);

			AddParameter(command, isReusingCmd, "?bDisted", DbType.Byte, dho.Allocated);

			AddParameter(command, isReusingCmd, "?nDMethod", DbType.Int16, dho.AllocationMethod);

			// The four audit parameters read the current stamp. The update WHERE parameters
			// instead read PrevAuditStamp.
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);

			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);

			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);

			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}
		#endregion

		#region Update Methods
		/// <summary>
		/// Binds the SET values for an update of group 0. Any other group throws after the base has
		/// added its own parameters.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			TimeSlipLineDHO dho = (TimeSlipLineDHO) baseDHO;
			// PreIncrement runs only for group 0, ahead of the switch, so the default branch
			// throws without touching the stamp.
			if (groupNumber == 0)
				dho.AuditStamp.PreIncrement();

			switch (groupNumber)
			{
				#region Primary Group
				case 0:
					// The key columns are also written in the SET list. The WHERE clause locates
					// the row through the separate ?Wh-prefixed parameters.
					AddParameter(command, isReusingCmd, "?lTSRecId", DbType.Int32, dho.TimeSlipRecordID);

					AddParameter(command, isReusingCmd, "?lTSLineId", DbType.Int32, dho.TimeSlipLineID);

					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNumber);

					AddParameter(command, isReusingCmd, "?lCustId", DbType.Int32, dho.CustomerID);

					AddParameter(command, isReusingCmd, "?sCustName", DbType.String, dho.CustomerName);

					AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventoryID);

					AddParameter(command, isReusingCmd, "?sPartCode", DbType.String, dho.InventoryPartCode);

					AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.InventoryDescription);

					AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, dho.BillingStatus);

					AddParameter(command, isReusingCmd, "?nInvType", DbType.Int16, dho.InvoicingType);

					AddParameter(command, isReusingCmd, "?bCanCharge", DbType.Byte, dho.Chargeable);

					AddParameter(command, isReusingCmd, "?lActTime", DbType.Int32, dho.ActualTime);

					AddParameter(command, isReusingCmd, "?lBillTime", DbType.Int32, dho.BillableTime);

					AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, dho.Price);

					AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.BillableAmount);

					AddParameter(command, isReusingCmd, "?dAmtInv", DbType.Double, dho.InvoicedAmount);

					AddParameter(command, isReusingCmd, "?dFlatFee", DbType.Double, dho.FlatFeeAmount);

					AddParameter(command, isReusingCmd, "?lCurrId", DbType.Int32, dho.CurrencyID);

					AddParameter(command, isReusingCmd, "?bOnInv", DbType.Byte, dho.OnInvoice);

					AddParameter(command, isReusingCmd, "?bCanPurge", DbType.Byte, dho.Purgeable);

					AddParameter(command, isReusingCmd, "?lITRecId", DbType.Int32, dho.InventTrackingRecordID);

					AddParameter(command, isReusingCmd, "?nITLineNum", DbType.Int16, dho.InventTrackingLineNumber);

					AddParameter(command, isReusingCmd, "?lPayTime", DbType.Int32, dho.EmployeePaidTime);

					AddParameter(command, isReusingCmd, "?nPayRate", DbType.Int16, dho.EmployeePayRate);

					AddParameter(command, isReusingCmd, "?nPayStatus", DbType.Int16, dho.EmployeePayStatus);

					AddParameter(command, isReusingCmd, "?dEstRate", DbType.Double, dho.EstimatedRate);

					AddParameter(command, isReusingCmd, "?dActRate", DbType.Double, dho.ActualRate);

					AddParameter(command, isReusingCmd, "?lMydId", DbType.Int32, dho.PayrollDetailID);

					AddParameter(command, isReusingCmd, "?bDisted", DbType.Byte, dho.Allocated);

					AddParameter(command, isReusingCmd, "?nDMethod", DbType.Int16, dho.AllocationMethod);

					// These hold the stamp after PreIncrement, the values the row will carry once
					// the update succeeds.
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);

					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);

					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);

					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				#endregion

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Binds the WHERE parameters for an update. The ?Wh prefix keeps them apart from the SET
		/// parameters for the same columns, so each column can be compared with one value and
		/// assigned another.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			// Revision Fields always Use Previous values
			TimeSlipLineDHO dho = (TimeSlipLineDHO) baseDHO;

			// The key parameters use the DHO's current id values, while the audit parameters use
			// the previous stamp.
			AddParameter(command, isReusingCmd, "?WhlTSRecId", DbType.Int32, dho.TimeSlipRecordID);

			AddParameter(command, isReusingCmd, "?WhlTSLineId", DbType.Int32, dho.TimeSlipLineID);

			// PrevAuditStamp must hold the stamp the row was read with. Otherwise GetWhereClause
			// matches no row and the update changes nothing.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);

			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);

			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);

			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Builds the SET list for a group. Each entry pairs a column with the ?name that
		/// AddUpdateCommandParametersForDHO binds.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columnNamesList = base.GetUpdateColumnsForGroup(groupNumber);
			// As in SelectFieldsForGroup, a comma is inserted only after a non-empty base list.
			if (columnNamesList != null && columnNamesList.Length > 0)
				columnNamesList += ", ";

			switch (groupNumber)
			{
				#region Primary Group
				case 0:
					// All 34 columns are rewritten on every update of group 0, key and audit
					// columns included, not only the ones that changed.
					columnNamesList += "lTSRecId = ?lTSRecId, lTSLineId = ?lTSLineId, nLineNum = ?nLineNum, lCustId = ?lCustId, sCustName = ?sCustName, " + 
						"lInventId = ?lInventId, sPartCode = ?sPartCode, sDesc = ?sDesc, nStatus = ?nStatus, nInvType = ?nInvType, " + 
						"bCanCharge = ?bCanCharge, lActTime = ?lActTime, lBillTime = ?lBillTime, dPrice = ?dPrice, dAmount = ?dAmount, " + 
						"dAmtInv = ?dAmtInv, dFlatFee = ?dFlatFee, lCurrId = ?lCurrId, bOnInv = ?bOnInv, bCanPurge = ?bCanPurge, " + 
						"lITRecId = ?lITRecId, nITLineNum = ?nITLineNum, lPayTime = ?lPayTime, nPayRate = ?nPayRate, nPayStatus = ?nPayStatus, " + 
						"dEstRate = ?dEstRate, dActRate = ?dActRate, lMydId = ?lMydId, bDisted = ?bDisted, nDMethod = ?nDMethod, " + 
						"dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				#endregion

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return columnNamesList;
		}
		#endregion

		#region Other Protected Support Methods
		/// <summary>
		/// Builds the update WHERE clause from the key match and the audit stamp comparison, joined
		/// to any clause from the base.
		/// </summary>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();

			// TIMESTAMPDIFF counts whole units, so the date test passes when the stored date is
			// less than one day from the previous one, and the time test when it is less than one
			// second. A NULL stored value passes each test, so a row without a stamp still matches
			// on its key.
			String blacklistWhereClauses = "lTSRecId = ?WhlTSRecId AND lTSLineId = ?WhlTSLineId AND " +
				                        "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
				                        "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
				                        "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
				                        "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			// An empty base clause is replaced outright. Otherwise each side is parenthesized
			// before joining with AND, so an OR inside either part cannot bind across them.
			if (whereClause == null || whereClause.Length == 0)
				whereClause = blacklistWhereClauses;
			else
				whereClause = string.Format("({0}) AND ({1})", whereClause, blacklistWhereClauses);
			return whereClause;		
		}
		#endregion

		#region Static Access

		/// <summary>
		/// Every caller shares the one instance this returns. The class keeps no per-call state in
		/// fields.
		/// </summary>
		public static TimeSlipLineDLO Instance
		{ 
			get
			{
				// The instance is created lazily on the first read of this property and reused
				// afterwards.
				if (s_DLO == null)
					s_DLO = new TimeSlipLineDLO();
				return s_DLO;
			}
		}

		#endregion
	}
}
