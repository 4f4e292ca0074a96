using System;
using System.Data;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Access Object Class for JournalEntryLY Data.
    /// </summary>
    /// <remarks>
    /// This class provides a DLO for the JournalEntryLY business object.
    /// It provides CRUD (Create, Retrieve, Update, Delete) services for
    /// JournalEntryLY Objects, as well as database schema information
    /// for JournalEntryLY.
    /// </remarks>
    public class JournalEntryLYDLO : SimplyDLO
    {
        private static JournalEntryLYDLO s_DLO;

        #region JournalEntryLYDLO()
        /// <summary>
        /// Instance Constructor.
        /// </summary>
        /// <remarks>
        /// The constructor is protected to prevent creation
        /// of instance DLO's outside of JournalEntryLYDLO. If you need
        /// an instance DLO, please use JournalEntryLYDLO.Instance to get a
        /// singleton DLO.
        /// </remarks>
        protected JournalEntryLYDLO()
            : base() { }

        #endregion  //  JournalEntryLYDLO()

        #region JournalEntryLYDLO methods

        #region HasAuditStamp

        /// <summary>
        /// Returns a Boolean value indicating whether or not this DLO
        /// has support for Audit Stamping.
        /// </summary>
        /// <remarks>
        /// For testing purposes, this method must be public to enable
        /// access from test code.
        /// </remarks>
        public override bool HasAuditStamp
        {
            get
            {
                // Always true, so updates to this table always carry the audit-stamp check in
                // GetWhereClause.
                return true;
            }
        }

        #endregion	//	HasAuditStamp

        /// <summary>
        /// Returns the name of the database table wrapped by JournalEntryLYDLO.
        /// </summary>
        /// <returns>A string containing the name of the table wrapped by JournalEntryLYDLO.</returns>
        /// <remarks>
        /// For testing purposes, this method must be public to enable
        /// access from test code.
        /// </remarks>
        public override string TableName
        {
            get { return "tJEntLY"; }
        }

        /// <summary>
        /// Returns comma-seperated string of primary key column names.
        /// </summary>
        /// <returns>A string containing the list of primary key column names. e.g. "UserID, AuthCode"</returns>
        /// <remarks>
        /// For testing purposes, this method must be public to enable
        /// access from test code.
        /// </remarks>
        public override string PrimaryKeyColumnNames
        {
            get { return "lId, lCompId"; }
        }

        /// <summary>
        /// Returns comma-seperated string of revision column names.
        /// </summary>
        /// <returns>A string containing the revision column names.</returns>
        /// <remarks>
        /// For testing purposes, this method must be public to enable
        /// access from test code.
        /// </remarks>
        public override string RevisionColumnNames
        {
            get
            {
                // The same four columns are written by insert and update and compared in the WHERE
                // clause. The order matches the AuditDate, AuditTime, AuditUser and AuditOrg
                // properties.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        /// <summary>
        /// Factory method for instantiating a JournalEntryLYDHO object.
        /// </summary>
        /// <returns>A JournalEntryLYDHO object.</returns>
        public override EntityDHO CreateDHO()
        {
            return new JournalEntryLYDHO();
        }

        /// <summary>
        /// Returns a key from the provided row of data
        /// </summary>
        /// <param name="reader">Row of data</param>
        /// <returns>Key for row of data</returns>
        /// <remarks>
        /// This method will cast an IDataRecord into 
        /// a strongly-typed key
        /// </remarks>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int lId = GetInt32(reader, 0, 0);
            int lCompId = GetInt32(reader, 1, 0);

            // The reader must have lId in column 0 and lCompId in column 1, the order given by
            // PrimaryKeyColumnNames. A NULL value in either column becomes 0.
            KeyInfoWrapper.JEntLYKey key = new KeyInfoWrapper.JEntLYKey(lId, lCompId);

            return new KeyInfo<KeyInfoWrapper.JEntLYKey>(key);
        }

        /// <summary>
        /// This method sets up the correct Data Key Pairing when we create new 
        /// Data Objects.
        /// </summary>
        /// <param name="dho">The Data Object to set the property on.</param>
        /// <param name="nextID">The int id to use to populate the property.</param>
        /// <remarks>
        /// This method is overridden in all derived classes. Accordingly,
        /// the method must be virutal, to support polymorphic calling from
        /// base class methods.
        /// 
        /// Depending on the DLO, the proper ID should be set, and potentially
        /// other IDish fields used to determine rows, such as lDivNum for DDM_Divisions.
        /// </remarks>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            JournalEntryLYDHO curDHO = (JournalEntryLYDHO)dho;
            // Only ID is assigned. CompId is the other half of the key and must already be set by
            // the caller.
            curDHO.ID = nextID;
        }

        /// <summary>
        /// Returns the column name of the given property enumerator value.
        /// </summary>
        /// <param name="value">Enum</param>
        /// <returns>Column name.</returns>
        /// <remarks>
        /// This method is useful for external users of the DLO when
        /// they need to dynamically obtain the column name of a property.
        /// </remarks>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string name = null;
            // The cast assumes the caller passes a JournalEntryLYProperty value. Any other enum
            // value falls through every case and returns null.
            JournalEntryLYProperty theValue = (JournalEntryLYProperty)value;
            switch (theValue)
            {
                case JournalEntryLYProperty.ID:
                    name = "lId";
                    break;
                case JournalEntryLYProperty.JourDate:
                    name = "dtJourDate";
                    break;
                case JournalEntryLYProperty.Module:
                    name = "nModule";
                    break;
                case JournalEntryLYProperty.Type:
                    name = "nType";
                    break;
                case JournalEntryLYProperty.Source:
                    name = "sSource";
                    break;
                case JournalEntryLYProperty.Comment:
                    name = "sComment";
                    break;
                case JournalEntryLYProperty.Currency:
                    name = "lCurrncyId";
                    break;
                case JournalEntryLYProperty.ExchRate:
                    name = "dExchRate";
                    break;
                case JournalEntryLYProperty.RecId:
                    name = "lRecId";
                    break;
                case JournalEntryLYProperty.PymtClass:
                    name = "nPymtClass";
                    break;
                case JournalEntryLYProperty.Comment2:
                    name = "sComment2";
                    break;
                case JournalEntryLYProperty.Cmt2Date:
                    name = "dtCmt2Date";
                    break;
                case JournalEntryLYProperty.Exported:
                    name = "bExported";
                    break;
                case JournalEntryLYProperty.CompId:
                    name = "lCompId";
                    break;
                case JournalEntryLYProperty.IsAccountantEntry:
                    name = "bAcctEntry";
                    break;
                case JournalEntryLYProperty.EImport:
                    name = "bAEImport";
                    break;
                case JournalEntryLYProperty.AuditStamp_Date:
                    name = "dtASDate";
                    break;
                case JournalEntryLYProperty.AuditStamp_Time:
                    name = "tmASTime";
                    break;
                case JournalEntryLYProperty.AuditStamp_UserId:
                    name = "sASUserId";
                    break;
                case JournalEntryLYProperty.AuditStamp_OrgId:
                    name = "sASOrgId";
                    break;
                case JournalEntryLYProperty.IsPostedAfterYrEnd:
                    name = "bAftYEnd";
                    break;
            }

            // If the property has no case, this returns null rather than throwing.
            return name;
        }

        /// <summary>
        /// This method adds appropriate parameters to an IDbCommand for
        /// conducting CRUD operations.
        /// </summary>
        /// <param name="command">IDbCommand reference to attach the key parameters onto.</param>
        /// <param name="parameterName">Name of the query parameter to append the key at the end of, such "WhUserID".</param>
        /// <param name="sortOrder">The sort order from the facet to get the column name and value.</param>
        /// <param name="dho">The data object to get the key from.</param>
        /// <returns>Parameter that was added to the command</returns>
        /// <remarks>
        /// This method does not set the DbParamName field, as the different syntaxes
        /// of command strings makes adding the correct prefix to the name field
        /// impossible here.
        /// </remarks>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command,
          string parameterName,
          PropertySortOrder sortOrder,
          EntityDHO dho)
        {
            JournalEntryLYDHO curDHO = (JournalEntryLYDHO)dho;
            IDbDataParameter parm = command.CreateParameter();

            JournalEntryLYProperty propertyID = (JournalEntryLYProperty)sortOrder.Property;
            switch (propertyID)
            {
                case JournalEntryLYProperty.ID:
                    parm.Value = curDHO.ID;
                    parm.DbType = DbType.Int32;
                    break;

                case JournalEntryLYProperty.JourDate:
                    parm.Value = curDHO.JourDate;
                    parm.DbType = DbType.DateTime;
                    break;

                case JournalEntryLYProperty.Module:
                    parm.Value = curDHO.Module;
                    parm.DbType = DbType.Int16;
                    break;

                case JournalEntryLYProperty.Type:
                    parm.Value = curDHO.Type;
                    parm.DbType = DbType.Int16;
                    break;

                case JournalEntryLYProperty.Source:
                    parm.Value = curDHO.Source;
                    parm.DbType = DbType.String;
                    // Size is taken from the current string length, so Source must not be null
                    // here, or this line throws. The same holds for the other string cases below.
                    parm.Size = curDHO.Source.Length;
                    break;

                case JournalEntryLYProperty.Comment:
                    parm.Value = curDHO.Comment;
                    parm.DbType = DbType.String;
                    parm.Size = curDHO.Comment.Length;
                    break;

                case JournalEntryLYProperty.Currency:
                    parm.Value = curDHO.Currency;
                    parm.DbType = DbType.Int32;
                    break;

                case JournalEntryLYProperty.ExchRate:
                    parm.Value = curDHO.ExchRate;
                    parm.DbType = DbType.Double;
                    break;

                case JournalEntryLYProperty.RecId:
                    parm.Value = curDHO.RecId;
                    parm.DbType = DbType.Int32;
                    break;

                case JournalEntryLYProperty.PymtClass:
                    parm.Value = curDHO.PymtClass;
                    parm.DbType = DbType.Int16;
                    break;

                case JournalEntryLYProperty.Comment2:
                    parm.Value = curDHO.Comment2;
                    parm.DbType = DbType.String;
                    parm.Size = curDHO.Comment2.Length;
                    break;

                case JournalEntryLYProperty.Cmt2Date:
                    parm.Value = curDHO.Cmt2Date;
                    parm.DbType = DbType.DateTime;
                    break;

                case JournalEntryLYProperty.Exported:
                    parm.Value = curDHO.Exported;
                    // The boolean flags are sent as Byte, matching the byte-backed columns read by
                    // GetBooleanByte.
                    parm.DbType = DbType.Byte;
                    break;

                case JournalEntryLYProperty.CompId:
                    parm.Value = curDHO.CompId;
                    parm.DbType = DbType.Int32;
                    break;

                case JournalEntryLYProperty.IsAccountantEntry:
                    parm.Value = curDHO.IsAccountantEntry;
                    parm.DbType = DbType.Byte;
                    break;

                case JournalEntryLYProperty.EImport:
                    parm.Value = curDHO.EImport;
                    parm.DbType = DbType.Byte;
                    break;

                case JournalEntryLYProperty.AuditStamp_Date:
                    // The audit fields come from AuditStamp rather than from their own properties,
                    // yet they map to the same columns named in RevisionColumnNames.
                    parm.Value = curDHO.AuditStamp.Date;
                    parm.DbType = DbType.DateTime;
                    break;

                case JournalEntryLYProperty.AuditStamp_Time:
                    parm.Value = curDHO.AuditStamp.Time;
                    parm.DbType = DbType.DateTime;
                    break;

                case JournalEntryLYProperty.AuditStamp_UserId:
                    parm.Value = curDHO.AuditStamp.UserId;
                    parm.DbType = DbType.String;
                    parm.Size = curDHO.AuditStamp.UserId.Length;
                    break;

                case JournalEntryLYProperty.AuditStamp_OrgId:
                    parm.Value = curDHO.AuditStamp.OrgId;
                    parm.DbType = DbType.String;
                    parm.Size = curDHO.AuditStamp.OrgId.Length;
                    break;

                case JournalEntryLYProperty.IsPostedAfterYrEnd:
                    parm.Value = curDHO.IsPostedAfterYrEnd;
                    parm.DbType = DbType.Byte;
                    break;

                // Every property listed in ColumnNameFromEnum has a case here. A property added to
                // the enum without a case will throw at this point.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // Configure the Parameter name, add it to the
            // command's parameter set, and return it.
            parm.ParameterName = parameterName;
            // The name is set before the parameter is added, and the same parameter that was added
            // is returned so the caller can give it a prefixed name for its own command syntax.
            command.Parameters.Add(parm);
            return parm;

        }


        /// <summary>
        /// Gets the keys' column names.
        /// </summary>
        /// <param name="key">Key object.</param>
        /// <returns>Name of the columns that make up the key.</returns>
        /// <remarks>
        /// This method returns an array of column names that make up the 
        /// key of the DLO.
        /// </remarks>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] myKeyCols = null;

            if (key is KeyInfo<KeyInfoWrapper.JEntLYKey>)
            {
                // These are database column names, not property names, and they follow the same
                // order as the key built in GetKeyFromReader.
                myKeyCols = new string[2];
                // Even if they key fields are not named the same in the database as
                // they are in the DataObject the DB column name should be put into
                // this array. This is because DBLookup.Lookup() uses QualifyColumnNames().
                myKeyCols[0] = "lId";
                myKeyCols[1] = "lCompId";
                return myKeyCols;
            }

            // Throw exception if key is not supported
            Log.Error(LogCategory.Application, "Bad key type given for JournalEntryLY");
            throw new ArgumentException("Unknown key type", "key");
        }

        /// <summary>
        /// Fills the provided DHO with data from a record/row.
        /// </summary>
        /// <param name="groupNumber">The group to fill</param>
        /// <param name="record">Record/row of data</param>
        /// <param name="baseDHO">EntityDHO object to fill</param>
        /// <param name="currentColumn">Current column</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            //	Fill base class
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            JournalEntryLYDHO dho = (JournalEntryLYDHO)baseDHO;

            // Group 0 = Columns for base DHO
            switch (groupNumber)
            {
                case 0:
                    // Columns are read by position, so this order must match the column list in
                    // SelectFieldsForGroup exactly. Inserting or moving a column in one place
                    // without the other shifts every later field. Example: with no base-class
                    // columns, currentColumn goes from 0 to 21 after these 21 reads.
                    dho.ID = GetInt32(record, currentColumn++, default(Int32));
                    dho.JourDate = GetNullableDateTime(record, currentColumn++);
                    dho.Module = (MODULES)GetInt16(record, currentColumn++);
                    dho.Type = (JOURNALTYPES)GetInt16(record, currentColumn++);
                    dho.Source = GetString(record, currentColumn++, string.Empty);
                    dho.Comment = GetString(record, currentColumn++, string.Empty);
                    dho.Currency = GetInt32(record, currentColumn++, default(Int32));
                    dho.ExchRate = GetDouble(record, currentColumn++, default(Double));
                    dho.RecId = GetInt32(record, currentColumn++, default(Int32));
                    dho.PymtClass = GetInt16(record, currentColumn++, default(Int16));
                    dho.Comment2 = GetString(record, currentColumn++, string.Empty);
                    dho.Cmt2Date = GetNullableDateTime(record, currentColumn++);
                    dho.Exported = GetBooleanByte(record, currentColumn++, default(Boolean));
                    dho.CompId = GetInt32(record, currentColumn++, default(Int32));
                    dho.IsAccountantEntry = GetBooleanByte(record, currentColumn++, default(Boolean));
                    dho.EImport = GetBooleanByte(record, currentColumn++, default(Boolean));
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    dho.IsPostedAfterYrEnd = GetBooleanByte(record, currentColumn++, default(Boolean));

                    // The object was just loaded from the row, so it is marked as matching the
                    // database. Any later property change then marks it as needing an update.
                    dho.IsUnchanged = true;
                    return;
            }

            // We didn't recognize the group number, throw an error message.
            throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
        }

        #region SQL Select methods

        /// <summary>
        /// Returns the field names of a specific group in a sql "SELECT" statement.
        /// </summary>
        /// <param name="groupNumber">The group to Select</param>
        /// <remarks>
        /// This method is used by CreateGetResultsSqlString and should not be called by methods outside of this DLO.
        /// </remarks>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base-class columns come first, with a comma added only when there are some. Group
            // 0's columns follow them, and FillDHOFromReader reads them in the same order.
            string strSql = base.SelectFieldsForGroup(groupNumber);
            if (strSql != null && strSql.Length > 0)
                strSql += ", ";

            switch (groupNumber)
            {
                case 0:
                    // This list must stay in step with FillDHOFromReader's read order, the insert
                    // list and the update list. A column added to only one of them leaves the
                    // others out of step.
                    strSql += @"lId, dtJourDate, nModule, nType, sSource, sComment, lCurrncyId, dExchRate, lRecId, nPymtClass, sComment2, 
                        dtCmt2Date, bExported, lCompId, bAcctEntry, bAEImport, dtASDate, tmASTime, sASUserId, sASOrgId, bAftYEnd";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return strSql;
        }
        #endregion

        #region Insert methods
        /// <summary>
        /// Gets the column names and paramater names to be used in an insert statement.
        /// </summary>
        /// <param name="columnNames">The builder for the individual column names to be used in an insert statement.</param>
        /// <param name="paramStr">The builder for the individual paramater names to be used in an insert statement.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            //	Append base class columns
            base.GetInsertColumns(columnNames, paramStr);

            // A separator is added only when the base class has already appended columns, so an
            // empty base never leaves a leading comma.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Column names and parameter names are paired by position. Each "?name" must also
            // match a name added in AddInsertCommandParametersForDHO, or the command will have an
            // unbound or extra parameter.
            columnNames.Append("lId, dtJourDate, nModule, nType, sSource, sComment, lCurrncyId, dExchRate, lRecId, nPymtClass, sComment2, dtCmt2Date, bExported, lCompId, bAcctEntry, bAEImport, dtASDate, tmASTime, sASUserId, sASOrgId, bAftYEnd");
            paramStr.Append("?lId, ?dtJourDate, ?nModule, ?nType, ?sSource, ?sComment, ?lCurrncyId, ?dExchRate, ?lRecId, ?nPymtClass, ?sComment2, ?dtCmt2Date, ?bExported, ?lCompId, ?bAcctEntry, ?bAEImport, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?bAftYEnd");

        }

        /// <summary>
        /// Handles adding parameters to insert statements.
        /// </summary>
        /// <param name="baseDHO">EntityDHO object to add params for</param>
        /// <param name="command">The command to add parameters to</param>
        /// <param name="dbOperation">The database operation object from the Framework</param>
        /// <param name="isReusingCmd">Indicates if we're reusing the same command multiple times in a batch.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            JournalEntryLYDHO theDHO = (JournalEntryLYDHO)baseDHO;
            // The stamp is advanced before its parts are bound below, so the inserted row carries
            // the new stamp and not the one the object held before.
            theDHO.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theDHO.ID);
            AddParameter(command, isReusingCmd, "?dtJourDate", DbType.DateTime, theDHO.JourDate);
            // The enum values are cast to short to match the Int16 columns. FillDHOFromReader
            // casts them back to MODULES and JOURNALTYPES.
            AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)theDHO.Module);
            AddParameter(command, isReusingCmd, "?nType", DbType.Int16, (short)theDHO.Type);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, theDHO.Source);
            AddParameter(command, isReusingCmd, "?sComment", DbType.String, theDHO.Comment);
            AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, theDHO.Currency);
            AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, theDHO.ExchRate);
            AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, theDHO.RecId);
            AddParameter(command, isReusingCmd, "?nPymtClass", DbType.Int16, theDHO.PymtClass);
            AddParameter(command, isReusingCmd, "?sComment2", DbType.String, theDHO.Comment2);
            AddParameter(command, isReusingCmd, "?dtCmt2Date", DbType.DateTime, theDHO.Cmt2Date);
            AddParameter(command, isReusingCmd, "?bExported", DbType.Byte, theDHO.Exported);
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theDHO.CompId);
            AddParameter(command, isReusingCmd, "?bAcctEntry", DbType.Byte, theDHO.IsAccountantEntry);
            AddParameter(command, isReusingCmd, "?bAEImport", DbType.Byte, theDHO.EImport);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
            AddParameter(command, isReusingCmd, "?bAftYEnd", DbType.Byte, theDHO.IsPostedAfterYrEnd);
        }
        #endregion

        #region Update methods
        /// <summary>
        /// Adds update command paramaters from a specific group to the DLO with the group name.
        /// </summary>
        /// <param name="baseDHO">The base DHO object</param>
        /// <param name="command">The command paramaters will be added to</param>
        /// <param name="dbOperation">The database operation object from the Framework</param>
        /// <param name="isReusingCmd">Indicates if we're reusing the same command multiple times in a batch.</param>
        /// <param name="groupNumber">The group with the parameters to add.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JournalEntryLYDHO theDHO = (JournalEntryLYDHO)baseDHO;

            // Increment audit stamp for base DHO only
            if (groupNumber == 0)
                theDHO.AuditStamp.PreIncrement();

            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theDHO.ID);
                    AddParameter(command, isReusingCmd, "?dtJourDate", DbType.DateTime, theDHO.JourDate);
                    AddParameter(command, isReusingCmd, "?nModule", DbType.Int16, (short)theDHO.Module);
                    AddParameter(command, isReusingCmd, "?nType", DbType.Int16, (short)theDHO.Type);
                    AddParameter(command, isReusingCmd, "?sSource", DbType.String, theDHO.Source);
                    AddParameter(command, isReusingCmd, "?sComment", DbType.String, theDHO.Comment);
                    AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, theDHO.Currency);
                    AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, theDHO.ExchRate);
                    AddParameter(command, isReusingCmd, "?lRecId", DbType.Int32, theDHO.RecId);
                    AddParameter(command, isReusingCmd, "?nPymtClass", DbType.Int16, theDHO.PymtClass);
                    AddParameter(command, isReusingCmd, "?sComment2", DbType.String, theDHO.Comment2);
                    AddParameter(command, isReusingCmd, "?dtCmt2Date", DbType.DateTime, theDHO.Cmt2Date);
                    AddParameter(command, isReusingCmd, "?bExported", DbType.Byte, theDHO.Exported);
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, theDHO.CompId);
                    AddParameter(command, isReusingCmd, "?bAcctEntry", DbType.Byte, theDHO.IsAccountantEntry);
                    AddParameter(command, isReusingCmd, "?bAEImport", DbType.Byte, theDHO.EImport);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
                    AddParameter(command, isReusingCmd, "?bAftYEnd", DbType.Byte, theDHO.IsPostedAfterYrEnd);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Adds update command paramaters for the where clause.
        /// </summary>
        /// <param name="groupNumber">The group identified in the update</param>
        /// <param name="baseDHO">The base DHO object</param>
        /// <param name="command">The command paramaters will be added to</param>
        /// <param name="dbOperation">The database operation object from the Framework</param>
        /// <param name="isReusingCmd">Indicates if we're reusing the same command multiple times in a batch.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            JournalEntryLYDHO theDHO = (JournalEntryLYDHO)baseDHO;

            // The key pairs with the audit-stamp checks in GetWhereClause. Both lId and lCompId
            // are needed, because the primary key is composite.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, theDHO.ID);
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, theDHO.CompId);
            // The WHERE side uses PrevAuditStamp, the stamp as it was before PreIncrement ran for
            // this update, because that is what is still stored in the row. Passing the new stamp
            // here would never match.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

                /// <summary>
        /// Returns the update columns of a specific group that will be used in an "UPDATE" statement.
        /// </summary>
        /// <param name="groupNumber">The group to Update</param>
        /// <remarks>
        /// This method is used by CreateUpdateSql and should not be called by methods outside of this DLO.
        /// </remarks>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string strSql = base.GetUpdateColumnsForGroup(groupNumber);
            if (strSql != null && strSql.Length > 0)
                strSql += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Every "?name" here must be bound by AddUpdateCommandParametersForDHO for the
                    // same group. The key columns are set to their current values as well, and the
                    // WHERE parameters use the separate "?Wh" names so the two sets do not clash.
                    strSql += @"lId = ?lId, dtJourDate = ?dtJourDate, nModule = ?nModule, nType = ?nType, sSource = ?sSource, sComment = ?sComment, lCurrncyId = ?lCurrncyId, dExchRate = ?dExchRate, lRecId = ?lRecId, nPymtClass = ?nPymtClass, sComment2 = ?sComment2, dtCmt2Date = ?dtCmt2Date, bExported = ?bExported, lCompId = ?lCompId, bAcctEntry = ?bAcctEntry, bAEImport = ?bAEImport, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, bAftYEnd = ?bAftYEnd";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return strSql;
        }

        #endregion

        #region Where Clause

        /// <summary>
        /// Creates the "WHERE" clause for a select or update statement
        /// </summary>
        /// <remarks>
        /// This method sets the DLO to only select data from particular combinations of 
        /// the key and revision. This method should not, however, set any values pertaining to
        /// "OrderBy" as this will cause the DLO to execute unexpectedly. Those settings should
        /// be done at the individual request level.
        /// </remarks>
        protected override string GetWhereClause()
        {
            string strSql = base.GetWhereClause();
            // Optimistic concurrency check: the row is matched only if its stored audit stamp
            // still equals the stamp this object was read with. Date is compared by whole days and
            // time by whole seconds, so sub-second differences in the stored values do not cause a
            // mismatch. A NULL stored column matches any value, so rows never stamped can still be
            // updated. If another user saved in between, no row matches and the update affects
            // zero rows.
            string strMyClause = "lId = ?WhlId AND lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // The base clause, when present, is wrapped in parentheses and joined with AND, so an
            // OR inside either part cannot widen the match.
            if (strSql == null || strSql.Length == 0)
                strSql = strMyClause;
            else
                strSql = string.Format("({0}) AND ({1})", strSql, strMyClause);

            return strSql;
        }

        #endregion

        /// <summary>
        /// Returns an instance of the JournalEntryLYDLO
        /// singleton.
        /// </summary>
        public static JournalEntryLYDLO Instance
        {
            get
            {
                // The instance is created on first use with no locking, so two threads arriving at
                // the same time could each build one. Only the last one stored is kept.
                if ((s_DLO == null))
                {
                    s_DLO = new JournalEntryLYDLO();
                }
                return s_DLO;
            }
        }

        #endregion  //  JournalEntryLYDLO methods

    }   //  class JournalEntryLYDLO

}   //  namespace Sage.Simply.DataAccess
