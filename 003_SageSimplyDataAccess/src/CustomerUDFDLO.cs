using System;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataTypes.PropertyEnums;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;
namespace Sage.Simply.DataAccess
{
    #region DLO Class

    /// <summary>
    /// <para>
    /// Implements the DLO layer for managing the connection to and retrieval from
    /// the Simply database on a DHO of type <see cref="CustomerUDFDHO"/>.
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class implements the Singleton pattern, so you should never refer to "new CustomerUDFDLO"
    /// in client code, but rather should refer to <see cref="CustomerUDFDLO.Instance"/>.
    /// </para>
    /// <para>
    /// To speed queries against this object we generally return all properties with all fetches.  As a result, any instance
    /// of this class can be used to satisfy requests for data from any calling code.
    /// </para>
    /// </remarks>
	public class CustomerUDFDLO : SimplyDLO
    {
        /// <summary>
        /// This is created lazily in Instance with no lock, so two threads that first reach
        /// Instance at the same time can each build one.
        /// </summary>
        private static CustomerUDFDLO s_DLO;

        /// <summary>
        /// Protected constructor; use <see cref="CustomerUDFDLO.Instance"/> instead.
        /// </summary>
        protected CustomerUDFDLO()
        {
        }

        #region Public Methods and Properties
   
        /// <summary>
        /// Gets a value indicating whether this table has any visibility of including audit stamp columns
        /// or not.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Returning true makes the stamp columns take part; the update WHERE clause below
            // relies on them to detect edits made by someone else.
            get { return true;}
        }

        /// <summary>
        /// Returns the name of the underlying database table containing data
		/// for this type of DHO object.
        /// </summary>
        public override string TableName
        {
            get { return "tCusUDF";}
        }

        /// <summary>
        /// Returns the names of the columns comprising the full primary key value,
        /// in comma-delimited string format.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lCusId"; }
        }

        /// <summary>
        /// Returns the names of the columns comprising the revision code value,
        /// in comma-delimited string format.
        /// </summary>
        public override string RevisionColumnNames
        {
            // The order here is date, time, user, org, which matches the stamp columns used in the
            // select, insert and WHERE lists.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Create an instance of the <see cref="CustomerUDFDHO"/> object
        /// in its default state.
        /// </summary>
        /// <returns>The newly-created object.</returns>
        public override EntityDHO CreateDHO()
        {
            return new CustomerUDFDHO();
        }

        /// <summary>
        /// Gets a value that uniquely identifies a
        /// row in the underlying database table.  In this case
        /// the <see cref="KeyInfoBase"/> object will be a
        /// <see cref="KeyInfo{T}"/> object.
        /// </summary>
        /// <param name="reader">
        /// The Data Record from which the key can be created.
        /// </param>
        /// <returns>
        /// A <see cref="KeyInfoBase"/> object having the expected key fields.
        /// </returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Column 0 is read as the key, so lCusId must stay first in the select list for group
            // 0. A null falls back to 0.
            int ID = GetInt32(reader, 0, 0);
            return new KeyInfo<int>(ID);
        }

		#endregion

        #region Protected Methods

        /// <summary>
        /// From the given <see cref="PropertyEnums.CustomerUDFProperty"/> return its corresponding
        /// column name in the underling database table.
        /// </summary>
        /// <param name="value">
        /// An enumueration identifying a property in a <see cref="CustomerUDFDHO"/> object.
        /// </param>
        /// <returns>
        /// The name of the database column for the given property of a <see cref="CustomerUDFDHO"/> object.
        /// </returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// An unknown property is left as null instead of throwing, so callers must cope with a
			// null column name.
			string columnName = null;

			switch((CustomerUDFProperty)value)
			{
				case CustomerUDFProperty.IDProp:
                    columnName = "lCusId";
					break;
			    case CustomerUDFProperty.UsrDfnd1Prop:
                    columnName = "sUsrDfnd1";
					break;
			    case CustomerUDFProperty.UsrDfnd2Prop:
                    columnName = "sUsrDfnd2";
					break;
			    case CustomerUDFProperty.UsrDfnd3Prop:
                    columnName = "sUsrDfnd3";
					break;
			    case CustomerUDFProperty.UsrDfnd4Prop:
                    columnName = "sUsrDfnd4";
					break;
			    case CustomerUDFProperty.UsrDfnd5Prop:
                    columnName = "sUsrDfnd5";
					break;
			    case CustomerUDFProperty.PopInfo1Prop:
                    columnName = "bPopInfo1";
					break;
			    case CustomerUDFProperty.PopInfo2Prop:
                    columnName = "bPopInfo2";
					break;
			    case CustomerUDFProperty.PopInfo3Prop:
                    columnName = "bPopInfo3";
					break;
			    case CustomerUDFProperty.PopInfo4Prop:
                    columnName = "bPopInfo4";
					break;
			    case CustomerUDFProperty.PopInfo5Prop:
                    columnName = "bPopInfo5";
					break;
			    case CustomerUDFProperty.AuditStamp_Date:
                    columnName = "dtASDate";
					break;
			    case CustomerUDFProperty.AuditStamp_Time:
                    columnName = "tmASTime";
					break;
			    case CustomerUDFProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
					break;
			    case CustomerUDFProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
					break;
				default:
					break;
			}

			return columnName;
        }

        /// <summary>
        /// Given a property of a <see cref="CustomerUDFDHO"/> and an object of that
        /// DHO type fill out a newly created parameter in the command for that property.
        /// </summary>
        /// <param name="command">
        /// The command which will get the new parameter.
        /// </param>
        /// <param name="parameterName">
        /// The name of the parameter to be created in the command.
        /// </param>
        /// <param name="sortOrder">
        /// The property for the parameter in an object of the given type of DHO.
        /// </param>
        /// <param name="dho">
        /// The <see cref="CustomerUDFDHO"/> object that the given property is part of.
        /// which it will be a <see cref="CustomerUDFDHO"/> object.
        /// </param>
        /// <returns>
        /// The newly created and filled out <see cref="IDbDataParameter"/> object.
        /// </returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			CustomerUDFDHO bo = (CustomerUDFDHO) dho;
            IDbDataParameter param = command.CreateParameter();
			// Each case must use the same DbType as the matching AddParameter call in the insert
			// and update builders, or the two paths will bind differently.
			switch((CustomerUDFProperty)sortOrder.Property)
			{
					case CustomerUDFProperty.IDProp:
						param.Value = bo.ID;
						param.DbType = System.Data.DbType.Int32;
						break;
					case CustomerUDFProperty.UsrDfnd1Prop:
						param.Value = bo.UsrDfnd1;
						param.DbType = System.Data.DbType.String;
						// Size is taken from the current string length, so a null field throws
						// here before any parameter is added.
						param.Size = bo.UsrDfnd1.Length;
						break;
					case CustomerUDFProperty.UsrDfnd2Prop:
						param.Value = bo.UsrDfnd2;
						param.DbType = System.Data.DbType.String;
						param.Size = bo.UsrDfnd2.Length;
						break;
					case CustomerUDFProperty.UsrDfnd3Prop:
						param.Value = bo.UsrDfnd3;
						param.DbType = System.Data.DbType.String;
						param.Size = bo.UsrDfnd3.Length;
						break;
					case CustomerUDFProperty.UsrDfnd4Prop:
						param.Value = bo.UsrDfnd4;
						param.DbType = System.Data.DbType.String;
						param.Size = bo.UsrDfnd4.Length;
						break;
					case CustomerUDFProperty.UsrDfnd5Prop:
						param.Value = bo.UsrDfnd5;
						param.DbType = System.Data.DbType.String;
						param.Size = bo.UsrDfnd5.Length;
						break;
					case CustomerUDFProperty.PopInfo1Prop:
						param.Value = bo.PopInfo1;
						// The pop-up flags are sent as Byte, matching GetBooleanByte on the read
						// side.
						param.DbType = System.Data.DbType.Byte;
						break;
					case CustomerUDFProperty.PopInfo2Prop:
						param.Value = bo.PopInfo2;
						param.DbType = System.Data.DbType.Byte;
						break;
					case CustomerUDFProperty.PopInfo3Prop:
						param.Value = bo.PopInfo3;
						param.DbType = System.Data.DbType.Byte;
						break;
					case CustomerUDFProperty.PopInfo4Prop:
						param.Value = bo.PopInfo4;
						param.DbType = System.Data.DbType.Byte;
						break;
					case CustomerUDFProperty.PopInfo5Prop:
						param.Value = bo.PopInfo5;
						param.DbType = System.Data.DbType.Byte;
						break;
					case CustomerUDFProperty.AuditStamp_Date:
						param.Value = bo.AuditStamp.Date;
						param.DbType = System.Data.DbType.DateTime;
						break;
					case CustomerUDFProperty.AuditStamp_Time:
						param.Value = bo.AuditStamp.Time;
						param.DbType = System.Data.DbType.DateTime;
						break;
					case CustomerUDFProperty.AuditStamp_UserId:
						param.Value = bo.AuditStamp.UserId;
						param.DbType = System.Data.DbType.String;
						// Both stamp strings must be non-null here, because their Length is read
						// to set Size.
						param.Size = bo.AuditStamp.UserId.Length;
						break;
					case CustomerUDFProperty.AuditStamp_OrgId:
						param.Value = bo.AuditStamp.OrgId;
						param.DbType = System.Data.DbType.String;
						param.Size = bo.AuditStamp.OrgId.Length;
						break;
					default:
                        // This throws for any property not listed above, unlike
                        // ColumnNameFromEnum, which returns null.
                        throw new System.InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add(param);

			return param;
		}



		/// <summary>
		/// Given enough information to uniquely identify a <see cref="CustomerUDFDHO"/>
        /// return all the names of the columns that uniquely identify 
        /// a <see cref="CustomerUDFDHO"/> object.
		/// </summary>
		/// <param name="key">
        /// A key object that can be used to uniquely identify a <see cref="CustomerUDFDHO" />
        /// as known to the underlying database table.
		/// </param>
		/// <returns>An ordered array of columns names that are part of the unique constraint
		/// on the <see cref="CustomerUDFDHO"/> object.
		/// </returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
            string[] result = null;

            // Only an int key is accepted. Any other key type is logged and then rejected.
            if (key is KeyInfo<int>)
            {
                result = new string[1];
                result[0] = "lCusId";
            }
            else
            {
                Log.Error(LogCategory.StackTrace, "Bad key type given for CustomerUDF");
                throw new ArgumentException("Unknown key type", "key");
            }

            return result;
		}

        #endregion

        #region Base Class Overrides
   
        /// <seealso cref="EntityDLO.FillDHOFromReader"/>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {

            // The base class reads its columns first and moves currentColumn past them, so this
            // table's columns start after them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            CustomerUDFDHO bo = (CustomerUDFDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
    
                    // The read order must match the group 0 select list exactly, column for
                    // column: ID, five texts, five flags, then date, time, user and org.
                    bo.ID = EntityDLO.GetInt32(record, currentColumn++);
                    bo.UsrDfnd1 = EntityDLO.GetString(record, currentColumn++);
                    bo.UsrDfnd2 = EntityDLO.GetString(record, currentColumn++);
                    bo.UsrDfnd3 = EntityDLO.GetString(record, currentColumn++);
                    bo.UsrDfnd4 = EntityDLO.GetString(record, currentColumn++);
                    bo.UsrDfnd5 = EntityDLO.GetString(record, currentColumn++);
                    bo.PopInfo1 = EntityDLO.GetBooleanByte(record, currentColumn++);
                    bo.PopInfo2 = EntityDLO.GetBooleanByte(record, currentColumn++);
                    bo.PopInfo3 = EntityDLO.GetBooleanByte(record, currentColumn++);
                    bo.PopInfo4 = EntityDLO.GetBooleanByte(record, currentColumn++);
                    bo.PopInfo5 = EntityDLO.GetBooleanByte(record, currentColumn++);
                    bo.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    bo.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    bo.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                    bo.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
                    // Setting this last means that setting the properties above does not leave the
                    // object flagged as changed.
                    bo.IsUnchanged = true; //because it was just fetched from the db
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
			}
        }

        /// <seealso cref="SimplyDLO.SelectFieldsForGroup"/>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string selectFields = base.SelectFieldsForGroup(groupNumber) ;
            // A comma is added only when the base class already returned fields, so an empty base
            // list does not leave a leading ", ".
            if (selectFields != null  && selectFields.Length != 0)
            {
                selectFields += ", " ;
            }
                
            switch (groupNumber)
            {
                case 0:
				    // The embedded CR/LF and spaces are just whitespace inside the SQL list. The
				    // column order here sets the indexes that FillDHOFromReader reads.
				    selectFields += "lCusId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, \r\n                        dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
			}
			return selectFields;
        }

        /// <seealso cref="EntityDLO.GetInsertColumns"/>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            // Both builders get a separator together so that the column list and the parameter
            // list stay the same length.
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lCusId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder must match a name passed to AddParameter in
            // AddInsertCommandParametersForDHO, one for each column, in the same order.
            paramStr.Append("?lCusId, ?sUsrDfnd1, ?sUsrDfnd2, ?sUsrDfnd3, ?sUsrDfnd4, ?sUsrDfnd5, ?bPopInfo1, ?bPopInfo2, ?bPopInfo3, ?bPopInfo4, ?bPopInfo5, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

		/// <seealso cref="EntityDLO.AddInsertCommandParametersForDHO"/>
		protected override void AddInsertCommandParametersForDHO(
			EntityDHO baseDHO, IDbCommand command, 
			DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(
				baseDHO, command, dbOperation, isReusingCmd);

            CustomerUDFDHO bo =  (CustomerUDFDHO) baseDHO;
			
			// The stamp is moved on before its values are bound, so the row is written with the
			// new stamp and not the one that was loaded.
			bo.AuditStamp.PreIncrement();

			EntityDLO.AddParameter(command, isReusingCmd, "?lCusId", System.Data.DbType.Int32, bo.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd1", System.Data.DbType.String, bo.UsrDfnd1);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd2", System.Data.DbType.String, bo.UsrDfnd2);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd3", System.Data.DbType.String, bo.UsrDfnd3);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd4", System.Data.DbType.String, bo.UsrDfnd4);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd5", System.Data.DbType.String, bo.UsrDfnd5);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo1", System.Data.DbType.Byte, bo.PopInfo1);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo2", System.Data.DbType.Byte, bo.PopInfo2);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo3", System.Data.DbType.Byte, bo.PopInfo3);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo4", System.Data.DbType.Byte, bo.PopInfo4);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo5", System.Data.DbType.Byte, bo.PopInfo5);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, bo.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, bo.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, bo.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, bo.AuditStamp.OrgId);
		}

        
		/// <seealso cref="EntityDLO.AddUpdateCommandParametersForDHO" />
        protected override void AddUpdateCommandParametersForDHO(int groupNumber,
            EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
			base.AddUpdateCommandParametersForDHO(
				groupNumber, baseDHO, command, 
				dbOperation, isReusingCmd);
   
            CustomerUDFDHO bo =  (CustomerUDFDHO) baseDHO;
			// Only group 0 moves the stamp on. Any other group throws in the switch below, after
			// the stamp has been left untouched.
			if (groupNumber == 0)
			{
				bo.AuditStamp.PreIncrement();
			}
			switch (groupNumber)
            {
				
                case 0:
    
					EntityDLO.AddParameter(command, isReusingCmd, "?lCusId", System.Data.DbType.Int32, bo.ID);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd1", System.Data.DbType.String, bo.UsrDfnd1);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd2", System.Data.DbType.String, bo.UsrDfnd2);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd3", System.Data.DbType.String, bo.UsrDfnd3);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd4", System.Data.DbType.String, bo.UsrDfnd4);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUsrDfnd5", System.Data.DbType.String, bo.UsrDfnd5);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo1", System.Data.DbType.Byte, bo.PopInfo1);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo2", System.Data.DbType.Byte, bo.PopInfo2);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo3", System.Data.DbType.Byte, bo.PopInfo3);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo4", System.Data.DbType.Byte, bo.PopInfo4);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPopInfo5", System.Data.DbType.Byte, bo.PopInfo5);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, bo.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, bo.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, bo.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, bo.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
			}
        }
        
        /// <seealso cref="EntityDLO.AddUpdateWhereParametersForDHO" />
        protected override void AddUpdateWhereParametersForDHO(int groupNumber,
            EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(
                groupNumber, baseDHO, command, 
				dbOperation, isReusingCmd);
   
            CustomerUDFDHO bo =  (CustomerUDFDHO) baseDHO;
			// These bind the stamp as it was before PreIncrement. The WHERE clause then matches
			// only a row still holding the stamp this object loaded, so a row changed by someone
			// else in the meantime is not matched.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlCusId", System.Data.DbType.Int32, bo.ID);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime, bo.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime, bo.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String, bo.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String, bo.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <seealso cref="EntityDLO.GetUpdateColumnsForGroup" />
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateCols =  base.GetUpdateColumnsForGroup(groupNumber); 
            if (updateCols  != null && updateCols.Length != 0)
            {
                updateCols += ", " ;
            }

            switch (groupNumber)
            {
                
                case 0:
                    // lCusId is also set here, to its own ?lCusId value. The WHERE clause finds
                    // the row by ?WhlCusId, so the key's old and new values are bound separately.
                    updateCols += "lCusId = ?lCusId, sUsrDfnd1 = ?sUsrDfnd1, sUsrDfnd2 = ?sUsrDfnd2, sUsrDfnd3 = ?sUsrDfnd3, sUsrDfnd4 = ?sUsrDfnd4, sUsrDfnd5 = ?sUsrDfnd5, bPopInfo1 = ?bPopInfo1, bPopInfo2 = ?bPopInfo2, bPopInfo3 = ?bPopInfo3, bPopInfo4 = ?bPopInfo4, bPopInfo5 = ?bPopInfo5, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
			}
           
            return updateCols;
        }

        /// <seealso cref="EntityDLO.GetWhereClause" />
        protected override string GetWhereClause()
        {
            string retVal = base.GetWhereClause() ;
  		
            // Date is compared to the day and time to the second. A NULL stamp column matches
            // anything, so rows that were never stamped can still be updated. For example, a
            // stored tmASTime of 10:15:30 matches ?WhtmASTime 10:15:30 on any date.
            string AuditStampWhere = "lCusId = ?WhlCusId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)" ;
      
            if (retVal == null || retVal.Length == 0)
            {
                retVal = AuditStampWhere ;
            }
            else
            {
                // Both parts are wrapped in brackets so that an OR inside the base clause cannot
                // bypass the stamp conditions.
                retVal = string.Format("({0}) AND ({1})", retVal, AuditStampWhere) ;
            }

            return retVal;
        }
        #endregion

        #region Singleton creation

        /// <summary>
        /// Gets a reference to the only singleton instance we will ever create for this class.
        /// </summary>
        public static CustomerUDFDLO  Instance
        {
            get
            {
                // This is lazy creation with no locking. The protected constructor keeps callers
                // outside derived types from making their own instances.
                if (s_DLO == null)
                {
                    s_DLO = new CustomerUDFDLO();
                }
                return s_DLO;
            }
        }
        #endregion //Singleton creation
    }

    #endregion
}
