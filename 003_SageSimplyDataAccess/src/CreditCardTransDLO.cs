/*
 * Maps CreditCardTransDHO objects to rows of table tCCardTr, keyed by the pair lSPSTrId and
 * lSPSTrType, and is reached through the shared Instance. The SimplyDLO base calls these overrides
 * while building SQL: SelectFieldsForGroup and FillDHOFromReader for reads, GetInsertColumns with
 * AddInsertCommandParametersForDHO for inserts, and GetUpdateColumnsForGroup, GetWhereClause and
 * the two update parameter methods for updates. Each builder calls its base version first, then
 * appends its own part, adding a comma or AND only when the base part is non-empty. The select
 * list and the reader positions must follow one order, and every ?-placeholder must match a
 * parameter name added here. Only group 0 is handled; other group numbers throw
 * ApplicationException.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	public class CreditCardTransDLO : SimplyDLO
	{
		/// <summary>
		/// Created on the first read of Instance and reused afterwards; nothing here resets it.
		/// </summary>
		private static CreditCardTransDLO s_DLO;

		/// <summary>
		/// Protected so that callers outside the class hierarchy go through Instance instead of
		/// building their own copy.
		/// </summary>
		protected CreditCardTransDLO()
		{
		}

		public static CreditCardTransDLO Instance
		{
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new CreditCardTransDLO();
				}
				return s_DLO;
			}
		}

		public override string TableName { get { return "tCCardTr"; } }


		/// <summary>
		/// The order here, id then type, is the order GetKeyFromReader reads and the order
		/// LookupKeyColumnNames returns.
		/// </summary>
		public override string PrimaryKeyColumnNames { get { return "lSPSTrId, lSPSTrType"; } }


		public override string RevisionColumnNames { get { return ""; } }

		public override EntityDHO CreateDHO()
		{
			return new CreditCardTransDHO();
		}
		
		/// <summary>
		/// Expects the record to begin with lSPSTrId at position 0 and lSPSTrType at position 1, as
		/// the group-0 select list does, and passes 0 as the third argument of each GetInt32 call.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int keyValue1 = GetInt32(reader, 0, 0);
			int keyValue2 = GetInt32(reader, 1, 0);
			return new KeyInfo<CreditCardTransKey>(new CreditCardTransKey(keyValue1, keyValue2));
		}

		/// <summary>
		/// This function is for tables that have a lID field that needs to be incremented
		/// in the tLastIDs table.
		/// </summary>
		/// <param name="dho">The DHO object to be modified.</param>
		/// <param name="nextID">The next available id</param>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// Any DHO of another type makes this cast throw InvalidCastException.
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO)dho;
			// Only the id half of the key is assigned, so with nextID 57 the row key becomes (57,
			// whatever SPSTransType the caller already set).
			creditCardTransDHO.SPSTransId = nextID;
		}

		/// <summary>
		/// This table does not have a ttsDataType, so it doesn't have an
		/// Additional Columns tab that needs to be handled.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Starts as null, so a property that matches no case below is returned as null instead
			// of throwing.
			string colName = null;
			CreditCardTransProperty data = (CreditCardTransProperty)value;
			// Column names here must match the spelling used in SelectFieldsForGroup,
			// GetInsertColumns and GetUpdateColumnsForGroup.
			switch (data)
			{
				case CreditCardTransProperty.SPSTransId:
					colName = "lSPSTrId";
					break;
				case CreditCardTransProperty.SPSTransType:
					colName = "lSPSTrType";
					break;
				case CreditCardTransProperty.Source:
					colName = "sSource";
					break;
				case CreditCardTransProperty.SPSTrDate:
					colName = "dtTrDate";
					break;
				case CreditCardTransProperty.Amount:
					colName = "dAmount";
					break;
				case CreditCardTransProperty.Name:
					colName = "sName";
					break;
				case CreditCardTransProperty.Address1:
					colName = "sAddress1";
					break;
				case CreditCardTransProperty.Address2:
					colName = "sAddress2";
					break;
				case CreditCardTransProperty.City:
					colName = "sCity";
					break;
				case CreditCardTransProperty.ProvState:
					colName = "sProvState";
					break;
				case CreditCardTransProperty.PostalZip:
					colName = "sPostalZip";
					break;
				case CreditCardTransProperty.Country:
					colName = "sCountry";
					break;
				case CreditCardTransProperty.Comment:
					colName = "sComment";
					break;
				case CreditCardTransProperty.Email:
					colName = "sEmail";
					break;
				case CreditCardTransProperty.CreditCardNum:
					colName = "sCCNum";
					break;
				case CreditCardTransProperty.AuthCode:
					colName = "sAuthCode";
					break;
				case CreditCardTransProperty.RefNum:
					colName = "sRefNum";
					break;
			}
			return colName;
		}

		/// <summary>
		/// Builds one typed parameter for the property named in sortOrder, gives it the caller's
		/// name, adds it to the command and returns it; unlike ColumnNameFromEnum, an unmatched
		/// property throws here.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
			CreditCardTransProperty data = (CreditCardTransProperty)sortOrder.Property;
			switch (data)
			{
				case CreditCardTransProperty.SPSTransId:
					parameter.Value = creditCardTransDHO.SPSTransId;
					parameter.DbType = DbType.Int32;
					break;
				case CreditCardTransProperty.SPSTransType:
					parameter.Value = creditCardTransDHO.SPSTransType;
					parameter.DbType = DbType.Int32;
					break;
				case CreditCardTransProperty.Source:
					parameter.Value = creditCardTransDHO.Source;
					parameter.DbType = DbType.String;
                    // String sizes come from the current value's Length, so a 4-character Source
                    // gives Size 4; the property must be non-null, which holds for DHOs filled by
                    // FillDHOFromReader because it substitutes string.Empty.
                    parameter.Size = creditCardTransDHO.Source.Length;
					break;
				case CreditCardTransProperty.SPSTrDate:
					parameter.Value = creditCardTransDHO.SPSTrDate;
					parameter.DbType = DbType.DateTime;
					break;
				case CreditCardTransProperty.Amount:
					parameter.Value = creditCardTransDHO.Amount;
					parameter.DbType = DbType.Double;
					parameter.Size = 10;
					break;
				case CreditCardTransProperty.Name:
					parameter.Value = creditCardTransDHO.Name;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.Name.Length;
					break;
				case CreditCardTransProperty.Address1:
					parameter.Value = creditCardTransDHO.Address1;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.Address1.Length;
					break;
				case CreditCardTransProperty.Address2:
					parameter.Value = creditCardTransDHO.Address2;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.Address2.Length;
					break;
				case CreditCardTransProperty.City:
					parameter.Value = creditCardTransDHO.City;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.City.Length;
					break;
				case CreditCardTransProperty.ProvState:
					parameter.Value = creditCardTransDHO.ProvState;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.ProvState.Length;
					break;
				case CreditCardTransProperty.PostalZip:
					parameter.Value = creditCardTransDHO.PostalZip;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.PostalZip.Length;
					break;
				case CreditCardTransProperty.Country:
					parameter.Value = creditCardTransDHO.Country;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.Country.Length;
					break;
				case CreditCardTransProperty.Comment:
					parameter.Value = creditCardTransDHO.Comment;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.Comment.Length;
					break;
				case CreditCardTransProperty.Email:
					parameter.Value = creditCardTransDHO.Email;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.Email.Length;
					break;
				case CreditCardTransProperty.CreditCardNum:
					parameter.Value = creditCardTransDHO.CreditCardNum;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.CreditCardNum.Length;
					break;
				case CreditCardTransProperty.AuthCode:
					parameter.Value = creditCardTransDHO.AuthCode;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.AuthCode.Length;
					break;
				case CreditCardTransProperty.RefNum:
					parameter.Value = creditCardTransDHO.RefNum;
					parameter.DbType = DbType.String;
					parameter.Size = creditCardTransDHO.RefNum.Length;
					break;
				default:
					// Thrown for any property value that no case above handles.
					throw new InvalidCastException("Unknown property given.");
			}

			// Set once after the switch so every case gets the same caller-supplied name before
			// the parameter joins the command.
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}

		/// <summary>
		/// The key type for this query is CreditCardTransKey.
		/// </summary>
		/// <param name="key">The search key to use with the search.</param>
		/// <returns>An array of the column names used to search with.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keyNames = null;
			// A null key also fails this test, so it reaches the error branch below.
			if (key is KeyInfo<CreditCardTransKey>)
			{
				// Returned in the same order as PrimaryKeyColumnNames, id then type.
				keyNames = new string[]
				{
					"lSPSTrId",
					"lSPSTrType"
				};
			}
			else
			{
				// Logged before the throw so the bad key type is recorded even if the exception is
				// caught.
				Log.Error(LogCategory.Console, "Bad key type given for CreditCardTrans");
				throw new System.ArgumentException("Unknown key type", "key");
			}

			return keyNames;
		}

		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, 
			EntityDHO baseDHO, ref int currentColumn)
		{
			// The base fills its own columns first and advances currentColumn past them by ref, so
			// the reads below start right after the base columns.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// These 17 reads must follow the group-0 select list exactly; if the base used
					// no columns, currentColumn goes from 0 to 17.
					creditCardTransDHO.SPSTransId = GetInt32(record, currentColumn++, 0);
					creditCardTransDHO.SPSTransType = GetInt32(record, currentColumn++, 0);
					creditCardTransDHO.Source = GetString(record, currentColumn++, string.Empty);
					// The date has no fallback value, unlike the strings, which default to
					// string.Empty, and the numbers, which default to 0.
					creditCardTransDHO.SPSTrDate = GetNullableDateTime(record, currentColumn++);
					creditCardTransDHO.Amount = GetDouble(record, currentColumn++, 0);
					creditCardTransDHO.Name = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.Address1 = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.Address2 = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.City = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.ProvState = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.PostalZip = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.Country = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.Comment = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.Email = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.CreditCardNum = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.AuthCode = GetString(record, currentColumn++, string.Empty);
					creditCardTransDHO.RefNum = GetString(record, currentColumn++, string.Empty);
					// Set after every property assignment so the freshly loaded object ends in the
					// unchanged state.
					baseDHO.IsUnchanged = true;
					break;
				default:
					// Only group 0 has a column layout; any other group stops the load.
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base list is followed by ", " only when it is non-empty, so base "" gives
			// "lSPSTrId, ..." and base "x" gives "x, lSPSTrId, ...".
			string fields = base.SelectFieldsForGroup(groupNumber);
			if (fields != null && fields.Length > 0)
			{
				fields += ", ";
			}
			switch (groupNumber)
			{
				case 0:
					// The verbatim string carries a line break and spaces into the select list,
					// which the SQL parser treats as ordinary whitespace.
					fields += 
@"lSPSTrId, lSPSTrType, sSource, dtTrDate, dAmount, sName, sAddress1, sAddress2, sCity, sProvState, sPostalZip, 
                        sCountry, sComment, sEmail, sCCNum, sAuthCode, sRefNum";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return fields;
		}

		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The separator goes into both builders together, keyed on columnNames, so the column
			// list and the placeholder list stay the same length.
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// Each ?-name below is one that AddInsertCommandParametersForDHO binds, in the same
			// column order.
			columnNames.Append("lSPSTrId, lSPSTrType, sSource, dtTrDate, dAmount, sName, sAddress1, sAddress2, sCity, sProvState, sPostalZip, sCountry, sComment, sEmail, sCCNum, sAuthCode, sRefNum");
			paramStr.Append("?lSPSTrId, ?lSPSTrType, ?sSource, ?dtTrDate, ?dAmount, ?sName, ?sAddress1, ?sAddress2, ?sCity, ?sProvState, ?sPostalZip, ?sCountry, ?sComment, ?sEmail, ?sCCNum, ?sAuthCode, ?sRefNum");
		}

		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,	IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters come first, matching the base columns that GetInsertColumns put
			// ahead of this table's columns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO)baseDHO;
			AddParameter(command, isReusingCmd, "?lSPSTrId", DbType.Int32, creditCardTransDHO.SPSTransId);
			AddParameter(command, isReusingCmd, "?lSPSTrType", DbType.Int32, creditCardTransDHO.SPSTransType);
			AddParameter(command, isReusingCmd, "?sSource", DbType.String, creditCardTransDHO.Source);
			// SPSTrDate is passed as it stands, including when the nullable date holds no value.
			AddParameter(command, isReusingCmd, "?dtTrDate", DbType.DateTime, creditCardTransDHO.SPSTrDate);
			AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, creditCardTransDHO.Amount);
			AddParameter(command, isReusingCmd, "?sName", DbType.String, creditCardTransDHO.Name);
			AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, creditCardTransDHO.Address1);
			AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, creditCardTransDHO.Address2);
			AddParameter(command, isReusingCmd, "?sCity", DbType.String, creditCardTransDHO.City);
			AddParameter(command, isReusingCmd, "?sProvState", DbType.String, creditCardTransDHO.ProvState);
			AddParameter(command, isReusingCmd, "?sPostalZip", DbType.String, creditCardTransDHO.PostalZip);
			AddParameter(command, isReusingCmd, "?sCountry", DbType.String, creditCardTransDHO.Country);
			AddParameter(command, isReusingCmd, "?sComment", DbType.String, creditCardTransDHO.Comment);
			AddParameter(command, isReusingCmd, "?sEmail", DbType.String, creditCardTransDHO.Email);
			AddParameter(command, isReusingCmd, "?sCCNum", DbType.String, creditCardTransDHO.CreditCardNum);
			AddParameter(command, isReusingCmd, "?sAuthCode", DbType.String, creditCardTransDHO.AuthCode);
			AddParameter(command, isReusingCmd, "?sRefNum", DbType.String, creditCardTransDHO.RefNum);
		}

		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base SET parameters are added before this table's, in the same order
			// GetUpdateColumnsForGroup builds its clause.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// The key columns are written too, but they take the same DHO values bound to
					// the WHERE parameters, so a row keeps its key.
					AddParameter(command, isReusingCmd, "?lSPSTrId", DbType.Int32, creditCardTransDHO.SPSTransId);
					AddParameter(command, isReusingCmd, "?lSPSTrType", DbType.Int32, creditCardTransDHO.SPSTransType);
					AddParameter(command, isReusingCmd, "?sSource", DbType.String, creditCardTransDHO.Source);
					AddParameter(command, isReusingCmd, "?dtTrDate", DbType.DateTime, creditCardTransDHO.SPSTrDate);
					AddParameter(command, isReusingCmd, "?dAmount", DbType.Double, creditCardTransDHO.Amount);
					AddParameter(command, isReusingCmd, "?sName", DbType.String, creditCardTransDHO.Name);
					AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, creditCardTransDHO.Address1);
					AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, creditCardTransDHO.Address2);
					AddParameter(command, isReusingCmd, "?sCity", DbType.String, creditCardTransDHO.City);
					AddParameter(command, isReusingCmd, "?sProvState", DbType.String, creditCardTransDHO.ProvState);
					AddParameter(command, isReusingCmd, "?sPostalZip", DbType.String, creditCardTransDHO.PostalZip);
					AddParameter(command, isReusingCmd, "?sCountry", DbType.String, creditCardTransDHO.Country);
					AddParameter(command, isReusingCmd, "?sComment", DbType.String, creditCardTransDHO.Comment);
					AddParameter(command, isReusingCmd, "?sEmail", DbType.String, creditCardTransDHO.Email);
					AddParameter(command, isReusingCmd, "?sCCNum", DbType.String, creditCardTransDHO.CreditCardNum);
					AddParameter(command, isReusingCmd, "?sAuthCode", DbType.String, creditCardTransDHO.AuthCode);
					AddParameter(command, isReusingCmd, "?sRefNum", DbType.String, creditCardTransDHO.RefNum);
					break;
				default:
					// Mirrors GetUpdateColumnsForGroup, which also accepts only group 0.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO)baseDHO;
			// The "Wh" prefix keeps these names apart from ?lSPSTrId and ?lSPSTrType in the SET
			// clause, so both sets can sit in one command.
			AddParameter(command, isReusingCmd, "?WhlSPSTrId", DbType.Int32, creditCardTransDHO.SPSTransId);
			AddParameter(command, isReusingCmd, "?WhlSPSTrType", DbType.Int32, creditCardTransDHO.SPSTransType);
		}

		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// Same joining rule as SelectFieldsForGroup: ", " is added only after a non-empty base
			// clause.
			string setClause = base.GetUpdateColumnsForGroup(groupNumber);
			if (setClause != null && setClause.Length > 0)
			{
				setClause += ", ";
			}
			switch (groupNumber)
			{
				case 0:
					// Every ?-name here has a matching parameter from
					// AddUpdateCommandParametersForDHO.
					setClause += "lSPSTrId = ?lSPSTrId, lSPSTrType = ?lSPSTrType, sSource = ?sSource, dtTrDate = ?dtTrDate, dAmount = ?dAmount, sName = ?sName, sAddress1 = ?sAddress1, sAddress2 = ?sAddress2, sCity = ?sCity, sProvState = ?sProvState, sPostalZip = ?sPostalZip, sCountry = ?sCountry, sComment = ?sComment, sEmail = ?sEmail, sCCNum = ?sCCNum, sAuthCode = ?sAuthCode, sRefNum = ?sRefNum";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			return setClause;
		}

		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			// Uses the ?Wh names that AddUpdateWhereParametersForDHO binds.
			string tableWhereClause = "lSPSTrId = ?WhlSPSTrId AND lSPSTrType = ?WhlSPSTrType";

			// With no base condition the table condition stands alone.
			if (whereClause == null || whereClause.Length == 0)
			{
				whereClause = tableWhereClause;
			}
			else
			{
				// Both parts are wrapped in parentheses so an OR inside the base condition cannot
				// bind to the key test; base "a OR b" gives "(a OR b) AND (lSPSTrId = ?WhlSPSTrId
				// AND lSPSTrType = ?WhlSPSTrType)".
				whereClause = string.Format("({0}) AND ({1})", whereClause, tableWhereClause);
			}

			return whereClause;

		}
	} // end class
} // end namespace
