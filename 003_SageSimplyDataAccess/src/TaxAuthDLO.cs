/*
 * Maps TaxAuthDHO entities onto the tTaxAuth table: each column is tied to a TaxAuthProperty
 * value, a DbType and a position in a fixed column order. Reads go through SelectFieldsForGroup
 * and FillDHOFromReader, which must agree on that order. Inserts pair GetInsertColumns with
 * AddInsertCommandParametersForDHO. Updates pair GetUpdateColumnsForGroup and GetWhereClause with
 * the two parameter methods, which add their values by placeholder name. The WHERE clause matches
 * the row by id, first revision and the previous audit stamp, so a row whose stamp has changed is
 * not matched. Only group 0 is supported, and one shared object is reached through Instance.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Data;
    using System.Data.Common;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes.PropertyEnums;



    /// <summary>
    /// TaxAuth DLO
    /// </summary>
    public class TaxAuthDLO : SimplyDLO
    {
        #region Object Fields

        /// <summary>
        /// Holds the single object handed out by Instance; it stays null until Instance is first
        /// read.
        /// </summary>
        private static TaxAuthDLO s_DLO;

        #endregion Object Fields

        #region Constructors

        /// <summary>
        /// Protected, so code outside the class hierarchy obtains the object through Instance
        /// instead of constructing its own.
        /// </summary>
        protected TaxAuthDLO()
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Use audit stamp for update.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                // Goes with the four audit columns in RevisionColumnNames and with the audit-stamp
                // handling in the insert, update and WHERE code below.
                return true;
            }
        }

        /// <summary>
        /// The table name.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tTaxAuth";
            }
        }

        /// <summary>
        /// List of the primary key column names.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // Order matters: GetKeyFromReader reads ordinal 0 as the id and ordinal 1 as the
                // first revision, and LookupKeyColumnNames returns the same pair in the same
                // order.
                return "lId, lFirstRev";
            }
        }

        /// <summary>
        /// List of the revision column names.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These are the same four columns that GetWhereClause compares against the
                // previous audit stamp when updating.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Method that can be overridden to create a custom DHO object instead
        /// of the default EntityDHO object.
        /// </summary>
        /// <returns></returns>
        public override EntityDHO CreateDHO()
        {
            // The methods below cast the entity they receive to TaxAuthDHO, so an entity of any
            // other type would fail those casts with InvalidCastException.
            return new TaxAuthDHO();
        }

        #endregion Public Methods

        #region Helper Methods

        /// <summary>
        /// Constructs a key from a data reader.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads by position, so the record's first two columns must be lId and then lFirstRev;
            // 0 is passed as the fallback value for each.
            Int32 n0 = GetInt32(reader, 0, 0);
            Int32 n1 = GetInt32(reader, 1, 0);

            return new KeyInfo<TaxAuthKey>(new TaxAuthKey(n0, n1));
        }

        /// <summary>
        /// Returns the name of the field based on the enum passed in.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null when the enum value matches no case below, so callers receive null rather
            // than an exception for an unmapped property.
            string sqlFieldName = null;
            TaxAuthProperty enumValue = (TaxAuthProperty)value;

            switch (enumValue)
            {
                case TaxAuthProperty.Id:
                    sqlFieldName = "lId";
                    break;
                case TaxAuthProperty.Name:
                    sqlFieldName = "sName";
                    break;
                case TaxAuthProperty.TaxId:
                    sqlFieldName = "sTaxId";
                    break;
                case TaxAuthProperty.AcSalTax:
                    sqlFieldName = "lAcSalTax";
                    break;
                case TaxAuthProperty.Taxable:
                    sqlFieldName = "bTaxable";
                    break;
                case TaxAuthProperty.IsPurTaxExempt:
                    sqlFieldName = "bPTxExmpt";
                    break;
                case TaxAuthProperty.PTxTrack:
                    sqlFieldName = "bPTxTrack";
                    break;
                case TaxAuthProperty.AcPurTax:
                    sqlFieldName = "lAcPurTax";
                    break;
                case TaxAuthProperty.TaxRpt:
                    sqlFieldName = "wTaxRpt";
                    break;
                case TaxAuthProperty.ACTaxLen:
                    sqlFieldName = "nACTaxLen";
                    break;
                case TaxAuthProperty.FirstRev:
                    sqlFieldName = "lFirstRev";
                    break;
                case TaxAuthProperty.LastRev:
                    sqlFieldName = "lLastRev";
                    break;
                case TaxAuthProperty.DpSalTax:
                    sqlFieldName = "lDpSalTax";
                    break;
                case TaxAuthProperty.DpPurTax:
                    sqlFieldName = "lDpPurTax";
                    break;
                case TaxAuthProperty.NameF:
                    sqlFieldName = "sNameF";
                    break;
                case TaxAuthProperty.AuditStamp_Date:
                    sqlFieldName = "dtASDate";
                    break;
                case TaxAuthProperty.AuditStamp_Time:
                    sqlFieldName = "tmASTime";
                    break;
                case TaxAuthProperty.AuditStamp_UserId:
                    sqlFieldName = "sASUserId";
                    break;
                case TaxAuthProperty.AuditStamp_OrgId:
                    sqlFieldName = "sASOrgId";
                    break;
            }
            return sqlFieldName;
        }

        /// <summary>
        /// Creates and add a new parameter based on the given value.
        /// </summary>
        /// <param name="command">Database command VO.</param>
        /// <param name="parameterName">The parameter name (could be really anything).</param>
        /// <param name="sortOrder">The attribute to extract the value and name from.</param>
        /// <param name="dho"></param>
        /// <returns>The parameter value added to the Command so it can be retained after a batch call.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws InvalidCastException if dho is not a TaxAuthDHO.
            TaxAuthDHO entityDHO = (TaxAuthDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();


            // The DbType chosen for each property matches the one used for the same column in the
            // insert and update parameter methods: boolean flags go as Byte, the two short fields
            // as Int16, and account, department and revision fields as Int32.
            TaxAuthProperty enumValue = (TaxAuthProperty)sortOrder.Property;
            switch (enumValue)
            {
                case TaxAuthProperty.Id:
                    parameter.Value = entityDHO.Id;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.Name:
                    parameter.Value = entityDHO.Name;
                    parameter.DbType = DbType.String;
                    // Size is the current string length, so a Name of "Provincial" gives a Size of
                    // 10.
                    parameter.Size = entityDHO.Name.Length;
                    break;
                case TaxAuthProperty.TaxId:
                    parameter.Value = entityDHO.TaxId;
                    parameter.DbType = DbType.String;
                    parameter.Size = entityDHO.TaxId.Length;
                    break;
                case TaxAuthProperty.AcSalTax:
                    parameter.Value = entityDHO.AcSalTax;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.Taxable:
                    parameter.Value = entityDHO.Taxable;
                    parameter.DbType = DbType.Byte;
                    break;
                case TaxAuthProperty.IsPurTaxExempt:
                    parameter.Value = entityDHO.IsPurTaxExempt;
                    parameter.DbType = DbType.Byte;
                    break;
                case TaxAuthProperty.PTxTrack:
                    parameter.Value = entityDHO.PTxTrack;
                    parameter.DbType = DbType.Byte;
                    break;
                case TaxAuthProperty.AcPurTax:
                    parameter.Value = entityDHO.AcPurTax;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.TaxRpt:
                    parameter.Value = entityDHO.TaxRpt;
                    parameter.DbType = DbType.Int16;
                    break;
                case TaxAuthProperty.ACTaxLen:
                    parameter.Value = entityDHO.ACTaxLen;
                    parameter.DbType = DbType.Int16;
                    break;
                case TaxAuthProperty.FirstRev:
                    parameter.Value = entityDHO.FirstRev;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.LastRev:
                    parameter.Value = entityDHO.LastRev;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.DpSalTax:
                    parameter.Value = entityDHO.DpSalTax;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.DpPurTax:
                    parameter.Value = entityDHO.DpPurTax;
                    parameter.DbType = DbType.Int32;
                    break;
                case TaxAuthProperty.NameF:
                    parameter.Value = entityDHO.NameF;
                    parameter.DbType = DbType.String;
                    parameter.Size = entityDHO.NameF.Length;
                    break;
                case TaxAuthProperty.AuditStamp_Date:
                    // The date and time halves of the stamp are both sent as DbType.DateTime, one
                    // for each of the separate dtASDate and tmASTime columns.
                    parameter.Value = entityDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case TaxAuthProperty.AuditStamp_Time:
                    parameter.Value = entityDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case TaxAuthProperty.AuditStamp_UserId:
                    parameter.Value = entityDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = entityDHO.AuditStamp.UserId.Length;
                    break;
                case TaxAuthProperty.AuditStamp_OrgId:
                    parameter.Value = entityDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = entityDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // ColumnNameFromEnum returns null for an unlisted property, but here an
                    // unlisted property throws before any parameter is added to the command.
                    throw new InvalidCastException("Unknown property given.");
            }



            // The name is set after the switch so that every case shares it, and the parameter is
            // added only once its value and type are set.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);

            return parameter;
        }

        /// <summary>
        /// Builds the list of columns that make up the key based on the KeyInfo object passed in.
        /// </summary>
        /// <param name="key">An object that defines all of the columns and values for a specific row or rows.</param>
        /// <returns></returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            //Check to see if the KeyInfo object is providing strongly type access features.
            if (key as KeyInfo<TaxAuthKey> != null)
            {
                columnNames = new string[] { "lId", "lFirstRev" };
            }
            else
            {
                // A key of any other type is logged here and then rejected by the null check
                // below, which throws an ArgumentException naming the key parameter.
                Log.Error(LogCategory.ApplicationError, "Bad key type given for TaxAuth");
            }

            if (columnNames == null)
            {
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;
        }

        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base fills its part first and advances currentColumn, so this group's 19 columns
            // start wherever the base stopped. For example, if the base consumed 2 columns, lId is
            // read at ordinal 2 and currentColumn ends at 21.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            TaxAuthDHO entityDHO = (TaxAuthDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Each read must follow the exact column order of SelectFieldsForGroup group
                    // 0. Adding or moving a column in only one of the two places shifts every
                    // later field onto the wrong value. Fallback arguments give 0 or string.Empty,
                    // while the audit date and time are read as nullable values.
                    entityDHO.Id = GetInt32(record, currentColumn++, 0);
                    entityDHO.Name = GetString(record, currentColumn++, string.Empty);
                    entityDHO.TaxId = GetString(record, currentColumn++, string.Empty);
                    entityDHO.AcSalTax = GetInt32(record, currentColumn++, 0);
                    entityDHO.Taxable = GetBooleanByte(record, currentColumn++);
                    entityDHO.IsPurTaxExempt = GetBooleanByte(record, currentColumn++);
                    entityDHO.PTxTrack = GetBooleanByte(record, currentColumn++);
                    entityDHO.AcPurTax = GetInt32(record, currentColumn++, 0);
                    entityDHO.TaxRpt = GetInt16(record, currentColumn++, 0);
                    entityDHO.ACTaxLen = GetInt16(record, currentColumn++, 0);
                    entityDHO.FirstRev = GetInt32(record, currentColumn++, 0);
                    entityDHO.LastRev = GetInt32(record, currentColumn++, 0);
                    entityDHO.DpSalTax = GetInt32(record, currentColumn++, 0);
                    entityDHO.DpPurTax = GetInt32(record, currentColumn++, 0);
                    entityDHO.NameF = GetString(record, currentColumn++, string.Empty);
                    entityDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    entityDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    entityDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    entityDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);

                    // Set after all the assignments, so the freshly loaded entity ends up marked
                    // unchanged.
                    entityDHO.IsUnchanged = true;
                    break;

                default:
                    // Only group 0 exists for this table, and every group-based method below
                    // throws the same message for any other group.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Returns all of column names based on group number.
        /// </summary>
        /// <param name="groupNumber"></param>
        /// <returns></returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base columns come first. The comma is added only when the base returned text, so
            // a null or empty base result yields just this table's list.
            string result = base.SelectFieldsForGroup(groupNumber);

            if (result != null && result.Length > 0)
            {
                result += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The verbatim string carries a line break and indentation into the SQL, which
                    // the database reads as whitespace. FillDHOFromReader consumes the columns in
                    // exactly this order.
                    result += @"lId, sName, sTaxId, lAcSalTax, bTaxable, bPTxExmpt, bPTxTrack, lAcPurTax, wTaxRpt, nACTaxLen, lFirstRev, 
                        lLastRev, lDpSalTax, lDpPurTax, sNameF, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Creates the database insert values.
        /// </summary>
        /// <param name="columnNames">Returns all of the column names for each table.</param>
        /// <param name="paramStr">Returns all of the parameterized command object place holders for each table.</param>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
        {
            // The separator rule matches SelectFieldsForGroup: a comma goes into both builders
            // only when the base has already written columns.
            base.GetInsertColumns(columnNames, paramStr);

            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Column names and ?-placeholders must stay aligned position by position, and each
            // placeholder name must match a parameter added in AddInsertCommandParametersForDHO.
            columnNames.Append("lId, sName, sTaxId, lAcSalTax, bTaxable, bPTxExmpt, bPTxTrack, lAcPurTax, wTaxRpt, nACTaxLen, lFirstRev, lLastRev, lDpSalTax, lDpPurTax, sNameF, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append(@"?lId, ?sName, ?sTaxId, ?lAcSalTax, ?bTaxable, ?bPTxExmpt, ?bPTxTrack, ?lAcPurTax, ?wTaxRpt, ?nACTaxLen, ?lFirstRev, ?lLastRev, ?lDpSalTax, ?lDpPurTax, ?sNameF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            TaxAuthDHO entityDHO = (TaxAuthDHO)baseDHO;

            //Before an INSERT operation, we must increment the Revision.
            entityDHO.AuditStamp.PreIncrement();

            // PreIncrement runs before these calls read AuditStamp, so the inserted audit columns
            // carry the stamp as it stands after that call.
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, entityDHO.Id);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, entityDHO.Name);
            AddParameter(command, isReusingCmd, "?sTaxId", DbType.String, entityDHO.TaxId);
            AddParameter(command, isReusingCmd, "?lAcSalTax", DbType.Int32, entityDHO.AcSalTax);
            AddParameter(command, isReusingCmd, "?bTaxable", DbType.Byte, entityDHO.Taxable);
            AddParameter(command, isReusingCmd, "?bPTxExmpt", DbType.Byte, entityDHO.IsPurTaxExempt);
            AddParameter(command, isReusingCmd, "?bPTxTrack", DbType.Byte, entityDHO.PTxTrack);
            AddParameter(command, isReusingCmd, "?lAcPurTax", DbType.Int32, entityDHO.AcPurTax);
            AddParameter(command, isReusingCmd, "?wTaxRpt", DbType.Int16, entityDHO.TaxRpt);
            AddParameter(command, isReusingCmd, "?nACTaxLen", DbType.Int16, entityDHO.ACTaxLen);
            AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, entityDHO.FirstRev);
            AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, entityDHO.LastRev);
            AddParameter(command, isReusingCmd, "?lDpSalTax", DbType.Int32, entityDHO.DpSalTax);
            AddParameter(command, isReusingCmd, "?lDpPurTax", DbType.Int32, entityDHO.DpPurTax);
            AddParameter(command, isReusingCmd, "?sNameF", DbType.String, entityDHO.NameF);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, entityDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, entityDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, entityDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, entityDHO.AuditStamp.OrgId);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            TaxAuthDHO entityDHO = (TaxAuthDHO)baseDHO;

            // The increment runs only for group 0 and before the switch. For group 0 the SET
            // parameters therefore see the incremented stamp, and any other group throws below
            // without touching the stamp.
            if (groupNumber == 0)
            {
                //Before an UPDATE operation, we must pre-increment the Revision.
                entityDHO.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // The SET list also rewrites the key columns, using the same Id and FirstRev
                    // that AddUpdateWhereParametersForDHO binds for the WHERE clause, so the key
                    // keeps its value.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, entityDHO.Id);
                    AddParameter(command, isReusingCmd, "?sName", DbType.String, entityDHO.Name);
                    AddParameter(command, isReusingCmd, "?sTaxId", DbType.String, entityDHO.TaxId);
                    AddParameter(command, isReusingCmd, "?lAcSalTax", DbType.Int32, entityDHO.AcSalTax);
                    AddParameter(command, isReusingCmd, "?bTaxable", DbType.Byte, entityDHO.Taxable);
                    AddParameter(command, isReusingCmd, "?bPTxExmpt", DbType.Byte, entityDHO.IsPurTaxExempt);
                    AddParameter(command, isReusingCmd, "?bPTxTrack", DbType.Byte, entityDHO.PTxTrack);
                    AddParameter(command, isReusingCmd, "?lAcPurTax", DbType.Int32, entityDHO.AcPurTax);
                    AddParameter(command, isReusingCmd, "?wTaxRpt", DbType.Int16, entityDHO.TaxRpt);
                    AddParameter(command, isReusingCmd, "?nACTaxLen", DbType.Int16, entityDHO.ACTaxLen);
                    AddParameter(command, isReusingCmd, "?lFirstRev", DbType.Int32, entityDHO.FirstRev);
                    AddParameter(command, isReusingCmd, "?lLastRev", DbType.Int32, entityDHO.LastRev);
                    AddParameter(command, isReusingCmd, "?lDpSalTax", DbType.Int32, entityDHO.DpSalTax);
                    AddParameter(command, isReusingCmd, "?lDpPurTax", DbType.Int32, entityDHO.DpPurTax);
                    AddParameter(command, isReusingCmd, "?sNameF", DbType.String, entityDHO.NameF);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, entityDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, entityDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, entityDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, entityDHO.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            TaxAuthDHO entityDHO = (TaxAuthDHO)baseDHO;

            // The ?Wh prefix keeps the WHERE values apart from the SET parameters for the same
            // columns. These six are added for any group number, without the group check that the
            // SET method makes.
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, entityDHO.Id);
            AddParameter(command, isReusingCmd, "?WhlFirstRev", DbType.Int32, entityDHO.FirstRev);
            // The WHERE side reads PrevAuditStamp rather than AuditStamp, so the row is matched
            // against the previous stamp instead of the one being written.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, entityDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, entityDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, entityDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, entityDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Returns all of column names based on the group number for the UPDATE SQL statement.
        /// </summary>
        /// <param name="groupNumber"></param>
        /// <returns></returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string result = base.GetUpdateColumnsForGroup(groupNumber);

            if (result != null && result.Length > 0)
            {
                result += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // Every placeholder here needs a parameter of the same name from
                    // AddUpdateCommandParametersForDHO, and every column except the base's is
                    // rewritten on each update.
                    result += @"lId = ?lId, sName = ?sName, sTaxId = ?sTaxId, lAcSalTax = ?lAcSalTax, bTaxable = ?bTaxable, bPTxExmpt = ?bPTxExmpt, bPTxTrack = ?bPTxTrack, lAcPurTax = ?lAcPurTax, wTaxRpt = ?wTaxRpt, nACTaxLen = ?nACTaxLen, lFirstRev = ?lFirstRev, lLastRev = ?lLastRev, lDpSalTax = ?lDpSalTax, lDpPurTax = ?lDpPurTax, sNameF = ?sNameF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// Gets the SQL WHERE clause text.
        /// </summary>
        /// <returns></returns>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // Matches the row by key and previous audit stamp, and a stored NULL in any audit
            // column passes its test. TIMESTAMPDIFF compares the date by whole days and the time
            // by whole seconds, so values less than a second apart still match. If a ?Wh value is
            // null, both TIMESTAMPDIFF and = yield NULL, so only a stored NULL passes that test.
            string clause = @"lId = ?WhlId AND lFirstRev = ?WhlFirstRev AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if ((whereClause == null) || (whereClause.Length == 0))
            {
                whereClause = clause;
            }
            else
            {
                // The parentheses keep the ORs inside this clause from combining with the base
                // condition, so a base clause X becomes "(X) AND (lId = ?WhlId AND ...)".
                whereClause = string.Format("({0}) AND ({1})", whereClause, clause);
            }

            return whereClause;
        }

        #endregion Helper Methods

        #region Class Access

        /// <summary>
        /// Strongly typed access to an instance.
        /// </summary>
        public static TaxAuthDLO Instance
        {
            get
            {
                // Created on the first read and reused afterwards, so every caller shares one
                // object.
                if (s_DLO == null)
                    s_DLO = new TaxAuthDLO();

                return s_DLO;
            }
        }

        #endregion Class Access
    }
}
