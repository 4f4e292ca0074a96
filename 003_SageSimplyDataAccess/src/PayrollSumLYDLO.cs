/*
 * Maps employee rows of the tPySLY table to PayrollSumLYDHO objects and back, supplying the
 * SimplyDLO framework with table metadata, column lists and parameter bindings. Reads rely on
 * SelectFieldsForGroup and FillDHOFromReader agreeing on one column order, with a shared ref
 * cursor carrying the position past any base-class columns. Inserts and updates pair SQL text from
 * GetInsertColumns, GetUpdateColumnsForGroup and GetWhereClause with values bound by the
 * Add...ParametersForDHO methods, matched by their "?" names. Updates match the row on employee id
 * and on the audit stamp values held in PrevAuditStamp, so a row whose stamp columns have since
 * changed is not updated. Only group 0 is supported; every group-based method throws for any other
 * group. Callers reach the class through the Instance singleton.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess { 
	/// <summary>
	/// Data layer object for the per-employee payroll summary table; it keeps no per-row state, so
	/// the single shared instance serves every read and write.
	/// </summary>
	public class PayrollSumLYDLO : SimplyDLO
	{

		#region [organizational data] 

		/// <summary>
		/// Protected so outside code cannot construct it and must go through Instance.
		/// </summary>
		protected PayrollSumLYDLO() { }

		/// <summary>
		/// Holds the one instance, created on the first read of Instance and returned on every read
		/// after that.
		/// </summary>
		private static PayrollSumLYDLO       s_DLO;

		#endregion

		#region [public properties]

		/// <summary>
		/// Reports that rows carry the four audit stamp columns named in RevisionColumnNames, which
		/// GetWhereClause and the parameter methods bind on every write.
		/// </summary>
		public override bool HasAuditStamp
		{
			get { return true; }
			}

		public override string TableName
		{
			get { return "tPySLY"; }
		}

		/// <summary>
		/// Single key column; LookupKeyColumnNames returns the same name and GetKeyFromReader reads
		/// it as an Int32.
		/// </summary>
		public override string  PrimaryKeyColumnNames
		{
			get { return "lEmpId"; }
		}

		/// <summary>
		/// The audit stamp columns, in the same order they close the select, insert and update
		/// column lists.
		/// </summary>
		public override string	RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		#endregion
		#region [public methods] 

		/// <summary>
		/// The DHO type produced here is the one every other method casts baseDHO or dho to, so
		/// returning a different type would make those casts throw InvalidCastException.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new PayrollSumLYDHO();
		}

		/// <summary>
		/// Takes the key from column 0 of the record, so the reader passed in must have lEmpId as
		/// its first column; the int is wrapped in the same KeyInfo&lt;int&gt; type that
		/// LookupKeyColumnNames accepts.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int     intKey = GetInt32(reader, 0);
			return  new KeyInfo<int>(intKey);
		}

		#endregion

		#region [protected SimplyDLO overrides]

		/// <summary>
		/// Translates a property enum value into its column name with a switch; a value that no
		/// case matches leaves columnName at null rather than throwing.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string           columnName = null;
			PayrollSumLYProperty  enumValue  = (PayrollSumLYProperty)value;

			switch (enumValue)
			{
				
				case PayrollSumLYProperty.EmpId:
					columnName = "lEmpId";
					break;
				
				case PayrollSumLYProperty.EIEarn:
					columnName = "dEIEarn";
					break;
				
				case PayrollSumLYProperty.QTipSales:
					columnName = "dQTSales";
					break;
				
				case PayrollSumLYProperty.QTipFromSales:
					columnName = "dQTFrSales";
					break;
				
				case PayrollSumLYProperty.QTipOther:
					columnName = "dQTOther";
					break;
				
				case PayrollSumLYProperty.QTipAlloc:
					columnName = "dQTAlloc";
					break;
				
				case PayrollSumLYProperty.QTipFederalTaxTip:
					columnName = "dQTFTaxTip";
					break;
				
				case PayrollSumLYProperty.QTipTaxTip:
					columnName = "dQTTaxTip";
					break;
				
				case PayrollSumLYProperty.EmpEntDayAYtd:
					columnName = "dAcrDayA";
					break;
				
				case PayrollSumLYProperty.EmpEntDayBYtd:
					columnName = "dAcrDayB";
					break;
				
				case PayrollSumLYProperty.EmpEntDayCYtd:
					columnName = "dAcrDayC";
					break;
				
				case PayrollSumLYProperty.EmpEntDayDYtd:
					columnName = "dAcrDayD";
					break;
				
				case PayrollSumLYProperty.EmpEntDayEYtd:
					columnName = "dAcrDayE";
					break;
				
				case PayrollSumLYProperty.UserDefinedExpAYtd:
					columnName = "dUDExpA";
					break;
				
				case PayrollSumLYProperty.UserDefinedExpBYtd:
					columnName = "dUDExpB";
					break;
				
				case PayrollSumLYProperty.UserDefinedExpCYtd:
					columnName = "dUDExpC";
					break;
				
				case PayrollSumLYProperty.UserDefinedExpDYtd:
					columnName = "dUDExpD";
					break;
				
				case PayrollSumLYProperty.UserDefinedExpEYtd:
					columnName = "dUDExpE";
					break;
				
				case PayrollSumLYProperty.ExtraTaxYTD:
					columnName = "dExtTax";
					break;
				
				case PayrollSumLYProperty.PenAdj:
					columnName = "fPenAdj";
					break;
				
				case PayrollSumLYProperty.PensionEarn:
					columnName = "dPenEarn";
					break;
				
				case PayrollSumLYProperty.RPPRegNo:
					columnName = "sRPPRegNo";
					break;
				
				case PayrollSumLYProperty.EmpCode:
					columnName = "sEmpCode";
					break;
				
				case PayrollSumLYProperty.QPipEarn:
					columnName = "dQpipEarn";
					break;
				
				case PayrollSumLYProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;
				
				case PayrollSumLYProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;
				
				case PayrollSumLYProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;
				
				case PayrollSumLYProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
				
			}

			// Null for any value without a case, unlike AppendValueParameter, which throws for
			// unmapped properties.
			return columnName;
		}

		/// <summary>
		/// Creates one parameter holding the value of the single property named by
		/// sortOrder.Property, typed to match its column, then names it and adds it to the command.
		/// String properties must be non-null here because Size is read from their Length; for
		/// example an EmpCode of "E12" gives a Size of 3.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand      command, 
																 string          parameterName, 
																 PropertySortOrder  sortOrder,
																 EntityDHO           dho)
		{
			PayrollSumLYDHO   PayrollSumLYDHO = (PayrollSumLYDHO)dho;
			IDbDataParameter        parameter  = command.CreateParameter();
			// sortOrder.Property must be a PayrollSumLYProperty value; the switch below picks the
			// DHO field and DbType from it.
			PayrollSumLYProperty  enumValue  = (PayrollSumLYProperty)sortOrder.Property;

			switch (enumValue)
			{
				
				case PayrollSumLYProperty.EmpId:
					parameter.Value = PayrollSumLYDHO.EmpId;
					parameter.DbType = DbType.Int32;
					break;
				
				case PayrollSumLYProperty.EIEarn:
					parameter.Value = PayrollSumLYDHO.EIEarn;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.QTipSales:
					parameter.Value = PayrollSumLYDHO.QTipSales;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.QTipFromSales:
					parameter.Value = PayrollSumLYDHO.QTipFromSales;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.QTipOther:
					parameter.Value = PayrollSumLYDHO.QTipOther;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.QTipAlloc:
					parameter.Value = PayrollSumLYDHO.QTipAlloc;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.QTipFederalTaxTip:
					parameter.Value = PayrollSumLYDHO.QTipFederalTaxTip;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.QTipTaxTip:
					parameter.Value = PayrollSumLYDHO.QTipTaxTip;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.EmpEntDayAYtd:
					parameter.Value = PayrollSumLYDHO.EmpEntDayAYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.EmpEntDayBYtd:
					parameter.Value = PayrollSumLYDHO.EmpEntDayBYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.EmpEntDayCYtd:
					parameter.Value = PayrollSumLYDHO.EmpEntDayCYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.EmpEntDayDYtd:
					parameter.Value = PayrollSumLYDHO.EmpEntDayDYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.EmpEntDayEYtd:
					parameter.Value = PayrollSumLYDHO.EmpEntDayEYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.UserDefinedExpAYtd:
					parameter.Value = PayrollSumLYDHO.UserDefinedExpAYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.UserDefinedExpBYtd:
					parameter.Value = PayrollSumLYDHO.UserDefinedExpBYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.UserDefinedExpCYtd:
					parameter.Value = PayrollSumLYDHO.UserDefinedExpCYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.UserDefinedExpDYtd:
					parameter.Value = PayrollSumLYDHO.UserDefinedExpDYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.UserDefinedExpEYtd:
					parameter.Value = PayrollSumLYDHO.UserDefinedExpEYtd;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.ExtraTaxYTD:
					parameter.Value = PayrollSumLYDHO.ExtraTaxYTD;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.PenAdj:
					parameter.Value = PayrollSumLYDHO.PenAdj;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.PensionEarn:
					parameter.Value = PayrollSumLYDHO.PensionEarn;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.RPPRegNo:
					parameter.Value = PayrollSumLYDHO.RPPRegNo;
					parameter.DbType = DbType.String;
					// Size follows the current string length, so each call sizes the parameter to
					// the exact value being bound.
					parameter.Size = PayrollSumLYDHO.RPPRegNo.Length;
					break;
				
				case PayrollSumLYProperty.EmpCode:
					parameter.Value = PayrollSumLYDHO.EmpCode;
					parameter.DbType = DbType.String;
					parameter.Size = PayrollSumLYDHO.EmpCode.Length;
					break;
				
				case PayrollSumLYProperty.QPipEarn:
					parameter.Value = PayrollSumLYDHO.QPipEarn;
					parameter.DbType = DbType.Double;
					break;
				
				case PayrollSumLYProperty.AuditStamp_Date:
					// The audit date and time are bound as DateTime, matching how
					// FillDHOFromReader reads them back with GetNullableDateTime.
					parameter.Value = PayrollSumLYDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				
				case PayrollSumLYProperty.AuditStamp_Time:
					parameter.Value = PayrollSumLYDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				
				case PayrollSumLYProperty.AuditStamp_UserId:
					parameter.Value = PayrollSumLYDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					parameter.Size = PayrollSumLYDHO.AuditStamp.UserId.Length;
					break;
				
				case PayrollSumLYProperty.AuditStamp_OrgId:
					parameter.Value = PayrollSumLYDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = PayrollSumLYDHO.AuditStamp.OrgId.Length;
					break;
				
				// Any property without a case ends here with an exception, so no parameter is
				// added for it.
				default:
					throw new InvalidCastException("Unknown property given.");

			}

			// The name is set once after the switch so every case shares it; the parameter is both
			// added to the command and returned for the caller's use.
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);

			return parameter;
		}

		/// <summary>
		/// Accepts only KeyInfo&lt;int&gt; keys, the type GetKeyFromReader builds; any other key
		/// type is logged and then rejected with ArgumentException naming the "key" argument.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[]  keyColumns = null;

			if (key is KeyInfo<int>)
			{
				// One entry, matching the single key column in PrimaryKeyColumnNames.
				keyColumns	= new string[1]{"lEmpId"};
			}
			else
			{
				Log.Error(LogCategory.DataLayer, "Bad key type given for PayrollSumLY");
				throw new ArgumentException("Unknown key type", "key");
			}

			return keyColumns;
		}

		/// <summary>
		/// The base class fills its own columns first and advances currentColumn past them; this
		/// method then reads 28 columns in the exact order SelectFieldsForGroup lists them. If the
		/// base consumed no columns, currentColumn goes from 0 to 28 by the end.
		/// </summary>
		protected override void FillDHOFromReader(int			groupNumber,
												  IDataRecord	record, 
												  EntityDHO	baseDHO,
												  ref int		currentColumn)
		{
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			// The cast relies on baseDHO having come from CreateDHO.
			PayrollSumLYDHO PayrollSumLYDHO = (PayrollSumLYDHO)baseDHO;

			switch (groupNumber)
			{

				case 0:	// Reader for primary b4b base table

					// Each read uses the cursor and then increments it, so inserting, removing or
					// reordering one read shifts every later value into the wrong property unless
					// the select list changes the same way.
					PayrollSumLYDHO.EmpId = GetInt32(record, currentColumn++);
					
					PayrollSumLYDHO.EIEarn = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.QTipSales = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.QTipFromSales = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.QTipOther = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.QTipAlloc = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.QTipFederalTaxTip = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.QTipTaxTip = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.EmpEntDayAYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.EmpEntDayBYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.EmpEntDayCYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.EmpEntDayDYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.EmpEntDayEYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.UserDefinedExpAYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.UserDefinedExpBYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.UserDefinedExpCYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.UserDefinedExpDYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.UserDefinedExpEYtd = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.ExtraTaxYTD = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.PenAdj = GetDouble(record, currentColumn++);
					
					PayrollSumLYDHO.PensionEarn = GetDouble(record, currentColumn++);
					
					// String reads for the text columns; what GetString returns for a NULL column
					// depends on the base helper.
					PayrollSumLYDHO.RPPRegNo = GetString(record, currentColumn++);
					
					PayrollSumLYDHO.EmpCode = GetString(record, currentColumn++);
					
					PayrollSumLYDHO.QPipEarn = GetDouble(record, currentColumn++);
					
					// Nullable reads let the audit date and time columns be NULL, which the update
					// where clause also tolerates.
					PayrollSumLYDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					
					PayrollSumLYDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					
					PayrollSumLYDHO.AuditStamp.UserId = GetString(record, currentColumn++);
					
					PayrollSumLYDHO.AuditStamp.OrgId = GetString(record, currentColumn++);
					
					// Set after every assignment, so the object is flagged unchanged only once
					// loading completes.
					PayrollSumLYDHO.IsUnchanged = true;
					break;
				// Group 0 is the only group with a column layout; any other number throws instead
				// of leaving the DHO partly filled.
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
																 groupNumber.ToString(), this.GetType().Name));					
			}
		}

		/// <summary>
		/// Builds the select list for a group by taking the base class fields and appending this
		/// table's 28 columns after a comma separator.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);

			// The comma is added only when the base returned text: an empty base result yields
			// "lEmpId, ...", and a base result "x" yields "x, lEmpId, ...". A null base result
			// also works, since += on a null string gives just the appended text.
			if ((fields != null) && (fields.Length != 0))
			{
				fields += ", ";
			}

			switch (groupNumber)
			{

				case 0:	// Reader for primary b4b base table
					// The verbatim string contains line breaks and indentation, which SQL treats
					// as whitespace; the order here is the order FillDHOFromReader consumes.
					fields += @"lEmpId, dEIEarn, dQTSales, dQTFrSales, dQTOther, dQTAlloc, dQTFTaxTip, dQTTaxTip, dAcrDayA, dAcrDayB, dAcrDayC, 
                        dAcrDayD, dAcrDayE, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, dExtTax, fPenAdj, dPenEarn, sRPPRegNo, 
                        sEmpCode, dQpipEarn, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
																 groupNumber.ToString(), this.GetType().Name));					
			}

			return fields;
		}


		/// <summary>
		/// Appends the column names and parameter strings of the insert command
		/// for this specific object.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, 
												 StringBuilder paramStr)
		{
			// Base columns go first; the comma is appended to both builders together so column
			// names and placeholders stay aligned position by position.
			base.GetInsertColumns(columnNames, paramStr);
			
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// Both lists must hold the same 28 entries in the same order, because the insert pairs
			// the Nth column with the Nth placeholder.
			columnNames.Append("lEmpId, dEIEarn, dQTSales, dQTFrSales, dQTOther, dQTAlloc, dQTFTaxTip, dQTTaxTip, dAcrDayA, dAcrDayB, dAcrDayC, dAcrDayD, dAcrDayE, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, dExtTax, fPenAdj, dPenEarn, sRPPRegNo, sEmpCode, dQpipEarn, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lEmpId, ?dEIEarn, ?dQTSales, ?dQTFrSales, ?dQTOther, ?dQTAlloc, ?dQTFTaxTip, ?dQTTaxTip, ?dAcrDayA, ?dAcrDayB, ?dAcrDayC, ?dAcrDayD, ?dAcrDayE, ?dUDExpA, ?dUDExpB, ?dUDExpC, ?dUDExpD, ?dUDExpE, ?dExtTax, ?fPenAdj, ?dPenEarn, ?sRPPRegNo, ?sEmpCode, ?dQpipEarn, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		
		
		/// <summary>
		/// Binds the insert values by name, so each name here must match a placeholder written by
		/// GetInsertColumns; the base class adds its own parameters first.
		/// </summary>
		protected override void  AddInsertCommandParametersForDHO(EntityDHO            baseDHO,
															 IDbCommand       command,
															 DbOperationContext dbOperation,
															 bool             isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            PayrollSumLYDHO PayrollSumLYDHO = (PayrollSumLYDHO)baseDHO;

			// Called before any binding, so the four audit stamp parameters carry the stamp values
			// as they stand after this call.
			PayrollSumLYDHO.AuditStamp.PreIncrement();
			
			// Same DbType choices as AppendValueParameter, keeping reads, inserts and updates
			// consistent per column.
			AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, PayrollSumLYDHO.EmpId);
			AddParameter(command, isReusingCmd, "?dEIEarn", DbType.Double, PayrollSumLYDHO.EIEarn);
			AddParameter(command, isReusingCmd, "?dQTSales", DbType.Double, PayrollSumLYDHO.QTipSales);
			AddParameter(command, isReusingCmd, "?dQTFrSales", DbType.Double, PayrollSumLYDHO.QTipFromSales);
			AddParameter(command, isReusingCmd, "?dQTOther", DbType.Double, PayrollSumLYDHO.QTipOther);
			AddParameter(command, isReusingCmd, "?dQTAlloc", DbType.Double, PayrollSumLYDHO.QTipAlloc);
			AddParameter(command, isReusingCmd, "?dQTFTaxTip", DbType.Double, PayrollSumLYDHO.QTipFederalTaxTip);
			AddParameter(command, isReusingCmd, "?dQTTaxTip", DbType.Double, PayrollSumLYDHO.QTipTaxTip);
			AddParameter(command, isReusingCmd, "?dAcrDayA", DbType.Double, PayrollSumLYDHO.EmpEntDayAYtd);
			AddParameter(command, isReusingCmd, "?dAcrDayB", DbType.Double, PayrollSumLYDHO.EmpEntDayBYtd);
			AddParameter(command, isReusingCmd, "?dAcrDayC", DbType.Double, PayrollSumLYDHO.EmpEntDayCYtd);
			AddParameter(command, isReusingCmd, "?dAcrDayD", DbType.Double, PayrollSumLYDHO.EmpEntDayDYtd);
			AddParameter(command, isReusingCmd, "?dAcrDayE", DbType.Double, PayrollSumLYDHO.EmpEntDayEYtd);
			AddParameter(command, isReusingCmd, "?dUDExpA", DbType.Double, PayrollSumLYDHO.UserDefinedExpAYtd);
			AddParameter(command, isReusingCmd, "?dUDExpB", DbType.Double, PayrollSumLYDHO.UserDefinedExpBYtd);
			AddParameter(command, isReusingCmd, "?dUDExpC", DbType.Double, PayrollSumLYDHO.UserDefinedExpCYtd);
			AddParameter(command, isReusingCmd, "?dUDExpD", DbType.Double, PayrollSumLYDHO.UserDefinedExpDYtd);
			AddParameter(command, isReusingCmd, "?dUDExpE", DbType.Double, PayrollSumLYDHO.UserDefinedExpEYtd);
			AddParameter(command, isReusingCmd, "?dExtTax", DbType.Double, PayrollSumLYDHO.ExtraTaxYTD);
			AddParameter(command, isReusingCmd, "?fPenAdj", DbType.Double, PayrollSumLYDHO.PenAdj);
			AddParameter(command, isReusingCmd, "?dPenEarn", DbType.Double, PayrollSumLYDHO.PensionEarn);
			AddParameter(command, isReusingCmd, "?sRPPRegNo", DbType.String, PayrollSumLYDHO.RPPRegNo);
			AddParameter(command, isReusingCmd, "?sEmpCode", DbType.String, PayrollSumLYDHO.EmpCode);
			AddParameter(command, isReusingCmd, "?dQpipEarn", DbType.Double, PayrollSumLYDHO.QPipEarn);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, PayrollSumLYDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, PayrollSumLYDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, PayrollSumLYDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, PayrollSumLYDHO.AuditStamp.OrgId);
		}


		/// <summary>
		/// Binds the SET values of the update for group 0 under the same names
		/// GetUpdateColumnsForGroup places in its column list.
		/// </summary>
		protected override void	AddUpdateCommandParametersForDHO(int            groupNumber,
															 EntityDHO            baseDHO,
															 IDbCommand       command,
															 DbOperationContext dbOperation,
															 bool             isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            PayrollSumLYDHO PayrollSumLYDHO = (PayrollSumLYDHO)baseDHO;

			// The stamp is updated only for group 0; any other group reaches the switch below and
			// throws after the base parameters were already added.
			if (groupNumber == 0)
			{
				PayrollSumLYDHO.AuditStamp.PreIncrement();
			}
			
			switch (groupNumber)
			{

				case 0:	// Reader for primary b4b base table
					// The key is rebound under its plain name for the SET list; the where clause
					// uses a separate ?WhlEmpId parameter holding the same value.
					AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, PayrollSumLYDHO.EmpId);
					AddParameter(command, isReusingCmd, "?dEIEarn", DbType.Double, PayrollSumLYDHO.EIEarn);
					AddParameter(command, isReusingCmd, "?dQTSales", DbType.Double, PayrollSumLYDHO.QTipSales);
					AddParameter(command, isReusingCmd, "?dQTFrSales", DbType.Double, PayrollSumLYDHO.QTipFromSales);
					AddParameter(command, isReusingCmd, "?dQTOther", DbType.Double, PayrollSumLYDHO.QTipOther);
					AddParameter(command, isReusingCmd, "?dQTAlloc", DbType.Double, PayrollSumLYDHO.QTipAlloc);
					AddParameter(command, isReusingCmd, "?dQTFTaxTip", DbType.Double, PayrollSumLYDHO.QTipFederalTaxTip);
					AddParameter(command, isReusingCmd, "?dQTTaxTip", DbType.Double, PayrollSumLYDHO.QTipTaxTip);
					AddParameter(command, isReusingCmd, "?dAcrDayA", DbType.Double, PayrollSumLYDHO.EmpEntDayAYtd);
					AddParameter(command, isReusingCmd, "?dAcrDayB", DbType.Double, PayrollSumLYDHO.EmpEntDayBYtd);
					AddParameter(command, isReusingCmd, "?dAcrDayC", DbType.Double, PayrollSumLYDHO.EmpEntDayCYtd);
					AddParameter(command, isReusingCmd, "?dAcrDayD", DbType.Double, PayrollSumLYDHO.EmpEntDayDYtd);
					AddParameter(command, isReusingCmd, "?dAcrDayE", DbType.Double, PayrollSumLYDHO.EmpEntDayEYtd);
					AddParameter(command, isReusingCmd, "?dUDExpA", DbType.Double, PayrollSumLYDHO.UserDefinedExpAYtd);
					AddParameter(command, isReusingCmd, "?dUDExpB", DbType.Double, PayrollSumLYDHO.UserDefinedExpBYtd);
					AddParameter(command, isReusingCmd, "?dUDExpC", DbType.Double, PayrollSumLYDHO.UserDefinedExpCYtd);
					AddParameter(command, isReusingCmd, "?dUDExpD", DbType.Double, PayrollSumLYDHO.UserDefinedExpDYtd);
					AddParameter(command, isReusingCmd, "?dUDExpE", DbType.Double, PayrollSumLYDHO.UserDefinedExpEYtd);
					AddParameter(command, isReusingCmd, "?dExtTax", DbType.Double, PayrollSumLYDHO.ExtraTaxYTD);
					AddParameter(command, isReusingCmd, "?fPenAdj", DbType.Double, PayrollSumLYDHO.PenAdj);
					AddParameter(command, isReusingCmd, "?dPenEarn", DbType.Double, PayrollSumLYDHO.PensionEarn);
					AddParameter(command, isReusingCmd, "?sRPPRegNo", DbType.String, PayrollSumLYDHO.RPPRegNo);
					AddParameter(command, isReusingCmd, "?sEmpCode", DbType.String, PayrollSumLYDHO.EmpCode);
					AddParameter(command, isReusingCmd, "?dQpipEarn", DbType.Double, PayrollSumLYDHO.QPipEarn);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, PayrollSumLYDHO.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, PayrollSumLYDHO.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, PayrollSumLYDHO.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, PayrollSumLYDHO.AuditStamp.OrgId);
					break;

					// Unsupported groups fail here, matching the other group-based methods.
					default:
						throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
																	groupNumber.ToString(), this.GetType().Name));					
			}
		}

		
		/// <summary>
		/// This method is used to set the parameters of the where clause that is used in
		/// the update operation.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int            groupNumber,
															   EntityDHO      baseDHO,
															   IDbCommand       command,
															   DbOperationContext dbOperation,
															   bool             isReusingCmd)
		{
			// Binds the where clause values under "Wh" prefixed names, so the same command can
			// carry both the new values from AddUpdateCommandParametersForDHO and the values used
			// to find the row.
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, 
												dbOperation, isReusingCmd);

			PayrollSumLYDHO   PayrollSumLYDHO = (PayrollSumLYDHO)baseDHO;
            
			AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, PayrollSumLYDHO.EmpId);
			// The audit conditions use PrevAuditStamp rather than AuditStamp, since AuditStamp
			// already holds the values being written by the SET list.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, PayrollSumLYDHO.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, PayrollSumLYDHO.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, PayrollSumLYDHO.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, PayrollSumLYDHO.AuditStamp.PrevAuditStamp.OrgId);		
		}		
		
		

		/// <summary>
		/// Produces the SET list for an update, appended after any base class assignments with a
		/// comma separator, following the same empty and null rules as SelectFieldsForGroup.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string	  columns = base.GetUpdateColumnsForGroup(groupNumber);

			if ((columns != null) && (columns.Length != 0))
			{
				columns += ", ";
			}
			
			switch (groupNumber)
			{

				case 0:	// Reader for primary b4b base table
					// Every column, including the key lEmpId, is reassigned; each "?name" here
					// must have a parameter bound by AddUpdateCommandParametersForDHO.
					columns += @"lEmpId = ?lEmpId, dEIEarn = ?dEIEarn, dQTSales = ?dQTSales, dQTFrSales = ?dQTFrSales, dQTOther = ?dQTOther, dQTAlloc = ?dQTAlloc, dQTFTaxTip = ?dQTFTaxTip, dQTTaxTip = ?dQTTaxTip, dAcrDayA = ?dAcrDayA, dAcrDayB = ?dAcrDayB, dAcrDayC = ?dAcrDayC, dAcrDayD = ?dAcrDayD, dAcrDayE = ?dAcrDayE, dUDExpA = ?dUDExpA, dUDExpB = ?dUDExpB, dUDExpC = ?dUDExpC, dUDExpD = ?dUDExpD, dUDExpE = ?dUDExpE, dExtTax = ?dExtTax, fPenAdj = ?fPenAdj, dPenEarn = ?dPenEarn, sRPPRegNo = ?sRPPRegNo, sEmpCode = ?sEmpCode, dQpipEarn = ?dQpipEarn, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", 
																 groupNumber.ToString(), this.GetType().Name));					
			}	
			
			return columns;
		}
		
		/// <summary>
		/// The where clause of the update operation.
		/// </summary>
		protected override string GetWhereClause()
		{
			// Combines any base where text with this table's key and audit stamp conditions.
			string wherePart = base.GetWhereClause();
			// The row must match the employee id exactly. The stored date must fall on the same
			// day as ?WhdtASDate (TIMESTAMPDIFF in DAY units returns 0), and the stored time must
			// differ from ?WhtmASTime by less than one whole second. User and org ids must be
			// equal. Each audit condition also passes when that column is NULL in the row, so rows
			// never stamped still match on the key alone.
			string newWhereCluase = @"lEmpId = ?WhlEmpId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			
			// With no base clause the table's own condition is used alone.
			if ((wherePart == null) || (wherePart.Length == 0))
			{
				wherePart = newWhereCluase;	
			}
			else
			{
				// Both parts are wrapped in parentheses so the OR terms inside the audit
				// conditions cannot combine with the base clause; base "a" gives "(a) AND (lEmpId
				// = ... )".
				wherePart = String.Format("({0}) AND ({1})", wherePart, newWhereCluase);									  
			}
			
			return wherePart;
		}

		#endregion
		#region [public properties] 


		/// <summary>
		/// Gets a singleton instance of a PayrollSumLYDLO.
		/// </summary>
		public static PayrollSumLYDLO Instance
		{
			// Creates the instance on the first access and hands back that same object on every
			// later access.
			get
			{
				if (s_DLO == null)
				{
					s_DLO = new PayrollSumLYDLO();	
				}
	
				return s_DLO;
			}
		}

		#endregion

	}
}
