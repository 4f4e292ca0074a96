using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// DLO object for Pay_YTD_History table. 
	/// This class supports reading and writing to the tPyYTDH table in the database.
	///	</summary>
	public class PyYTDHDLO : SimplyDLO
	{
		private static PyYTDHDLO s_DLO;
		
		
		/// <summary>
		/// Protected constructor to ensure one instance of the DLO object.
		/// </summary>
		protected PyYTDHDLO()
		{
		}

		/// <summary>
		/// Returns true because this is a masterfile that has audit stamp information.
		/// </summary>
		public override bool HasAuditStamp
		{
			get
			{
				// Returning true makes the framework treat the audit stamp columns as a revision
				// marker, which is what the stamp-matching WHERE clause on updates depends on.
				return true;
			}
		}

		/// <summary>
		/// See EntityDLO.TableName for details.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "tPyYTDH";
			}
		}

		/// <summary>
		/// See EntityDLO.PrimaryKeyColumnNames for details.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				return "lEmpId";
			}
		}

		/// <summary>
		/// See EntityDLO.RevisionColumnNames for details.
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
				// These four columns together form the audit stamp. They are incremented on every
				// insert and update and compared on update.
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}

		/// <summary>
		/// See EntityDLO.CreateDHO for details.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new PyYTDHDHO();
		}

		/// <summary>
		/// See EntityDLO.GetKeyFromReader for details.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// The key is read from column 0, which assumes the select list starts with lEmpId, as
			// the group 0 field list does.
			int fieldLEmpId = EntityDLO.GetInt32(reader, 0);
			return new KeyInfo<int>(fieldLEmpId);
		}

		/// <summary>
		/// This function returns the column name corresponding to a given enum value.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string columnName = null;
			// The cast assumes callers pass PyYTDHProperty values. A value not listed below leaves
			// the result null rather than throwing.
			PyYTDHProperty enumValue = (PyYTDHProperty) value;
			switch (enumValue)
			{
				// PyYTDH - lEmpId (Int32)
				case PyYTDHProperty.EmpId:
					columnName = "lEmpId";
					break;
				// PyYTDH - dEIEarn (Double)
				case PyYTDHProperty.EIEarn:
					columnName = "dEIEarn";
					break;
				// PyYTDH - dQTSales (Double)
				case PyYTDHProperty.QTSales:
					columnName = "dQTSales";
					break;
				// PyYTDH - dQTFrSales (Double)
				case PyYTDHProperty.QTFrSales:
					columnName = "dQTFrSales";
					break;
				// PyYTDH - dQTOther (Double)
				case PyYTDHProperty.QTOther:
					columnName = "dQTOther";
					break;
				// PyYTDH - dQTAlloc (Double)
				case PyYTDHProperty.QTAlloc:
					columnName = "dQTAlloc";
					break;
				// PyYTDH - dQTFTaxTip (Double)
				case PyYTDHProperty.QTFTaxTip:
					columnName = "dQTFTaxTip";
					break;
				// PyYTDH - dQTTaxTip (Double)
				case PyYTDHProperty.QTTaxTip:
					columnName = "dQTTaxTip";
					break;
				// PyYTDH - dAcrDayA (Double)
				case PyYTDHProperty.AcrDayA:
					columnName = "dAcrDayA";
					break;
				// PyYTDH - dAcrDayB (Double)
				case PyYTDHProperty.AcrDayB:
					columnName = "dAcrDayB";
					break;
				// PyYTDH - dAcrDayC (Double)
				case PyYTDHProperty.AcrDayC:
					columnName = "dAcrDayC";
					break;
				// PyYTDH - dAcrDayD (Double)
				case PyYTDHProperty.AcrDayD:
					columnName = "dAcrDayD";
					break;
				// PyYTDH - dAcrDayE (Double)
				case PyYTDHProperty.AcrDayE:
					columnName = "dAcrDayE";
					break;
				// PyYTDH - dUDExpA (Double)
				case PyYTDHProperty.UDExpA:
					columnName = "dUDExpA";
					break;
				// PyYTDH - dUDExpB (Double)
				case PyYTDHProperty.UDExpB:
					columnName = "dUDExpB";
					break;
				// PyYTDH - dUDExpC (Double)
				case PyYTDHProperty.UDExpC:
					columnName = "dUDExpC";
					break;
				// PyYTDH - dUDExpD (Double)
				case PyYTDHProperty.UDExpD:
					columnName = "dUDExpD";
					break;
				// PyYTDH - dUDExpE (Double)
				case PyYTDHProperty.UDExpE:
					columnName = "dUDExpE";
					break;
				// PyYTDH - dExtTax (Double)
				case PyYTDHProperty.ExtTax:
					columnName = "dExtTax";
					break;
				// PyYTDH - dPenEarn (Double)
				case PyYTDHProperty.PenEarn:
					columnName = "dPenEarn";
					break;
				// PyYTDH - dQpipEarn (Double)
				case PyYTDHProperty.QpipEarn:
					columnName = "dQpipEarn";
					break;
				// PyYTDH - dtASDate (DateTime)
				case PyYTDHProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;
				// PyYTDH - tmASTime (DateTime)
				case PyYTDHProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;
				// PyYTDH - sASUserId (String)
				case PyYTDHProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;
				// PyYTDH - sASOrgId (String)
				case PyYTDHProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
			} // end of switch
			return columnName;
		}

		/// <summary>
		/// This function appends the value parameter to a command object given the column name
		/// parameter name.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			PyYTDHDHO derivedDHO = (PyYTDHDHO) dho;
			IDbDataParameter parameter = command.CreateParameter();
			PyYTDHProperty enumValue = (PyYTDHProperty) sortOrder.Property;
			switch (enumValue)
			{
				case PyYTDHProperty.EmpId:
					parameter.Value = derivedDHO.EmpId;
					parameter.DbType = DbType.Int32;
					break;
				case PyYTDHProperty.EIEarn:
					parameter.Value = derivedDHO.EIEarn;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QTSales:
					parameter.Value = derivedDHO.QTSales;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QTFrSales:
					parameter.Value = derivedDHO.QTFrSales;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QTOther:
					parameter.Value = derivedDHO.QTOther;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QTAlloc:
					parameter.Value = derivedDHO.QTAlloc;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QTFTaxTip:
					parameter.Value = derivedDHO.QTFTaxTip;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QTTaxTip:
					parameter.Value = derivedDHO.QTTaxTip;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.AcrDayA:
					parameter.Value = derivedDHO.AcrDayA;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.AcrDayB:
					parameter.Value = derivedDHO.AcrDayB;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.AcrDayC:
					parameter.Value = derivedDHO.AcrDayC;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.AcrDayD:
					parameter.Value = derivedDHO.AcrDayD;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.AcrDayE:
					parameter.Value = derivedDHO.AcrDayE;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.UDExpA:
					parameter.Value = derivedDHO.UDExpA;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.UDExpB:
					parameter.Value = derivedDHO.UDExpB;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.UDExpC:
					parameter.Value = derivedDHO.UDExpC;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.UDExpD:
					parameter.Value = derivedDHO.UDExpD;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.UDExpE:
					parameter.Value = derivedDHO.UDExpE;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.ExtTax:
					parameter.Value = derivedDHO.ExtTax;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.PenEarn:
					parameter.Value = derivedDHO.PenEarn;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.QpipEarn:
					parameter.Value = derivedDHO.QpipEarn;
					parameter.DbType = DbType.Double;
					break;
				case PyYTDHProperty.AuditStamp_Date:
					parameter.Value = derivedDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case PyYTDHProperty.AuditStamp_Time:
					parameter.Value = derivedDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case PyYTDHProperty.AuditStamp_UserId:
					parameter.Value = derivedDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					// Size is the current string length, so the parameter is sized exactly to the
					// value; a null UserId would throw here rather than be sent as a database
					// null.
					parameter.Size = derivedDHO.AuditStamp.UserId.Length;
					break;
				case PyYTDHProperty.AuditStamp_OrgId:
					parameter.Value = derivedDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = derivedDHO.AuditStamp.OrgId.Length;
					break;
				default:
					// Only properties listed in this switch can be bound; any other enum value is
					// rejected rather than bound as a parameter with no value.
					throw new InvalidCastException("Unknown property given.");
			} // end of switch

			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);

			return parameter;
		}

		/// <summary>
		/// This function returns an array of the key column names given the info that came
		/// from the DHO's key object.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
			// The table is keyed by lEmpId alone, so only a single-integer key is accepted; any
			// other key type is logged and rejected.
			if (key is KeyInfo<int>)
			{
				columnNames = new string[] { "lEmpId" };
			}
			else
			{
				Log.Error(LogCategory.DataBase, "Bad key type given for PyYTDH");
				throw new ArgumentException("Unknown key type", "key");
			}
			return columnNames;
		}

		/// <summary>
		/// This function converts the data reader passed in to a PyYTDH object.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class may consume leading columns first; currentColumn is shared by
			// reference so this group starts reading where the base stopped.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			PyYTDHDHO derivedDHO = (PyYTDHDHO) baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Read order must match the field list in SelectFieldsForGroup exactly, since
					// values are taken by position; adding, removing or reordering a column means
					// changing both places together.
					derivedDHO.EmpId = EntityDLO.GetInt32(record, currentColumn++);
					derivedDHO.EIEarn = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QTSales = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QTFrSales = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QTOther = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QTAlloc = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QTFTaxTip = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QTTaxTip = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.AcrDayA = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.AcrDayB = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.AcrDayC = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.AcrDayD = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.AcrDayE = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.UDExpA = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.UDExpB = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.UDExpC = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.UDExpD = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.UDExpE = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.ExtTax = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.PenEarn = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.QpipEarn = EntityDLO.GetDouble(record, currentColumn++);
					derivedDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					derivedDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					derivedDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
					derivedDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
					// Freshly loaded values match the database, so the object starts out with no
					// pending changes.
					derivedDHO.IsUnchanged = true;
					break;
				default:
				throw new ApplicationException(
					string.Format("Group {0} is not supported by {1}.", 
					groupNumber.ToString(), 
					this.GetType().Name));
			} // end of switch
		}

		/// <summary>
		/// Returns a string representing the fields selected by the Get queries in subclasses for the group number given.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string fields = base.SelectFieldsForGroup(groupNumber);
			// A separator is added only when the base contributed fields, so an empty base list
			// does not produce a leading comma.
			if (fields != null && fields.Length != 0)
			{
				fields += ", ";
			}
			
			switch (groupNumber) 
			{
				case 0: 
					// Group 0 is the only group and covers every column; this list also fixes the
					// reader positions used in FillDHOFromReader.
					fields += 
						@"lEmpId, dEIEarn, dQTSales, dQTFrSales, dQTOther, dQTAlloc, dQTFTaxTip, dQTTaxTip, dAcrDayA, dAcrDayB, dAcrDayC, 
                        dAcrDayD, dAcrDayE, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, dExtTax, dPenEarn, dQpipEarn, dtASDate, 
                        tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), 
						this.GetType().Name));
			} // end of switch
			return fields;
		}

		/// <summary>
		/// This function builds the set of columns and set of values needed for an insert query
		/// and populates the reference parameters accordingly.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// Same rule as the select list: the comma goes in only when the base class already
			// appended columns, and both builders get it so names and placeholders stay aligned.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// Column names and the ?-prefixed placeholders below must stay in the same order and
			// count, and each placeholder must match a name passed to AddParameter in
			// AddInsertCommandParametersForDHO.
			columnNames.Append("lEmpId, dEIEarn, dQTSales, dQTFrSales, dQTOther, dQTAlloc, dQTFTaxTip, dQTTaxTip, dAcrDayA, dAcrDayB, dAcrDayC, dAcrDayD, dAcrDayE, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, dExtTax, dPenEarn, dQpipEarn, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lEmpId, ?dEIEarn, ?dQTSales, ?dQTFrSales, ?dQTOther, ?dQTAlloc, ?dQTFTaxTip, ?dQTTaxTip, ?dAcrDayA, ?dAcrDayB, ?dAcrDayC, ?dAcrDayD, ?dAcrDayE, ?dUDExpA, ?dUDExpB, ?dUDExpC, ?dUDExpD, ?dUDExpE, ?dExtTax, ?dPenEarn, ?dQpipEarn, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// This function adds parameters to the query given an operation and the DHO that actually
		/// has the data.
		/// </summary>
		/// <remarks>
		/// The command, dbOperation, and isReusingCmd parameters should be simply passed off from GetInsert in
		/// the default-derived class associated with this dho. The reason that AddInsertCommandParametersForDHO
		/// is important is that the sub class does not need to know how the command (mysql vs dao) is structured - 
		/// it just passes them to the base using polymorphism and the base class including the generic code takes
		/// care of building those members.
		/// </remarks>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, 
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			PyYTDHDHO derivedDHO = (PyYTDHDHO) baseDHO;

			// The stamp is advanced before its parts are read below, so the inserted row carries
			// the new stamp rather than the one the object held before saving.
			derivedDHO.AuditStamp.PreIncrement();

			EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", 
				DbType.Int32, derivedDHO.EmpId);

			EntityDLO.AddParameter(command, isReusingCmd, "?dEIEarn", 
				DbType.Double, derivedDHO.EIEarn);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQTSales", 
				DbType.Double, derivedDHO.QTSales);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQTFrSales", 
				DbType.Double, derivedDHO.QTFrSales);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQTOther", 
				DbType.Double, derivedDHO.QTOther);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQTAlloc", 
				DbType.Double, derivedDHO.QTAlloc);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQTFTaxTip", 
				DbType.Double, derivedDHO.QTFTaxTip);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQTTaxTip", 
				DbType.Double, derivedDHO.QTTaxTip);

			EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayA", 
				DbType.Double, derivedDHO.AcrDayA);

			EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayB", 
				DbType.Double, derivedDHO.AcrDayB);

			EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayC", 
				DbType.Double, derivedDHO.AcrDayC);

			EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayD", 
				DbType.Double, derivedDHO.AcrDayD);

			EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayE", 
				DbType.Double, derivedDHO.AcrDayE);

			EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpA", 
				DbType.Double, derivedDHO.UDExpA);

			EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpB", 
				DbType.Double, derivedDHO.UDExpB);

			EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpC", 
				DbType.Double, derivedDHO.UDExpC);

			EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpD", 
				DbType.Double, derivedDHO.UDExpD);

			EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpE", 
				DbType.Double, derivedDHO.UDExpE);

			EntityDLO.AddParameter(command, isReusingCmd, "?dExtTax", 
				DbType.Double, derivedDHO.ExtTax);

			EntityDLO.AddParameter(command, isReusingCmd, "?dPenEarn", 
				DbType.Double, derivedDHO.PenEarn);

			EntityDLO.AddParameter(command, isReusingCmd, "?dQpipEarn", 
				DbType.Double, derivedDHO.QpipEarn);

			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", 
				DbType.DateTime, derivedDHO.AuditStamp.Date);

			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", 
				DbType.DateTime, derivedDHO.AuditStamp.Time);

			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", 
				DbType.String, derivedDHO.AuditStamp.UserId);

			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", 
				DbType.String, derivedDHO.AuditStamp.OrgId);

		}

		/// <summary>
		/// This function adds parameters to the query given an operation and the DHO that actually
		/// has the data.
		/// </summary>
		/// <remarks>
		/// The command, dbOperation, and isReusingCmd parameters should be simply passed off from GetUpdate in
		/// the default-derived class associated with this dho. The reason that AddInsertCommandParametersForDHO
		/// is important is that the sub class does not need to know how the command (mysql vs dao) is structured - 
		/// it just passes them to the base using polymorphism and the base class including the generic code takes
		/// care of building those members.
		/// </remarks>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, 
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			PyYTDHDHO derivedDHO = (PyYTDHDHO) baseDHO;

			switch (groupNumber)
			{
				case 0:
					// This test is always true inside case 0. Incrementing here moves the current
					// stamp forward while PrevAuditStamp keeps the loaded values that the WHERE
					// parameters rely on, so the stamp must not be incremented again for the same
					// update.
					if (groupNumber == 0)
					{
						// We only want to increment the ID the first time, since the WHERE group
						// needs the ID to match the original ID.
						derivedDHO.AuditStamp.PreIncrement();
					}
					EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", 
						DbType.Int32, derivedDHO.EmpId);
					EntityDLO.AddParameter(command, isReusingCmd, "?dEIEarn", 
						DbType.Double, derivedDHO.EIEarn);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQTSales", 
						DbType.Double, derivedDHO.QTSales);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQTFrSales", 
						DbType.Double, derivedDHO.QTFrSales);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQTOther", 
						DbType.Double, derivedDHO.QTOther);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQTAlloc", 
						DbType.Double, derivedDHO.QTAlloc);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQTFTaxTip", 
						DbType.Double, derivedDHO.QTFTaxTip);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQTTaxTip", 
						DbType.Double, derivedDHO.QTTaxTip);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayA", 
						DbType.Double, derivedDHO.AcrDayA);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayB", 
						DbType.Double, derivedDHO.AcrDayB);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayC", 
						DbType.Double, derivedDHO.AcrDayC);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayD", 
						DbType.Double, derivedDHO.AcrDayD);
					EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayE", 
						DbType.Double, derivedDHO.AcrDayE);
					EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpA", 
						DbType.Double, derivedDHO.UDExpA);
					EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpB", 
						DbType.Double, derivedDHO.UDExpB);
					EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpC", 
						DbType.Double, derivedDHO.UDExpC);
					EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpD", 
						DbType.Double, derivedDHO.UDExpD);
					EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpE", 
						DbType.Double, derivedDHO.UDExpE);
					EntityDLO.AddParameter(command, isReusingCmd, "?dExtTax", 
						DbType.Double, derivedDHO.ExtTax);
					EntityDLO.AddParameter(command, isReusingCmd, "?dPenEarn", 
						DbType.Double, derivedDHO.PenEarn);
					EntityDLO.AddParameter(command, isReusingCmd, "?dQpipEarn", 
						DbType.Double, derivedDHO.QpipEarn);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", 
						DbType.DateTime, derivedDHO.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", 
						DbType.DateTime, derivedDHO.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", 
						DbType.String, derivedDHO.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", 
						DbType.String, derivedDHO.AuditStamp.OrgId);
					break;
				default:
				throw new ApplicationException(
					string.Format("Group {0} is not supported by {1}.", 
					groupNumber.ToString(), 
					this.GetType().Name));
			} // end of switch
		}
			
		/// <summary>
		/// This function adds parameters for the WHERE clause for the update, currently based
		/// on whether there is a parent or not.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, 
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			PyYTDHDHO derivedDHO = (PyYTDHDHO) baseDHO;

			EntityDLO.AddParameter(command, isReusingCmd, "?WhlEmpId", 
				DbType.Int32, derivedDHO.EmpId);

			// The WHERE values come from PrevAuditStamp, not AuditStamp, because AuditStamp has
			// already been advanced for the SET list; using the new stamp here would never match
			// the stored row.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", 
				DbType.DateTime, derivedDHO.AuditStamp.PrevAuditStamp.Date);

			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", 
				DbType.DateTime, derivedDHO.AuditStamp.PrevAuditStamp.Time);

			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", 
				DbType.String, derivedDHO.AuditStamp.PrevAuditStamp.UserId);

			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", 
				DbType.String, derivedDHO.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// This function builds and returns the set of columns and set of values needed 
		/// for an update query.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columnsAndValues = base.GetUpdateColumnsForGroup(groupNumber);
			if (columnsAndValues != null && columnsAndValues.Length != 0)
			{
				columnsAndValues += ", ";
			}
			switch (groupNumber) 
			{
				case 0: 
					// Each placeholder here must have a parameter of the same name added in
					// AddUpdateCommandParametersForDHO, and the audit stamp columns receive the
					// freshly incremented stamp.
					columnsAndValues += 
						@"lEmpId = ?lEmpId, dEIEarn = ?dEIEarn, dQTSales = ?dQTSales, dQTFrSales = ?dQTFrSales, dQTOther = ?dQTOther, dQTAlloc = ?dQTAlloc, dQTFTaxTip = ?dQTFTaxTip, dQTTaxTip = ?dQTTaxTip, dAcrDayA = ?dAcrDayA, dAcrDayB = ?dAcrDayB, dAcrDayC = ?dAcrDayC, dAcrDayD = ?dAcrDayD, dAcrDayE = ?dAcrDayE, dUDExpA = ?dUDExpA, dUDExpB = ?dUDExpB, dUDExpC = ?dUDExpC, dUDExpD = ?dUDExpD, dUDExpE = ?dUDExpE, dExtTax = ?dExtTax, dPenEarn = ?dPenEarn, dQpipEarn = ?dQpipEarn, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(
						string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), 
						this.GetType().Name));
			} // end of switch
			return columnsAndValues;
		}

		/// <summary>
		/// This function builds and returns the WHERE clause needed for update queries.
		/// </summary>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			// Optimistic concurrency: the row is updated only if its stored audit stamp still
			// matches the stamp this object was loaded with, so a save made by someone else in
			// between makes the update match no rows instead of overwriting their edit. Date is
			// compared to the day and time to the second, so sub-second drift in the stored values
			// does not cause a false mismatch. A NULL stamp column on the row always passes, so
			// rows that were never stamped can still be updated.
			string keyWhereClause = @"lEmpId = ?WhlEmpId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (whereClause == null || whereClause.Length == 0)
			{
				whereClause = keyWhereClause;
			}
			else
			{
				// When the base supplies its own condition, both are wrapped in parentheses so the
				// ORs inside the key clause cannot combine with the base condition wrongly.
				whereClause = string.Format("({0}) AND ({1})", whereClause, keyWhereClause);
			}
			return whereClause;
		}

		/// <summary>
		/// Returns an instance of the DLO class.
		/// </summary>
		public static PyYTDHDLO Instance
		{
			get
			{
				// Lazy creation with no locking: if two threads reach this check at the same time,
				// each may construct an instance, and only the last one written is kept.
				if (s_DLO == null)
				{
					s_DLO = new PyYTDHDLO();
				}
				return s_DLO;
			}	
		}
		
	} // end of class
} // end of namespace
