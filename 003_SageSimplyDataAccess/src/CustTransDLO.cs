/*
 * Maps customer transaction rows in the tCusTr table to and from CustTransDHO objects for the
 * shared data-access framework, which calls these overrides while reading, inserting and updating.
 * Reads pair SelectFieldsForGroup with FillDHOFromReader, and inserts pair GetInsertColumns with
 * AddInsertCommandParametersForDHO. Updates combine GetUpdateColumnsForGroup,
 * AddUpdateCommandParametersForDHO, GetWhereClause and AddUpdateWhereParametersForDHO. Each pair
 * must list the same 22 columns in the same order, after whatever the base class contributes. Only
 * property group 0 is handled, and callers reach the class through the lazily created Instance.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Describes the tCusTr table to the framework: its key, column names, parameter types and SQL
	/// fragments for customer transactions.
	/// </summary>
	public class CustTransDLO : SimplyDLO
	{
		/// <summary>
		/// Protected, so outside code gets the shared object through Instance instead of
		/// constructing its own.
		/// </summary>
		protected CustTransDLO()
		{
		}

		public override string TableName
		{
			get
			{
				return "tCusTr";
			}
		}

		public override string PrimaryKeyColumnNames
		{
			get
			{
				// The key is the single integer column lId, which is the same column
				// GetKeyFromReader and LookupKeyColumnNames work with.
				return ("lId");
			}
		}

		public override string RevisionColumnNames
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Gives the framework an empty object of the matching DHO type, which FillDHOFromReader
		/// then populates.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new CustTransDHO();
		}

		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads ordinal 0 and falls back to 0 when it is null, so the query feeding this
			// reader must have lId as its first column. The group 0 select list does this when the
			// base class adds no columns ahead of it.
			int id = GetInt32(reader, 0, 0);

			return new KeyInfo<int>(id);
		}

		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if the framework passes a DHO of any other
			// type.
			CustTransDHO custTransDHO = (CustTransDHO)dho;
			custTransDHO.ID = nextID;
		}

		/// <summary>
		/// Translates a CustTransProperty value into its tCusTr column name. A value with no case
		/// here leaves columnName null, and that null is what the caller receives.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string columnName = null;

			CustTransProperty custTransProperty = (CustTransProperty)value;
			switch (custTransProperty)
			{
				case CustTransProperty.ID:
					columnName = "lId";
					break;
				case CustTransProperty.APARLedgerID:
					columnName = "lCusId";
					break;
				case CustTransProperty.Date:
					columnName = "dtDate";
					break;
				case CustTransProperty.Source:
					columnName = "sSource";
					break;
				case CustTransProperty.TransType:
					columnName = "nTranType";
					break;
				case CustTransProperty.PreTaxAmt:
					columnName = "dPreTaxAmt";
					break;
				case CustTransProperty.DiscPercent:
					columnName = "dDiscPer";
					break;
				case CustTransProperty.DiscDay:
					columnName = "nDiscDay";
					break;
				case CustTransProperty.NetDay:
					columnName = "nNetDay";
					break;
				case CustTransProperty.HasDetail:
					columnName = "bHasDetail";
					break;
				case CustTransProperty.NotReceived:
					columnName = "bNotRecd";
					break;
				case CustTransProperty.DiscBeforeTax:
					columnName = "bDiscBfrTx";
					break;
				case CustTransProperty.IsCash:
					columnName = "bIsCash";
					break;
				case CustTransProperty.IsForeign:
					columnName = "bIsForCurr";
					break;
				case CustTransProperty.CurrencyID:
					columnName = "lCurrncyId";
					break;
				case CustTransProperty.ExchRate:
					columnName = "dExchRate";
					break;
				case CustTransProperty.JECashID:
					columnName = "lJECashId";
					break;
				case CustTransProperty.Reference:
					columnName = "sRef";
					break;
				case CustTransProperty.OrderID:
					columnName = "lOrdId";
					break;
				case CustTransProperty.PaidType:
					columnName = "nPdType";
					break;
				case CustTransProperty.CreditCardName:
					columnName = "sCreditNam";
					break;
				case CustTransProperty.IsPrepaidOrderFilled:
					columnName = "bPPFilled";
					break;
			}

			return columnName;
		}

		/// <summary>
		/// Builds one parameter that holds the DHO's current value for the property named in
		/// sortOrder. The DbType chosen for each property matches the column's type: Int32 for l
		/// columns, Int16 for n columns, Double for d columns, and Byte for the b flag columns.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			CustTransDHO custTransDHO = (CustTransDHO)dho;

			IDbDataParameter newParameter = command.CreateParameter();

			CustTransProperty custTransProperty = (CustTransProperty)sortOrder.Property;
			switch (custTransProperty)
			{
				case CustTransProperty.ID:
					newParameter.Value = custTransDHO.ID;
					newParameter.DbType = DbType.Int32;
					break;
				case CustTransProperty.APARLedgerID:
					newParameter.Value = custTransDHO.APARLedgerID;
					newParameter.DbType = DbType.Int32;
					break;
				case CustTransProperty.Date:
					newParameter.Value = custTransDHO.Date;
					newParameter.DbType = DbType.DateTime;
					break;
				case CustTransProperty.Source:
					// For string properties, Size is set to the current value's length, so a
					// Source of "SJ" produces a parameter of Size 2.
					newParameter.Value = custTransDHO.Source;
					newParameter.DbType = DbType.String;
					newParameter.Size = custTransDHO.Source.Length;
					break;
				case CustTransProperty.TransType:
					newParameter.Value = custTransDHO.TransType;
					newParameter.DbType = DbType.Int16;
					break;
				case CustTransProperty.PreTaxAmt:
					newParameter.Value = custTransDHO.PreTaxAmt;
					newParameter.DbType = DbType.Double;
					break;
				case CustTransProperty.DiscPercent:
					newParameter.Value = custTransDHO.DiscPercent;
					newParameter.DbType = DbType.Double;
					break;
				case CustTransProperty.DiscDay:
					newParameter.Value = custTransDHO.DiscDay;
					newParameter.DbType = DbType.Int16;
					break;
				case CustTransProperty.NetDay:
					newParameter.Value = custTransDHO.NetDay;
					newParameter.DbType = DbType.Int16;
					break;
				case CustTransProperty.HasDetail:
					// Boolean flags are declared as DbType.Byte, which matches how
					// FillDHOFromReader reads these columns back with GetBooleanByte.
					newParameter.Value = custTransDHO.HasDetail;
					newParameter.DbType = DbType.Byte;
					break;
				case CustTransProperty.NotReceived:
					newParameter.Value = custTransDHO.NotReceived;
					newParameter.DbType = DbType.Byte;
					break;
				case CustTransProperty.DiscBeforeTax:
					newParameter.Value = custTransDHO.DiscBeforeTax;
					newParameter.DbType = DbType.Byte;
					break;
				case CustTransProperty.IsCash:
					newParameter.Value = custTransDHO.IsCash;
					newParameter.DbType = DbType.Byte;
					break;
				case CustTransProperty.IsForeign:
					newParameter.Value = custTransDHO.IsForeign;
					newParameter.DbType = DbType.Byte;
					break;
				case CustTransProperty.CurrencyID:
					newParameter.Value = custTransDHO.CurrencyID;
					newParameter.DbType = DbType.Int32;
					break;
				case CustTransProperty.ExchRate:
					newParameter.Value = custTransDHO.ExchRate;
					newParameter.DbType = DbType.Double;
					break;
				case CustTransProperty.JECashID:
					newParameter.Value = custTransDHO.JECashID;
					newParameter.DbType = DbType.Int32;
					break;
				case CustTransProperty.Reference:
					newParameter.Value = custTransDHO.Reference;
					newParameter.DbType = DbType.String;
					newParameter.Size = custTransDHO.Reference.Length;
					break;
				case CustTransProperty.OrderID:
					newParameter.Value = custTransDHO.OrderID;
					newParameter.DbType = DbType.Int32;
					break;
				case CustTransProperty.PaidType:
					newParameter.Value = custTransDHO.PaidType;
					newParameter.DbType = DbType.Int16;
					break;
				case CustTransProperty.CreditCardName:
					newParameter.Value = custTransDHO.CreditCardName;
					newParameter.DbType = DbType.String;
					newParameter.Size = custTransDHO.CreditCardName.Length;
					break;
				case CustTransProperty.IsPrepaidOrderFilled:
					newParameter.Value = custTransDHO.IsPrepaidOrderFilled;
					newParameter.DbType = DbType.Byte;
					break;
				default:
					// Unlike ColumnNameFromEnum, which returns null for an unknown property, this
					// method fails outright.
					throw new InvalidCastException("Unknown property given.");
			}

			// The name is assigned only after the switch, so an unknown property throws before
			// anything is added to the command.
			newParameter.ParameterName = parameterName;
			command.Parameters.Add(newParameter);

			// The same parameter object that was added to the command is returned, so the caller
			// can keep adjusting it.
			return newParameter;
		}

		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyCols;
			// Only KeyInfo<int> is accepted, which matches the key GetKeyFromReader builds. Any
			// other key type is logged and then rejected with an ArgumentException.
			if (key is KeyInfo<int>)
			{
				keyCols = new string[] { "lId" };
			}
			else
			{
				Log.Error(LogCategory.DLO, "Bad key type given for CustTrans");
				throw new ArgumentException("Unknown key type", "key");
			}

			return keyCols;
		}

		/// <summary>
		/// Fills a DHO with data from the current record.
		/// </summary>
		/// <param name="groupNumber">The property group to fill with.</param>
		/// <param name="record">The data record to read from.</param>
		/// <param name="baseDHO">The DHO to fill.</param>
		/// <param name="currentColumn">The counter designating which column to get data from.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and moves currentColumn past them, so the
			// reads below start right after those columns.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			CustTransDHO custTransDHO = (CustTransDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
				{
					// The reads must follow the group 0 select list exactly. Each read advances
					// currentColumn by one, so when the base class reads nothing, ID comes from
					// ordinal 0 and IsPrepaidOrderFilled from ordinal 21. Null columns become 0,
					// 0.0, an empty string or false. The exception is Date, which stays nullable.
					custTransDHO.ID = GetInt32(record, currentColumn++, 0);
					custTransDHO.APARLedgerID = GetInt32(record, currentColumn++, 0);
					custTransDHO.Date = GetNullableDateTime(record, currentColumn++);
					custTransDHO.Source = GetString(record, currentColumn++, String.Empty);
					custTransDHO.TransType = GetInt16(record, currentColumn++, 0);
					custTransDHO.PreTaxAmt = GetDouble(record, currentColumn++, 0.0);
					custTransDHO.DiscPercent = GetDouble(record, currentColumn++, 0.0);
					custTransDHO.DiscDay = GetInt16(record, currentColumn++, 0);
					custTransDHO.NetDay = GetInt16(record, currentColumn++, 0);
					custTransDHO.HasDetail = GetBooleanByte(record, currentColumn++, false);
					custTransDHO.NotReceived = GetBooleanByte(record, currentColumn++, false);
					custTransDHO.DiscBeforeTax = GetBooleanByte(record, currentColumn++, false);
					custTransDHO.IsCash = GetBooleanByte(record, currentColumn++, false);
					custTransDHO.IsForeign = GetBooleanByte(record, currentColumn++, false);
					custTransDHO.CurrencyID = GetInt32(record, currentColumn++, 0);
					custTransDHO.ExchRate = GetDouble(record, currentColumn++, 0.0);
					custTransDHO.JECashID = GetInt32(record, currentColumn++, 0);
					custTransDHO.Reference = GetString(record, currentColumn++, String.Empty);
					custTransDHO.OrderID = GetInt32(record, currentColumn++, 0);
					custTransDHO.PaidType = GetInt16(record, currentColumn++, 0);
					custTransDHO.CreditCardName = GetString(record, currentColumn++, String.Empty);
					custTransDHO.IsPrepaidOrderFilled = GetBooleanByte(record, currentColumn++, false);
					break;
				}
				default:
					// Only group 0 is defined, so any other group number fails here with the group
					// number and the concrete class name in the message.
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			// This is set after every property has been assigned, so the freshly loaded object
			// reports itself as unchanged rather than edited.
			custTransDHO.IsUnchanged = true;
		}

		/// <summary>
		/// Gets a list of columns from the database based on the property group number.
		/// The column name will appear in the comma-delimited string in the proper relative order.
		/// </summary>
		/// <param name="groupNumber">The property group.</param>
		/// <returns>The comma-delemited column list.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Columns from the base class come first. A separating comma is added only when the
			// base actually returned some columns, which avoids a leading comma.
			string selectCols = base.SelectFieldsForGroup(groupNumber);

			if ((selectCols != null) && (selectCols.Length > 0))
			{
				selectCols += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// The embedded line break and indentation are just whitespace to SQL. The
					// order of these columns is what FillDHOFromReader's sequence of reads depends
					// on.
					selectCols += "lId, lCusId, dtDate, sSource, nTranType, dPreTaxAmt, dDiscPer, nDiscDay, nNetDay, bHasDetail, bNotRecd, \r\n                        bDiscBfrTx, bIsCash, bIsForCurr, lCurrncyId, dExchRate, lJECashId, sRef, lOrdId, nPdType, sCreditNam, bPPFilled";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return selectCols;
		}

		protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
		{
			// The base class gets to contribute its insert columns first.
			base.GetInsertColumns(columnNames, paramStr);

			// Both builders get their separator together, so the column list and the placeholder
			// list stay the same length and stay aligned.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// The Nth column here pairs with the Nth ?-placeholder on the next line, and each
			// placeholder name must match a name used in AddInsertCommandParametersForDHO.
			columnNames.Append("lId, lCusId, dtDate, sSource, nTranType, dPreTaxAmt, dDiscPer, nDiscDay, nNetDay, bHasDetail, bNotRecd, bDiscBfrTx, bIsCash, bIsForCurr, lCurrncyId, dExchRate, lJECashId, sRef, lOrdId, nPdType, sCreditNam, bPPFilled");
			paramStr.Append("?lId, ?lCusId, ?dtDate, ?sSource, ?nTranType, ?dPreTaxAmt, ?dDiscPer, ?nDiscDay, ?nNetDay, ?bHasDetail, ?bNotRecd, ?bDiscBfrTx, ?bIsCash, ?bIsForCurr, ?lCurrncyId, ?dExchRate, ?lJECashId, ?sRef, ?lOrdId, ?nPdType, ?sCreditNam, ?bPPFilled");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base class adds its own parameters first, in step with the columns it added in
			// GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			CustTransDHO custTransDHO = (CustTransDHO)baseDHO;

			// All 22 values are bound by name, and their DbTypes match the ones
			// AppendValueParameter uses for the same properties. isReusingCmd is passed through so
			// that AddParameter can handle a command that is being executed again.
			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, custTransDHO.ID);
			AddParameter(command, isReusingCmd, "?lCusId", DbType.Int32, custTransDHO.APARLedgerID);
			AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, custTransDHO.Date);
			AddParameter(command, isReusingCmd, "?sSource", DbType.String, custTransDHO.Source);
			AddParameter(command, isReusingCmd, "?nTranType", DbType.Int16, custTransDHO.TransType);
			AddParameter(command, isReusingCmd, "?dPreTaxAmt", DbType.Double, custTransDHO.PreTaxAmt);
			AddParameter(command, isReusingCmd, "?dDiscPer", DbType.Double, custTransDHO.DiscPercent);
			AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, custTransDHO.DiscDay);
			AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, custTransDHO.NetDay);
			AddParameter(command, isReusingCmd, "?bHasDetail", DbType.Byte, custTransDHO.HasDetail);
			AddParameter(command, isReusingCmd, "?bNotRecd", DbType.Byte, custTransDHO.NotReceived);
			AddParameter(command, isReusingCmd, "?bDiscBfrTx", DbType.Byte, custTransDHO.DiscBeforeTax);
			AddParameter(command, isReusingCmd, "?bIsCash", DbType.Byte, custTransDHO.IsCash);
			AddParameter(command, isReusingCmd, "?bIsForCurr", DbType.Byte, custTransDHO.IsForeign);
			AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, custTransDHO.CurrencyID);
			AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, custTransDHO.ExchRate);
			AddParameter(command, isReusingCmd, "?lJECashId", DbType.Int32, custTransDHO.JECashID);
			AddParameter(command, isReusingCmd, "?sRef", DbType.String, custTransDHO.Reference);
			AddParameter(command, isReusingCmd, "?lOrdId", DbType.Int32, custTransDHO.OrderID);
			AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, custTransDHO.PaidType);
			AddParameter(command, isReusingCmd, "?sCreditNam", DbType.String, custTransDHO.CreditCardName);
			AddParameter(command, isReusingCmd, "?bPPFilled", DbType.Byte, custTransDHO.IsPrepaidOrderFilled);
		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters are added first, in step with the columns from the base
			// GetUpdateColumnsForGroup.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			CustTransDHO custTransDHO = (CustTransDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
				{
					// The SET list rewrites lId as well. Because both ?lId and ?WhlId are bound
					// from custTransDHO.ID, the key written back equals the key matched, and the
					// row keeps its id.
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, custTransDHO.ID);
					AddParameter(command, isReusingCmd, "?lCusId", DbType.Int32, custTransDHO.APARLedgerID);
					AddParameter(command, isReusingCmd, "?dtDate", DbType.DateTime, custTransDHO.Date);
					AddParameter(command, isReusingCmd, "?sSource", DbType.String, custTransDHO.Source);
					AddParameter(command, isReusingCmd, "?nTranType", DbType.Int16, custTransDHO.TransType);
					AddParameter(command, isReusingCmd, "?dPreTaxAmt", DbType.Double, custTransDHO.PreTaxAmt);
					AddParameter(command, isReusingCmd, "?dDiscPer", DbType.Double, custTransDHO.DiscPercent);
					AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, custTransDHO.DiscDay);
					AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, custTransDHO.NetDay);
					AddParameter(command, isReusingCmd, "?bHasDetail", DbType.Byte, custTransDHO.HasDetail);
					AddParameter(command, isReusingCmd, "?bNotRecd", DbType.Byte, custTransDHO.NotReceived);
					AddParameter(command, isReusingCmd, "?bDiscBfrTx", DbType.Byte, custTransDHO.DiscBeforeTax);
					AddParameter(command, isReusingCmd, "?bIsCash", DbType.Byte, custTransDHO.IsCash);
					AddParameter(command, isReusingCmd, "?bIsForCurr", DbType.Byte, custTransDHO.IsForeign);
					AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, custTransDHO.CurrencyID);
					AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, custTransDHO.ExchRate);
					AddParameter(command, isReusingCmd, "?lJECashId", DbType.Int32, custTransDHO.JECashID);
					AddParameter(command, isReusingCmd, "?sRef", DbType.String, custTransDHO.Reference);
					AddParameter(command, isReusingCmd, "?lOrdId", DbType.Int32, custTransDHO.OrderID);
					AddParameter(command, isReusingCmd, "?nPdType", DbType.Int16, custTransDHO.PaidType);
					AddParameter(command, isReusingCmd, "?sCreditNam", DbType.String, custTransDHO.CreditCardName);
					AddParameter(command, isReusingCmd, "?bPPFilled", DbType.Byte, custTransDHO.IsPrepaidOrderFilled);
					break;
				}
				default:
					// This matches GetUpdateColumnsForGroup, which also supports only group 0, so
					// the SET text and its parameters always exist together.
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			CustTransDHO custTransDHO = (CustTransDHO)baseDHO;

			// This gets its own name, ?WhlId, so the WHERE value does not collide with the ?lId
			// parameter already bound for the SET list.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, custTransDHO.ID);
		}

		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// The base class's SET fragments come first, and a comma is added only when there are
			// some.
			string updateCols = base.GetUpdateColumnsForGroup(groupNumber);

			if ((updateCols != null) && (updateCols.Length > 0))
			{
				updateCols += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Every ?-name in this list must have a parameter added by
					// AddUpdateCommandParametersForDHO for group 0, or the update runs with
					// unbound placeholders.
					updateCols += "lId = ?lId, lCusId = ?lCusId, dtDate = ?dtDate, sSource = ?sSource, nTranType = ?nTranType, dPreTaxAmt = ?dPreTaxAmt, dDiscPer = ?dDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, bHasDetail = ?bHasDetail, bNotRecd = ?bNotRecd, bDiscBfrTx = ?bDiscBfrTx, bIsCash = ?bIsCash, bIsForCurr = ?bIsForCurr, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lJECashId = ?lJECashId, sRef = ?sRef, lOrdId = ?lOrdId, nPdType = ?nPdType, sCreditNam = ?sCreditNam, bPPFilled = ?bPPFilled";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return updateCols;
		}

		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();

			// This clause always restricts the update to the row whose lId equals ?WhlId, the
			// value bound in AddUpdateWhereParametersForDHO.
			string baseClause = @"lId = ?WhlId";

			if ((whereClause == null) || (whereClause.Length == 0))
			{
				whereClause = baseClause;
			}
			else
			{
				// Both parts are wrapped in parentheses so that an OR in the base condition cannot
				// weaken the key match. For example, a base clause "a = 1 OR b = 2" becomes "(a =
				// 1 OR b = 2) AND (lId = ?WhlId)".
				whereClause = String.Format("({0}) AND ({1})", whereClause, baseClause);
			}

			return whereClause;
		}
		/// <summary>
		/// Holds the shared instance that Instance hands out. It stays null until the first access.
		/// </summary>
		private static CustTransDLO s_DLO;
		public static CustTransDLO Instance
		{
			get
			{
				// The object is created on the first read of Instance, and every later read
				// returns that same object.
				if (CustTransDLO.s_DLO == null)
				{
					CustTransDLO.s_DLO = new CustTransDLO();
				}
				return CustTransDLO.s_DLO;
			}
		}
	}
}
