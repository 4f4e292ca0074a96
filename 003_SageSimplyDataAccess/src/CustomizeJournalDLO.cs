/*
 * Maps rows of the tCompCJ table, keyed by the integer lCompId, to and from CustomizeJournalDHO
 * objects for the SimplyDLO base class. Reads go through SelectFieldsForGroup, which lists the 41
 * columns of group 0, and then FillDHOFromReader, which reads those columns by position in the
 * same order after the base class has read its own. Writes pair column lists with '?'-prefixed
 * named placeholders (GetInsertColumns, GetUpdateColumnsForGroup, GetWhereClause) and bind values
 * under the same names in the three Add...ParametersForDHO methods, so any rename has to be made
 * on both sides. Updates carry an optimistic check: the WHERE clause compares the row's audit
 * stamp columns with the DHO's previous audit stamp, while the SET values use the stamp after
 * PreIncrement. Only group 0 exists; the reader and the group-specific builders throw for any
 * other group number, while AddUpdateWhereParametersForDHO ignores the group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{

    /// <summary>
    /// Data layer object for the tCompCJ table. It overrides the SimplyDLO hooks that name the
    /// table, key and revision columns and build SQL fragments and parameters, and other code
    /// reaches it through the static Instance property because its constructor is protected.
    /// </summary>
    public class CustomizeJournalDLO : SimplyDLO
    {
        /// <summary>
        /// Default instance for this database. This member is used for static use cases
        /// when no instantiated object is available.
        /// </summary>
    private static CustomizeJournalDLO s_DLO = null;

        /// <summary>
        /// Constructor
        /// </summary>
        protected CustomizeJournalDLO()
        {
        }
        #region IEntityDLO Members
        
        /// <summary>
        /// Returns true if this entity has an audit stamp.
        /// </summary>
        ///
        public override bool HasAuditStamp
        {
            get
            {
                // The four audit stamp columns are selected, written and checked in the WHERE
                // clause below, so this entity reports that it carries a stamp.
                return true;
            }
        }


        /// <summary>
        /// Retrieves the table name.
        /// </summary>
        public override string TableName
        {
            get
            {
                // Every SQL fragment in this class names columns of this table without a table
                // prefix.
                return "tCompCJ";
            }
        }

        /// <summary>
        /// Retrieves the primary key column names.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                // The key is a single integer column. It matches the KeyInfo<int> built in
                // GetKeyFromReader, which is the only key type LookupKeyColumnNames accepts.
                return "lCompId";
            }
        }

        /// <summary>
        /// Retrieves the revision column names.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                // These are the same four columns that GetWhereClause compares against the
                // previous audit stamp when it checks for concurrent changes.
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }
        /// <summary>
        /// Creates an empty DHO object.
        /// </summary>
        ///
        public override EntityDHO CreateDHO()
        {
            // The DHO methods below cast their EntityDHO argument to CustomizeJournalDHO, so
            // objects passed to this DLO are expected to be created here. A DHO of any other type
            // fails that cast with an InvalidCastException.
            return new CustomizeJournalDHO();
        }

        /// <summary>
        /// Gets the key for the reader.
        /// </summary>
        ///
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int lCompId;

            // Reads the key from ordinal 0 and passes 0 as the default, so the record's first
            // column is expected to hold the lCompId value.
            lCompId = GetInt32(reader,0,0);

            // Wraps the value in the single-int key type that LookupKeyColumnNames later turns
            // back into the lCompId column name.
            return new KeyInfo<int>(lCompId);

        }
        #endregion //IEntityDLO Members

        #region SQLBuild Members

        /// <summary>
        /// Translate the given search column ID into a SQL column name.  The column ID
        /// is the .NET DHO property name, and the SQL column name is specific to this
        /// DLO.
        /// </summary>
        /// <param name="value">The ID of the search column.</param>
        /// <returns>The column name that this ID translates to</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null when the switch finds no match, so an unmapped property returns a null
            // column name instead of raising an exception.
            string columnName = null;
            // All cases below come from CustomizeJournalProperty, so the caller's Enum value is
            // cast to that type before the switch.
            CustomizeJournalProperty castValue = (CustomizeJournalProperty)value;

            switch (castValue)
            {
                // Each property maps to exactly one column. The four audit stamp members map to
                // the revision columns, and most flag properties map to their own name with a 'b'
                // prefix, for example HBRDepNo to bHBRDepNo.
                case CustomizeJournalProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case CustomizeJournalProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case CustomizeJournalProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case CustomizeJournalProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
                case CustomizeJournalProperty.CompId:
                    columnName = "lCompId";
                    break;
                // HideGenAlloc does not follow the prefix pattern: its column is bHGenAlloc, the
                // same name used in the select, insert and update lists.
                case CustomizeJournalProperty.HideGenAlloc:
                    columnName = "bHGenAlloc";
                    break;
                case CustomizeJournalProperty.HBRDepNo:
                    columnName = "bHBRDepNo";
                    break;
                case CustomizeJournalProperty.HBRComm:
                    columnName = "bHBRComm";
                    break;
                case CustomizeJournalProperty.HPayDisAv:
                    columnName = "bHPayDisAv";
                    break;
                case CustomizeJournalProperty.HPayDisTk:
                    columnName = "bHPayDisTk";
                    break;
                case CustomizeJournalProperty.HPayMDesc:
                    columnName = "bHPayMDesc";
                    break;
                case CustomizeJournalProperty.HPayMTaxA:
                    columnName = "bHPayMTaxA";
                    break;
                case CustomizeJournalProperty.HPayMTaxC:
                    columnName = "bHPayMTaxC";
                    break;
                case CustomizeJournalProperty.HPayMAllo:
                    columnName = "bHPayMAllo";
                    break;
                case CustomizeJournalProperty.HRctDisAv:
                    columnName = "bHRctDisAv";
                    break;
                case CustomizeJournalProperty.HRctDisTk:
                    columnName = "bHRctDisTk";
                    break;
                case CustomizeJournalProperty.HMenPrint:
                    columnName = "bHMenPrint";
                    break;
                case CustomizeJournalProperty.HMenAlloc:
                    columnName = "bHMenAlloc";
                    break;
                case CustomizeJournalProperty.HMenTips:
                    columnName = "bHMenTips";
                    break;
                case CustomizeJournalProperty.HMenBen:
                    columnName = "bHMenBen";
                    break;
                case CustomizeJournalProperty.HAdjUnit:
                    columnName = "bHAdjUnit";
                    break;
                case CustomizeJournalProperty.HAdjDesc:
                    columnName = "bHAdjDesc";
                    break;
                case CustomizeJournalProperty.HAdjCost:
                    columnName = "bHAdjCost";
                    break;
                case CustomizeJournalProperty.HAdjAcct:
                    columnName = "bHAdjAcct";
                    break;
                case CustomizeJournalProperty.HAdjAlloc:
                    columnName = "bHAdjAlloc";
                    break;
                case CustomizeJournalProperty.HAssUnit:
                    columnName = "bHAssUnit";
                    break;
                case CustomizeJournalProperty.HAssDesc:
                    columnName = "bHAssDesc";
                    break;
                case CustomizeJournalProperty.HAssCost:
                    columnName = "bHAssCost";
                    break;
                case CustomizeJournalProperty.HGenComm:
                    columnName = "bHGenComm";
                    break;
                case CustomizeJournalProperty.HTimeDesc:
                    columnName = "bHTimeDesc";
                    break;
                case CustomizeJournalProperty.HTimeAmt:
                    columnName = "bHTimeAmt";
                    break;
                case CustomizeJournalProperty.HPayTime:
                    columnName = "bHPayTime";
                    break;
                case CustomizeJournalProperty.HPayRate:
                    columnName = "bHPayRate";
                    break;
                case CustomizeJournalProperty.HPayStat:
                    columnName = "bHPayStat";
                    break;
                case CustomizeJournalProperty.HTSAlloc:
                    columnName = "bHTSAlloc";
                    break;
                case CustomizeJournalProperty.HTrfUnit:
                    columnName = "bHTrfUnit";
                    break;
                case CustomizeJournalProperty.HTrfDesc:
                    columnName = "bHTrfDesc";
                    break;
                case CustomizeJournalProperty.HTrfCost:
                    columnName = "bHTrfCost";
                    break;
                // DefJrTab is the only non-audit string column, which is why its column carries
                // the 's' prefix instead of 'b'.
                case CustomizeJournalProperty.DefJrTab:
                    columnName = "sDefJrTab";
                    break;
                // HPayDueDt and HRctInvDt come after sDefJrTab here, the same order they take in
                // every column list in this class.
                case CustomizeJournalProperty.HPayDueDt:
                    columnName = "bHPayDueDt";
                    break;
                case CustomizeJournalProperty.HRctInvDt:
                    columnName = "bHRctInvDt";
                    break;

				// An unknown property falls through and returns null, while AppendValueParameter
				// handles the same case by throwing.
				default:
					break;
            }

            return columnName;
        }


        /// <summary>
        /// Appends a DbParameter onto the given DbCommand.  The value of the parameter is the value of the
        /// property found in the given data holder object (DHO) obtained from the sort order.
        ///
        /// </summary>
        /// <param name="command">The DbCommand to append the parameter to.</param>
        /// <param name="parameterName">The name of the parameter to append</param>
        /// <param name="sortOrder">The sort order which contains the property to use for the parameter value</param>
        /// <param name="dho">The object which contains the values to be used for the parameter</param>
        /// <returns>Returns the DbParameter that was created.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The parameter value is read from this DHO, using the property named by the sort
            // order, so the DHO must belong to this entity.
            CustomizeJournalDHO item = (CustomizeJournalDHO)dho;

            // The command creates the parameter, so its type belongs to the command's provider.
            // The switch then fills in the value, the DbType and, for strings, the Size, and the
            // name is set after the switch.
            IDbDataParameter dbParam = command.CreateParameter();

            // Only the sort order's property is used here; nothing else about the sort order
            // affects the parameter.
            CustomizeJournalProperty property = (CustomizeJournalProperty)sortOrder.Property;

            switch (property)
            {
                // Both the date half and the time half of the audit stamp are sent as
                // DbType.DateTime.
                case CustomizeJournalProperty.AuditStamp_Date:
                    dbParam.Value = item.AuditStamp.Date;
                    dbParam.DbType = DbType.DateTime;
                    break;
                case CustomizeJournalProperty.AuditStamp_Time:
                    dbParam.Value = item.AuditStamp.Time;
                    dbParam.DbType = DbType.DateTime;
                    break;
                case CustomizeJournalProperty.AuditStamp_UserId:
                    // For string parameters the Size is the current value's length, so a
                    // five-character user id gives Size 5. The value must therefore be non-null
                    // when this case runs.
                    dbParam.Value = item.AuditStamp.UserId;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = item.AuditStamp.UserId.Length;
                    break;
                case CustomizeJournalProperty.AuditStamp_OrgId:
                    dbParam.Value = item.AuditStamp.OrgId;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = item.AuditStamp.OrgId.Length;
                    break;
                case CustomizeJournalProperty.CompId:
                    // The key is the only Int32 parameter this method produces.
                    dbParam.Value = item.CompId;
                    dbParam.DbType = DbType.Int32;
                    break;
                case CustomizeJournalProperty.HideGenAlloc:
                    // Each flag is sent as DbType.Byte. This matches the GetBooleanByte reads in
                    // FillDHOFromReader and the Byte type used for the same columns in the insert
                    // and update parameters.
                    dbParam.Value = item.HideGenAlloc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HBRDepNo:
                    dbParam.Value = item.HBRDepNo;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HBRComm:
                    dbParam.Value = item.HBRComm;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayDisAv:
                    dbParam.Value = item.HPayDisAv;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayDisTk:
                    dbParam.Value = item.HPayDisTk;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayMDesc:
                    dbParam.Value = item.HPayMDesc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayMTaxA:
                    dbParam.Value = item.HPayMTaxA;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayMTaxC:
                    dbParam.Value = item.HPayMTaxC;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayMAllo:
                    dbParam.Value = item.HPayMAllo;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HRctDisAv:
                    dbParam.Value = item.HRctDisAv;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HRctDisTk:
                    dbParam.Value = item.HRctDisTk;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HMenPrint:
                    dbParam.Value = item.HMenPrint;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HMenAlloc:
                    dbParam.Value = item.HMenAlloc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HMenTips:
                    dbParam.Value = item.HMenTips;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HMenBen:
                    dbParam.Value = item.HMenBen;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAdjUnit:
                    dbParam.Value = item.HAdjUnit;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAdjDesc:
                    dbParam.Value = item.HAdjDesc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAdjCost:
                    dbParam.Value = item.HAdjCost;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAdjAcct:
                    dbParam.Value = item.HAdjAcct;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAdjAlloc:
                    dbParam.Value = item.HAdjAlloc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAssUnit:
                    dbParam.Value = item.HAssUnit;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAssDesc:
                    dbParam.Value = item.HAssDesc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HAssCost:
                    dbParam.Value = item.HAssCost;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HGenComm:
                    dbParam.Value = item.HGenComm;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HTimeDesc:
                    dbParam.Value = item.HTimeDesc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HTimeAmt:
                    dbParam.Value = item.HTimeAmt;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayTime:
                    dbParam.Value = item.HPayTime;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayRate:
                    dbParam.Value = item.HPayRate;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HPayStat:
                    dbParam.Value = item.HPayStat;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HTSAlloc:
                    dbParam.Value = item.HTSAlloc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HTrfUnit:
                    dbParam.Value = item.HTrfUnit;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HTrfDesc:
                    dbParam.Value = item.HTrfDesc;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HTrfCost:
                    dbParam.Value = item.HTrfCost;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.DefJrTab:
                    // DefJrTab uses the same length-based sizing as the audit stamp strings, so it
                    // too must be non-null here.
                    dbParam.Value = item.DefJrTab;
                    dbParam.DbType = DbType.String;
                    dbParam.Size = item.DefJrTab.Length;
                    break;
                case CustomizeJournalProperty.HPayDueDt:
                    dbParam.Value = item.HPayDueDt;
                    dbParam.DbType = DbType.Byte;
                    break;
                case CustomizeJournalProperty.HRctInvDt:
                    dbParam.Value = item.HRctInvDt;
                    dbParam.DbType = DbType.Byte;
                    break;

                default:
                    // Any property without a case throws instead of returning a parameter with no
                    // value, so a new property needs a case here as well as in ColumnNameFromEnum.
                    throw new InvalidCastException("Unknown property given.");
            }

            dbParam.ParameterName = parameterName;

            // The parameter is added to the command only after its value, type and name are set.
            // On the throwing default path the command's parameter list is left untouched.
            command.Parameters.Add(dbParam);
            return dbParam;
        }

        /// <summary>
        /// Called when SQLBuild needs to determine the list of column names used for
        /// a given key.  Generally the key maps to the same column names used in the
        /// WHERE-clause of the Select.
        /// </summary>
        /// <param name="key">The key to translate into column names for use in a WHERE clause</param>
        /// <returns>List of strings representing the column names and the order in which they appear in the key</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;
            // Only KeyInfo<int> is recognised, because the table's key is the single lCompId
            // column. Any other key type, and also null (the is-test is false for null), is logged
            // and rejected with an ArgumentException.
            if (key is KeyInfo<int>)
            {
                // This one-element array lines up with the single value that the key holds.
                columnNames = new string[] {"lCompId"};
            }
            else
            {
                Log.Error(LogCategory.Database,"Bad key type given for CustomizeJournal");
                throw new ArgumentException("Unknown key type","key");
            }

            return columnNames;
        }
        #region Reader Methods
        /// <summary>
        /// This method fills in a DHO object from the data reader.
        /// </summary>
        /// <param name="groupNumber">The group number of the DHO to fill.</param>
        /// <param name="record">The data reader.</param>
        /// <param name="baseDHO">The DHO object to fill.</param>
        /// <param name="currentColumn">The current column number of the query.</param>

        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads first, using the same ref counter. Because SelectFieldsForGroup
            // places the inherited columns ahead of this class's list, the reads below are meant
            // to start right after them.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            // The cast throws InvalidCastException for a DHO that is not a CustomizeJournalDHO.
            CustomizeJournalDHO dho = (CustomizeJournalDHO)baseDHO;

            switch (groupNumber)
            {
            case 0:
                // Columns are read strictly by position, in the order of the group 0 list in
                // SelectFieldsForGroup. Entering with currentColumn 0, dtASDate is column 0,
                // lCompId is column 4, sDefJrTab is column 38 and bHRctInvDt is column 40, leaving
                // currentColumn at 41. Reordering either list without the other shifts every later
                // value.
                dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                // The audit strings and DefJrTab pass string.Empty as their default, the flags
                // pass false and the key passes 0.
                dho.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                dho.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                dho.CompId = GetInt32(record, currentColumn++, 0);
                // The flags are stored in byte columns and read back as booleans through
                // GetBooleanByte.
                dho.HideGenAlloc = GetBooleanByte(record, currentColumn++, false);
                dho.HBRDepNo = GetBooleanByte(record, currentColumn++, false);
                dho.HBRComm = GetBooleanByte(record, currentColumn++, false);
                dho.HPayDisAv = GetBooleanByte(record, currentColumn++, false);
                dho.HPayDisTk = GetBooleanByte(record, currentColumn++, false);
                dho.HPayMDesc = GetBooleanByte(record, currentColumn++, false);
                dho.HPayMTaxA = GetBooleanByte(record, currentColumn++, false);
                dho.HPayMTaxC = GetBooleanByte(record, currentColumn++, false);
                dho.HPayMAllo = GetBooleanByte(record, currentColumn++, false);
                dho.HRctDisAv = GetBooleanByte(record, currentColumn++, false);
                dho.HRctDisTk = GetBooleanByte(record, currentColumn++, false);
                dho.HMenPrint = GetBooleanByte(record, currentColumn++, false);
                dho.HMenAlloc = GetBooleanByte(record, currentColumn++, false);
                dho.HMenTips = GetBooleanByte(record, currentColumn++, false);
                dho.HMenBen = GetBooleanByte(record, currentColumn++, false);
                dho.HAdjUnit = GetBooleanByte(record, currentColumn++, false);
                dho.HAdjDesc = GetBooleanByte(record, currentColumn++, false);
                dho.HAdjCost = GetBooleanByte(record, currentColumn++, false);
                dho.HAdjAcct = GetBooleanByte(record, currentColumn++, false);
                dho.HAdjAlloc = GetBooleanByte(record, currentColumn++, false);
                dho.HAssUnit = GetBooleanByte(record, currentColumn++, false);
                dho.HAssDesc = GetBooleanByte(record, currentColumn++, false);
                dho.HAssCost = GetBooleanByte(record, currentColumn++, false);
                dho.HGenComm = GetBooleanByte(record, currentColumn++, false);
                dho.HTimeDesc = GetBooleanByte(record, currentColumn++, false);
                dho.HTimeAmt = GetBooleanByte(record, currentColumn++, false);
                dho.HPayTime = GetBooleanByte(record, currentColumn++, false);
                dho.HPayRate = GetBooleanByte(record, currentColumn++, false);
                dho.HPayStat = GetBooleanByte(record, currentColumn++, false);
                dho.HTSAlloc = GetBooleanByte(record, currentColumn++, false);
                dho.HTrfUnit = GetBooleanByte(record, currentColumn++, false);
                dho.HTrfDesc = GetBooleanByte(record, currentColumn++, false);
                dho.HTrfCost = GetBooleanByte(record, currentColumn++, false);
                dho.DefJrTab = GetString(record, currentColumn++, string.Empty);
                dho.HPayDueDt = GetBooleanByte(record, currentColumn++, false);
                dho.HRctInvDt = GetBooleanByte(record, currentColumn++, false);

                // After every column has been copied, the DHO is marked unchanged, since its
                // values now match the row that was just read.
                dho.IsUnchanged = true;

                break;
                default:
                    // Only group 0 exists. Any other group number stops the read with an
                    // ApplicationException that names the group and this DLO's runtime type.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        #endregion
        #region Group Methods

        /// <summary>
        /// Retrieves the fields to select for the given group.
        /// </summary>
        /// <remarks>Each DLO will handle its own groups.</remarks>
        ///
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Call the base to get all the groups that this inherits from.
            // This will recursively call up the chain of inheritance.
            string columns = base.SelectFieldsForGroup(groupNumber);

            // A separator is added only when the inheritance chain has returned columns, so a base
            // result of "a, b" becomes "a, b, dtASDate, ...". A null base result is harmless for
            // the += below, because C# treats a null string as empty when concatenating.
            if (columns!=null && columns.Length > 0)
                columns+=", ";

            switch (groupNumber)
            {
                case 0:
                    // The verbatim string contains line breaks and indentation, which SQL reads as
                    // ordinary whitespace between column names. The order here is the order in
                    // which FillDHOFromReader reads the values.
                    columns += @"dtASDate, tmASTime, sASUserId, sASOrgId, lCompId, bHGenAlloc, bHBRDepNo, bHBRComm, bHPayDisAv, bHPayDisTk, bHPayMDesc, 
                        bHPayMTaxA, bHPayMTaxC, bHPayMAllo, bHRctDisAv, bHRctDisTk, bHMenPrint, bHMenAlloc, bHMenTips, bHMenBen, bHAdjUnit, bHAdjDesc, 
                        bHAdjCost, bHAdjAcct, bHAdjAlloc, bHAssUnit, bHAssDesc, bHAssCost, bHGenComm, bHTimeDesc, bHTimeAmt, bHPayTime, bHPayRate, 
                        bHPayStat, bHTSAlloc, bHTrfUnit, bHTrfDesc, bHTrfCost, sDefJrTab, bHPayDueDt, bHRctInvDt";
                    break;
                default:
                    // Unsupported groups fail here with the same message the reader and the update
                    // builders use.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return columns;

        }

        #endregion

        #region Data Modifications
        /// <summary>
        /// Gets the insert column names and parameters for this class.
        /// This method should be overridden in the derived DLO classes and
        /// only be called by other GetInsertColumns methods.
        /// </summary>
        /// <param name="columnNames">The column names will be added to this list.</param>
        /// <param name="paramStr">The ? parameters will be added to this list.</param>
        /// <remarks>columnNames and paramStr can NOT be null.</remarks>
        ///
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Plug all the inherited columns
            base.GetInsertColumns(columnNames, paramStr);

            // As with the select list, a comma joins the inherited part and this class's part only
            // when the base has already written something. Both builders get the separator so that
            // they stay aligned.
            if (columnNames.Length > 0 )
            {
                // The column and placeholder builders must receive the same separators, because
                // each column is paired with its placeholder by position.
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Our own columns
            columnNames.Append("lCompId, bHGenAlloc, bHBRDepNo, bHBRComm, bHPayDisAv, bHPayDisTk, bHPayMDesc, bHPayMTaxA, bHPayMTaxC, bHPayMAllo, bHRctDisAv, bHRctDisTk, bHMenPrint, bHMenAlloc, bHMenTips, bHMenBen, bHAdjUnit, bHAdjDesc, bHAdjCost, bHAdjAcct, bHAdjAlloc, bHAssUnit, bHAssDesc, bHAssCost, bHGenComm, bHTimeDesc, bHTimeAmt, bHPayTime, bHPayRate, bHPayStat, bHTSAlloc, bHTrfUnit, bHTrfDesc, bHTrfCost, sDefJrTab, bHPayDueDt, bHRctInvDt, dtASDate, tmASTime, sASUserId, sASOrgId");
            // The placeholders line up one-to-one with the column names above: 41 of each, lCompId
            // first and the four audit stamp columns last. That order differs from the select
            // list, which is harmless because reads follow SelectFieldsForGroup. Each placeholder
            // name must match a parameter bound in AddInsertCommandParametersForDHO.
            paramStr.Append("?lCompId, ?bHGenAlloc, ?bHBRDepNo, ?bHBRComm, ?bHPayDisAv, ?bHPayDisTk, ?bHPayMDesc, ?bHPayMTaxA, ?bHPayMTaxC, ?bHPayMAllo, ?bHRctDisAv, ?bHRctDisTk, ?bHMenPrint, ?bHMenAlloc, ?bHMenTips, ?bHMenBen, ?bHAdjUnit, ?bHAdjDesc, ?bHAdjCost, ?bHAdjAcct, ?bHAdjAlloc, ?bHAssUnit, ?bHAssDesc, ?bHAssCost, ?bHGenComm, ?bHTimeDesc, ?bHTimeAmt, ?bHPayTime, ?bHPayRate, ?bHPayStat, ?bHTSAlloc, ?bHTrfUnit, ?bHTrfDesc, ?bHTrfCost, ?sDefJrTab, ?bHPayDueDt, ?bHRctInvDt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }


        /// <summary>
        /// This method fills the IDbCommand parameter list from the fields of the
        /// DHO object passed in.
        /// </summary>
        /// <param name="baseDHO">The DHO to get the values from.</param>
        /// <param name="command">The command object to add the parameter objects onto.</param>
        /// <param name="dbOperation">Context of the db operation being done</param>
        /// <param name="isReusingCmd">Whether the DBCommand is being reused</param>
        ///
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Plug all the inherited columns
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            // The cast throws InvalidCastException for a DHO of any other type, after the base
            // parameters have already been added.
            CustomizeJournalDHO dho = (CustomizeJournalDHO)baseDHO;

            // PreIncrement runs before any audit value is bound, so the inserted dtASDate,
            // tmASTime, sASUserId and sASOrgId are the stamp as it stands after this call.
            dho.AuditStamp.PreIncrement();

            // Each parameter name repeats a placeholder from GetInsertColumns, and isReusingCmd is
            // passed to AddParameter unchanged for every parameter.
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            // HideGenAlloc is bound under the bHGenAlloc name, following the column name rather
            // than the property name.
            AddParameter(command, isReusingCmd, "?bHGenAlloc", DbType.Byte, dho.HideGenAlloc);
            AddParameter(command, isReusingCmd, "?bHBRDepNo", DbType.Byte, dho.HBRDepNo);
            AddParameter(command, isReusingCmd, "?bHBRComm", DbType.Byte, dho.HBRComm);
            AddParameter(command, isReusingCmd, "?bHPayDisAv", DbType.Byte, dho.HPayDisAv);
            AddParameter(command, isReusingCmd, "?bHPayDisTk", DbType.Byte, dho.HPayDisTk);
            AddParameter(command, isReusingCmd, "?bHPayMDesc", DbType.Byte, dho.HPayMDesc);
            AddParameter(command, isReusingCmd, "?bHPayMTaxA", DbType.Byte, dho.HPayMTaxA);
            AddParameter(command, isReusingCmd, "?bHPayMTaxC", DbType.Byte, dho.HPayMTaxC);
            AddParameter(command, isReusingCmd, "?bHPayMAllo", DbType.Byte, dho.HPayMAllo);
            AddParameter(command, isReusingCmd, "?bHRctDisAv", DbType.Byte, dho.HRctDisAv);
            AddParameter(command, isReusingCmd, "?bHRctDisTk", DbType.Byte, dho.HRctDisTk);
            AddParameter(command, isReusingCmd, "?bHMenPrint", DbType.Byte, dho.HMenPrint);
            AddParameter(command, isReusingCmd, "?bHMenAlloc", DbType.Byte, dho.HMenAlloc);
            AddParameter(command, isReusingCmd, "?bHMenTips", DbType.Byte, dho.HMenTips);
            AddParameter(command, isReusingCmd, "?bHMenBen", DbType.Byte, dho.HMenBen);
            AddParameter(command, isReusingCmd, "?bHAdjUnit", DbType.Byte, dho.HAdjUnit);
            AddParameter(command, isReusingCmd, "?bHAdjDesc", DbType.Byte, dho.HAdjDesc);
            AddParameter(command, isReusingCmd, "?bHAdjCost", DbType.Byte, dho.HAdjCost);
            AddParameter(command, isReusingCmd, "?bHAdjAcct", DbType.Byte, dho.HAdjAcct);
            AddParameter(command, isReusingCmd, "?bHAdjAlloc", DbType.Byte, dho.HAdjAlloc);
            AddParameter(command, isReusingCmd, "?bHAssUnit", DbType.Byte, dho.HAssUnit);
            AddParameter(command, isReusingCmd, "?bHAssDesc", DbType.Byte, dho.HAssDesc);
            AddParameter(command, isReusingCmd, "?bHAssCost", DbType.Byte, dho.HAssCost);
            AddParameter(command, isReusingCmd, "?bHGenComm", DbType.Byte, dho.HGenComm);
            AddParameter(command, isReusingCmd, "?bHTimeDesc", DbType.Byte, dho.HTimeDesc);
            AddParameter(command, isReusingCmd, "?bHTimeAmt", DbType.Byte, dho.HTimeAmt);
            AddParameter(command, isReusingCmd, "?bHPayTime", DbType.Byte, dho.HPayTime);
            AddParameter(command, isReusingCmd, "?bHPayRate", DbType.Byte, dho.HPayRate);
            AddParameter(command, isReusingCmd, "?bHPayStat", DbType.Byte, dho.HPayStat);
            AddParameter(command, isReusingCmd, "?bHTSAlloc", DbType.Byte, dho.HTSAlloc);
            AddParameter(command, isReusingCmd, "?bHTrfUnit", DbType.Byte, dho.HTrfUnit);
            AddParameter(command, isReusingCmd, "?bHTrfDesc", DbType.Byte, dho.HTrfDesc);
            AddParameter(command, isReusingCmd, "?bHTrfCost", DbType.Byte, dho.HTrfCost);
            // DefJrTab is bound as a string without an explicit size, unlike the search parameter
            // built in AppendValueParameter.
            AddParameter(command, isReusingCmd, "?sDefJrTab", DbType.String, dho.DefJrTab);
            AddParameter(command, isReusingCmd, "?bHPayDueDt", DbType.Byte, dho.HPayDueDt);
            AddParameter(command, isReusingCmd, "?bHRctInvDt", DbType.Byte, dho.HRctInvDt);
            // The audit stamp values are bound last, in the same place they take at the end of the
            // insert column list.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// This method fills the IDbCommand parameter list from the fields of the
        /// DHO object passed in.
        /// </summary>
        /// <param name="groupNumber">The group number of the DHO to get the values from.</param>
        /// <param name="baseDHO">The DHO to get the values from.</param>
        /// <param name="command">The command object to add the parameter objects onto.</param>
        /// <param name="dbOperation">Context of the db operation being done</param>
        /// <param name="isReusingCmd">Whether the DBCommand is being reused</param>
        ///
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Plug all the inherited columns
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // The cast throws InvalidCastException for a DHO of any other type, after the
            // inherited parameters have already been added.
            CustomizeJournalDHO dho = (CustomizeJournalDHO)baseDHO;

            // The stamp is advanced only for group 0, and before the switch, so the SET values
            // carry the new stamp. An unsupported group skips the increment and then throws below.
            if (groupNumber==0)
                dho.AuditStamp.PreIncrement();

            switch (groupNumber)
            {
           case 0:
                // These names match the assignments that GetUpdateColumnsForGroup produces.
                // lCompId is written back with its current value, and the row itself is found
                // through the separate ?WhlCompId parameter.
                AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
                // As in the insert, HideGenAlloc is bound under its column name bHGenAlloc.
                AddParameter(command, isReusingCmd, "?bHGenAlloc", DbType.Byte, dho.HideGenAlloc);
                AddParameter(command, isReusingCmd, "?bHBRDepNo", DbType.Byte, dho.HBRDepNo);
                AddParameter(command, isReusingCmd, "?bHBRComm", DbType.Byte, dho.HBRComm);
                AddParameter(command, isReusingCmd, "?bHPayDisAv", DbType.Byte, dho.HPayDisAv);
                AddParameter(command, isReusingCmd, "?bHPayDisTk", DbType.Byte, dho.HPayDisTk);
                AddParameter(command, isReusingCmd, "?bHPayMDesc", DbType.Byte, dho.HPayMDesc);
                AddParameter(command, isReusingCmd, "?bHPayMTaxA", DbType.Byte, dho.HPayMTaxA);
                AddParameter(command, isReusingCmd, "?bHPayMTaxC", DbType.Byte, dho.HPayMTaxC);
                AddParameter(command, isReusingCmd, "?bHPayMAllo", DbType.Byte, dho.HPayMAllo);
                AddParameter(command, isReusingCmd, "?bHRctDisAv", DbType.Byte, dho.HRctDisAv);
                AddParameter(command, isReusingCmd, "?bHRctDisTk", DbType.Byte, dho.HRctDisTk);
                AddParameter(command, isReusingCmd, "?bHMenPrint", DbType.Byte, dho.HMenPrint);
                AddParameter(command, isReusingCmd, "?bHMenAlloc", DbType.Byte, dho.HMenAlloc);
                AddParameter(command, isReusingCmd, "?bHMenTips", DbType.Byte, dho.HMenTips);
                AddParameter(command, isReusingCmd, "?bHMenBen", DbType.Byte, dho.HMenBen);
                AddParameter(command, isReusingCmd, "?bHAdjUnit", DbType.Byte, dho.HAdjUnit);
                AddParameter(command, isReusingCmd, "?bHAdjDesc", DbType.Byte, dho.HAdjDesc);
                AddParameter(command, isReusingCmd, "?bHAdjCost", DbType.Byte, dho.HAdjCost);
                AddParameter(command, isReusingCmd, "?bHAdjAcct", DbType.Byte, dho.HAdjAcct);
                AddParameter(command, isReusingCmd, "?bHAdjAlloc", DbType.Byte, dho.HAdjAlloc);
                AddParameter(command, isReusingCmd, "?bHAssUnit", DbType.Byte, dho.HAssUnit);
                AddParameter(command, isReusingCmd, "?bHAssDesc", DbType.Byte, dho.HAssDesc);
                AddParameter(command, isReusingCmd, "?bHAssCost", DbType.Byte, dho.HAssCost);
                AddParameter(command, isReusingCmd, "?bHGenComm", DbType.Byte, dho.HGenComm);
                AddParameter(command, isReusingCmd, "?bHTimeDesc", DbType.Byte, dho.HTimeDesc);
                AddParameter(command, isReusingCmd, "?bHTimeAmt", DbType.Byte, dho.HTimeAmt);
                AddParameter(command, isReusingCmd, "?bHPayTime", DbType.Byte, dho.HPayTime);
                AddParameter(command, isReusingCmd, "?bHPayRate", DbType.Byte, dho.HPayRate);
                AddParameter(command, isReusingCmd, "?bHPayStat", DbType.Byte, dho.HPayStat);
                AddParameter(command, isReusingCmd, "?bHTSAlloc", DbType.Byte, dho.HTSAlloc);
                AddParameter(command, isReusingCmd, "?bHTrfUnit", DbType.Byte, dho.HTrfUnit);
                AddParameter(command, isReusingCmd, "?bHTrfDesc", DbType.Byte, dho.HTrfDesc);
                AddParameter(command, isReusingCmd, "?bHTrfCost", DbType.Byte, dho.HTrfCost);
                AddParameter(command, isReusingCmd, "?sDefJrTab", DbType.String, dho.DefJrTab);
                AddParameter(command, isReusingCmd, "?bHPayDueDt", DbType.Byte, dho.HPayDueDt);
                AddParameter(command, isReusingCmd, "?bHRctInvDt", DbType.Byte, dho.HRctInvDt);
                // These four values are the stamp after PreIncrement, while
                // AddUpdateWhereParametersForDHO binds the previous stamp for the WHERE clause.
                AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                break;
                default:
                    // An unsupported group throws with the same message used by the reader and the
                    // select builder.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// This method fills the where clause parameters for updates and deletes
        /// from the DHO object passed in.
        /// </summary>
        /// <param name="groupNumber">The group number of the DHO to get the values from.</param>
        /// <param name="baseDHO">The DHO to get the values from.</param>
        /// <param name="command">The command object to add the parameter objects onto.</param>
        /// <param name="dbOperation">Context of the db operation being done</param>
        /// <param name="isReusingCmd">Whether the DBCommand is being reused</param>
        ///
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Plug all the inherited columns
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // Unlike the update values, this method has no group switch, so it binds the same five
            // WHERE parameters for any group number.
            CustomizeJournalDHO dho = (CustomizeJournalDHO)baseDHO;

            // The Wh prefix keeps these names distinct from the SET parameters for the same
            // columns, so both sets of parameters can sit on one command.
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            // The audit values come from PrevAuditStamp, not from the current stamp, so the WHERE
            // clause tests the row against the previous stamp. If the row's stamp columns no
            // longer match it, the statement affects no row.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Returns the SQL update columns and parameter list for the Data Table being used.
        /// </summary>
        /// <param name="groupNumber">The group id of the columns and parameters to get/</param>
        ///
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Call the base to get all the columns that this inherits from.
            // This will recursively call up the chain of inheritance.
            string sqlstr = base.GetUpdateColumnsForGroup(groupNumber);

            // The separator follows the same rule as in SelectFieldsForGroup, and a null base
            // result is again harmless for the += below.
            if (sqlstr!=null && sqlstr.Length > 0)
                sqlstr+=", ";

            switch (groupNumber)
            {
            case 0:
                // Each column is assigned from the placeholder of the same name bound in
                // AddUpdateCommandParametersForDHO. A new column needs an entry here, a parameter
                // there, and entries in the select list, the insert lists and the reader.
                sqlstr += "lCompId = ?lCompId, bHGenAlloc = ?bHGenAlloc, bHBRDepNo = ?bHBRDepNo, bHBRComm = ?bHBRComm, bHPayDisAv = ?bHPayDisAv, bHPayDisTk = ?bHPayDisTk, bHPayMDesc = ?bHPayMDesc, bHPayMTaxA = ?bHPayMTaxA, bHPayMTaxC = ?bHPayMTaxC, bHPayMAllo = ?bHPayMAllo, bHRctDisAv = ?bHRctDisAv, bHRctDisTk = ?bHRctDisTk, bHMenPrint = ?bHMenPrint, bHMenAlloc = ?bHMenAlloc, bHMenTips = ?bHMenTips, bHMenBen = ?bHMenBen, bHAdjUnit = ?bHAdjUnit, bHAdjDesc = ?bHAdjDesc, bHAdjCost = ?bHAdjCost, bHAdjAcct = ?bHAdjAcct, bHAdjAlloc = ?bHAdjAlloc, bHAssUnit = ?bHAssUnit, bHAssDesc = ?bHAssDesc, bHAssCost = ?bHAssCost, bHGenComm = ?bHGenComm, bHTimeDesc = ?bHTimeDesc, bHTimeAmt = ?bHTimeAmt, bHPayTime = ?bHPayTime, bHPayRate = ?bHPayRate, bHPayStat = ?bHPayStat, bHTSAlloc = ?bHTSAlloc, bHTrfUnit = ?bHTrfUnit, bHTrfDesc = ?bHTrfDesc, bHTrfCost = ?bHTrfCost, sDefJrTab = ?sDefJrTab, bHPayDueDt = ?bHPayDueDt, bHRctInvDt = ?bHRctInvDt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    // Any group other than 0 throws, which matches the parameter method that binds
                    // the values for this SET list.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return sqlstr;
        }

        /// <summary>
        /// Returns the SQL where clause and parameter list for the Data Table being used.
        /// </summary>
        ///
        protected override string GetWhereClause()
        {
            // Call the base to get all the columns that this inherits from.
            // This will recursively call up the chain of inheritance.
            string sqlstr = base.GetWhereClause();

            // Having multiple groups per DLO is extremely uncommon, so we're not taking that
            // into account for the where clause.  It could potentially cause concurrency issues
            // if more than 1 group is being updated,
            // since the update clause can only have one where clause.

            string curClause = @"lCompId = ?WhlCompId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no inherited clause, this class's clause stands alone. Otherwise both clauses
            // are parenthesised and joined, so a base of "x = ?Whx" gives "(x = ?Whx) AND (lCompId
            // = ?WhlCompId AND ...)", and the ANDs and ORs of the two sides cannot mix.
            if (sqlstr == null || sqlstr.Length == 0)
                sqlstr = curClause;
            else
                sqlstr = String.Format("({0}) AND ({1})", sqlstr, curClause);

            // The clause matches only the row with the given lCompId, and only when each audit
            // column is NULL or equal to the previous stamp. TIMESTAMPDIFF must return 0 whole
            // days for the date and 0 whole seconds for the time, so two dates less than a day
            // apart still count as equal. A NULL column passes its test, so a row with no stamp is
            // not blocked.
            return sqlstr;
        }
        #endregion
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the Simply CustomizeJournal Data Layer Object (DLO) instance.
        /// </summary>
        public static CustomizeJournalDLO Instance
        {
            get
            {
                // Get a new instance if the default one was not created or was previously cleared.
                if (s_DLO == null)
                {
                    // The instance is created lazily on first access. Because the constructor is
                    // protected, outside code gets the DLO through this property.
                    s_DLO = new CustomizeJournalDLO();
                }
                // Later reads return this same object for as long as s_DLO stays non-null.
                return s_DLO;
            }
        }
        #endregion
    }
}
