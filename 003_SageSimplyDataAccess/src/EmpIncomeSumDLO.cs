using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// The DLO for the EmpIncomeSum DHO.
	/// </summary>
	/// <forpmtuse>
	/// <para>This class can be created and activated, but has limited use beyond that since most methods are not public.</para>
	/// </forpmtuse>
	//<summary>
	//Data Access Layer for EmpIncomeSumDHO
	//</summary>
	public class EmpIncomeSumDLO : SimplyDLO
	{
		//Create DLO to handle data specific methods.
		private static EmpIncomeSumDLO s_DLO = null;

		/// <summary>
		/// <para>Constructor that initializes the DLO.</para>
		/// </summary>
		protected EmpIncomeSumDLO()
		{
		}

		/// <summary>
		/// <para>Checks to see if this DLO supports the audit stamp. Always returns true. Required by the Business
		/// Framework's Data Access Architecture class.</para>
		/// </summary>
		/// <returns>bool: This DLO supports the audit stamp.</returns>
		public override bool HasAuditStamp
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// <para>Gets the name of the database table for this DLO.</para>
		/// </summary>
		/// <returns>string: The table name of the table being directed to.</returns>
		public override string TableName
		{
			get
			{
				return "tEmpPy1";
			}
		}

		/// <summary>
		/// <para>Gets the name of the primary key column(s) in the database table for this DLO.</para>
		/// </summary>
		/// <returns>string: The name of the primary key column(s).</returns>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				return "lCompId, lEmpId, lIncId";
			}
		}

		/// <summary>
		/// <para>Gets the name of the revision column(s) in the database table for this DLO. Revision columns are
		/// used in the WHERE clause for positive concurrency checks during database updates and deletes.</para>
		/// <remarks>
		/// These column names are comma delimited.
		/// </remarks>
		/// </summary>
		/// <returns>string: the comma delimited revision column names.</returns>
		public override string RevisionColumnNames
		{
			get
			{
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}

		/// <summary>
		/// <para>Given the DLO, create the respective DHO. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <returns>EntityDHO: Newly instantiated EmpIncomeSumDHO object.</returns>
		public override EntityDHO CreateDHO()
		{
			return new EmpIncomeSumDHO();
		}

		/// <summary>
		/// <para>Given the DLO, create the respective KeyInfo.</para>
		/// </summary>
		/// <returns>KeyInfoBase: Newly instantiated EmpIncomeSumKey object.</returns>
		/// <param name="reader"> The reader which is showing the requested table in the base. </param>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Key values are read by the property enum's ordinal, so the enum order must match the
			// column positions produced by SelectFieldsForGroup; a NULL id reads as 0.
			int comId = EntityDLO.GetInt32(reader, Convert.ToInt32(EmpIncomeSumProperty.CompId), 0);
			int empId = EntityDLO.GetInt32(reader, Convert.ToInt32(EmpIncomeSumProperty.EmpId), 0);
			int incId = EntityDLO.GetInt32(reader, Convert.ToInt32(EmpIncomeSumProperty.IncomeID), 0);
			return new KeyInfo<EmpPy1Key>(new EmpPy1Key(comId, empId, incId));
		}

		/// <summary>
		/// <para>Gets the Column name for the given enum based property. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <returns>string: Column name for the given enum value.</returns>
		/// <param name="value">Property of the table that is to be used for this operation.</param>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// An enum value with no case here yields a null column name rather than an exception,
			// unlike AppendValueParameter, which throws.
			string column = null;

			EmpIncomeSumProperty property = (EmpIncomeSumProperty) value;

			switch (property)
			{
				case EmpIncomeSumProperty.CompId:
				{
					column = "lCompId";
					break;
				}
				case EmpIncomeSumProperty.EmpId:
				{
					column = "lEmpId";
					break;
				}
				case EmpIncomeSumProperty.IncomeID:
				{
					column = "lIncId";
					break;
				}
				case EmpIncomeSumProperty.Type:
				{
					column = "nType";
					break;
				}
				case EmpIncomeSumProperty.UseInSlip:
				{
					column = "bUseInSlip";
					break;
				}
				case EmpIncomeSumProperty.AmtPrUnit:
				{
					column = "dAmtPrUnit";
					break;
				}
				case EmpIncomeSumProperty.UnitsPrPd:
				{
					column = "dUnitsPrPd";
					break;
				}
				case EmpIncomeSumProperty.PeriodHrs:
				{
					column = "dPeriodHrs";
					break;
				}
				case EmpIncomeSumProperty.AmtHist:
				{
					column = "dAmtHist";
					break;
				}
				case EmpIncomeSumProperty.AmountYTD:
				{
					column = "dAmtYtd";
					break;
				}
				case EmpIncomeSumProperty.WcbRate:
				{
					column = "dWcbRate";
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_Date:
				{
					column = "dtASDate";
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_Time:
				{
					column = "tmASTime";
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_UserId:
				{
					column = "sASUserId";
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_OrgId:
				{
					column = "sASOrgId";
					break;
				}
			}

			return column;
		}

		/// <summary>
		/// <para>Adds the given parameter to the command object. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <returns>IDbDataParameter: Newly instantiated IDbDataParameter.</returns>
		/// <param name="command">Command object for this property.</param>
		/// <param name="parameterName">Name of the parameter.</param>
		/// <param name="sortOrder">Used to get property value from the dho.</param>
		/// <param name="dho">The DHO specific to this property.</param>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			EmpIncomeSumDHO tmpDho = (EmpIncomeSumDHO) dho;
			IDbDataParameter parameter = command.CreateParameter();

			EmpIncomeSumProperty property = (EmpIncomeSumProperty) sortOrder.Property;

			switch (property)
			{
				case EmpIncomeSumProperty.CompId:
				{
					parameter.Value = tmpDho.CompId;
					parameter.DbType = DbType.Int32;
					break;
				}
				case EmpIncomeSumProperty.EmpId:
				{
					parameter.Value = tmpDho.EmpId;
					parameter.DbType = DbType.Int32;
					break;
				}
				case EmpIncomeSumProperty.IncomeID:
				{
					parameter.Value = tmpDho.IncomeID;
					parameter.DbType = DbType.Int32;
					break;
				}
				case EmpIncomeSumProperty.Type:
				{
					parameter.Value = tmpDho.Type;
					parameter.DbType = DbType.Int16;
					break;
				}
				case EmpIncomeSumProperty.UseInSlip:
				{
					parameter.Value = tmpDho.UseInSlip;
					parameter.DbType = DbType.Byte;
					break;
				}
				case EmpIncomeSumProperty.AmtPrUnit:
				{
					parameter.Value = tmpDho.AmtPrUnit;
					parameter.DbType = DbType.Double;
					break;
				}
				case EmpIncomeSumProperty.UnitsPrPd:
				{
					parameter.Value = tmpDho.UnitsPrPd;
					parameter.DbType = DbType.Double;
					break;
				}
				case EmpIncomeSumProperty.PeriodHrs:
				{
					parameter.Value = tmpDho.PeriodHrs;
					parameter.DbType = DbType.Double;
					break;
				}
				case EmpIncomeSumProperty.AmtHist:
				{
					parameter.Value = tmpDho.AmtHist;
					parameter.DbType = DbType.Double;
					break;
				}
				case EmpIncomeSumProperty.AmountYTD:
				{
					parameter.Value = tmpDho.AmountYTD;
					parameter.DbType = DbType.Double;
					break;
				}
				case EmpIncomeSumProperty.WcbRate:
				{
					parameter.Value = tmpDho.WcbRate;
					parameter.DbType = DbType.Double;
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_Date:
				{
					// Both audit stamp parts are sent as DateTime; the WHERE clause compares the
					// date by DAY and the time by SECOND, so any finer precision in either value
					// is ignored.
					parameter.Value = tmpDho.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_Time:
				{
					parameter.Value = tmpDho.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_UserId:
				{
					parameter.Value = tmpDho.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					// Size is taken from the current string length, so a null UserId throws here
					// instead of sending a database NULL.
					parameter.Size = tmpDho.AuditStamp.UserId.Length;
					break;
				}
				case EmpIncomeSumProperty.AuditStamp_OrgId:
				{
					parameter.Value = tmpDho.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = tmpDho.AuditStamp.OrgId.Length;
					break;
				}
				default:
				{
					throw new InvalidCastException("Unknown property given.");
				}
			}

			parameter.ParameterName = parameterName;

			command.Parameters.Add(parameter);

			return parameter;
		}

		/// <summary>
		/// <para>
		/// Returns an array of column names for the given key type.  The number and order
		/// returned here is used when selecting on a key type, which is how DloSynApseAdapter
		/// determines if a DHO with the given key already exists in the SyMap.  DHO's with unique
		/// keys will have only one item in the traversal list, while those with composite
		/// keys will have all DHO's with the same first key value(s) in the traversal list.
		/// </para>
		/// </summary>
		/// <param name="key">A key to use to add the named columns.</param>
		/// <returns>string[]: the key column names; an unknown key type throws an ArgumentException.</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] colNames = null;

			// Only the composite company, employee and income key is accepted; any other key type
			// is logged and rejected.
			if (key is KeyInfo<EmpPy1Key>)
			{
				colNames = new string[] {	"lCompId", 
							 "lEmpId", 
							 "lIncId"
										};
			}
			else
			{
				Log.Error(LogCategory.Error, "Bad key type given for EmpIncomeSum");
				throw new ArgumentException("Unknown key type", "key");
			}

			return colNames;
		}

		/// <summary>
		/// <para>Fills a dho from the reader. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <param name="groupNumber">The column group to read.</param>
		/// <param name="record">IDataRecord reader.</param>
		/// <param name="baseDHO">Dho that will be filled.</param>
		/// <param name="currentColumn">Index of the next column to read; advanced past the columns read.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and advances currentColumn, so the reads
			// below start right after them and must follow the exact order of the group 0 select
			// list.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			EmpIncomeSumDHO dho = (EmpIncomeSumDHO) baseDHO;

			switch (groupNumber)
			{
				case 0:
				{
					dho.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.EmpId = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.IncomeID = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.Type = EntityDLO.GetInt16(record, currentColumn++, 0);
					// bUseInSlip is stored as a byte and read back as a boolean; a NULL reads as
					// false.
					dho.UseInSlip = EntityDLO.GetBooleanByte(record, currentColumn++, false);
					dho.AmtPrUnit = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					dho.UnitsPrPd = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					dho.PeriodHrs = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					dho.AmtHist = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					dho.AmountYTD = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					dho.WcbRate = EntityDLO.GetDouble(record, currentColumn++, 0.0);
					// Audit stamp date and time stay null when the column is NULL, which the WHERE
					// clause accepts as matching any stamp.
					dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					// The freshly loaded DHO is marked unchanged so that it is not written back
					// until a property is modified.
					dho.IsUnchanged = true;
					break;
				}
				default:
				{
					throw new ApplicationException(
					string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),GetType().Name));
				}
			}
		}

		/// <summary>
		/// <para>Builds the select columns for this DLO. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.AppendColumnNames"/>
		/// <param name="groupNumber">The column group to select.</param>
		/// <returns>String: Columns to be filled.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base columns come first and a separator is added only when the base produced
			// some, so that group 0 reads in the same order FillDHOFromReader expects.
			string columnNames = base.SelectFieldsForGroup(groupNumber);

			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames = columnNames + ", ";
			}

			switch (groupNumber)
			{
				case 0:
				{
					// The order of this list must match the reads in FillDHOFromReader for group
					// 0; the embedded line break is only whitespace to SQL.
					columnNames = columnNames + "lCompId, lEmpId, lIncId, nType, bUseInSlip, dAmtPrUnit, dUnitsPrPd, dPeriodHrs, dAmtHist, dAmtYtd, dWcbRate, \r\n                        dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				}
				default:
				{
					throw new ApplicationException(
					string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
				}
			}

			return columnNames;
		}

		/// <summary>
		/// <para>Provides the additional parameters for the Insert. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <param name="columnNames">String which receives the column names for the insert.</param>
		/// <param name="paramStr">String which contains the parameter to be added to the command.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The separator is added only when the base already wrote columns, so both builders
			// stay aligned one column to one placeholder.
			base.GetInsertColumns(columnNames, paramStr);

			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			columnNames.Append("lCompId, lEmpId, lIncId, nType, bUseInSlip, dAmtPrUnit, dUnitsPrPd, dPeriodHrs, dAmtHist, dAmtYtd, dWcbRate, dtASDate, tmASTime, sASUserId, sASOrgId");
			// Placeholders use the ?name form and must match the names given to AddParameter in
			// AddInsertCommandParametersForDHO.
			paramStr.Append("?lCompId, ?lEmpId, ?lIncId, ?nType, ?bUseInSlip, ?dAmtPrUnit, ?dUnitsPrPd, ?dPeriodHrs, ?dAmtHist, ?dAmtYtd, ?dWcbRate, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// <para>Appends the Insert parameters onto the command. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <seealso cref="AddParameter"/>
		/// <param name="baseDHO">dho which is going to be inserted.</param>
		/// <param name="command">Command that will get the parameters added to it.</param>
		/// <param name="dbOperation">Database context object.</param>
		/// <param name="isReusingCmd">Is there already a parameter with this name that we should reuse.  This is really only refering to a parameter for a timestamp as it is the only thing used more than once in the query, as far as the columns go that is.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			EmpIncomeSumDHO dho = (EmpIncomeSumDHO) baseDHO;

			// The audit stamp is advanced before its values are bound, so the inserted row carries
			// the new stamp rather than the loaded one.
			dho.AuditStamp.PreIncrement();

			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
			AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.EmpId);
			AddParameter(command, isReusingCmd, "?lIncId", DbType.Int32, dho.IncomeID);
			AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dho.Type);
			AddParameter(command, isReusingCmd, "?bUseInSlip", DbType.Byte, dho.UseInSlip);
			AddParameter(command, isReusingCmd, "?dAmtPrUnit", DbType.Double, dho.AmtPrUnit);
			AddParameter(command, isReusingCmd, "?dUnitsPrPd", DbType.Double, dho.UnitsPrPd);
			AddParameter(command, isReusingCmd, "?dPeriodHrs", DbType.Double, dho.PeriodHrs);
			AddParameter(command, isReusingCmd, "?dAmtHist", DbType.Double, dho.AmtHist);
			AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, dho.AmountYTD);
			AddParameter(command, isReusingCmd, "?dWcbRate", DbType.Double, dho.WcbRate);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}

		/// <summary>
		/// <para>Appends the update parameters onto the command.</para>
		/// </summary>
		/// <param name="groupNumber">The column group to update.</param>
		/// <param name="baseDHO">dho which is going to be updated.</param>
		/// <param name="command">Command that will get the parameters added to it.</param>
		/// <param name="dbOperation">Database context object.</param>
		/// <param name="isReusingCmd">For DBMS providers that do not support uniquie parameter names, reuse of the parameter is required.  This bool indicates if all parameters have been added already.</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			EmpIncomeSumDHO dho = (EmpIncomeSumDHO) baseDHO;

			// The stamp is advanced only for group 0, before any parameters are bound; the
			// previous stamp is kept so that AddUpdateWhereParametersForDHO can match the row as
			// it was read.
			if (groupNumber == 0) dho.AuditStamp.PreIncrement();

			switch (groupNumber)
			{
				case 0:
				{
					// The key columns are rewritten with their own values; the row itself is
					// located by the separate ?Wh parameters.
					AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
					AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, dho.EmpId);
					AddParameter(command, isReusingCmd, "?lIncId", DbType.Int32, dho.IncomeID);
					AddParameter(command, isReusingCmd, "?nType", DbType.Int16, dho.Type);
					AddParameter(command, isReusingCmd, "?bUseInSlip", DbType.Byte, dho.UseInSlip);
					AddParameter(command, isReusingCmd, "?dAmtPrUnit", DbType.Double, dho.AmtPrUnit);
					AddParameter(command, isReusingCmd, "?dUnitsPrPd", DbType.Double, dho.UnitsPrPd);
					AddParameter(command, isReusingCmd, "?dPeriodHrs", DbType.Double, dho.PeriodHrs);
					AddParameter(command, isReusingCmd, "?dAmtHist", DbType.Double, dho.AmtHist);
					AddParameter(command, isReusingCmd, "?dAmtYtd", DbType.Double, dho.AmountYTD);
					AddParameter(command, isReusingCmd, "?dWcbRate", DbType.Double, dho.WcbRate);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				}
				default:
				{
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
				}
			}
		}

		/// <summary>
		/// <para>Appends the where clause parameters onto the command.</para>
		/// </summary>
		/// <param name="groupNumber">The column group being updated.</param>
		/// <param name="baseDHO">dho which is going to be updated.</param>
		/// <param name="command">Command that will get the parameters added to it.</param>
		/// <param name="dbOperation">Database context object.</param>
		/// <param name="isReusingCmd">For DBMS providers that do not support uniquie parameter names, reuse of the parameter is required.  This bool indicates if all parameters have been added already.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			EmpIncomeSumDHO dho = (EmpIncomeSumDHO) baseDHO;

			// The ?Wh prefix keeps these names apart from the SET parameters of the same columns,
			// which carry the new values.
			AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
			AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, dho.EmpId);
			AddParameter(command, isReusingCmd, "?WhlIncId", DbType.Int32, dho.IncomeID);
			// The previous stamp is matched, not the new one, so an update fails to find the row
			// when another user has saved it since it was read.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// <para>Builds the update string for this DLO. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.AppendColumns"/>
		/// <param name="groupNumber">The column group to update.</param>
		/// <returns>String: The column names being changed.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columnNames = base.GetUpdateColumnsForGroup(groupNumber);

			if (columnNames != null && columnNames.Length > 0)
			{
				columnNames = columnNames + ", ";
			}

			switch (groupNumber)
			{
				case 0:
				{
					// Each ?name here must match a parameter added in
					// AddUpdateCommandParametersForDHO for the same group.
					columnNames = columnNames + "lCompId = ?lCompId, lEmpId = ?lEmpId, lIncId = ?lIncId, nType = ?nType, bUseInSlip = ?bUseInSlip, dAmtPrUnit = ?dAmtPrUnit, dUnitsPrPd = ?dUnitsPrPd, dPeriodHrs = ?dPeriodHrs, dAmtHist = ?dAmtHist, dAmtYtd = ?dAmtYtd, dWcbRate = ?dWcbRate, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				}
				default:
				{
					throw new ApplicationException(
					string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(),GetType().Name));
				}
			}

			return columnNames;
		}

		/// <summary>
		/// <para>Builds the where clause for concurrency check with the base and this DLO. Required by the Business
		/// Framework's Data Access Architecture.</para>
		/// </summary>
		/// <returns>String: The where clause for this DLO.</returns>
		protected override string GetWhereClause()
		{
			string whereString = base.GetWhereClause();
			// Each audit column matches when it is NULL in the row or equal to the prior stamp, so
			// rows that were never stamped can still be updated. The date is compared to the day
			// and the time to the second, for example 10:15:30.7 matches 10:15:30.
			string tmpString = "lCompId = ?WhlCompId AND lEmpId = ?WhlEmpId AND lIncId = ?WhlIncId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

			if (whereString == null || whereString.Length == 0)
			{
				whereString = tmpString;
			}
			else
			{
				// Both conditions are wrapped in parentheses so that an OR in the base clause
				// cannot bind across the key and stamp conditions.
				whereString = string.Format("({0}) AND ({1})",whereString,tmpString);
			}

			return whereString;
		}

		#region Singleton
		/// <summary>
		/// <para>Instantiated instance of the EmpIncomeSumDLO object.</para>
		/// </summary>
		/// <returns>EmpIncomeSumDLO: A created DLO.</returns>
		public static EmpIncomeSumDLO Instance
		{
			get
			{
				// Lazy creation with no lock; two threads racing on first use may each build an
				// instance, and the last one stored is kept.
				if (s_DLO == null)
				s_DLO = new EmpIncomeSumDLO();

				return s_DLO;
			}
		}
		#endregion
	}
}
