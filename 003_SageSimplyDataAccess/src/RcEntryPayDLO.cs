using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataTypes;
using System.Collections.Generic;

namespace Sage.Simply.DataAccess
{

	/// <summary>
	/// RcEntryPay data access class.
	/// </summary>
	public class RcEntryPayDLO : SimplyDLO
	{
		#region Class-Level Declarations
		
		private static RcEntryPayDLO s_DLO;

		#endregion // Class-Level Declarations
		#region Constructor
		
		/// <summary>
		/// Constructor made protected to force singleton design pattern.
		/// </summary>
		protected RcEntryPayDLO() {}
		
		#endregion // Constructor
		#region Public Read-Only Properties
		
		/// <summary>
		/// Indicates whether or not <see cref="AuditStampRevision"/> values are tracked for this object or not.
		/// </summary>
		public override bool HasAuditStamp
		{
			// Returning true makes the framework track audit stamps for this table. The revision
			// columns below and the WHERE clause in GetWhereClause rely on this.
			get { return true; }
		}

		
		/// <summary>
		/// Returns the name of the tRCPay table.
		/// </summary>
		public override string TableName
		{
			get { return "tRCPay"; }
		}

		/// <summary>
		/// Returns the primary key column names for the tRCPay
		/// </summary>		
		public override string PrimaryKeyColumnNames
		{
			get { return "lId"; }
		}

		/// <summary>
		/// Returns the revision columns for the tRCPay
		/// </summary>		
		public override string RevisionColumnNames
		{
			// These four columns must match the audit columns used in GetWhereClause and in the
			// insert and update lists.
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}
		#endregion // Public Read-Only Properties
		#region Public Methods
		
		/// <summary>
		/// Creates a <see cref="RcEntryPayDHO"/> object.
		/// </summary>
		/// <returns></returns>
		public override EntityDHO CreateDHO()
		{
			return new RcEntryPayDHO();
		}
		
		/// <summary>
		/// Gets KeyInfo for a given IDataReader (expects the first column of the reader to have a value for the Id).
		/// </summary>
		/// <param name="reader">IDataReader that is positioned at a valid row.</param>
		/// <returns>KeyInfo derived from row at current cursor position.</returns>
		/// <exception cref="DatabaseException">Thrown if there is an error reading the key info from the data reader.</exception>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Column 0 is read as the id, and a NULL reads as 0. The reader's first column must
			// therefore be lId.
			int id = GetInt32(reader, 0, 0);
			return new KeyInfo<int>(id);
		}

		
		/// <summary>
		/// Assigns next id to primary key property of given dho.
		/// </summary>
		/// <param name="dho">DHO to assign id to (always expects to recieve a RcEntryPayDHO type).</param>
		/// <param name="nextID">Id to assign dho's primary key property.</param>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if any other DHO type is passed.
			RcEntryPayDHO myDho = (RcEntryPayDHO)dho;
			myDho.ID = nextID;
		}

		/// <summary>
		/// Method that converts a DTO property to an actual column name in this table.
		/// </summary>
		/// <param name="value">Enum representation of the property.</param>
		/// <returns>Column name of the property.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{			
			string result = null;
			RcEntryPayProperty property = (RcEntryPayProperty)value;
			switch (property)
			{
				case RcEntryPayProperty.ID:
					result = "lId";
					break;
				case RcEntryPayProperty.NextDue:
					result = "dtNextDue";
					break;
				case RcEntryPayProperty.RcEntryName:
					result = "sRCName";
					break;
				case RcEntryPayProperty.LastPosted:
					result = "dtLastPost";
					break;
				case RcEntryPayProperty.EndOfMonth:
					result = "bEndMonth";
					break;
				case RcEntryPayProperty.Frequency:
					result = "nFrequency";
					break;
				case RcEntryPayProperty.VenId:
					result = "lVenId";
					break;
				case RcEntryPayProperty.Name:
					result = "sName";
					break;
				case RcEntryPayProperty.Contact:
					result = "sContact";
					break;
				case RcEntryPayProperty.Address1:
					result = "sAddress1";
					break;
				case RcEntryPayProperty.Address2:
					result = "sAddress2";
					break;
				case RcEntryPayProperty.Address3:
					result = "sAddress3";
					break;
				case RcEntryPayProperty.Address4:
					result = "sAddress4";
					break;
				case RcEntryPayProperty.Comment:
					result = "sComment";
					break;
				case RcEntryPayProperty.CCName:
					result = "sCCName";
					break;
				case RcEntryPayProperty.CashPay:
					result = "bCashPay";
					break;
				case RcEntryPayProperty.OneTime:
					result = "bOneTime";
					break;
				case RcEntryPayProperty.PdByCash:
					result = "bPdByCash";
					break;
				case RcEntryPayProperty.PdByCC:
					result = "bPdByCC";
					break;
				case RcEntryPayProperty.UseFCurr:
					result = "bUseFCurr";
					break;
				case RcEntryPayProperty.CurrncyId:
					result = "lCurrncyId";
					break;
				case RcEntryPayProperty.ExchRate:
					result = "dExchRate";
					break;
				case RcEntryPayProperty.BankId:
					result = "lBankId";
					break;
				case RcEntryPayProperty.BankDptId:
					result = "lBankDptId";
					break;
				case RcEntryPayProperty.AlocToAll:
					result = "bAlocToAll";
					break;
				case RcEntryPayProperty.AuditStamp_Date:
					result = "dtASDate";
					break;
				case RcEntryPayProperty.AuditStamp_Time:
					result = "tmASTime";
					break;
				case RcEntryPayProperty.AuditStamp_UserId:
					result = "sASUserId";
					break;
				case RcEntryPayProperty.AuditStamp_OrgId:
					result = "sASOrgId";
					break;					
				// Unmapped properties return null rather than throwing. Callers must handle a null
				// column name.
				default:
					break;
			}
			return result;
		}


		/// <summary>
		/// Adds a @name parameter to the given command object from the dho for the given entity property.
		/// </summary>
		/// <param name="command">IDbCommand to add parameters to.</param>
		/// <param name="parameterName">Name of the parameter.</param> 
		/// <param name="sortOrder">The enumeration that corresponds to a column name in the database.</param>
		/// <param name="dho">DHO containing the data.</param>
		/// <returns>IDbDataParameter created (and added to the command object).</returns>
		/// <exception cref="InvalidCastException">Thrown when an IDbCommand does not provide an IDbDataParameter through its CreateParameter method.</exception>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			RcEntryPayDHO myDho = (RcEntryPayDHO)dho;
			IDbDataParameter parameter = command.CreateParameter();
			// The switch decides both the value and the DbType from the property enum. A property
			// with no case throws below, so a property added to the enum needs a case here.
			RcEntryPayProperty property = (RcEntryPayProperty)sortOrder.Property;
			switch (property)
			{
				case RcEntryPayProperty.ID:
					parameter.Value = myDho.ID;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntryPayProperty.NextDue:
					parameter.Value = myDho.NextDue;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntryPayProperty.RcEntryName:
					parameter.Value = myDho.RcEntryName;
					parameter.DbType = DbType.String;
					// Size is taken from the current string length, so a null string throws
					// NullReferenceException here. The same holds for every string case below,
					// including the audit user and org ids.
					parameter.Size = myDho.RcEntryName.Length;
					break;
				case RcEntryPayProperty.LastPosted:
					parameter.Value = myDho.LastPosted;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntryPayProperty.EndOfMonth:
					parameter.Value = myDho.EndOfMonth;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.Frequency:
					parameter.Value = myDho.Frequency;
					parameter.DbType = DbType.Int16;
					break;
				case RcEntryPayProperty.VenId:
					parameter.Value = myDho.VenId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntryPayProperty.Name:
					parameter.Value = myDho.Name;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Name.Length;
					break;
				case RcEntryPayProperty.Contact:
					parameter.Value = myDho.Contact;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Contact.Length;
					break;
				case RcEntryPayProperty.Address1:
					parameter.Value = myDho.Address1;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Address1.Length;
					break;
				case RcEntryPayProperty.Address2:
					parameter.Value = myDho.Address2;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Address2.Length;
					break;
				case RcEntryPayProperty.Address3:
					parameter.Value = myDho.Address3;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Address3.Length;
					break;
				case RcEntryPayProperty.Address4:
					parameter.Value = myDho.Address4;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Address4.Length;
					break;
				case RcEntryPayProperty.Comment:
					parameter.Value = myDho.Comment;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.Comment.Length;
					break;
				case RcEntryPayProperty.CCName:
					parameter.Value = myDho.CCName;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.CCName.Length;
					break;
				case RcEntryPayProperty.CashPay:
					parameter.Value = myDho.CashPay;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.OneTime:
					parameter.Value = myDho.OneTime;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.PdByCash:
					parameter.Value = myDho.PdByCash;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.PdByCC:
					parameter.Value = myDho.PdByCC;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.UseFCurr:
					parameter.Value = myDho.UseFCurr;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.CurrncyId:
					parameter.Value = myDho.CurrncyId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntryPayProperty.ExchRate:
					parameter.Value = myDho.ExchRate;
					parameter.DbType = DbType.Double;
					break;
				case RcEntryPayProperty.BankId:
					parameter.Value = myDho.BankId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntryPayProperty.BankDptId:
					parameter.Value = myDho.BankDptId;
					parameter.DbType = DbType.Int32;
					break;
				case RcEntryPayProperty.AlocToAll:
					parameter.Value = myDho.AlocToAll;
					parameter.DbType = DbType.Byte;
					break;
				case RcEntryPayProperty.AuditStamp_Date:
					parameter.Value = myDho.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntryPayProperty.AuditStamp_Time:
					parameter.Value = myDho.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case RcEntryPayProperty.AuditStamp_UserId:
					parameter.Value = myDho.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.AuditStamp.UserId.Length;
					break;
				case RcEntryPayProperty.AuditStamp_OrgId:
					parameter.Value = myDho.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = myDho.AuditStamp.OrgId.Length;
					break;
				
				default:
					// Every property listed in ColumnNameFromEnum has a case above. Reaching this
					// means the enum holds a value this table does not map.
					throw new InvalidCastException("Unknown property given.");
			}
			parameter.ParameterName = parameterName;
			command.Parameters.Add(parameter);
			return parameter;
		}

		/// <summary>
		/// Looks up key column names given a RcEntryPayKeyInfo object.
		/// </summary>
		/// <param name="key">Key to lookup.</param>
		/// <returns>Array of column names by which to lookup data.</returns>
		/// <exception cref="ArgumentException">Thrown when an unknown key type is given.</exception>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] keys = null;
			// Only integer keys are accepted, which matches the single lId primary key. Any other
			// key type is logged and rejected.
			if (key is KeyInfo<int>)
			{
				keys = new string[] {"lId"};
			}				
			else
			{
				Log.Error(LogCategory.InternalError, "Bad key type given for RcEntryPay");
				throw new ArgumentException("Unknown key type", "key");
			}
			return keys;
		}

		/// <summary>
		/// Copies values from a IDataReader into a DHO object based on a given
		/// field mapping
		/// </summary>
		/// <param name="groupNumber">The field group number.</param>
		/// <param name="record">An IDataRecord object.</param>
		/// <param name="baseDHO">EntityDHO object.</param>
		/// <param name="currentColumn">The column index (ordinal) in the record.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class may read its own columns first and advance currentColumn. This
			// class's columns start wherever the base left off.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			RcEntryPayDHO dho = (RcEntryPayDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Columns are read by position, so this sequence must match the column list in
					// SelectFieldsForGroup exactly. Adding, removing or reordering a column in one
					// place without the other shifts every later field. currentColumn is passed by
					// ref so the caller knows where these columns end.
					dho.ID = GetInt32(record, currentColumn++, 0);
					dho.NextDue = GetNullableDateTime(record, currentColumn++);
					dho.RcEntryName = GetString(record, currentColumn++, String.Empty);
					dho.LastPosted = GetNullableDateTime(record, currentColumn++);
					// Boolean flags are stored as a byte column. A NULL reads as 0 before being
					// turned into a bool.
					dho.EndOfMonth = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));
					// A NULL or unexpected value here is cast straight to the enum without a range
					// check.
					dho.Frequency = (RC_FREQUENCY_TYPES)GetInt16(record, currentColumn++);
					dho.VenId = GetInt32(record, currentColumn++, 0);
					dho.Name = GetString(record, currentColumn++, String.Empty);
					dho.Contact = GetString(record, currentColumn++, String.Empty);
					dho.Address1 = GetString(record, currentColumn++, String.Empty);
					dho.Address2 = GetString(record, currentColumn++, String.Empty);
					dho.Address3 = GetString(record, currentColumn++, String.Empty);
					dho.Address4 = GetString(record, currentColumn++, String.Empty);
					dho.Comment = GetString(record, currentColumn++, String.Empty);
					dho.CCName = GetString(record, currentColumn++, String.Empty);
					dho.CashPay = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));
					dho.OneTime = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));
					dho.PdByCash = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));
					dho.PdByCC = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));
					dho.UseFCurr = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));
					dho.CurrncyId = GetInt32(record, currentColumn++, 0);
					dho.ExchRate = GetDouble(record, currentColumn++, 0.0d);
					dho.BankId = GetInt32(record, currentColumn++, 0);
					dho.BankDptId = GetInt32(record, currentColumn++, 0);
					dho.AlocToAll = DLOUtil.GetBoolean(GetByte(record, currentColumn++, 0));					
					dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);					
					dho.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);					
					dho.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);					
					// The DHO has just been loaded from the database, so it is marked unchanged.
					// Setting any property afterwards is what marks it for saving.
					dho.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}


		/// <summary>
		/// Creates a SELECT statement for a given group number.
		/// </summary>
		/// <param name="groupNumber">The field group number.</param>
		/// <returns>SELECT statement for SQL execution.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base class may contribute leading columns. A separator is added only when it
			// returned something, so an empty or null base result does not leave a leading comma.
			string result = base.SelectFieldsForGroup(groupNumber);
			if (result != null && result.Length > 0)
				result += ", ";
			switch (groupNumber)
			{
				case 0:
					// Order matters: FillDHOFromReader reads these columns by index in exactly
					// this sequence.
					result += @"lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lVenId, sName, sContact, sAddress1, sAddress2, 
                        sAddress3, sAddress4, sComment, sCCName, bCashPay, bOneTime, bPdByCash, bPdByCC, bUseFCurr, lCurrncyId, dExchRate, 
                        lBankId, lBankDptId, bAlocToAll, dtASDate, tmASTime, sASUserId, sASOrgId";
						break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return result;
		}


		/// <summary>
		/// Get insert columns for the query
		/// </summary>
		/// <param name="columnNames">List of sql column for insert</param>
		/// <param name="paramStr">List of parameters for insert</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// As in SelectFieldsForGroup, the comma is appended only when the base class already
			// wrote columns. Both builders get it together so the column and parameter lists stay
			// aligned.
			base.GetInsertColumns(columnNames, paramStr);
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// Each column here must line up with the parameter at the same position in paramStr
			// and with a parameter added in AddInsertCommandParametersForDHO. The "?" prefix is
			// the named-parameter marker used by MySQL Connector/NET.
			columnNames.Append("lId, dtNextDue, sRCName, dtLastPost, bEndMonth, nFrequency, lVenId, sName, sContact, sAddress1, sAddress2, sAddress3, sAddress4, sComment, sCCName, bCashPay, bOneTime, bPdByCash, bPdByCC, bUseFCurr, lCurrncyId, dExchRate, lBankId, lBankDptId, bAlocToAll, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lId, ?dtNextDue, ?sRCName, ?dtLastPost, ?bEndMonth, ?nFrequency, ?lVenId, ?sName, ?sContact, ?sAddress1, ?sAddress2, ?sAddress3, ?sAddress4, ?sComment, ?sCCName, ?bCashPay, ?bOneTime, ?bPdByCash, ?bPdByCC, ?bUseFCurr, ?lCurrncyId, ?dExchRate, ?lBankId, ?lBankDptId, ?bAlocToAll, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}

		/// <summary>
		/// Adds the command parameters.
		/// </summary>
		/// <param name="baseDHO">Dho to extract properties from.</param>
		/// <param name="command">Command to add parameters to.</param>
		/// <param name="dbOperation">DbOperationContext</param>
		/// <param name="isReusingCmd">Cmd object used by a batch operation.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			RcEntryPayDHO dho = (RcEntryPayDHO)baseDHO;
			// The stamp is advanced before its fields are read into parameters below, so the
			// inserted row carries the new stamp. Moving this line after the audit parameters
			// would write the old stamp.
			dho.AuditStamp.PreIncrement();

			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);

			AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, dho.NextDue);

			AddParameter(command, isReusingCmd, "?sRCName", DbType.String, dho.RcEntryName);

			AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, dho.LastPosted);

			AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, dho.EndOfMonth);

			// The enum is cast to short to match the Int16 column type.
			AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (short)dho.Frequency);

			AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.VenId);

			AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);

			AddParameter(command, isReusingCmd, "?sContact", DbType.String, dho.Contact);

			AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, dho.Address1);

			AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, dho.Address2);

			AddParameter(command, isReusingCmd, "?sAddress3", DbType.String, dho.Address3);

			AddParameter(command, isReusingCmd, "?sAddress4", DbType.String, dho.Address4);

			AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);

			AddParameter(command, isReusingCmd, "?sCCName", DbType.String, dho.CCName);

			AddParameter(command, isReusingCmd, "?bCashPay", DbType.Byte, dho.CashPay);

			AddParameter(command, isReusingCmd, "?bOneTime", DbType.Byte, dho.OneTime);

			AddParameter(command, isReusingCmd, "?bPdByCash", DbType.Byte, dho.PdByCash);

			AddParameter(command, isReusingCmd, "?bPdByCC", DbType.Byte, dho.PdByCC);

			AddParameter(command, isReusingCmd, "?bUseFCurr", DbType.Byte, dho.UseFCurr);

			AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrncyId);

			AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);

			AddParameter(command, isReusingCmd, "?lBankId", DbType.Int32, dho.BankId);

			AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, dho.BankDptId);

			AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, dho.AlocToAll);

			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);

			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);

			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);

			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}

		
		/// <summary>
		/// Adds the command parameters for an Update.
		/// </summary>
		/// <param name="groupNumber">Group to add parameter for.</param>
		/// <param name="baseDHO">Dho to extract properties from.</param>
		/// <param name="command">Command to add parameters to.</param>
		/// <param name="dbOperation">DbOperationContext</param>
		/// <param name="isReusingCmd">Cmd object used by a batch operation.</param>
		/// <exception cref="ApplicationException">Thrown when the field group number is invalid.</exception>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);			
			RcEntryPayDHO dho = (RcEntryPayDHO)baseDHO;
			// The stamp is advanced only for group 0, the only group this class supports. Any
			// other group throws below before any parameters are added.
			if (groupNumber == 0)
				dho.AuditStamp.PreIncrement();
			switch (groupNumber)
			{
				case 0:
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);

					AddParameter(command, isReusingCmd, "?dtNextDue", DbType.DateTime, dho.NextDue);

					AddParameter(command, isReusingCmd, "?sRCName", DbType.String, dho.RcEntryName);

					AddParameter(command, isReusingCmd, "?dtLastPost", DbType.DateTime, dho.LastPosted);

					AddParameter(command, isReusingCmd, "?bEndMonth", DbType.Byte, dho.EndOfMonth);

					AddParameter(command, isReusingCmd, "?nFrequency", DbType.Int16, (short)dho.Frequency);

					AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.VenId);

					AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);

					AddParameter(command, isReusingCmd, "?sContact", DbType.String, dho.Contact);

					AddParameter(command, isReusingCmd, "?sAddress1", DbType.String, dho.Address1);

					AddParameter(command, isReusingCmd, "?sAddress2", DbType.String, dho.Address2);

					AddParameter(command, isReusingCmd, "?sAddress3", DbType.String, dho.Address3);

					AddParameter(command, isReusingCmd, "?sAddress4", DbType.String, dho.Address4);

					AddParameter(command, isReusingCmd, "?sComment", DbType.String, dho.Comment);

					AddParameter(command, isReusingCmd, "?sCCName", DbType.String, dho.CCName);

					AddParameter(command, isReusingCmd, "?bCashPay", DbType.Byte, dho.CashPay);

					AddParameter(command, isReusingCmd, "?bOneTime", DbType.Byte, dho.OneTime);

					AddParameter(command, isReusingCmd, "?bPdByCash", DbType.Byte, dho.PdByCash);

					AddParameter(command, isReusingCmd, "?bPdByCC", DbType.Byte, dho.PdByCC);

					AddParameter(command, isReusingCmd, "?bUseFCurr", DbType.Byte, dho.UseFCurr);

					AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, dho.CurrncyId);

					AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, dho.ExchRate);

					AddParameter(command, isReusingCmd, "?lBankId", DbType.Int32, dho.BankId);

					AddParameter(command, isReusingCmd, "?lBankDptId", DbType.Int32, dho.BankDptId);

					AddParameter(command, isReusingCmd, "?bAlocToAll", DbType.Byte, dho.AlocToAll);

					AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);

					AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);

					AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);

					AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;

				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));

			}
		}
	

		/// <summary>
		/// Adds the command parameters required for the where part of an UPDATE statement.
		/// </summary>
		/// <param name="groupNumber">Group to add parameter for.</param>
		/// <param name="baseDHO">Dho to extract properties from.</param>
		/// <param name="command">Command to add parameters to.</param>
		/// <param name="dbOperation">DbOperationContext</param>
		/// <param name="isReusingCmd">Cmd object used by a batch operation.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);			
			RcEntryPayDHO dho = (RcEntryPayDHO)baseDHO;			
			// The "Wh" prefix keeps these parameter names apart from the SET parameters of the
			// same columns (?lId and so on). Both sets can then live on one command without
			// clashing.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);			
			// These values must be the stamp as it was when the row was read, not the incremented
			// stamp. That is why they come from PrevAuditStamp after PreIncrement has run in
			// AddUpdateCommandParametersForDHO.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);			
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);			
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);			
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Create update columns for the query.
		/// </summary>
		/// <param name="groupNumber">Group to get columns for.</param>
		/// <returns>List of columns for update.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// The base class may contribute leading SET assignments. The comma is added only when
			// it returned something.
			string result = base.GetUpdateColumnsForGroup(groupNumber);
			if (result != null && result.Length > 0)
				result += ", ";
            
			switch (groupNumber)
			{
				case 0:
					// Every name used here must be added by AddUpdateCommandParametersForDHO for
					// the same group, or the command fails at execution.
					result += @"lId = ?lId, dtNextDue = ?dtNextDue, sRCName = ?sRCName, dtLastPost = ?dtLastPost, bEndMonth = ?bEndMonth, nFrequency = ?nFrequency, lVenId = ?lVenId, sName = ?sName, sContact = ?sContact, sAddress1 = ?sAddress1, sAddress2 = ?sAddress2, sAddress3 = ?sAddress3, sAddress4 = ?sAddress4, sComment = ?sComment, sCCName = ?sCCName, bCashPay = ?bCashPay, bOneTime = ?bOneTime, bPdByCash = ?bPdByCash, bPdByCC = ?bPdByCC, bUseFCurr = ?bUseFCurr, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lBankId = ?lBankId, lBankDptId = ?lBankDptId, bAlocToAll = ?bAlocToAll, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
			return result;
		}


		/// <summary>
		/// Get the where clause of the query.
		/// </summary>
		/// <returns>Where clause.</returns>
		protected override string GetWhereClause()
		{
			// Any base condition is wrapped in parentheses and ANDed with the revision check, so
			// OR terms on either side cannot widen the match.
			string result = base.GetWhereClause();

			// Optimistic concurrency check: the row is updated only if its audit stamp still
			// matches the stamp that was read. The WHERE side gets the previous stamp from
			// PrevAuditStamp, and the SET side writes the new one. If another user saved in
			// between, no row matches and the update touches zero rows. A NULL stamp column always
			// matches, so rows without a stamp can still be updated.
			string revisionWhere = "lId = ?WhlId" +
                    " AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) )" +
                    " AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) )" +
                    " AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL)" +
                    " AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if (result == null || result.Length == 0)
				result = revisionWhere;
			else
				result = String.Format("({0}) AND ({1})", result, revisionWhere);
			return result;
		}

		#endregion // Public Methods
		
		#region Public Properties
		/// <summary>
		/// Returns the instance of this data layer class that contains methods to retrieve data.
		/// </summary>
		public static RcEntryPayDLO Instance
		{
			get
			{
				// Lazy creation with no locking, so two threads reaching this at the same time can
				// each create an instance. Only the last one assigned is kept.
				if (s_DLO == null)
					s_DLO = new RcEntryPayDLO();
				return s_DLO;
			}
		}
		#endregion // Public Properties
	}
}
