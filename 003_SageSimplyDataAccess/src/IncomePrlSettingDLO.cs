/*
 * Maps rows of the tCompPy5 table to IncomePrlSettingDHO objects and back, supplying the
 * table-specific pieces that the SimplyDLO base class combines into SQL statements. On reads,
 * SelectFieldsForGroup lists the columns after any base columns, and FillDHOFromReader consumes
 * them in exactly that order by advancing a shared currentColumn index. On writes,
 * GetInsertColumns and GetUpdateColumnsForGroup emit column lists with ?-prefixed placeholders,
 * which the AddInsert and AddUpdate parameter methods fill from the DHO. Updates guard against
 * overwriting a changed row: GetWhereClause matches the two key columns plus the four audit-stamp
 * columns against Wh-prefixed parameters taken from AuditStamp.PrevAuditStamp, while the new stamp
 * values go into the SET list. A single shared instance is handed out through Instance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// This class provides the data access for the IncomePrlSettingDHO.
    /// </summary>
    public class IncomePrlSettingDLO : SimplyDLO
    {
        #region Public Properties with Accessors

        /// <value>Whether DLO supports HasAuditStamp.</value>
        public override bool HasAuditStamp
        { 
            // Returning true marks this entity as audit-stamped; the four columns named in
            // RevisionColumnNames are written on insert and update and compared in the where
            // clause built by GetWhereClause.
            get { return true; } 
        }

        #region TableName

        /// <summary>
        /// Get the name of the database table.
        /// </summary>
        public override string TableName
        {
            get { return "tCompPy5"; }
        }

        #endregion

        #region PrimaryKeyColumnNames

        /// <summary>
        /// Get the names of the primary key columns.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The two columns together identify one row; the same order is assumed by
            // GetKeyFromReader, which reads ordinal 0 as lCompId and ordinal 1 as lId, and by
            // LookupKeyColumnNames.
            get { return "lCompId, lId"; }
        }

        #endregion

        #region RevisionColumnNames

        /// <summary>
        /// Get the names of the revision columns.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These are the same four audit-stamp columns that AddUpdateWhereParametersForDHO and
            // GetWhereClause compare against the previous stamp before an update.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        #endregion

        #endregion Public Properties

        #region Methods and Functions

        #region CreateDHO

        /// <summary>
        /// Create a new SimplyDHO
        /// </summary>
        /// <returns>The new SimplyDHO</returns>
        public override EntityDHO CreateDHO()
        {
            // Returns a fresh, empty IncomePrlSettingDHO of the concrete type that
            // FillDHOFromReader and the parameter methods later cast to.
            return (new IncomePrlSettingDHO());
        }

        #endregion

        #region GetKeyFromReader

        /// <summary>
        /// Retrieve the record key from a IDataReader.
        /// </summary>
        /// <param name="reader">Reader containing a key.</param>
        /// <returns>Key created from the key columns.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
                // Reads by position, so the record must hold lCompId at ordinal 0 and lId at
                // ordinal 1, as in PrimaryKeyColumnNames; the trailing 0 is the fallback value
                // passed to GetInt32.
                int CompId = GetInt32(reader, 0, 0);
                int ID = GetInt32(reader, 1, 0);
            // The key is wrapped as KeyInfo<CompPy5Key>, which is the only key type
            // LookupKeyColumnNames accepts without throwing.
            return (new KeyInfo<CompPy5Key>(new CompPy5Key(CompId, ID)));
        }

        #endregion

        #region ColumnNameFromEnum

        /// <summary>
        /// Returns the column name given by the enumeration value.
        /// </summary>
        /// <param name="value">The enumeration value.</param>
        /// <returns>Column name</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any enumeration value without a case below, so callers get null
            // rather than an exception, unlike AppendValueParameter, which throws for an unmatched
            // property.
            string columnName = null;

            // The incoming value is expected to be an IncomePrlSettingProperty; each case maps one
            // property to its tCompPy5 column name.
            PropertyEnums.IncomePrlSettingProperty property = (IncomePrlSettingProperty)value;
            switch (property)
            {
                // The four audit-stamp properties map to the same column names listed in
                // RevisionColumnNames.
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.CompId:
                    columnName = "lCompId";
                    break;
                // The flag properties map to b-prefixed columns, which are sent as DbType.Byte by
                // AppendValueParameter and read back with GetBooleanByte in FillDHOFromReader.
                case PropertyEnums.IncomePrlSettingProperty.CppQ:
                    columnName = "bCppQ";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Editable:
                    columnName = "bEditable";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Eht:
                    columnName = "bEht";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Ei:
                    columnName = "bEi";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.ID:
                    columnName = "lId";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.InsHr:
                    columnName = "bInsHr";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Name:
                    columnName = "sName";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.NameF:
                    columnName = "sNameF";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Qhsf:
                    columnName = "bQhsf";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Qpip:
                    columnName = "bQpip";
                    break;
                // The property and column names differ here: IsSystemGenerated is stored in
                // bSystem.
                case PropertyEnums.IncomePrlSettingProperty.IsSystemGenerated:
                    columnName = "bSystem";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Tax:
                    columnName = "bTax";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.TaxQ:
                    columnName = "bTaxQ";
                    break;
                // Type is stored in nType, which AppendValueParameter sends as Int16 and
                // FillDHOFromReader reads with GetInt16.
                case PropertyEnums.IncomePrlSettingProperty.Type:
                    columnName = "nType";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Unit:
                    columnName = "sUnit";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.UnitF:
                    columnName = "sUnitF";
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Vac:
                    columnName = "bVac";
                    break;
                default:
                    break;
            }
            // Returns either the matched column name or null from the default branch.
            return columnName;
        }

        #endregion

        #region AppendValueParameter

        /// <summary>
        /// Add a Value parameter for a PropertySortOrder in a statement to an IDbCommand object.
        /// </summary>
        /// <param name="command">The IDbCommand object to receive the Parameter object.</param>
        /// <param name="parameterName">The parameter to add.</param>
        /// <param name="sortOrder">The property and its sort order.</param>
        /// <param name="dho">The DHO.</param>
        /// <returns>The IDbDataParameter object added.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, 
            PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws InvalidCastException if the caller passes a DHO of another type, so
            // this DLO must only be used with IncomePrlSettingDHO instances.
            IncomePrlSettingDHO incomePrlSetting = (IncomePrlSettingDHO)dho;
            // The parameter is created by the command itself, so its concrete type matches the
            // provider the command belongs to.
            IDbDataParameter dbParam = command.CreateParameter();
            PropertyEnums.IncomePrlSettingProperty property = (PropertyEnums.IncomePrlSettingProperty)sortOrder.Property;
            switch (property)
            {
                // Each case copies one DHO value and sets a DbType: DateTime for the audit date
                // and time, Int32 for the key ids, Int16 for Type, Byte for the flags and String
                // for text, where Size is also set.
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_Date:
                    dbParam.Value = incomePrlSetting.AuditStamp.Date;
                    dbParam.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_Time:
                    dbParam.Value = incomePrlSetting.AuditStamp.Time;
                    dbParam.DbType = DbType.DateTime;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_UserId:
                    dbParam.Value = incomePrlSetting.AuditStamp.UserId;
                    dbParam.DbType = DbType.String;
                    // Size is the current string length, so a UserId of "admin" gives Size 5;
                    // UserId must not be null here, because reading its Length would throw
                    // NullReferenceException.
                    dbParam.Size = incomePrlSetting.AuditStamp.UserId.Length;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.AuditStamp_OrgId:
                    dbParam.Value = incomePrlSetting.AuditStamp.OrgId;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = incomePrlSetting.AuditStamp.OrgId.Length;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.CompId:
                    dbParam.Value = incomePrlSetting.CompId;
                    dbParam.DbType = DbType.Int32;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.CppQ:
                    dbParam.Value = incomePrlSetting.CppQ;
                    // The flag values are sent with DbType.Byte, the same byte form that
                    // FillDHOFromReader decodes with GetBooleanByte.
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Editable:
                    dbParam.Value = incomePrlSetting.Editable;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Eht:
                    dbParam.Value = incomePrlSetting.Eht;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Ei:
                    dbParam.Value = incomePrlSetting.Ei;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.ID:
                    dbParam.Value = incomePrlSetting.ID;
                    dbParam.DbType = DbType.Int32;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.InsHr:
                    dbParam.Value = incomePrlSetting.InsHr;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Name:
                    dbParam.Value = incomePrlSetting.Name;
                    dbParam.DbType = DbType.String;
                    // As with the audit strings, Size follows the current text; a Name of
                    // "Regular" gives Size 7, and Name must not be null.
                    dbParam.Size = incomePrlSetting.Name.Length;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.NameF:
                    dbParam.Value = incomePrlSetting.NameF;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = incomePrlSetting.NameF.Length;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Qhsf:
                    dbParam.Value = incomePrlSetting.Qhsf;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Qpip:
                    dbParam.Value = incomePrlSetting.Qpip;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.IsSystemGenerated:
                    dbParam.Value = incomePrlSetting.IsSystemGenerated;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Tax:
                    dbParam.Value = incomePrlSetting.Tax;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.TaxQ:
                    dbParam.Value = incomePrlSetting.TaxQ;
                    dbParam.DbType = DbType.Byte;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Type:
                    dbParam.Value = incomePrlSetting.Type;
                    // Type is sent as Int16, matching the nType column read back with GetInt16.
                    dbParam.DbType = DbType.Int16;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Unit:
                    dbParam.Value = incomePrlSetting.Unit;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = incomePrlSetting.Unit.Length;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.UnitF:
                    dbParam.Value = incomePrlSetting.UnitF;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = incomePrlSetting.UnitF.Length;
                    break;
                case PropertyEnums.IncomePrlSettingProperty.Vac:
                    dbParam.Value = incomePrlSetting.Vac;
                    dbParam.DbType = DbType.Byte;
                    break;
                // Any property without a case, including ones ColumnNameFromEnum would simply map
                // to null, ends here with an InvalidCastException before the parameter is added to
                // the command.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is assigned only after the switch succeeds, so an unknown property throws
            // before anything is added to command.Parameters.
            dbParam.ParameterName = parameterName;
            // The parameter is both attached to the command and returned, so the caller can adjust
            // it further.
            command.Parameters.Add(dbParam);
            return (dbParam);
        }

        #endregion

        #region LookupKeyColumnNames

        /// <summary>
        /// Provides the columns associated with a key to allow lookups.
        /// </summary>
        /// <param name="key">The access object key to look up.</param>
        /// <returns>array of lookup key columns</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Stays null only until one of the two branches below runs, and the else branch
            // throws, so a non-null array is always returned.
            string[] tables = null;

            // Only the key type produced by GetKeyFromReader is accepted; the columns come in the
            // same order as PrimaryKeyColumnNames.
            if (key is KeyInfo<CompPy5Key>)
            {
                tables = new string[]
                {
                    "lCompId", "lId"
                };
            }
            else
            {
                // Any other key type is logged and rejected with ArgumentException naming the key
                // parameter.
                Log.Error(LogCategory.Application, "Bad key type given for IncomePrlSetting");
                throw new ArgumentException("Unknown key type", "key");
            }
            return (tables);
        }

        #endregion

        #region FillDHOFromReader

        /// <summary>
        /// Fill a DHO with data from a reader.
        /// </summary>
        /// <param name="groupNumber">The group number of the properties.</param>
        /// <param name="record">IDataRecord for accessing data.</param>
        /// <param name="baseDHO">DHO to fill.</param>
        /// <param name="currentColumn">Current column in the IDataRecord.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO,
            ref int currentColumn)
        {
            // The base class reads its own columns first and advances currentColumn past them;
            // this call must come first so the index points at the first column this class
            // appended in SelectFieldsForGroup.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            IncomePrlSettingDHO dho = (IncomePrlSettingDHO)baseDHO;
            // Only GroupAllProperties is handled; any other group number throws
            // ApplicationException below.
            switch (groupNumber)
            {
                // The 24 reads must follow SelectFieldsForGroup column for column, since each one
                // takes the next ordinal; if the base class contributed 2 columns, currentColumn
                // enters at 2, these reads use ordinals 2 to 25, and it leaves at 26.
                case IncomePrlSettingDHO.GroupAllProperties:
                    // The audit date and time are read as nullable DateTime values, while the
                    // audit user and organisation fall back to String.Empty.
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                    dho.CompId = GetInt32(record, currentColumn++, 0);
                    // GetBooleanByte turns the stored byte into a bool, with false passed as the
                    // fallback value.
                    dho.CppQ = GetBooleanByte(record, currentColumn++, false);
                    dho.Editable = GetBooleanByte(record, currentColumn++, false);
                    dho.Eht = GetBooleanByte(record, currentColumn++, false);
                    dho.Ei = GetBooleanByte(record, currentColumn++, false);
                    dho.ID = GetInt32(record, currentColumn++, 0);
                    dho.InsHr = GetBooleanByte(record, currentColumn++, false);
                    // The linked-account values come from lLnkAcAcc and lLnkAcDpt, the two columns
                    // between bInsHr and sName in the select list.
                    dho.LinkedAcctNumAsID = GetInt32(record, currentColumn++, 0);
                    dho.LinkedAcctDeptID = GetInt32(record, currentColumn++, 0);
                    dho.Name = GetString(record, currentColumn++, String.Empty);
                    dho.NameF = GetString(record, currentColumn++, String.Empty);
                    dho.Qhsf = GetBooleanByte(record, currentColumn++, false);
                    dho.Qpip = GetBooleanByte(record, currentColumn++, false);
                    dho.IsSystemGenerated = GetBooleanByte(record, currentColumn++, false);
                    dho.Tax = GetBooleanByte(record, currentColumn++, false);
                    dho.TaxQ = GetBooleanByte(record, currentColumn++, false);
                    // nType is read as Int16, with 0 passed as the fallback value.
                    dho.Type = GetInt16(record, currentColumn++, 0);
                    dho.Unit = GetString(record, currentColumn++, String.Empty);
                    dho.UnitF = GetString(record, currentColumn++, String.Empty);
                    dho.Vac = GetBooleanByte(record, currentColumn++, false);
                    // Set after every column has been assigned, so the values just loaded count as
                    // the unchanged stored state of the DHO.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // The message names the group number and the runtime class name, for example
                    // "Group 3 is not supported by IncomePrlSettingDLO."
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        #endregion

        #region SelectFieldsForGroup

        /// <summary>
        /// Gets the list of columns for the select statement.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <returns>The list or NULL if no properties in group.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first; the separator is added only when the base list is
            // non-empty, so an empty base gives a list starting at dtASDate, while a base list "x"
            // gives "x, dtASDate, ...".
            string columns = base.SelectFieldsForGroup(groupNumber);

            if ((columns != null) && (columns.Length > 0))
            {
                columns += ", ";
            }

            // Only GroupAllProperties has a column list; any other group throws instead of
            // returning null.
            switch (groupNumber)
            {
                case IncomePrlSettingDHO.GroupAllProperties:
                    // The embedded line breaks and spaces are only whitespace inside the SQL
                    // column list; the column order must stay identical to the read order in
                    // FillDHOFromReader.
                    columns += "dtASDate, tmASTime, sASUserId, sASOrgId, lCompId, bCppQ, bEditable, bEht, bEi, lId, bInsHr, \r\n                        lLnkAcAcc, lLnkAcDpt, sName, sNameF, bQhsf, bQpip, bSystem, bTax, bTaxQ, nType, sUnit, \r\n                        sUnitF, bVac";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            return (columns);
        }

        #endregion

        #region GetInsertColumns

        /// <summary>
        /// Get insert column names and parameters.
        /// </summary>
        /// <param name="columnNames">String builder to store list of column names.</param>
        /// <param name="paramStr">String builder to store parameter names to be inserted.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base class writes its own columns and parameter names first; both builders get a
            // separator together, so the column and placeholder lists stay aligned.
            base.GetInsertColumns(columnNames, paramStr);

            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Each column here pairs with the same-named ? placeholder in paramStr, and
            // AddInsertCommandParametersForDHO adds parameters in this same order, so the three
            // lists must be changed together.
            columnNames.Append("lCompId, lId, bSystem, bEditable, sName, nType, sUnit, bTax, bTaxQ, bEi, bInsHr, bCppQ, bEht, bQhsf, bVac, lLnkAcAcc, lLnkAcDpt, bQpip, sNameF, sUnitF, dtASDate, tmASTime, sASUserId, sASOrgId");
            // The placeholder names are the column names with a ? prefix, and they must match the
            // names passed to AddParameter exactly.
            paramStr.Append("?lCompId, ?lId, ?bSystem, ?bEditable, ?sName, ?nType, ?sUnit, ?bTax, ?bTaxQ, ?bEi, ?bInsHr, ?bCppQ, ?bEht, ?bQhsf, ?bVac, ?lLnkAcAcc, ?lLnkAcDpt, ?bQpip, ?sNameF, ?sUnitF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        #endregion
        
        #region AddInsertCommandParametersForDHO

        /// <summary>
        /// Add the parameters in the Insert where clause for a DHO.
        /// </summary>
        /// <param name="baseDHO">The DHO.</param>
        /// <param name="command">Command object to receive the parameters.</param>
        /// <param name="dbOperation">The database operation to perform.</param>
        /// <param name="isReusingCmd">Whether we are reusing a command, optimized for bulk data.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, 
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base parameters are added first, in step with the base columns that GetInsertColumns
            // placed first.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            IncomePrlSettingDHO incomePrlSetting = (IncomePrlSettingDHO)baseDHO;
            // PreIncrement runs before the four audit-stamp parameters are read, so the inserted
            // row carries the stamp as it stands after this call.
            incomePrlSetting.AuditStamp.PreIncrement();
            
            // isReusingCmd is passed through unchanged to every AddParameter call; the parameters
            // follow the order of the insert column list.
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, incomePrlSetting.CompId);
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, incomePrlSetting.ID);
            AddParameter(command, isReusingCmd, "?bSystem", DbType.Byte, incomePrlSetting.IsSystemGenerated);
            AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, incomePrlSetting.Editable);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, incomePrlSetting.Name);
            AddParameter(command, isReusingCmd, "?nType", DbType.Int16, incomePrlSetting.Type);
            AddParameter(command, isReusingCmd, "?sUnit", DbType.String, incomePrlSetting.Unit);
            AddParameter(command, isReusingCmd, "?bTax", DbType.Byte, incomePrlSetting.Tax);
            AddParameter(command, isReusingCmd, "?bTaxQ", DbType.Byte, incomePrlSetting.TaxQ);
            AddParameter(command, isReusingCmd, "?bEi", DbType.Byte, incomePrlSetting.Ei);
            AddParameter(command, isReusingCmd, "?bInsHr", DbType.Byte, incomePrlSetting.InsHr);
            AddParameter(command, isReusingCmd, "?bCppQ", DbType.Byte, incomePrlSetting.CppQ);
            AddParameter(command, isReusingCmd, "?bEht", DbType.Byte, incomePrlSetting.Eht);
            AddParameter(command, isReusingCmd, "?bQhsf", DbType.Byte, incomePrlSetting.Qhsf);
            AddParameter(command, isReusingCmd, "?bVac", DbType.Byte, incomePrlSetting.Vac);
            // LinkedAcctNumAsID and LinkedAcctDeptID are written to lLnkAcAcc and lLnkAcDpt, the
            // same columns FillDHOFromReader reads them from.
            AddParameter(command, isReusingCmd, "?lLnkAcAcc", DbType.Int32, incomePrlSetting.LinkedAcctNumAsID);
            AddParameter(command, isReusingCmd, "?lLnkAcDpt", DbType.Int32, incomePrlSetting.LinkedAcctDeptID);
            AddParameter(command, isReusingCmd, "?bQpip", DbType.Byte, incomePrlSetting.Qpip);
            AddParameter(command, isReusingCmd, "?sNameF", DbType.String, incomePrlSetting.NameF);
            AddParameter(command, isReusingCmd, "?sUnitF", DbType.String, incomePrlSetting.UnitF);
            // The new audit-stamp values go into the inserted row.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, incomePrlSetting.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, incomePrlSetting.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, incomePrlSetting.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, incomePrlSetting.AuditStamp.OrgId);
        }

        #endregion

        #region AddUpdateCommandParametersForDHO

        /// <summary>
        /// Add the parameters in the Update properties for the group.
        /// </summary>
        /// <param name="groupNumber">The group number of the properties.</param>
        /// <param name="baseDHO">The DHO.</param>
        /// <param name="command">Command object to receive the parameters.</param>
        /// <param name="dbOperation">The database operation to perform.</param>
        /// <param name="isReusingCmd">Whether we are reusing a command, optimized for bulk data.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, 
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base SET parameters are added first, matching the base columns placed first by
            // GetUpdateColumnsForGroup.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            IncomePrlSettingDHO baseDHO2 = (IncomePrlSettingDHO)baseDHO;
            // The stamp is advanced only for GroupAllProperties; any other group throws in the
            // switch below without the stamp having been touched.
            if (groupNumber == IncomePrlSettingDHO.GroupAllProperties)
            {
                baseDHO2.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case IncomePrlSettingDHO.GroupAllProperties:
                    // Every column is set from the current DHO values, including the key columns
                    // lCompId and lId; the row to update is located through the separate
                    // Wh-prefixed parameters, so SET and WHERE values never share a name.
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, baseDHO2.CompId);
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, baseDHO2.ID);
                    AddParameter(command, isReusingCmd, "?bSystem", DbType.Byte, baseDHO2.IsSystemGenerated);
                    AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, baseDHO2.Editable);
                    AddParameter(command, isReusingCmd, "?sName", DbType.String, baseDHO2.Name);
                    AddParameter(command, isReusingCmd, "?nType", DbType.Int16, baseDHO2.Type);
                    AddParameter(command, isReusingCmd, "?sUnit", DbType.String, baseDHO2.Unit);
                    AddParameter(command, isReusingCmd, "?bTax", DbType.Byte, baseDHO2.Tax);
                    AddParameter(command, isReusingCmd, "?bTaxQ", DbType.Byte, baseDHO2.TaxQ);
                    AddParameter(command, isReusingCmd, "?bEi", DbType.Byte, baseDHO2.Ei);
                    AddParameter(command, isReusingCmd, "?bInsHr", DbType.Byte, baseDHO2.InsHr);
                    AddParameter(command, isReusingCmd, "?bCppQ", DbType.Byte, baseDHO2.CppQ);
                    AddParameter(command, isReusingCmd, "?bEht", DbType.Byte, baseDHO2.Eht);
                    AddParameter(command, isReusingCmd, "?bQhsf", DbType.Byte, baseDHO2.Qhsf);
                    AddParameter(command, isReusingCmd, "?bVac", DbType.Byte, baseDHO2.Vac);
                    // The linked-account values go to the same lLnkAcAcc and lLnkAcDpt columns
                    // used by insert and select.
                    AddParameter(command, isReusingCmd, "?lLnkAcAcc", DbType.Int32, baseDHO2.LinkedAcctNumAsID);
                    AddParameter(command, isReusingCmd, "?lLnkAcDpt", DbType.Int32, baseDHO2.LinkedAcctDeptID);
                    AddParameter(command, isReusingCmd, "?bQpip", DbType.Byte, baseDHO2.Qpip);
                    AddParameter(command, isReusingCmd, "?sNameF", DbType.String, baseDHO2.NameF);
                    AddParameter(command, isReusingCmd, "?sUnitF", DbType.String, baseDHO2.UnitF);
                    // The SET list receives the current AuditStamp values, while
                    // AddUpdateWhereParametersForDHO uses AuditStamp.PrevAuditStamp for the match.
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, baseDHO2.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, baseDHO2.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, baseDHO2.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, baseDHO2.AuditStamp.OrgId);
                    break;
                default:
                    // Same message format as SelectFieldsForGroup, naming the group number and the
                    // runtime class.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        #endregion

        #region AddUpdateWhereParametersForDHO

        /// <summary>
        /// Add the where parameters to the Update for a group.
        /// </summary>
        /// <param name="groupNumber">The group number of the properties.</param>
        /// <param name="baseDHO">The DHO.</param>
        /// <param name="command">Command object to receive the parameters.</param>
        /// <param name="dbOperation">The database operation to perform.</param>
        /// <param name="isReusingCmd">Whether we are reusing a command, optimized for bulk data.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base where parameters are added first; unlike the SET parameters, these six are
            // added for any group number.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            IncomePrlSettingDHO baseDHO2 = (IncomePrlSettingDHO)baseDHO;
            // The Wh prefix keeps these names apart from the SET placeholders, and each one
            // matches a placeholder in GetWhereClause.
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, baseDHO2.CompId);
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, baseDHO2.ID);
            // The stamp stored on the row is compared with PrevAuditStamp; if the stored tmASTime
            // is 10:15:30 and the previous stamp is 10:15:30 the row matches, but if another save
            // stored 10:16:02 the 32-second difference leaves no row to update.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, baseDHO2.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, baseDHO2.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, baseDHO2.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, baseDHO2.AuditStamp.PrevAuditStamp.OrgId);
        }

        #endregion
        
        #region GetUpdateColumnsForGroup

        /// <summary>
        /// Gets the list of columns for the update statement.
        /// </summary>
        /// <param name="groupNumber">The group number.</param>
        /// <returns>The list or null if no properties in group.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Base assignments come first, with a separator only when the base returned a
            // non-empty list.
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            if ((columns != null) && (columns.Length > 0))
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case IncomePrlSettingDHO.GroupAllProperties:
                    // Each column is assigned from its same-named placeholder, which
                    // AddUpdateCommandParametersForDHO fills for GroupAllProperties.
                    columns += "lCompId = ?lCompId, lId = ?lId, bSystem = ?bSystem, bEditable = ?bEditable, sName = ?sName, nType = ?nType, sUnit = ?sUnit, bTax = ?bTax, bTaxQ = ?bTaxQ, bEi = ?bEi, bInsHr = ?bInsHr, bCppQ = ?bCppQ, bEht = ?bEht, bQhsf = ?bQhsf, bVac = ?bVac, lLnkAcAcc = ?lLnkAcAcc, lLnkAcDpt = ?lLnkAcDpt, bQpip = ?bQpip, sNameF = ?sNameF, sUnitF = ?sUnitF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            return (columns);
        }

        #endregion

        #region GetWhereClause

        /// <summary>
        /// Get the where clause for the delete/update statement.
        /// </summary>
        /// <returns>The where clause.</returns>
        protected override string GetWhereClause()
        {
            // Any base condition is kept and combined with this table's condition below.
            string whereClause = base.GetWhereClause();
            // TIMESTAMPDIFF returns the difference in the given unit, so the audit date matches to
            // the day and the time to the second; each audit column also passes when the stored
            // value is NULL, so a row with a NULL dtASDate matches any ?WhdtASDate.
            string itemWhere = "lCompId = ?WhlCompId AND lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With a null or empty base clause only this table's condition is used; otherwise both
            // are wrapped as "(base) AND (item)", so an OR inside either part cannot change the
            // grouping.
            if ((whereClause == null) || (whereClause.Length == 0))
            {
                whereClause = itemWhere;
            }
            else
            {
                whereClause = String.Format("({0}) AND ({1})", whereClause, itemWhere);
            }
            return (whereClause);
        }

        #endregion

        #region Instance

        /// <value>Gets an instance of IncomePrlSettingDLO.</value>
        public static IncomePrlSettingDLO Instance
        {
            // The instance is created on the first read and the same object is returned on every
            // later read.
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new IncomePrlSettingDLO();
                }
                
                return (s_DLO);
            }
        }

        #endregion
        
        /// <summary>
        /// Prevents a default instance of the IncomePrlSettingDLO class from being created.
        /// </summary>
        protected IncomePrlSettingDLO()
            : base()
        {
        }

        #endregion Methods and Functions

        #region Data Members

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static IncomePrlSettingDLO s_DLO;

        #endregion
    }
}
