/*
 * Maps rows of the tRCAdjL table to RcEntryInvtAdjLineDHO objects and back. It supplies the
 * table-specific pieces (column lists, parameter bindings, key columns and the WHERE clause) that
 * the SimplyDLO/EntityDLO base class uses to build its SQL. Reads pair SelectFieldsForGroup, which
 * names the columns, with FillDHOFromReader, which consumes them in that order through a shared
 * column cursor. Writes pair the column and placeholder strings from GetInsertColumns or
 * GetUpdateColumnsForGroup with parameters of the same ?-prefixed names. Only the
 * FullGroups.RcEntryInvtAdjLine group is accepted by the group-based methods, and callers reach
 * the one shared object through Instance.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess {
	
	#region RcEntryInvtAdjLineDLO Class (1 of 2)
	
	/// <summary>
	///	Data Logic Object class for RC Entry Invt Adj Lines.
	/// </summary>
	public class RcEntryInvtAdjLineDLO : SimplyDLO {
		#region RcEntryInvtAdjLineDLO (Private or Protected)
		
		/// <summary>
		/// Backing field for Instance; null until the first access creates the shared object.
		/// </summary>
		private static RcEntryInvtAdjLineDLO s_DLO;	// Instance
		
		
		/// <summary>
		///	Constructor.
		/// </summary>	
		protected RcEntryInvtAdjLineDLO()
			: base() {}
		
		
		#endregion	// RcEntryInvtAdjLineDLO (Private or Protected)
		#region Properties
		
		
		/// <summary>
		///	Table Name from which data is accessed by RcEntryInvtAdjLineDLO.
		/// </summary>
		public override string TableName {
			// DeleteForParent also inserts this name, quoted in backticks, into its DELETE text.
			get { return "tRCAdjL"; }
		}
		
		
		/// <summary>
		///	Comma separated list of the name of the primary key column(s).
		/// </summary>
		public override string PrimaryKeyColumnNames {
			// Composite key made of the adjustment id and the line number; GetKeyFromReader and
			// LookupKeyColumnNames use the same two columns in the same order.
			get { return "lRCAdjId, nLineNum"; }
		}
		
		
		/// <summary>
		///	Comma separated list of the name of the column(s) which contains the revision stamp for the row(s).
		/// </summary>
		public override string RevisionColumnNames {
			get { return ""; }
		}
		
		
		/// <summary>
		///	Creates a new instance of the DHO supported by this DLO.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO() {
			// Returns a freshly constructed DHO with no fields preset; values come later from
			// FillDHOFromReader or from the caller.
			RcEntryInvtAdjLineDHO dho = new RcEntryInvtAdjLineDHO();
			
			return dho;
		}
		
		
		/// <summary>
		///	Creates a KeyInfo object to hold the key from natural key fields of the current record in the data reader.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase GetKeyFromReader(System.Data.IDataRecord reader) {
			// Reads the key by fixed position, so the reader's columns 0 and 1 must be the
			// adjustment id and the line number; the last argument is the fallback value, here 0.
			System.Int32 key1 = EntityDLO.GetInt32(reader, 0, 0);
			System.Int16 key2 = EntityDLO.GetInt16(reader, 1, 0);

			// Builds the same RCAdjLKey type that LookupKeyColumnNames accepts and that the
			// project data source builds when it fetches the children of a line.
			KeyInfoWrapper.RCAdjLKey key = new KeyInfoWrapper.RCAdjLKey(key1, key2);
			return new KeyInfo<KeyInfoWrapper.RCAdjLKey>(key);
		}
		
		
		/// <summary>
		///	Gets the full (SQL) column name from the enum.
		/// </summary>
		protected override string ColumnNameFromEnum(System.Enum value) {
			// Stays null for any property without a case below; unlike AppendValueParameter, this
			// method returns null in that case instead of throwing.
			string columnName = null;
			
			// An enum value of another type fails at this cast with an InvalidCastException before
			// the switch runs.
			Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty propertyValue = (Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty)value;
			
			switch(propertyValue) {
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.RCAdjId:
					columnName = "lRCAdjId"; break;
				// Lines store their line number in nLineNum; the child project collection filters
				// on nLineNumAc instead.
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.LineNum:
					columnName = "nLineNum"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.InventId:
					columnName = "lInventId"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.Quantity:
					columnName = "dQuantity"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.AcctId:
					columnName = "lAcctId"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.Amt:
					columnName = "dAmt"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.AcctInteg:
					columnName = "bAcctInteg"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.CalcAmt:
					columnName = "bCalcAmt"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.UnitDef:
					columnName = "bUnitDef"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.UnitType:
					columnName = "nUnitType"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.UnitRel:
					columnName = "dfUnitRel"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.Unit:
					columnName = "sUnit"; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.AcctDptId:
					columnName = "lAcctDptId"; break;
			}
			
			return columnName;
		}
		
		
		/// <summary>
		///	Appends a new DbParamter to a SQL command from a PropertySortOrder and returns the parameter.
		/// </summary>
		protected override System.Data.IDbDataParameter AppendValueParameter(System.Data.IDbCommand command, string parameterName, Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho) {
			// The cast throws if the base passes a DHO of any other type.
			RcEntryInvtAdjLineDHO typedDHO = (RcEntryInvtAdjLineDHO)dho;
			
			// The parameter comes from the command itself, so it is of the provider's own
			// parameter type.
			System.Data.IDbDataParameter parameter = command.CreateParameter();
			
			Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty propertyValue = (Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty)sortOrder.Property;
			
			// Each case sets both the value and the DbType; the three boolean flags are sent as
			// Byte, matching the GetBooleanByte reads in FillDHOFromReader.
			switch(propertyValue) {
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.RCAdjId:
					parameter.Value = typedDHO.RCAdjId;
					parameter.DbType = System.Data.DbType.Int32; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.LineNum:
					parameter.Value = typedDHO.LineNum;
					parameter.DbType = System.Data.DbType.Int16; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.InventId:
					parameter.Value = typedDHO.InventId;
					parameter.DbType = System.Data.DbType.Int32; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.Quantity:
					parameter.Value = typedDHO.Quantity;
					parameter.DbType = System.Data.DbType.Double; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.AcctId:
					parameter.Value = typedDHO.AcctId;
					parameter.DbType = System.Data.DbType.Int32; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.Amt:
					parameter.Value = typedDHO.Amt;
					parameter.DbType = System.Data.DbType.Double; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.AcctInteg:
					parameter.Value = typedDHO.AcctInteg;
					parameter.DbType = System.Data.DbType.Byte; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.CalcAmt:
					parameter.Value = typedDHO.CalcAmt;
					parameter.DbType = System.Data.DbType.Byte; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.UnitDef:
					parameter.Value = typedDHO.UnitDef;
					parameter.DbType = System.Data.DbType.Byte; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.UnitType:
					parameter.Value = typedDHO.UnitType;
					parameter.DbType = System.Data.DbType.Int16; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.UnitRel:
					parameter.Value = typedDHO.UnitRel;
					parameter.DbType = System.Data.DbType.Double; break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.Unit:
					parameter.Value = typedDHO.Unit;
					parameter.DbType = System.Data.DbType.String;
					// Size follows the current string length, so a unit of "EA" gives a parameter
					// Size of 2.
					parameter.Size = typedDHO.Unit.Length;
					break;
				case Sage.Simply.DataTypes.PropertyEnums.RcEntryInvtAdjLineProperty.AcctDptId:
					parameter.Value = typedDHO.AcctDptId;
					parameter.DbType = System.Data.DbType.Int32; break;
				// Any property without a case throws here, so nothing is added to the command.
				default:
					throw new System.InvalidCastException("Unknown property given.");
			}
			// The name is assigned only after the switch succeeds, and the parameter is then added
			// to the command and also returned to the caller.
			parameter.ParameterName = parameterName;
	
			command.Parameters.Add(parameter);
			
			return parameter;
		}
		
		
		/// <summary>
		///	Returns a list of key column names for the key to use in the given sort.
		/// </summary>
		protected override string[] LookupKeyColumnNames(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase key) {	
			string[] columns = null;
			// The as-cast yields null for any other key type, which sends control to the error
			// branch instead of returning columns.
			KeyInfo<KeyInfoWrapper.RCAdjLKey> typedKey = key as KeyInfo<KeyInfoWrapper.RCAdjLKey>;
			if (typedKey != null) {
				columns = new string[2] {
					"lRCAdjId",
					"nLineNum"
				};
			}
			else {
				// The bad key is logged under the Database category before the ArgumentException,
				// which names the "key" argument, is thrown.
				Log.Error(LogCategory.Database, "Bad key type given for RcEntryInvtAdjLine");
				throw new System.ArgumentException("Unknown key type", "key");
			}
			
			return columns;
		}
		
		
		/// <summary>
		///	Fills a DHO instance from the natural set of fields of the current record in the data reader.
		/// </summary>
		protected override void FillDHOFromReader(Int32 groupNumber, System.Data.IDataRecord record, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, ref int currentColumn) {
			// The base fills its own fields first and may advance currentColumn; the reads below
			// continue from wherever it stops.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			
			RcEntryInvtAdjLineDHO typedDHO = (RcEntryInvtAdjLineDHO)baseDHO;
			
			// The thirteen reads must keep exactly the column order of the string in
			// SelectFieldsForGroup; swapping either one shifts every later value into the wrong
			// property.
			switch(groupNumber) {
				case (int)Sage.Simply.DataTypes.GroupEnums.FullGroups.RcEntryInvtAdjLine :
					typedDHO.RCAdjId = EntityDLO.GetInt32(record, currentColumn++, 0);
					typedDHO.LineNum = EntityDLO.GetInt16(record, currentColumn++, 0);
					typedDHO.InventId = EntityDLO.GetInt32(record, currentColumn++, 0);
					typedDHO.Quantity = EntityDLO.GetDouble(record, currentColumn++, (double)0);
					typedDHO.AcctId = EntityDLO.GetInt32(record, currentColumn++, 0);
					typedDHO.Amt = EntityDLO.GetDouble(record, currentColumn++, (double)0);
					typedDHO.AcctInteg = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					typedDHO.CalcAmt = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					typedDHO.UnitDef = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					typedDHO.UnitType = EntityDLO.GetInt16(record, currentColumn++, 0);
					// Unlike the other numeric reads, a missing unit relationship falls back to 1
					// rather than 0.
					typedDHO.UnitRel = EntityDLO.GetDouble(record, currentColumn++, (double)1);
					typedDHO.Unit = EntityDLO.GetString(record, currentColumn++, string.Empty);
					typedDHO.AcctDptId = EntityDLO.GetInt32(record, currentColumn++, 0);
					
					// Set after all the property assignments so that the freshly loaded record
					// starts out flagged as unchanged.
					typedDHO.IsUnchanged = true;
					break;
					
				default :
					// Any group other than the full line group is rejected, matching the other
					// group-based methods in this class.
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		
		
		/// <summary>
		///	Returns a SQL fragment for natural column names of a group to be used in a SELECT statement. Prepends a comma and space when appropriate.
		/// </summary>
		protected override string SelectFieldsForGroup(Int32 groupNumber) {
			// The separator is added only when the base returned text, giving either "lRCAdjId,
			// ..." alone or "<base fields>, lRCAdjId, ...".
			string sqlFields = base.SelectFieldsForGroup(groupNumber);
			if (sqlFields != null && sqlFields.Length > 0)
				sqlFields += ", ";
			
			switch(groupNumber) {
				case (int)Sage.Simply.DataTypes.GroupEnums.FullGroups.RcEntryInvtAdjLine:
					// The embedded line break and spaces act only as whitespace inside the SQL
					// column list.
					sqlFields += "lRCAdjId, nLineNum, lInventId, dQuantity, lAcctId, dAmt, bAcctInteg, bCalcAmt, bUnitDef, nUnitType, dfUnitRel, \r\n                        sUnit, lAcctDptId";
					break;
				default :
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			
			return sqlFields;
		}
		
		
		/// <summary>
		///	Returns a string of column names and a string of parameters for an insert SQL statement.
		/// </summary>
		protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr) {
			// Both builders get ", " together only when the base already wrote columns, so the
			// column list and the placeholder list stay aligned.
			base.GetInsertColumns(columnNames, paramStr);
			
			if (columnNames.Length > 0) {
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// The thirteen columns and the thirteen placeholders on the next line must keep the
			// same order and count, and each placeholder needs a parameter of the same name from
			// AddInsertCommandParametersForDHO.
			columnNames.Append("lRCAdjId, nLineNum, lInventId, dQuantity, lAcctId, dAmt, bAcctInteg, bCalcAmt, bUnitDef, nUnitType, dfUnitRel, sUnit, lAcctDptId");
			paramStr.Append("?lRCAdjId, ?nLineNum, ?lInventId, ?dQuantity, ?lAcctId, ?dAmt, ?bAcctInteg, ?bCalcAmt, ?bUnitDef, ?nUnitType, ?dfUnitRel, ?sUnit, ?lAcctDptId");
		}
		
		
		/// <summary>
		///	Adds the command parameters required for an insert statement from a DHO.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd) {
			// The base parameters go first, matching the base columns written first by
			// GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			
			RcEntryInvtAdjLineDHO typedDHO = (RcEntryInvtAdjLineDHO)baseDHO;

			// isReusingCmd is passed unchanged to AddParameter for each of the thirteen values.
			EntityDLO.AddParameter(command, isReusingCmd, "?lRCAdjId", System.Data.DbType.Int32, typedDHO.RCAdjId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", System.Data.DbType.Int16, typedDHO.LineNum);
			EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", System.Data.DbType.Int32, typedDHO.InventId);
			EntityDLO.AddParameter(command, isReusingCmd, "?dQuantity", System.Data.DbType.Double, typedDHO.Quantity);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", System.Data.DbType.Int32, typedDHO.AcctId);
			EntityDLO.AddParameter(command, isReusingCmd, "?dAmt", System.Data.DbType.Double, typedDHO.Amt);
			EntityDLO.AddParameter(command, isReusingCmd, "?bAcctInteg", System.Data.DbType.Byte, typedDHO.AcctInteg);
			EntityDLO.AddParameter(command, isReusingCmd, "?bCalcAmt", System.Data.DbType.Byte, typedDHO.CalcAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?bUnitDef", System.Data.DbType.Byte, typedDHO.UnitDef);
			EntityDLO.AddParameter(command, isReusingCmd, "?nUnitType", System.Data.DbType.Int16, typedDHO.UnitType);
			EntityDLO.AddParameter(command, isReusingCmd, "?dfUnitRel", System.Data.DbType.Double, typedDHO.UnitRel);
			// Unlike AppendValueParameter, the unit string is bound here without an explicit Size.
			EntityDLO.AddParameter(command, isReusingCmd, "?sUnit", System.Data.DbType.String, typedDHO.Unit);
			EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", System.Data.DbType.Int32, typedDHO.AcctDptId);
		}
		
		
		/// <summary>
		///	Adds the command parameters required for an update statement from a DHO and GroupNumber.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(Int32 groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd) {
			// The base parameters are added first, matching the order in which
			// GetUpdateColumnsForGroup builds its SET text.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			RcEntryInvtAdjLineDHO typedDHO = (RcEntryInvtAdjLineDHO)baseDHO;

			// The SET parameters include both key columns, so an update writes lRCAdjId and
			// nLineNum back from the DHO along with the other fields.
			switch(groupNumber) {
				case (int)Sage.Simply.DataTypes.GroupEnums.FullGroups.RcEntryInvtAdjLine :
					EntityDLO.AddParameter(command, isReusingCmd, "?lRCAdjId", System.Data.DbType.Int32, typedDHO.RCAdjId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nLineNum", System.Data.DbType.Int16, typedDHO.LineNum);
					EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", System.Data.DbType.Int32, typedDHO.InventId);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQuantity", System.Data.DbType.Double, typedDHO.Quantity);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", System.Data.DbType.Int32, typedDHO.AcctId);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAmt", System.Data.DbType.Double, typedDHO.Amt);
					EntityDLO.AddParameter(command, isReusingCmd, "?bAcctInteg", System.Data.DbType.Byte, typedDHO.AcctInteg);
					EntityDLO.AddParameter(command, isReusingCmd, "?bCalcAmt", System.Data.DbType.Byte, typedDHO.CalcAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUnitDef", System.Data.DbType.Byte, typedDHO.UnitDef);
					EntityDLO.AddParameter(command, isReusingCmd, "?nUnitType", System.Data.DbType.Int16, typedDHO.UnitType);
					EntityDLO.AddParameter(command, isReusingCmd, "?dfUnitRel", System.Data.DbType.Double, typedDHO.UnitRel);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUnit", System.Data.DbType.String, typedDHO.Unit);
					EntityDLO.AddParameter(command, isReusingCmd, "?lAcctDptId", System.Data.DbType.Int32, typedDHO.AcctDptId);
					break;
				default :
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}
		
		
		/// <summary>
		///	Adds the command parameters required for the where clause of an update statement from a DHO and GroupNumber.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(Int32 groupNumber, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd) {
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			
			RcEntryInvtAdjLineDHO typedDHO = (RcEntryInvtAdjLineDHO)baseDHO;

			// The Wh-prefixed names keep the WHERE parameters apart from the SET parameters on the
			// same columns; both are bound from the DHO's current values, and they are added for
			// every group number.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlRCAdjId", System.Data.DbType.Int32, typedDHO.RCAdjId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNum", System.Data.DbType.Int16, typedDHO.LineNum);
		}
		
		
		/// <summary>
		///	Returns the full set of update columns for the UPDATE statement of the passed groupNumber.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(Int32 groupNumber) {
			// Same separator rule as SelectFieldsForGroup: ", " is added only after a non-empty
			// base fragment.
			string sqlFields = base.GetUpdateColumnsForGroup(groupNumber);
			if (sqlFields != null && sqlFields.Length > 0)
				sqlFields += ", ";
			
			switch(groupNumber) {
				case (int)Sage.Simply.DataTypes.GroupEnums.FullGroups.RcEntryInvtAdjLine:
					// Each placeholder here matches a parameter from
					// AddUpdateCommandParametersForDHO for the same group.
					sqlFields += "lRCAdjId = ?lRCAdjId, nLineNum = ?nLineNum, lInventId = ?lInventId, dQuantity = ?dQuantity, lAcctId = ?lAcctId, dAmt = ?dAmt, bAcctInteg = ?bAcctInteg, bCalcAmt = ?bCalcAmt, bUnitDef = ?bUnitDef, nUnitType = ?nUnitType, dfUnitRel = ?dfUnitRel, sUnit = ?sUnit, lAcctDptId = ?lAcctDptId";
					break;
					
				default :
					throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));

			}
			
			return sqlFields;
		}
		
		
		/// <summary>
		///	Returns a SQL where clause fragment to select by primary key columns.
		/// </summary>
		protected override string GetWhereClause() {
			// Base conditions, if any, are combined with the key condition.
			string clause = base.GetWhereClause();
			string keyClause = "lRCAdjId = ?WhlRCAdjId AND nLineNum = ?WhnLineNum";
			
			// With no base clause the result is the key condition alone; otherwise it becomes
			// "(<base>) AND (lRCAdjId = ?WhlRCAdjId AND nLineNum = ?WhnLineNum)".
			if (clause == null || clause.Length <= 0)
				clause = keyClause;
			else
				clause = string.Format("({0}) AND ({1})", clause, keyClause);
			
			return clause;
		}
		
		#endregion
		#region Methods
		
		
		/// <summary>
		///	Copies the parent key values from the parent DHO into a child DHO.
		/// </summary>
		public override void ResolveParentRelationships(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO parent, Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO child) {
			//	RcEntryInvtAdjLineDHO's parent is RcEntryInvtAdjDHO
			//		Any relationship code will be placed in the if block
			RcEntryInvtAdjLineDHO typedChild = (RcEntryInvtAdjLineDHO)child;
			// Only an RcEntryInvtAdjDHO parent is handled here; every other parent type goes to
			// the base implementation.
			if (parent is RcEntryInvtAdjDHO) {
				RcEntryInvtAdjDHO typedParent = (RcEntryInvtAdjDHO)parent;
				// Only the adjustment id is copied from the parent's ID; the child's LineNum is
				// left as it was.
				typedChild.RCAdjId = typedParent.ID;
			}
			else {
				base.ResolveParentRelationships(parent, child);
			}
		}
		
		
		/// <summary>
		///	Deletes all children for the provided RcEntryInvtAdjDHO.
		/// </summary>
		/// <param name="parentDHO">Parent RcEntryInvtAdjDHO.</param>
		public int DeleteForParent(RcEntryInvtAdjDHO parentDHO, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation) {
			// Both the debug level and the category are checked first, so parentDHO.Key is
			// formatted only when this message will actually be written.
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
				Log.DebugFormat(LogCategory.Database,"Deleting rcEntryInvtAdjLines for RcEntryInvtAdj = {0}",
					parentDHO.Key.ToString());
			
			int affected = 0;
			
			// The command comes from the caller's operation context and is disposed in the finally
			// block even when execution throws.
			System.Data.IDbCommand command = dbOperation.CreateCommand();
			try {
				command.CommandType = System.Data.CommandType.Text;
				
				int id = parentDHO.ID;
				// The parent id is bound as a parameter rather than placed into the SQL text.
				Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, false, "?RCAdjId", System.Data.DbType.Int32, id);
	
				// The filter uses only lRCAdjId, so every line of the adjustment is deleted
				// whatever its line number.
				command.CommandText = string.Format("DELETE FROM `{0}` WHERE lRCAdjId=?RCAdjId", TableName);
			
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DatabaseCommand))
					Log.DebugFormat(LogCategory.DatabaseCommand,"Deleting rcEntryInvtAdjLines: {0}", Helpers.DumpCommandAndParameters(command));
			
				// The row count comes from ExecuteNonQuery; an adjustment with three lines returns
				// 3, and one with no lines returns 0.
				affected = command.ExecuteNonQuery();
			}
			finally {
				if (command != null) {
					command.Dispose();
				}
			}
			
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
				Log.DebugFormat(LogCategory.Database,"Deleted {0} rcEntryInvtAdjLines.", affected.ToString());
			
			return affected;
		}
		#endregion
		#region Properties
		
		
		/// <summary>
		///	Instance of the RcEntryInvtAdjLineDLO.
		/// </summary>
		public static RcEntryInvtAdjLineDLO Instance {
			// Created lazily on the first call; later calls return the same object, and the
			// protected constructor leaves this property as the way outside callers obtain one.
			get {
				if (s_DLO == null)
					s_DLO = new RcEntryInvtAdjLineDLO();
				return s_DLO;
			}
		}
		
		#endregion
	}
	#endregion	// RcEntryInvtAdjLineDLO Class (1 of 2)
}
