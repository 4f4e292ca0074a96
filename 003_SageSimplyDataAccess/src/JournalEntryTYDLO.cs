using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data access for journal entry header rows in tJourEnt. Rows are keyed by entry id and
	/// company id, and updates are guarded by the audit stamp columns.
	/// </summary>
	public class JournalEntryTYDLO : SimplyDLO
	{
		#region Protected Constructor
		/// <summary>
		/// Protected so that callers go through Instance.
		/// </summary>
		protected JournalEntryTYDLO() { }
		#endregion

		#region Public Properties
		/// <summary>
		/// True because this table carries the four audit stamp columns that GetWhereClause uses
		/// for concurrency checks.
		/// </summary>
		public override bool HasAuditStamp
		{
			get { return true; }
		}
		#endregion

		#region Public Overrides
		public override string TableName
		{
			get { return "tJourEnt"; }
		}
		public override string PrimaryKeyColumnNames
		{
			get { return "lId, lCompId"; }
		}
		/// <summary>
		/// The audit stamp columns; together they identify the saved revision of a row.
		/// </summary>
		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}
		#endregion

		#region Protected Overrides
		public override EntityDHO CreateDHO()
		{
			return new JournalEntryTYDHO();
		}

		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Columns 0 and 1 must be lId and lCompId, in the order of PrimaryKeyColumnNames. A
			// NULL value reads as 0.
			int id = EntityDLO.GetInt32(reader, 0, 0);
			int CompId = EntityDLO.GetInt32(reader, 1, 0);
			return new KeyInfo<JourEntKey>(new JourEntKey(id, CompId));
		}

		/// <summary>
		/// Only the entry id is assigned here; CompId is left as the caller set it.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			JournalEntryTYDHO jourEntryDHO = (JournalEntryTYDHO)dho;
			jourEntryDHO.ID = nextID;
		}

		/// <summary>
		/// This method converts a property enum value to a database column name.
		/// Required by the base class, SimplyDLO.
		/// </summary>
		/// <param name="value">Property enum</param>
		/// <returns>Database column name</returns>
		protected override string ColumnNameFromEnum(System.Enum value)
		{
			string columnName = null;
			// Any JournalEntryTYProperty not listed below returns null.
			JournalEntryTYProperty jeTYProp = (JournalEntryTYProperty)value;
			switch (jeTYProp)
			{
				case JournalEntryTYProperty.ID:
					columnName = "lId";
					break;
				case JournalEntryTYProperty.JourDate:
					columnName = "dtJourDate";
					break;
				case JournalEntryTYProperty.Module:
					columnName = "nModule";
					break;
				case JournalEntryTYProperty.Type:
					columnName = "nType";
					break;
				case JournalEntryTYProperty.Source:
					columnName = "sSource";
					break;
				case JournalEntryTYProperty.Comment:
					columnName = "sComment";
					break;
				case JournalEntryTYProperty.Currency:
					columnName = "lCurrncyId";
					break;
				case JournalEntryTYProperty.ExchRate:
					columnName = "dExchRate";
					break;
				case JournalEntryTYProperty.RecId:
					columnName = "lRecId";
					break;
				case JournalEntryTYProperty.PymtClass:
					columnName = "nPymtClass";
					break;
				case JournalEntryTYProperty.Comment2:
					columnName = "sComment2";
					break;
				case JournalEntryTYProperty.Cmt2Date:
					columnName = "dtCmt2Date";
					break;
				case JournalEntryTYProperty.Exported:
					columnName = "bExported";
					break;
				case JournalEntryTYProperty.CompId:
					columnName = "lCompId";
					break;
				case JournalEntryTYProperty.IsAccountantEntry:
					columnName = "bAcctEntry";
					break;
				case JournalEntryTYProperty.EImport:
					columnName = "bAEImport";
					break;
				case JournalEntryTYProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;
				case JournalEntryTYProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;
				case JournalEntryTYProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;
				case JournalEntryTYProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
				case JournalEntryTYProperty.IsPostedAfterYrEnd:
					columnName = "bAftYEnd";
					break;
			}

			return columnName;
		}

		/// <summary>
		/// This method appends to a command object one parameter, the name and value are taken
		/// from the given parameters. The parameter is given a type based on property type
		/// determined by inspecting the sort order given.
		/// </summary>
		/// <param name="parameterName">Name of the parameter</param>
		/// <param name="command">The database command to append parameters to.</param>
		/// <param name="sortOrder">Used to determine the database parameter type to create.</param>
		/// <param name="dho">A DHO that contains the property value.</param>
		/// <returns>
		/// The database parameter object.
		/// This can be used to set extended properties on the parameter
		/// before it is added to the collection of parameters.
		/// </returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// These casts throw InvalidCastException if the DHO or property belongs to another
			// entity.
			JournalEntryTYDHO jeDHO = (JournalEntryTYDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
			JournalEntryTYProperty prop = (JournalEntryTYProperty)sortOrder.Property;
			switch (prop)
			{
				case JournalEntryTYProperty.ID:
					parameter.Value = jeDHO.ID;
					parameter.DbType = DbType.Int32;
					break;
				case JournalEntryTYProperty.JourDate:
					parameter.Value = jeDHO.JourDate;
					parameter.DbType = DbType.DateTime;
					break;
				case JournalEntryTYProperty.Module:
					parameter.Value = jeDHO.Module;
					parameter.DbType = DbType.Int16;
					break;
				case JournalEntryTYProperty.Type:
					parameter.Value = jeDHO.Type;
					parameter.DbType = DbType.Int16;
					break;
				case JournalEntryTYProperty.Source:
					parameter.Value = jeDHO.Source;
					parameter.DbType = DbType.String;
					// The size is taken from the current value, so a null Source throws
					// NullReferenceException here. The same holds for the other string properties
					// below.
					parameter.Size = jeDHO.Source.Length;
					break;
				case JournalEntryTYProperty.Comment:
					parameter.Value = jeDHO.Comment;
					parameter.DbType = DbType.String;
					parameter.Size = jeDHO.Comment.Length;
					break;
				case JournalEntryTYProperty.Currency:
					parameter.Value = jeDHO.Currency;
					parameter.DbType = DbType.Int32;
					break;
				case JournalEntryTYProperty.ExchRate:
					parameter.Value = jeDHO.ExchRate;
					parameter.DbType = DbType.Double;
					break;
				case JournalEntryTYProperty.RecId:
					parameter.Value = jeDHO.RecId;
					parameter.DbType = DbType.Int32;
					break;
				case JournalEntryTYProperty.PymtClass:
					parameter.Value = jeDHO.PymtClass;
					parameter.DbType = DbType.Int16;
					break;
				case JournalEntryTYProperty.Comment2:
					parameter.Value = jeDHO.Comment2;
					parameter.DbType = DbType.String;
					parameter.Size = jeDHO.Comment2.Length;
					break;
				case JournalEntryTYProperty.Cmt2Date:
					parameter.Value = jeDHO.Cmt2Date;
					parameter.DbType = DbType.DateTime;
					break;
				case JournalEntryTYProperty.Exported:
					parameter.Value = jeDHO.Exported;
					// Flag properties are sent as Byte to match the b-prefixed byte columns read
					// by GetBooleanByte.
					parameter.DbType = DbType.Byte;
					break;
				case JournalEntryTYProperty.CompId:
					parameter.Value = jeDHO.CompId;
					parameter.DbType = DbType.Int32;
					break;
				case JournalEntryTYProperty.IsAccountantEntry:
					parameter.Value = jeDHO.IsAccountantEntry;
					parameter.DbType = DbType.Byte;
					break;
				case JournalEntryTYProperty.EImport:
					parameter.Value = jeDHO.EImport;
					parameter.DbType = DbType.Byte;
					break;
				case JournalEntryTYProperty.AuditStamp_Date:
					parameter.Value = jeDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case JournalEntryTYProperty.AuditStamp_Time:
					parameter.Value = jeDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case JournalEntryTYProperty.AuditStamp_UserId:
					parameter.Value = jeDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					parameter.Size = jeDHO.AuditStamp.UserId.Length;
					break;
				case JournalEntryTYProperty.AuditStamp_OrgId:
					parameter.Value = jeDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = jeDHO.AuditStamp.OrgId.Length;
					break;
				case JournalEntryTYProperty.IsPostedAfterYrEnd:
					parameter.Value = jeDHO.IsPostedAfterYrEnd;
					parameter.DbType = DbType.Byte;
					break;
				default:
					throw new InvalidCastException("Unknown property given.");
			}

			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);

			return parameter;
		}

		/// <summary>
		/// This method returns an array of database column names for the given key.
		/// Required by the base class, SimplyDLO.
		/// </summary>
		/// <param name="key">A journal entry key made of the entry id and the company id.</param>
		/// <returns>
		/// Two element array containing the database column names of the entry id and company id.
		/// </returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
				
			// Only a JourEntKey key is accepted; any other key type is logged and rejected.
			if (key is KeyInfo<JourEntKey >)
				columnNames = new string[] { "lId", "lCompId" };
			else
			{
				Log.Error(LogCategory.SystemError, "Bad key type given for JournalEntryTY");
				throw new ArgumentException("Unknown key type", "key");
			}

			return columnNames;
		}

		/// <summary>
		/// This method fills up a single DHO from a single database row.
		/// </summary>
		/// <param name="groupNumber">
		/// This is the level-of-detail request to use to determine
		/// which columns to gather to fill the DHO.
		/// </param>
		/// <param name="record">The database reader.</param>
		/// <param name="baseDHO">The DHO to fill.</param>
		/// <param name="currentColumn">
		/// The starting column to read data from when filling the DHO.
		/// This is an in-out variable, once the DHO is filled, this variable
		/// will be incremented by the number of columns the DHO consumed.
		/// </param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its columns first and moves currentColumn past them; the reads
			// below depend on starting where it stopped.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			JournalEntryTYDHO dho = (JournalEntryTYDHO)baseDHO;

			switch (groupNumber)
			{
			case 0:
				// The read order must match the column list in SelectFieldsForGroup exactly,
				// because columns are read by position. Adding a column means adding it at the
				// same spot in both places.
				dho.ID = GetInt32(record, currentColumn++, 0);
				// A NULL date stays null rather than defaulting, unlike the numeric and string
				// columns, which fall back to 0 or empty.
				dho.JourDate = GetNullableDateTime(record, currentColumn++);
				// These two are read with no default argument and cast straight to their enums, so
				// values outside the enum are kept as they are.
				dho.Module = (MODULES)GetInt16(record, currentColumn++);
				dho.Type = (JOURNALTYPES)GetInt16(record, currentColumn++);
				dho.Source = GetString(record, currentColumn++, string.Empty);
				dho.Comment = GetString(record, currentColumn++, string.Empty);
				dho.Currency = GetInt32(record, currentColumn++, 0);
				dho.ExchRate = GetDouble(record, currentColumn++, 0);
				dho.RecId = GetInt32(record, currentColumn++, 0);
				dho.PymtClass = GetInt16(record, currentColumn++, 0);
				dho.Comment2 = GetString(record, currentColumn++, string.Empty);
				dho.Cmt2Date = GetNullableDateTime(record, currentColumn++);
				dho.Exported = GetBooleanByte(record, currentColumn++, false);
				dho.CompId = GetInt32(record, currentColumn++, 0);
				dho.IsAccountantEntry = GetBooleanByte(record, currentColumn++, false);
				dho.EImport = GetBooleanByte(record, currentColumn++, false);
				dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
				dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
				dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
				dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
				dho.IsPostedAfterYrEnd = GetBooleanByte(record, currentColumn++, false);
				break;
			default:
				// Only group 0 is defined. Every group switch in this class must list the same
				// groups, or a read, select or update will fail for the missing one.
				throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
					groupNumber.ToString(), GetType().Name));
			}
			// Mark as unchanged after loading, so a freshly read entry is not treated as having
			// edits to save.
			dho.IsUnchanged = true;
		}

		/// <summary>
		/// This method adds columns to select sql statements.
		/// </summary>
		/// <param name="groupNumber">
		/// This is the level-of-detail request to use to determine
		/// which columns to add to the SQL select statement.
		/// </param>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Base columns come first so their positions line up with the order
			// base.FillDHOFromReader reads them.
			string columnNames = base.SelectFieldsForGroup(groupNumber);

			// A separator is added only when the base returned columns, so the list never starts
			// with a comma.
			if (columnNames != null && columnNames.Length > 0)
				columnNames += ", ";

			switch (groupNumber)
			{
			case 0:
				columnNames +=
					"lId, dtJourDate, nModule, nType, sSource, sComment, lCurrncyId, " +
					"dExchRate, lRecId, nPymtClass, sComment2, " +
					"dtCmt2Date, bExported, lCompId, bAcctEntry, bAEImport, dtASDate, " +
					"tmASTime, sASUserId, sASOrgId, bAftYEnd";
				break;
			default:
				throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
					groupNumber.ToString(), GetType().Name));
			}

			return columnNames;
		}

		/// <summary>
		/// This method adds to two strings, one with column names, and the other with parameter names.
		/// These two strings are parts of an insert statement.
		/// </summary>
		/// <param name="columnNames">This is part of the insert statement to append to.</param>
		/// <param name="paramStr">This is part of the insert statement to append to.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			// Both builders get a separator together so the column and value lists stay aligned.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// Column names and parameter names must stay in the same order and count, because the
			// insert pairs them by position. The parameter names must also match the names added
			// in AddInsertCommandParametersForDHO.
			columnNames.Append("lId, dtJourDate, nModule, nType, sSource, sComment, lCurrncyId, " +
				"dExchRate, lRecId, nPymtClass, sComment2, " +
				"dtCmt2Date, bExported, lCompId, bAcctEntry, bAEImport, dtASDate, " +
				"tmASTime, sASUserId, sASOrgId, bAftYEnd");
			paramStr.Append
				("?lId, ?dtJourDate, ?nModule, ?nType, ?sSource, ?sComment, ?lCurrncyId, " +
				"?dExchRate, ?lRecId, ?nPymtClass, ?sComment2, " +
				"?dtCmt2Date, ?bExported, ?lCompId, ?bAcctEntry, ?bAEImport, ?dtASDate, " +
				"?tmASTime, ?sASUserId, ?sASOrgId, ?bAftYEnd");
		}

		/// <summary>
		/// This method adds parameters to insert commands.  Some command parameters are fixed for
		/// every entity inserted, so they are added using this method.
		/// </summary>
		/// <param name="baseDHO">This is the entity being inserted into the data store.</param>
		/// <param name="command">This is the command being sent to the database to perform the insert.</param>
		/// <param name="dbOperation">This is the context of the operation.</param>
		/// <param name="isReusingCmd">
		/// This flag indicates if the command is being re-used on multiple data objects.
		/// In this type of scenario, the command's parameters can be modified instead of
		/// creating an entire new command object.
		/// </param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			JournalEntryTYDHO dho = (JournalEntryTYDHO)baseDHO;
			// Advance the audit stamp before its parameters are read below, so the inserted row
			// carries the new stamp.
			dho.AuditStamp.PreIncrement();

			// Add parameters to the command
			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
			AddParameter(command, isReusingCmd, "?dtJourDate", DbType.DateTime, dho.JourDate);
			// Enums are cast to short to match the Int16 columns; the cast keeps the numeric
			// value.
			AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)dho.Module);
			AddParameter(command, isReusingCmd, "?nType", DbType.Int16, (short)dho.Type);
			AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
			AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);
			AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.Currency);
			AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
			AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, dho.RecId);
			AddParameter(command, isReusingCmd, "?nPymtClass", DbType.Int16, dho.PymtClass);
			AddParameter(command, isReusingCmd, "?sComment2", DbType.String, dho.Comment2);
			AddParameter(command, isReusingCmd, "?dtCmt2Date", DbType.DateTime, dho.Cmt2Date);
			AddParameter(command, isReusingCmd, "?bExported", DbType.Byte, dho.Exported);
			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
			AddParameter(command, isReusingCmd, "?bAcctEntry", DbType.Byte, dho.IsAccountantEntry);
			AddParameter(command, isReusingCmd, "?bAEImport", DbType.Byte, dho.EImport);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
			AddParameter(command, isReusingCmd, "?bAftYEnd", DbType.Byte, dho.IsPostedAfterYrEnd);
		}
		
		/// <summary>
		/// This method adds parameters for update commands.  Some parameters are independent of
		/// entity data. This method is where those parameters are set up.
		/// </summary>
		/// <param name="groupNumber">
		/// This is the level-of-detail request to use to determine if a command will fall into.
		/// </param>
		/// <param name="baseDHO">This is the entity object being updated in the database.</param>
		/// <param name="command">
		/// This is the command object being sent to the database to perform the update operation.
		/// </param>
		/// <param name="dbOperation">This is the context of the operation.</param>
		/// <param name="isReusingCmd">
		/// This flag indicates if the command is being re-used on multiple data objects.
		/// In this type of scenario, the command's parameters can be modified instead of
		/// creating an entire new command object.
		/// </param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			JournalEntryTYDHO dho = (JournalEntryTYDHO)baseDHO;
			// The stamp is advanced before the parameters are added, so the SET clause writes the
			// new stamp while the where clause still checks the previous one. Calling PreIncrement
			// after the parameters are added would write the old stamp back.
			if (groupNumber == 0)
				dho.AuditStamp.PreIncrement();

			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
					AddParameter(command, isReusingCmd, "?dtJourDate", DbType.DateTime, dho.JourDate);
					AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)dho.Module);
					AddParameter(command, isReusingCmd, "?nType", DbType.Int16, (short)dho.Type);
					AddParameter(command, isReusingCmd, "?sSource", DbType.String, dho.Source);
					AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);
					AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.Currency);
					AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);
					AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, dho.RecId);
					AddParameter(command, isReusingCmd, "?nPymtClass", DbType.Int16, dho.PymtClass);
					AddParameter(command, isReusingCmd, "?sComment2", DbType.String, dho.Comment2);
					AddParameter(command, isReusingCmd, "?dtCmt2Date", DbType.DateTime, dho.Cmt2Date);
					AddParameter(command, isReusingCmd, "?bExported", DbType.Byte, dho.Exported);
					AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
					AddParameter(command, isReusingCmd, "?bAcctEntry", DbType.Byte, dho.IsAccountantEntry);
					AddParameter(command, isReusingCmd, "?bAEImport", DbType.Byte, dho.EImport);
					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					AddParameter(command, isReusingCmd, "?bAftYEnd", DbType.Byte, dho.IsPostedAfterYrEnd);
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), GetType().Name));
			}
		}
		
		/// <summary>
		/// This method adds parameters for the where clause of update commands.  Some parameters
		/// are based entirely on properties that are independent of the data of the entity. So
		/// this is where those kinds of parameters are set up.
		/// </summary>
		/// <param name="groupNumber">
		/// This is the level-of-detail request to use to determine if a command will fall into.
		/// </param>
		/// <param name="baseDHO">This is the object being updated in the database.</param>
		/// <param name="command">
		/// This is the command object being sent to the database to perform the update operation.
		/// </param>
		/// <param name="dbOperation">This is the context of the operation.</param>
		/// <param name="isReusingCmd">
		/// This flag indicates if the command is being re-used on multiple data objects.
		/// In this type of scenario, the command's parameters can be modified instead of
		/// creating an entire new command object.
		/// </param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			JournalEntryTYDHO dho = (JournalEntryTYDHO)baseDHO;
			// These names carry the Wh prefix so they do not clash with the SET parameters of the
			// same columns in a single command.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, 
				dho.ID);
			AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, 
				dho.CompId);
			// These four use PrevAuditStamp, the stamp as it was before PreIncrement, because the
			// row in the database still holds that value. Using the current stamp here would never
			// match and every update would look like a conflict.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime,
				dho.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, 
				dho.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, 
				dho.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, 
				dho.AuditStamp.PrevAuditStamp.OrgId);
		}
		
		/// <summary>
		/// This method adds columns to the list of columns in the UPDATE commands.
		/// </summary>
		/// <param name="groupNumber">
		/// This is the level-of-detail request to use to determine
		/// which columns to add to the SQL update statement.
		/// </param>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string columnNames = base.GetUpdateColumnsForGroup(groupNumber);

			if (columnNames != null && columnNames.Length > 0)
				columnNames += ", ";

			switch (groupNumber)
			{
				case 0:
				// Every parameter named here must be added by AddUpdateCommandParametersForDHO for
				// the same group.
				columnNames +=
					"lId = ?lId, dtJourDate = ?dtJourDate, nModule = ?nModule, " +
					"nType = ?nType, sSource = ?sSource, sComment = ?sComment, " +
					"lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lRecId = ?lRecId, " +
					"nPymtClass = ?nPymtClass, sComment2 = ?sComment2, " +
					"dtCmt2Date = ?dtCmt2Date, bExported = ?bExported, " +
					"lCompId = ?lCompId, bAcctEntry = ?bAcctEntry, bAEImport = ?bAEImport, " +
					"dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, " +
					"sASOrgId = ?sASOrgId, bAftYEnd = ?bAftYEnd";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", 
						groupNumber.ToString(), GetType().Name));
			}

			return columnNames;
		}
		
		/// <summary>
		/// This method returns any where clause text for the whole data row.  This is used to restrict
		/// the affected rows to only the current data.
		/// </summary>
		protected override string GetWhereClause()
		{
			string whereClause = base.GetWhereClause();
			// Optimistic concurrency check: the row matches only if its audit stamp still equals
			// the stamp read before this edit. The date is compared to the day and the time to the
			// second, so sub-second drift between the stored value and the parameter does not
			// cause a false conflict. A NULL stamp column matches anything, so a row that was
			// never stamped can always be updated. If another user saved in between, no row
			// matches and the update affects zero rows.
			string clause = "lId = ?WhlId AND lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 " +
				"= TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = " +
				"TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
				"AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (whereClause == null || whereClause.Length == 0)
			{
				whereClause = clause;
			}
			else
			{
				// Each clause is wrapped in parentheses so an OR inside either one cannot leak
				// into the other.
				whereClause = string.Format("({0}) AND ({1})", whereClause, clause);
			}
			return whereClause;
		}
		#endregion

		#region Instance
		/// <summary>
		/// The instance is created lazily on first access. The null check is not locked, so two
		/// threads arriving at the same time could each create one.
		/// </summary>
		private static JournalEntryTYDLO s_DLO = null;
		public static JournalEntryTYDLO Instance
		{
			get
			{
				if (s_DLO == null)
					s_DLO = new JournalEntryTYDLO();
				return s_DLO;
			}
		}
		#endregion
	}
}
