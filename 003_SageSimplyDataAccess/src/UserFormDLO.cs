namespace Sage.Simply.DataAccess
{
	using System;
	using System.Data;
   using System.Data.SqlClient;
	using System.Text;
   using Sage.DALRONO.RALNONO.Framework;
   using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.Common;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	using Sage.Simply.DataTypes.PropertyEnums;

	/// <summary>
	///  The data access object for user forms.  It is primarily used by Select and SelectFilter commands, which fill DHOs from
	///  records returned by the database.
	/// </summary>
	public class UserFormDLO : SimplyDLO
	{
		#region Protected constructor, destructor

      /// <summary>
		/// Initializes a new instance of the UserFormDLO class.
		/// </summary>
		protected UserFormDLO()
		{
		}
		#endregion

		#region EntityDLO methods
      /// <summary>
      /// Returns whether the table keeps audit info, such as the last date and time the record was modified, and the user who modified it
      /// </summary>
      public override bool HasAuditStamp
      {
         get
         {
            // Returning true makes the base class read and write the four audit columns named in
            // RevisionColumnNames.
            return true;
         }
      }

		/// <summary>
		/// The name of the database table this object accesses.
		/// </summary>
		public override string TableName
		{
			get
			{
				return "tUserFrm";
			}
		}

		/// <summary>
		/// Returns the names of the columns that, together, comprise the primary key.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get
			{
				// Must list the same columns, in the same order, as GetKeyFromReader reads by
				// position.
				return "lUserId, lFormId, nEntType, lActIntId";
			}
		}

		/// <summary>
		/// Returns the names of the columns that comprise the revision
		/// </summary>
		public override string RevisionColumnNames
		{
			get
			{
            return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}
      /// <summary>
      /// Create a new DHO.
      /// </summary>
      /// <returns>A new UserFormDHO.</returns>
      public override EntityDHO CreateDHO()
      {
         return new UserFormDHO();
      }
		/// <summary>
		/// Creates a UserFormDHO.UserFrmKey() from the "Key" fields in the IDataRecord.
		/// </summary>
      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
         // Columns 0 to 3 are read by position, so the query must select the key columns first and
         // in this order; a NULL reads as 0.
         int userId = EntityDLO.GetInt32(reader, 0, 0);
         int formId = EntityDLO.GetInt32(reader, 1, 0);
         short entType = EntityDLO.GetInt16(reader, 2, 0);
         int actIntId = EntityDLO.GetInt32(reader, 3, 0);
         UserFrmKey udaKey = new UserFrmKey(userId, formId, entType, actIntId);

         KeyInfo<UserFrmKey> key = new KeyInfo<UserFrmKey>(udaKey);

			return key;
		}

		#endregion

		#region  Private methods

		/// <summary>
		/// Converts the given inline sort order to an identifier we can use in an SQL where clause.
		/// </summary>
		///	<param name="value">The inline PropertyEnum to convert.</param>
		///	<returns>a string specifying the column name in the SQL database.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Returns null for any property not listed, which leaves the caller with no column
			// name.
			string retVal = null;
         UserFormProperty propVal = (UserFormProperty)value;
			switch (propVal)
			{
				case UserFormProperty.UserId: 
					retVal = "lUserId"; 
					break;
				case UserFormProperty.FormId: 
					retVal = "lFormId"; 
					break;
				case UserFormProperty.EntType: 
					retVal = "nEntType"; 
					break;
				case UserFormProperty.FormPath: 
					retVal = "sFormPath"; 
					break;
				case UserFormProperty.FormOpt: 
					retVal = "sFormOpt"; 
					break;
				case UserFormProperty.Copies: 
					retVal = "nCopies"; 
					break;
				case UserFormProperty.TrackNum: 
					retVal = "bTrackNum"; 
					break;
				case UserFormProperty.LessThan: 
					retVal = "lLessThan"; 
					break;
				case UserFormProperty.OnHand: 
					retVal = "lOnHand"; 
					break;
				case UserFormProperty.ActIntId: 
					retVal = "lActIntId"; 
					break;
				case UserFormProperty.AuditDateCol: 
					retVal = "dtASDate"; 
					break;
				case UserFormProperty.AuditTimeCol: 
					retVal = "tmASTime"; 
					break;
				case UserFormProperty.AuditUserIdCol: 
					retVal = "sASUserId"; 
					break;
				case UserFormProperty.AuditOrgIdCol: 
					retVal = "sASOrgId"; 
					break;
			} // switch

			return retVal;
		}

		/// <summary>
		/// Appends to the given SQL command a parameter for the column represented by the given PropertySortOrder.
		/// </summary>
		///	<param name="command">The SQL command to add the parameter to.</param>
		///	<param name="parameterName">The actual name of the paramter as defined in the SQL statement.</param>
		///	<param name="sortOrder">The sortOrder for the property to append as a parameter.</param>
		///	<param name="dho">The DHO containing the value to pass.</param>
		///	<returns>the IDbDataParameter that was appended.</returns>
		override protected IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			UserFormDHO thisDHO = (UserFormDHO)dho;

         IDbDataParameter param = command.CreateParameter();
         UserFormProperty propEnum = (UserFormProperty)sortOrder.Property;
         switch (propEnum)
			{
				case UserFormProperty.UserId: 
					param.Value = thisDHO.UserId; 
               param.DbType = DbType.Int32;
					break;
				case UserFormProperty.FormId: 
					param.Value = thisDHO.FormId; 
               param.DbType = DbType.Int32;
					break;
				case UserFormProperty.EntType: 
					param.Value = thisDHO.EntType; 
               param.DbType = DbType.Int16;
					break;
				case UserFormProperty.FormPath: 
					param.Value = thisDHO.FormPath; 
               param.DbType = DbType.String;
               // Size is set to the current length, so a null FormPath would throw here.
               param.Size = thisDHO.FormPath.Length;
					break;
				case UserFormProperty.FormOpt: 
					param.Value = thisDHO.FormOpt; 
               param.DbType = DbType.String;
               param.Size = thisDHO.FormOpt.Length;
					break;
				case UserFormProperty.Copies: 
					param.Value = thisDHO.Copies; 
               param.DbType = DbType.Int16;
					break;
				case UserFormProperty.TrackNum: 
					param.Value = thisDHO.TrackNum; 
               // The bool is sent as a byte, matching how FillDHOFromReader reads it back with
               // GetBooleanByte.
               param.DbType = DbType.Byte;
					break;
				case UserFormProperty.LessThan: 
					param.Value = thisDHO.LessThan; 
               param.DbType = DbType.Int32;
					break;
				case UserFormProperty.OnHand: 
					param.Value = thisDHO.OnHand; 
               param.DbType = DbType.Int32;
					break;
				case UserFormProperty.ActIntId: 
					param.Value = thisDHO.ActIntId; 
               param.DbType = DbType.Int32;
					break;
				case UserFormProperty.AuditDateCol: 
					param.Value = thisDHO.AuditStamp.Date; 
               param.DbType = DbType.DateTime;
					break;
				case UserFormProperty.AuditTimeCol: 
					param.Value = thisDHO.AuditStamp.Time; 
               param.DbType = DbType.DateTime;
					break;
				case UserFormProperty.AuditUserIdCol: 
					param.Value = thisDHO.AuditStamp.UserId; 
               param.DbType = DbType.String;
               // Throws if the audit user id is null, since its Length is read.
               param.Size = thisDHO.AuditStamp.UserId.Length;
					break;
				case UserFormProperty.AuditOrgIdCol: 
					param.Value = thisDHO.AuditStamp.OrgId; 
               param.DbType = DbType.String;
               param.Size = thisDHO.AuditStamp.OrgId.Length;
					break;
            default: 
               // Reaching here means the enum value has no column, so no parameter is added to the
               // command.
               throw new InvalidCastException("Unknown property given.");
			}
         param.ParameterName = parameterName;
         command.Parameters.Add(param);
         
         return param;
      }

		/// <summary>
		/// Creates a list of column names that signify uniqueness. This does not include the SimplyDBID column.
		/// </summary>
		///	<param name="key">The key to get the various values from.</param>
		///	<returns>
		/// A collection of strings containing the names of each column that needs to be compared in the where clause.
		/// </returns>
		override protected string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] retVal = null;

			// Only the four-part key is accepted; any other key type is logged and rejected.
			if (key is KeyInfo<UserFrmKey>)
			{
				retVal = new string[]
				{
					"lUserId",
					"lFormId",
					"nEntType",
					"lActIntId"
				};
			}
			else
			{
            Log.Error(LogCategory.None, "Bad key type given for UserForm");
            throw new ArgumentException("Unknown key type", "key");
			}

			return retVal;
		}

      /// <summary>
      /// Fill in the non-key values of baseDHO with the group of fields starting with the currentColumn
      /// column of record, using the given group number, which represents a different result group in the complete
      /// record.
      /// </summary>
      /// <param name="groupNumber">The group being filled.</param>
      /// <param name="record">The record with the given field group in it.</param>
      /// <param name="baseDHO">The DHO ready for filling.</param>
      /// <param name="currentColumn">Incremented with the number of columns used while reading from the record.</param>
      override protected void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
      {
         // The base class reads its own columns first and advances currentColumn, so this group
         // starts after them.
         base.FillDHOFromReader (groupNumber, record, baseDHO, ref currentColumn);

         UserFormDHO dho = (UserFormDHO)baseDHO;

         switch (groupNumber)
         {
            case 0:
               {
                  // The read order must match the column list in SelectFieldsForGroup exactly, or
                  // values land in the wrong properties.
                  dho.UserId = EntityDLO.GetInt32(record, currentColumn++, 0);
                  dho.FormId = EntityDLO.GetInt32(record, currentColumn++, 0);
                  dho.EntType = EntityDLO.GetInt16(record, currentColumn++, 0);
                  dho.FormPath = EntityDLO.GetString(record, currentColumn++, string.Empty);
                  dho.FormOpt = EntityDLO.GetString(record, currentColumn++, string.Empty);
                  dho.Copies = EntityDLO.GetInt16(record, currentColumn++, 0);
                  dho.TrackNum = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                  dho.LessThan = EntityDLO.GetInt32(record, currentColumn++, 0);
                  dho.OnHand = EntityDLO.GetInt32(record, currentColumn++, 0);
                  dho.ActIntId = EntityDLO.GetInt32(record, currentColumn++, 0);
                  // The audit columns are read so the stamp can later be matched in the update
                  // where clause.
                  dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                  dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                  dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                  dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                  // Marked unchanged last, because the setters above would otherwise leave the
                  // object looking edited.
                  dho.IsUnchanged = true;
               }
               break;
            default:
               // Only group 0 exists for this table.
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Returns the comman-delimited list of columns used by this group number, specific to this DLO.
      /// </summary>
      override protected string SelectFieldsForGroup(int groupNumber)
      {
         string selects = base.SelectFieldsForGroup(groupNumber);
         // A comma is added only when the base class already contributed columns, so an empty base
         // list does not start with one.
         if (selects != null && selects.Length > 0)
         {
            selects += ", ";
         }
         switch (groupNumber)
         {
            case 0:
               {
                  // The order here must match FillDHOFromReader; the line break inside the string
                  // is whitespace in SQL and harmless.
                  selects += "lUserId, lFormId, nEntType, sFormPath, sFormOpt, nCopies, bTrackNum, lLessThan, lOnHand, lActIntId, dtASDate, \r\n                        tmASTime, sASUserId, sASOrgId";
               }
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
         return selects;
      }

      /// <summary>
      /// Returns the comma-separated list of columns for the INSERT INTO clause of the group,
      /// specific to this DLO.
      /// </summary>
      override protected void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
      {
         base.GetInsertColumns(columnNames, paramStr);
         // Both builders get a comma together so column names and parameter placeholders stay
         // aligned one to one.
         if (columnNames.Length > 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }
         columnNames.Append("lUserId, lFormId, nEntType, sFormPath, sFormOpt, nCopies, bTrackNum, lLessThan, lOnHand, lActIntId, dtASDate, tmASTime, sASUserId, sASOrgId");
         // Each placeholder must match a name given to AddParameter in
         // AddInsertCommandParametersForDHO.
         paramStr.Append("?lUserId, ?lFormId, ?nEntType, ?sFormPath, ?sFormOpt, ?nCopies, ?bTrackNum, ?lLessThan, ?lOnHand, ?lActIntId, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
      }

      /// <summary>
      /// Adds necessary command parameters for the INSERT query.
      /// </summary>
      override protected void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

         UserFormDHO dho = (UserFormDHO)baseDHO;

         // Update the internal record based on the context given, such as which user the action is coming from, and what the current time is.
         dho.AuditStamp.PreIncrement();

         // PreIncrement has run above, so the new audit stamp values are the ones written.
         AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
         AddParameter(command, isReusingCmd, "?lFormId", DbType.Int32, dho.FormId);
         AddParameter(command, isReusingCmd, "?nEntType", DbType.Int16, dho.EntType);
         AddParameter(command, isReusingCmd, "?sFormPath", DbType.String, dho.FormPath);
         AddParameter(command, isReusingCmd, "?sFormOpt", DbType.String, dho.FormOpt);
         AddParameter(command, isReusingCmd, "?nCopies", DbType.Int16, dho.Copies);
         AddParameter(command, isReusingCmd, "?bTrackNum", DbType.Byte, dho.TrackNum);
         AddParameter(command, isReusingCmd, "?lLessThan", DbType.Int32, dho.LessThan);
         AddParameter(command, isReusingCmd, "?lOnHand", DbType.Int32, dho.OnHand);
         AddParameter(command, isReusingCmd, "?lActIntId", DbType.Int32, dho.ActIntId);
         AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
         AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
         AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
         AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
      }

      /// <summary>
      /// Adds the update parameters to the command, based on the given group number and DHO type.
      /// </summary>
      override protected void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

         UserFormDHO dho = (UserFormDHO)baseDHO;

         // Update the internal record based on the context given, such as which user the action is coming from, and what the current time is.
         if (groupNumber == 0)
         {
            // The stamp advances once per update so the new values go into SET while the previous
            // ones remain for the where clause.
            dho.AuditStamp.PreIncrement();
         }

         switch (groupNumber)
         {
            case 0:
               {
                  AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
                  AddParameter(command, isReusingCmd, "?lFormId", DbType.Int32, dho.FormId);
                  AddParameter(command, isReusingCmd, "?nEntType", DbType.Int16, dho.EntType);
                  AddParameter(command, isReusingCmd, "?sFormPath", DbType.String, dho.FormPath);
                  AddParameter(command, isReusingCmd, "?sFormOpt", DbType.String, dho.FormOpt);
                  AddParameter(command, isReusingCmd, "?nCopies", DbType.Int16, dho.Copies);
                  AddParameter(command, isReusingCmd, "?bTrackNum", DbType.Byte, dho.TrackNum);
                  AddParameter(command, isReusingCmd, "?lLessThan", DbType.Int32, dho.LessThan);
                  AddParameter(command, isReusingCmd, "?lOnHand", DbType.Int32, dho.OnHand);
                  AddParameter(command, isReusingCmd, "?lActIntId", DbType.Int32, dho.ActIntId);
                  AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                  AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                  AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                  AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
               }
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Adds the update where clause parameters to the command, based on the given group number and DHO type.
      /// </summary>
      override protected void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

         UserFormDHO dho = (UserFormDHO)baseDHO;

         // The Wh prefix keeps these names apart from the SET parameters of the same columns in
         // one command.
         AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, dho.UserId);
         AddParameter(command, isReusingCmd, "?WhlFormId", DbType.Int32, dho.FormId);
         AddParameter(command, isReusingCmd, "?WhnEntType", DbType.Int16, dho.EntType);
         AddParameter(command, isReusingCmd, "?WhlActIntId", DbType.Int32, dho.ActIntId);
         // The previous stamp is used, so the update only matches a row still carrying the stamp
         // read earlier; a row changed by another user matches nothing.
         AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
         AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
         AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
         AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
      }

      /// <summary>
      /// Returns the comma-separated list of columns for the SET condition of the group,
      /// specific to this DLO.
      /// </summary>
      override protected string GetUpdateColumnsForGroup(int groupNumber)
      {
         string updates = base.GetUpdateColumnsForGroup(groupNumber);
         if (updates != null && updates.Length > 0)
         {
            updates += ", ";
         }
         switch (groupNumber)
         {
            case 0:
               {
                  // The key columns are also set, to the same values the where clause matches on.
                  updates += "lUserId = ?lUserId, lFormId = ?lFormId, nEntType = ?nEntType, sFormPath = ?sFormPath, sFormOpt = ?sFormOpt, nCopies = ?nCopies, bTrackNum = ?bTrackNum, lLessThan = ?lLessThan, lOnHand = ?lOnHand, lActIntId = ?lActIntId, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
               }
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
         return updates;
      }

      /// <summary>
      /// Sets the clause that uniquely identifies this item from others.
      /// </summary>
      override protected string GetWhereClause()
      {
         string whereClause = base.GetWhereClause ();

         // Date is compared by day and time by second; a NULL audit column matches anything, so
         // rows never stamped can still be updated.
         string pkWhere = "lUserId = ?WhlUserId AND lFormId = ?WhlFormId AND nEntType = ?WhnEntType AND lActIntId = ?WhlActIntId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

         if (whereClause == null || whereClause.Length == 0)
         {
            whereClause = pkWhere;
         }
         else
         {
            // Both parts are parenthesised so an OR in the base clause cannot widen the match.
            whereClause = string.Format("({0}) AND ({1})", whereClause, pkWhere);
         }

         return whereClause;
      }
		#endregion

		#region  Private fields
		private static UserFormDLO s_DLO;    
		#endregion

		#region Public properties
		/// <summary>
		/// Returns a static instance of this class for when you need to use an instance method.
		/// </summary>
		public static UserFormDLO Instance
		{
			get
			{
				// Created on first use with no lock, so two threads arriving at once may each
				// build an instance.
				if (s_DLO == null)
				{
					s_DLO = new UserFormDLO();
				}
				return s_DLO;
			}
		}
		#endregion
	}
}
