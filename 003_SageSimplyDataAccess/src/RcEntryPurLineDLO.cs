/*
 * Maps rows of table tRCPurL, keyed by the pair lRCPurId and nLineNum, to RcEntryPurLineDHO
 * objects and back, supplying the table-specific SQL pieces and parameters that the SimplyDLO base
 * class asks for. Reads pair SelectFieldsForGroup, which lists the columns, with
 * FillDHOFromReader, which consumes them by position in the same order. Writes pair
 * GetInsertColumns and GetUpdateColumnsForGroup, which name "?" parameters, with the methods that
 * add those parameters by name, and GetWhereClause with AddUpdateWhereParametersForDHO for the key
 * test. Only the GROUP_ALL group is handled by the group-based methods, and one shared instance is
 * reached through Instance.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Generated class for custom logic DBO tRCPurL
	/// </summary>
	[DataAccessLayerClass("RcEntryPurLine")]
	public class RcEntryPurLineDLO : Sage.Simply.DataAccess.SimplyDLO
	{
		#region Fields

		/// <summary>
		/// Shared instance, created on the first read of Instance and kept in this static field
		/// afterwards; the protected constructor keeps other code from creating more.
		/// </summary>
		private static RcEntryPurLineDLO s_DLO;
		#endregion

		#region Constructors

		/// <summary>
		/// Base constructor for DAL classe
		/// </summary>
		protected RcEntryPurLineDLO()
		{
		}

		#endregion
		#region Instance

		/// <summary>
		/// RcEntryPurLineDLO singleton
		/// </summary>
		public static RcEntryPurLineDLO Instance
		{
			get
			{
				// Only the first access creates the object; every later access returns the same
				// one.
				if (s_DLO == null)
				{
					s_DLO = new RcEntryPurLineDLO();
				}
				return s_DLO;
			}
		}
		#endregion

		#region SimplyDLO

		/// <summary>
		/// The name of the sql table
		/// </summary>
		public override string TableName
		{
			get
			{
				// DeleteForParent places this name inside backticks in its DELETE text.
				return "tRCPurL";
			}
		}

		/// <summary>
		/// The primary key columns
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// Two-column key in the same order GetKeyFromReader reads it (ordinal 0, then 1)
				// and LookupKeyColumnNames returns it.
				return "lRCPurId, nLineNum";
			}
		}

		/// <summary>
		/// Return the columns used for revision handling.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
				// An empty string, so this table names no revision column.
				return "";
			}
		}


		#endregion

		#region DLO

		/// <summary>
		/// Create an RcEntryPurLine data object
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			// A new object on each call; FillDHOFromReader and the parameter methods cast to this
			// type, so changing it breaks those casts.
			return new RcEntryPurLineDHO();
		}

		/// <summary>
		/// Given an IDataReader pointing to the DBO from tRCPurL,
		/// Make an RcEntryPurLineDHOKey and return it.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads by ordinal, so the reader must hold lRCPurId at position 0 and nLineNum at
			// position 1.
			int lRCPurId = EntityDLO.GetInt32(reader, 0);
			short nLineNum = EntityDLO.GetInt16(reader, 1);
			// Wraps the pair in KeyInfo of RCPurLKey, the only key type LookupKeyColumnNames
			// accepts.
			return new KeyInfo<KeyInfoWrapper.RCPurLKey>(new KeyInfoWrapper.RCPurLKey(lRCPurId, nLineNum));
		}



		#endregion

		#region Column Enums

		/// <summary>
		/// Given one of the property enums for RcEntryPurLine, return the Column of the DBO for it.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Starts as null, so a property with no case below returns null instead of throwing,
			// unlike AppendValueParameter, which throws for an unknown property.
			string foundColumn = null;

			RcEntryPurLineProperty prop = (RcEntryPurLineProperty)value;
			switch (prop)
			{
				case RcEntryPurLineProperty.RCPurId:
				{
					foundColumn = "lRCPurId";
					break;
				}
				case RcEntryPurLineProperty.LineNum:
				{
					foundColumn = "nLineNum";
					break;
				}
				case RcEntryPurLineProperty.InventId:
				{
					foundColumn = "lInventId";
					break;
				}
				case RcEntryPurLineProperty.Quantity:
				{
					foundColumn = "dQuantity";
					break;
				}
				case RcEntryPurLineProperty.Ordered:
				{
					foundColumn = "dOrdered";
					break;
				}
				case RcEntryPurLineProperty.Remaining:
				{
					foundColumn = "dRemaining";
					break;
				}
				case RcEntryPurLineProperty.Price:
				{
					foundColumn = "dPrice";
					break;
				}
				case RcEntryPurLineProperty.Amount:
				{
					foundColumn = "dAmount";
					break;
				}
				case RcEntryPurLineProperty.AcctId:
				{
					foundColumn = "lAcctId";
					break;
				}
				case RcEntryPurLineProperty.InvItem:
				{
					foundColumn = "bInvItem";
					break;
				}
				case RcEntryPurLineProperty.PriceDef:
				{
					foundColumn = "bPriceDef";
					break;
				}
				case RcEntryPurLineProperty.UnitDef:
				{
					foundColumn = "bUnitDef";
					break;
				}
				case RcEntryPurLineProperty.DescDef:
				{
					foundColumn = "bDescDef";
					break;
				}
				case RcEntryPurLineProperty.Service:
				{
					foundColumn = "bService";
					break;
				}
				case RcEntryPurLineProperty.PartCode:
				{
					foundColumn = "sPartCode";
					break;
				}
				case RcEntryPurLineProperty.UnitType:
				{
					foundColumn = "nUnitType";
					break;
				}
				case RcEntryPurLineProperty.UnitRel:
				{
					// This column carries a "df" prefix, so UnitRel maps to dfUnitRel rather than
					// dUnitRel; the same spelling appears in every column list of this class.
					foundColumn = "dfUnitRel";
					break;
				}
				case RcEntryPurLineProperty.Units:
				{
					foundColumn = "sUnits";
					break;
				}
				case RcEntryPurLineProperty.Desc:
				{
					foundColumn = "sDesc";
					break;
				}
				case RcEntryPurLineProperty.TaxAmt:
				{
					foundColumn = "dTaxAmt";
					break;
				}
				case RcEntryPurLineProperty.TaxCode:
				{
					foundColumn = "lTaxCode";
					break;
				}
				case RcEntryPurLineProperty.Freight:
				{
					foundColumn = "bFreight";
					break;
				}
				case RcEntryPurLineProperty.DutyPer:
				{
					foundColumn = "dDutyPer";
					break;
				}
				case RcEntryPurLineProperty.DutyAmt:
				{
					foundColumn = "dDutyAmt";
					break;
				}
				case RcEntryPurLineProperty.AcctDptId:
				{
					foundColumn = "lAcctDptId";
					break;
				}
			}
			return foundColumn;			
		}

		/// <summary>
		/// Append a parameter to the command for the value of the given sortProperty.
		/// We get the Property from the sortOrder and append it to the command as a parameter.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(
			IDbCommand command,
			string parameterName,
			PropertySortOrder sortOrder,
			EntityDHO dho
			)
		{
			// The DHO must be an RcEntryPurLineDHO, or this cast throws InvalidCastException.
			RcEntryPurLineDHO dvo = (RcEntryPurLineDHO)dho;
			IDbDataParameter param = command.CreateParameter();

			// The sort property picks which field of this DHO supplies the value, so the parameter
			// carries the current object's value of the sort column; for example, Price yields
			// dvo.Price as a Double.
			RcEntryPurLineProperty prop = (RcEntryPurLineProperty)sortOrder.Property;
			switch (prop)
			{
				case RcEntryPurLineProperty.RCPurId:
				{
					param.Value = dvo.RCPurId;
					param.DbType = DbType.Int32;
					break;
				}
				case RcEntryPurLineProperty.LineNum:
				{
					param.Value = dvo.LineNum;
					param.DbType = DbType.Int16;
					break;
				}
				case RcEntryPurLineProperty.InventId:
				{
					param.Value = dvo.InventId;
					param.DbType = DbType.Int32;
					break;
				}
				case RcEntryPurLineProperty.Quantity:
				{
					param.Value = dvo.Quantity;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.Ordered:
				{
					param.Value = dvo.Ordered;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.Remaining:
				{
					param.Value = dvo.Remaining;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.Price:
				{
					param.Value = dvo.Price;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.Amount:
				{
					param.Value = dvo.Amount;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.AcctId:
				{
					param.Value = dvo.AcctId;
					param.DbType = DbType.Int32;
					break;
				}
				case RcEntryPurLineProperty.InvItem:
				{
					param.Value = dvo.InvItem;
					// Flag columns (b prefix) are sent as DbType.Byte here, the same type the
					// insert and update parameters use; FillDHOFromReader reads them back with
					// GetBooleanByte.
					param.DbType = DbType.Byte;
					break;
				}
				case RcEntryPurLineProperty.PriceDef:
				{
					param.Value = dvo.PriceDef;
					param.DbType = DbType.Byte;
					break;
				}
				case RcEntryPurLineProperty.UnitDef:
				{
					param.Value = dvo.UnitDef;
					param.DbType = DbType.Byte;
					break;
				}
				case RcEntryPurLineProperty.DescDef:
				{
					param.Value = dvo.DescDef;
					param.DbType = DbType.Byte;
					break;
				}
				case RcEntryPurLineProperty.Service:
				{
					param.Value = dvo.Service;
					param.DbType = DbType.Byte;
					break;
				}
				case RcEntryPurLineProperty.PartCode:
				{
					param.Value = dvo.PartCode;
					param.DbType = DbType.String;
					// Size is taken from the current string's length, so PartCode must not be null
					// when it is the sort property; Units and Desc below follow the same rule.
					param.Size = dvo.PartCode.Length;
					break;
				}
				case RcEntryPurLineProperty.UnitType:
				{
					param.Value = dvo.UnitType;
					param.DbType = DbType.Int16;
					break;
				}
				case RcEntryPurLineProperty.UnitRel:
				{
					param.Value = dvo.UnitRel;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.Units:
				{
					param.Value = dvo.Units;
					param.DbType = DbType.String;
					param.Size = dvo.Units.Length;
					break;
				}
				case RcEntryPurLineProperty.Desc:
				{
					param.Value = dvo.Desc;
					param.DbType = DbType.String;
					param.Size = dvo.Desc.Length;
					break;
				}
				case RcEntryPurLineProperty.TaxAmt:
				{
					param.Value = dvo.TaxAmt;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.TaxCode:
				{
					param.Value = dvo.TaxCode;
					param.DbType = DbType.Int32;
					break;
				}
				case RcEntryPurLineProperty.Freight:
				{
					param.Value = dvo.Freight;
					param.DbType = DbType.Byte;
					break;
				}
				case RcEntryPurLineProperty.DutyPer:
				{
					param.Value = dvo.DutyPer;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.DutyAmt:
				{
					param.Value = dvo.DutyAmt;
					param.DbType = DbType.Double;
					break;
				}
				case RcEntryPurLineProperty.AcctDptId:
				{
					param.Value = dvo.AcctDptId;
					param.DbType = DbType.Int32;
					break;
				}
				default:
					// Any property without a case throws, so a new column needs a case here, in
					// ColumnNameFromEnum, and in every column and parameter list below.
					throw new InvalidCastException("Unknown property given.");
			}
			// Name and registration happen once after the switch, so each case only sets the
			// value, type and, for strings, size.
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Given a DHO Key, return the primary key column names in tRCPurL
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			// Only the RCPurL key type is accepted; any other key type is logged and then rejected
			// with ArgumentException.
			if (key is KeyInfo<KeyInfoWrapper.RCPurLKey>)
			{
				// Same columns and order as PrimaryKeyColumnNames.
				return new string[]{"lRCPurId", "nLineNum"};
			}
			else
			{
				Log.Error(LogCategory.SimplyException, "Bad key type given for RcEntryPurLine");
				throw new ArgumentException("Unknown key type", "key");
			}
		}

		#endregion

		#region Filling From a Reader

		/// <summary>
		/// Given an IDataRecord pointing to a row in tRCPurL, fill an RcEntryPurLineDHO with the values from the row.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base runs first and advances currentColumn past its own columns, so the reads
			// below start right after them.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			RcEntryPurLineDHO dho = (RcEntryPurLineDHO)baseDHO;

			switch (groupNumber)
			{
				case RcEntryPurLineDHO.GROUP_ALL:
				{
					// Each read post-increments currentColumn, so this order must match the
					// GROUP_ALL list in SelectFieldsForGroup exactly; with no base columns,
					// lRCPurId is ordinal 0, lAcctDptId is ordinal 24, and currentColumn ends at
					// 25.
					dho.RCPurId = EntityDLO.GetInt32(record, currentColumn++);
					dho.LineNum = EntityDLO.GetInt16(record, currentColumn++);
					dho.InventId = EntityDLO.GetInt32(record, currentColumn++);
					dho.Quantity = EntityDLO.GetDouble(record, currentColumn++);
					dho.Ordered = EntityDLO.GetDouble(record, currentColumn++);
					dho.Remaining = EntityDLO.GetDouble(record, currentColumn++);
					dho.Price = EntityDLO.GetDouble(record, currentColumn++);
					dho.Amount = EntityDLO.GetDouble(record, currentColumn++);
					dho.AcctId = EntityDLO.GetInt32(record, currentColumn++);
					dho.InvItem = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.PriceDef = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.UnitDef = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.DescDef = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.Service = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.PartCode = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.UnitType = EntityDLO.GetInt16(record, currentColumn++);
					dho.UnitRel = EntityDLO.GetDouble(record, currentColumn++);
					dho.Units = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.Desc = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.TaxAmt = EntityDLO.GetDouble(record, currentColumn++);
					dho.TaxCode = EntityDLO.GetInt32(record, currentColumn++);
					dho.Freight = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.DutyPer = EntityDLO.GetDouble(record, currentColumn++);
					dho.DutyAmt = EntityDLO.GetDouble(record, currentColumn++);
					dho.AcctDptId = EntityDLO.GetInt32(record, currentColumn++);
					// Set last, after every field has been assigned, so the loaded object starts
					// out flagged as unchanged from its row.
					dho.IsUnchanged = true;
					break;
					}
				default:
					// Any group other than GROUP_ALL throws; SelectFieldsForGroup,
					// AddUpdateCommandParametersForDHO and GetUpdateColumnsForGroup keep the same
					// rule.
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}
		#endregion
		#region Building Queries

		/// <summary>
		/// Add the select fields for the given group.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Base columns come first; the separator is added only when the base returned text, so
			// there is no leading comma. For example, an empty base gives "lRCPurId, ...", and a
			// base of "x" gives "x, lRCPurId, ...".
			string sResult = base.SelectFieldsForGroup(groupNumber);
			if (sResult != null && sResult.Length > 0)
			{
				sResult += ", ";
			}

			switch (groupNumber)
			{
				case RcEntryPurLineDHO.GROUP_ALL:
				{
					// The three pieces join into one 25-column list; each piece except the last
					// ends with ", ", and the order must match FillDHOFromReader.
					sResult += "lRCPurId, nLineNum, lInventId, dQuantity, dOrdered, dRemaining, dPrice, dAmount, lAcctId, bInvItem, bPriceDef, ";
					sResult += "bUnitDef, bDescDef, bService, sPartCode, nUnitType, dfUnitRel, sUnits, sDesc, dTaxAmt, lTaxCode, bFreight, ";
					sResult += "dDutyPer, dDutyAmt, lAcctDptId";
					break;
				}
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
			return sResult;
		}

		/// <summary>
		/// Builds the columnNames and parameter part of a SQL INSERT statement, appending them
		/// to the given StringBuilders.  The default implementation takes care of all of the fields from the base SimplyDLO
		/// class.  Derived classes need to build on the StringBuilder with their own fields, calling
		/// the base implementation first.
		/// </summary>
		/// <param name="columnNames">The comma separated list of column names.  eg "ID, Key, Amount"</param>
		/// <param name="paramStr">The comma separated list of parameter names.  eg "?ID, ?Key, ?Amount"</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The base adds its columns first; the separator goes into both builders whenever
			// columnNames is non-empty, which keeps the two lists aligned position by position.
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// Pairing is positional: the nth column takes the nth parameter, and each parameter
			// name is the column name with "?" in front. AddInsertCommandParametersForDHO must add
			// parameters under exactly these names.
			columnNames.Append("lRCPurId, nLineNum, lInventId, dQuantity, dOrdered, dRemaining, dPrice, dAmount, lAcctId, bInvItem, bPriceDef, bUnitDef, bDescDef, bService, sPartCode, nUnitType, dfUnitRel, sUnits, sDesc, dTaxAmt, lTaxCode, bFreight, dDutyPer, dDutyAmt, lAcctDptId");
			paramStr.Append("?lRCPurId, ?nLineNum, ?lInventId, ?dQuantity, ?dOrdered, ?dRemaining, ?dPrice, ?dAmount, ?lAcctId, ?bInvItem, ?bPriceDef, ?bUnitDef, ?bDescDef, ?bService, ?sPartCode, ?nUnitType, ?dfUnitRel, ?sUnits, ?sDesc, ?dTaxAmt, ?lTaxCode, ?bFreight, ?dDutyPer, ?dDutyAmt, ?lAcctDptId");
		}

		/// <summary>
		/// Adds command parameters for a given DHO, to an existing DbCommand, with the given DbOperation. The default
		/// implementation takes care of the fields from the base SimplyDLO class.  Derived classes
		/// need to supplement the command with their own base.  This method will be called
		/// from AddInsertCommand().
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base adds its own parameters first, matching the base columns that
			// GetInsertColumns places first.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPurLineDHO dho = (RcEntryPurLineDHO)baseDHO;
			// Parameters are added by name, so each must match a "?" name in GetInsertColumns; a
			// misspelled name leaves that placeholder unbound.
			AddParameter(command, isReusingCmd, "?lRCPurId", DbType.Int32, dho.RCPurId);
			AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum);
			AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
			AddParameter(command, isReusingCmd, "?dQuantity", DbType.Double, dho.Quantity);
			AddParameter(command, isReusingCmd, "?dOrdered", DbType.Double, dho.Ordered);
			AddParameter(command, isReusingCmd, "?dRemaining", DbType.Double, dho.Remaining);
			AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, dho.Price);
			AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
			AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
			AddParameter(command, isReusingCmd, "?bInvItem", DbType.Byte, dho.InvItem);
			AddParameter(command, isReusingCmd, "?bPriceDef", DbType.Byte, dho.PriceDef);
			AddParameter(command, isReusingCmd, "?bUnitDef", DbType.Byte, dho.UnitDef);
			AddParameter(command, isReusingCmd, "?bDescDef", DbType.Byte, dho.DescDef);
			AddParameter(command, isReusingCmd, "?bService", DbType.Byte, dho.Service);
			// String parameters here get no explicit size, unlike AppendValueParameter, which sets
			// Size from the string length.
			AddParameter(command, isReusingCmd, "?sPartCode", DbType.String, dho.PartCode);
			AddParameter(command, isReusingCmd, "?nUnitType", DbType.Int16, dho.UnitType);
			AddParameter(command, isReusingCmd, "?dfUnitRel", DbType.Double, dho.UnitRel);
			AddParameter(command, isReusingCmd, "?sUnits", DbType.String, dho.Units);
			AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Desc);
			AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, dho.TaxAmt);
			AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
			AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, dho.Freight);
			AddParameter(command, isReusingCmd, "?dDutyPer", DbType.Double, dho.DutyPer);
			AddParameter(command, isReusingCmd, "?dDutyAmt", DbType.Double, dho.DutyAmt);
			AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
		}

		/// <summary>
		/// Adds command parameters to a given DbCommand, for update.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base parameters go first, matching the base part of GetUpdateColumnsForGroup.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPurLineDHO dho = (RcEntryPurLineDHO)baseDHO;
			switch (groupNumber)
			{
				case RcEntryPurLineDHO.GROUP_ALL:
				{
					// The key columns are also in the SET list, with the same DHO values that
					// AddUpdateWhereParametersForDHO binds for the WHERE, so the row is rewritten
					// with its own key.
					AddParameter(command, isReusingCmd, "?lRCPurId", DbType.Int32, dho.RCPurId);
					AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, dho.LineNum);
					AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
					AddParameter(command, isReusingCmd, "?dQuantity", DbType.Double, dho.Quantity);
					AddParameter(command, isReusingCmd, "?dOrdered", DbType.Double, dho.Ordered);
					AddParameter(command, isReusingCmd, "?dRemaining", DbType.Double, dho.Remaining);
					AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, dho.Price);
					AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, dho.Amount);
					AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dho.AcctId);
					AddParameter(command, isReusingCmd, "?bInvItem", DbType.Byte, dho.InvItem);
					AddParameter(command, isReusingCmd, "?bPriceDef", DbType.Byte, dho.PriceDef);
					AddParameter(command, isReusingCmd, "?bUnitDef", DbType.Byte, dho.UnitDef);
					AddParameter(command, isReusingCmd, "?bDescDef", DbType.Byte, dho.DescDef);
					AddParameter(command, isReusingCmd, "?bService", DbType.Byte, dho.Service);
					AddParameter(command, isReusingCmd, "?sPartCode", DbType.String, dho.PartCode);
					AddParameter(command, isReusingCmd, "?nUnitType", DbType.Int16, dho.UnitType);
					AddParameter(command, isReusingCmd, "?dfUnitRel", DbType.Double, dho.UnitRel);
					AddParameter(command, isReusingCmd, "?sUnits", DbType.String, dho.Units);
					AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Desc);
					AddParameter(command, isReusingCmd, "?dTaxAmt", DbType.Double, dho.TaxAmt);
					AddParameter(command, isReusingCmd, "?lTaxCode", DbType.Int32, dho.TaxCode);
					AddParameter(command, isReusingCmd, "?bFreight", DbType.Byte, dho.Freight);
					AddParameter(command, isReusingCmd, "?dDutyPer", DbType.Double, dho.DutyPer);
					AddParameter(command, isReusingCmd, "?dDutyAmt", DbType.Double, dho.DutyAmt);
					AddParameter(command, isReusingCmd, "?lAcctDptId", DbType.Int32, dho.AcctDptId);
					break;
					}
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Adds command where parameters to a given DbCommand, for update.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			RcEntryPurLineDHO dho = (RcEntryPurLineDHO)baseDHO;
			// The "Wh" prefix keeps these WHERE values apart from the SET parameters ?lRCPurId and
			// ?nLineNum; these names must match the text in GetWhereClause.
			AddParameter(command, isReusingCmd, "?WhlRCPurId", DbType.Int32, dho.RCPurId);
			AddParameter(command, isReusingCmd, "?WhnLineNum", DbType.Int16, dho.LineNum);
		}

		/// <summary>
		/// Add the update columns for the given group.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// Joins base text and own text the same way SelectFieldsForGroup does, adding ", "
			// only after non-empty base text.
			string sResult = base.GetUpdateColumnsForGroup(groupNumber);
			if (sResult != null && sResult.Length > 0)
			{
				sResult += ", ";
			}

			switch (groupNumber)
			{
				case RcEntryPurLineDHO.GROUP_ALL:
				{
					// Each "column = ?column" pair needs a parameter of that name from
					// AddUpdateCommandParametersForDHO.
					sResult += "lRCPurId = ?lRCPurId, nLineNum = ?nLineNum, lInventId = ?lInventId, dQuantity = ?dQuantity, dOrdered = ?dOrdered, dRemaining = ?dRemaining, dPrice = ?dPrice, dAmount = ?dAmount, lAcctId = ?lAcctId, bInvItem = ?bInvItem, bPriceDef = ?bPriceDef, bUnitDef = ?bUnitDef, bDescDef = ?bDescDef, bService = ?bService, sPartCode = ?sPartCode, nUnitType = ?nUnitType, dfUnitRel = ?dfUnitRel, sUnits = ?sUnits, sDesc = ?sDesc, dTaxAmt = ?dTaxAmt, lTaxCode = ?lTaxCode, bFreight = ?bFreight, dDutyPer = ?dDutyPer, dDutyAmt = ?dDutyAmt, lAcctDptId = ?lAcctDptId";
					break;
				}
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), this.GetType().Name));
			}
			return sResult;
		}

		/// <summary>
		/// Generates the string for the Where clause of the query - without actually adding the text to the command.
		/// </summary>
		protected override string GetWhereClause()
		{
			string result = base.GetWhereClause();
			// The key test that picks one line by parent id and line number, bound by the ?Wh
			// parameters.
			string keyConstraint = "lRCPurId = ?WhlRCPurId AND nLineNum = ?WhnLineNum";
			if (result == null || result.Length == 0)
			{
				result = keyConstraint;
			}
			else
			{
				// Both parts are wrapped in parentheses so an OR in the base clause cannot bypass
				// the key test; for example, base "a OR b" becomes "(a OR b) AND (lRCPurId =
				// ?WhlRCPurId AND nLineNum = ?WhnLineNum)".
				result = string.Format("({0}) AND ({1})", result, keyConstraint);
			}
			return result;
		}

		/// <summary>
		/// In a parent/child DLO, figure out how to turn the key into parameters for insert/update/delete and select keys
		/// </summary>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			// The child must be an RcEntryPurLineDHO, or this cast throws.
			RcEntryPurLineDHO dhoChild = (RcEntryPurLineDHO)child;

			if (parent is RcEntryPurDHO)
			{
				RcEntryPurDHO dhoParent = (RcEntryPurDHO)parent;
				// Links the line to its parent by copying the parent's ID into the first half of
				// the line's key; nLineNum is left as it is.
				dhoChild.RCPurId = dhoParent.ID;
			}
			else
			{
				// allow the base class to throw the exception if it doesn't know about the parent type
				base.ResolveParentRelationships(parent, child);
			}
		}

		#endregion
		#region Parent Methods
		/// <summary>
		/// Delete from rcEntryPurLines any & all children of the given RcEntryPur
		/// </summary>
		public int DeleteForParent(RcEntryPurDHO parentDHO, DbOperationContext dbOperation)
		{
			// The check avoids building the key string when debug logging for this category is
			// off.
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SimplyException))
			{
				Log.DebugFormat(LogCategory.SimplyException, "Deleting rcEntryPurLines for RcEntryPur = {0}", parentDHO.Key.ToString());
			}
			int numDeleted = 0;
			// The command comes from the operation context and is disposed in the finally block,
			// even when execution throws.
			IDbCommand cmd = dbOperation.CreateCommand();
			try
			{
				cmd.CommandType = CommandType.Text;
				// The filter uses only lRCPurId, so every line of this parent is deleted whatever
				// its nLineNum.
				int prm_RCPurId = parentDHO.ID;
				AddParameter(cmd, false, "?RCPurId", DbType.Int32, prm_RCPurId);
				// Only the table name is formatted into the text; the parent id travels as the
				// ?RCPurId parameter.
				cmd.CommandText = string.Format("DELETE FROM `{0}` WHERE lRCPurId=?RCPurId", this.TableName);
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
				{
					Log.DebugFormat(LogCategory.Database, "Deleting rcEntryPurLines: {0}", Helpers.DumpCommandAndParameters(cmd));
				}
				// The affected-row count from the database becomes the return value; it is 0 when
				// the parent had no lines.
				numDeleted = cmd.ExecuteNonQuery();
			}
			finally
			{
				if (cmd != null)
				{
					cmd.Dispose();
				}
			}
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SimplyException))
			{
				Log.DebugFormat(LogCategory.SimplyException, "Deleted {0} rcEntryPurLines.", numDeleted.ToString());
			}
			return numDeleted;
		}

		#endregion
	}
}
