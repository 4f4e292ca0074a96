using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Simply.ConnectionManagerService;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// ReportFilterDLO implents the Data Layer Object for the ReportFilter Data Handling
    /// Object.&nbsp;&nbsp; This is a singleton class, get the instance from the static Instance
    /// property on the DLO.
    /// </summary>
    public class ReportFilterDLO : SimplyDLO
    {
        private static ReportFilterDLO s_DLO = null;

        /// <summary>
        /// Protected constructor; use the static Instance property to get the DLO.
        /// </summary>
        protected ReportFilterDLO()
        {
        }

        #region Public Class Methods and Properties
        /// <summary>
        /// The Table Name in the db that this DLO Represents.
        /// </summary>
        public override string TableName
        {
            // This table name is used by the base class when it builds statements for this DLO.
            get { return "tRptFltr"; }
        }

        /// <summary>
        /// The Primary Key Column Name(s) in the db as a csv string that this DLO Represents.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The three columns together identify one row, that is one user, one report and one
            // option set. The same set is used in LookupKeyColumnNames and GetWhereClause.
            get { return "lUserId, lReportId, lRptOptId"; }
        }

        /// <summary>
        /// The Revision Column Name(s) in the db as a csv string that this DLO Represents.
        /// </summary>
        public override string RevisionColumnNames
        {
            // Empty means this table names no revision column, so no revision condition comes from
            // this DLO.
            get { return String.Empty; }
        }

        /// <summary>
        /// Creates the ReportFilterDHO
        /// </summary>
        /// <returns>ReportFilterDHO with a persistent state of New.</returns>
        public override EntityDHO CreateDHO()
        {
            // Returns a new, unsaved DHO. Loading from the database goes through FillDHOFromReader
            // instead.
            return new ReportFilterDHO();
        }

        /// <summary>
        /// Pulls the keys from the _reader for the DHO to store.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int userId = GetInt32(reader, 0, 0);
            int reportId = GetInt32(reader, 1, 0);
            int reportOptionsId = GetInt32(reader, 2, 0);
            KeyInfoBase returnValue = new KeyInfo<KeyInfoWrapper.RptFltrKey>(new KeyInfoWrapper.RptFltrKey(userId, reportId, reportOptionsId));
            return returnValue;
        }

        #endregion      // Public Methods and Properties

        #region Protected Methods and Properties
        /// <summary>
        /// Method converts the PropertyEnum to the column name.
        /// </summary>
        /// <param name="value">The Property Enum to convert.</param>
        /// <returns>DB Column Name that the enum represents.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any property without a case below, so callers get null rather than an
            // exception for an unmapped property.
            string rValue = null;

            // The cast assumes the caller passes a ReportFilterProperty value.
            ReportFilterProperty propEnum = (ReportFilterProperty)value;
            switch (propEnum)
            {
                case ReportFilterProperty.UserId:
                    rValue = "lUserId";
                    break;
                case ReportFilterProperty.ReportId:
                    rValue = "lReportId";
                    break;
                case ReportFilterProperty.UserDefined:
                    rValue = "bUseDfind";
                    break;
                case ReportFilterProperty.Field1:
                    rValue = "nField1";
                    break;
                case ReportFilterProperty.Field2:
                    rValue = "nField2";
                    break;
                case ReportFilterProperty.Field3:
                    rValue = "nField3";
                    break;
                case ReportFilterProperty.Field4:
                    rValue = "nField4";
                    break;
                case ReportFilterProperty.Criteria1:
                    rValue = "nCriteria1";
                    break;
                case ReportFilterProperty.Criteria2:
                    rValue = "nCriteria2";
                    break;
                case ReportFilterProperty.Criteria3:
                    rValue = "nCriteria3";
                    break;
                case ReportFilterProperty.Criteria4:
                    rValue = "nCriteria4";
                    break;
                case ReportFilterProperty.Value1:
                    rValue = "sValue1";
                    break;
                case ReportFilterProperty.Value2:
                    rValue = "sValue2";
                    break;
                case ReportFilterProperty.Value3:
                    rValue = "sValue3";
                    break;
                case ReportFilterProperty.Value4:
                    rValue = "sValue4";
                    break;
                case ReportFilterProperty.Option1:
                    rValue = "bOption1";
                    break;
                case ReportFilterProperty.Option2:
                    rValue = "bOption2";
                    break;
                case ReportFilterProperty.Option3:
                    rValue = "bOption3";
                    break;
                case ReportFilterProperty.FldType1:
                    rValue = "nFldType1";
                    break;
                case ReportFilterProperty.FldType2:
                    rValue = "nFldType2";
                    break;
                case ReportFilterProperty.FldType3:
                    rValue = "nFldType3";
                    break;
                case ReportFilterProperty.FldType4:
                    rValue = "nFldType4";
                    break;
                case ReportFilterProperty.ReportOptionsID:
                    rValue = "lRptOptId";
                    break;
            }

            return rValue;
        }

        /// <summary>
        /// Appends a paramater to a command object and returns the paramater that was used in 
        /// the method.
        /// </summary>
        /// <param name="command">IDbCommand pointer to the command to be modified.</param>
        /// <param name="parameterName">Name of the parameter being appended.</param>
        /// <param name="sortOrder">PropertySortOrder containing paramater information.</param>
        /// <param name="dho">EntityDHO containing information used to paramater info.</param>
        /// <returns>IDbDataParameter containing a newly created and added paramater.</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast throws InvalidCastException when the DHO is not a ReportFilterDHO.
            ReportFilterDHO ReportFilterDHO = (ReportFilterDHO)dho;
            IDbDataParameter param = command.CreateParameter();

            switch ((ReportFilterProperty)sortOrder.Property)
            {
                case ReportFilterProperty.UserId:
                    param.Value = ReportFilterDHO.UserId;
                    param.DbType = DbType.Int32;
                    break;
                case ReportFilterProperty.ReportId:
                    param.Value = ReportFilterDHO.ReportId;
                    param.DbType = DbType.Int32;
                    break;
                case ReportFilterProperty.UserDefined:
                    param.Value = ReportFilterDHO.UserDefined;
                    param.DbType = DbType.Byte;
                    break;
                case ReportFilterProperty.Field1:
                    param.Value = ReportFilterDHO.Field1;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Field2:
                    param.Value = ReportFilterDHO.Field2;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Field3:
                    param.Value = ReportFilterDHO.Field3;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Field4:
                    param.Value = ReportFilterDHO.Field4;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Criteria1:
                    param.Value = ReportFilterDHO.Criteria1;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Criteria2:
                    param.Value = ReportFilterDHO.Criteria2;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Criteria3:
                    param.Value = ReportFilterDHO.Criteria3;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Criteria4:
                    param.Value = ReportFilterDHO.Criteria4;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.Value1:
                    param.Value = ReportFilterDHO.Value1;
                    param.DbType = DbType.String;
                    // The parameter size is set to the current text length, so it follows the
                    // value rather than any column width.
                    param.Size = ReportFilterDHO.Value1.Length;
                    break;
                case ReportFilterProperty.Value2:
                    param.Value = ReportFilterDHO.Value2;
                    param.DbType = DbType.String;
                    param.Size = ReportFilterDHO.Value2.Length;
                    break;
                case ReportFilterProperty.Value3:
                    param.Value = ReportFilterDHO.Value3;
                    param.DbType = DbType.String;
                    param.Size = ReportFilterDHO.Value3.Length;
                    break;
                case ReportFilterProperty.Value4:
                    param.Value = ReportFilterDHO.Value4;
                    param.DbType = DbType.String;
                    param.Size = ReportFilterDHO.Value4.Length;
                    break;
                case ReportFilterProperty.Option1:
                    param.Value = ReportFilterDHO.Option1;
                    param.DbType = DbType.Byte;
                    break;
                case ReportFilterProperty.Option2:
                    param.Value = ReportFilterDHO.Option2;
                    param.DbType = DbType.Byte;
                    break;
                case ReportFilterProperty.Option3:
                    param.Value = ReportFilterDHO.Option3;
                    param.DbType = DbType.Byte;
                    break;
                case ReportFilterProperty.FldType1:
                    param.Value = ReportFilterDHO.FldType1;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.FldType2:
                    param.Value = ReportFilterDHO.FldType2;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.FldType3:
                    param.Value = ReportFilterDHO.FldType3;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.FldType4:
                    param.Value = ReportFilterDHO.FldType4;
                    param.DbType = DbType.Int16;
                    break;
                case ReportFilterProperty.ReportOptionsID:
                    param.Value = ReportFilterDHO.ReportOptionsID;
                    param.DbType = DbType.Int32;
                    break;
                default:
                    // Only the properties listed above can be sent as parameters. Any other enum
                    // value stops the command from being built instead of adding an unbound
                    // parameter.
                    throw new System.InvalidCastException("Unknown property given.");
            }
            // The name is set after the switch, so every case shares the caller's name and the
            // parameter is added to the command exactly once.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);

            return param;
        }

        /// <summary>
        /// Returns the Column names that represent the objects key, based upon the given Key object.
        /// </summary>
        /// <param name="key">An object representing the objects key, i.e.
        /// <see cref="KeyInfoWrapper.RptFltrKey"/> for a ReportFilter</param>
        /// <returns>String Array containing the column names</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] returnValue = null;
            // Only the three-part report filter key is accepted. Its column order, user then
            // report then options id, matches PrimaryKeyColumnNames.
            if (key is KeyInfo<KeyInfoWrapper.RptFltrKey>)
            {
                returnValue = new string[] { "lUserId", "lReportId", "lRptOptId" };
            }
            else
            {
                // The bad key is logged before the throw, so the failure is recorded even if the
                // caller catches the exception.
                Log.Error(LogCategory.Data, "Bad key type given for ReportFilter");
                throw new ArgumentException("Unknown key type", "key");
            }
            return returnValue;
        }

        /// <summary>
        /// Fill the DHO data from the the select command.
        /// </summary>
        /// <param name="groupNumber">Group Number to fill, for DLOs that have multiple
        /// select groupings.</param>
        /// <param name="record">Data from the select that needs to be filled in the DHO.</param>
        /// <param name="baseDHO">DHO to fill with data goes here.</param>
        /// <param name="currentColumn">To be used for multiple grops filling, start at the
        /// currentColumn then move it as you process your data to the last row retrieved.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class fills its part first and may advance currentColumn. Reading here
            // starts wherever it leaves off.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            ReportFilterDHO ReportFilterDHO = (ReportFilterDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    // Base DHO Values
                    ReportFilterDHO.UserId = GetInt32(record, currentColumn++);
                    ReportFilterDHO.ReportId = GetInt32(record, currentColumn++);
                    ReportFilterDHO.UserDefined = GetBooleanByte(record, currentColumn++);
                    ReportFilterDHO.Field1 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.Field2 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.Field3 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.Field4 = GetInt16(record, currentColumn++);
                    // The stored Int16 is cast to the enum without checking, so a number with no
                    // matching member still loads as that raw value.
                    ReportFilterDHO.Criteria1 = (FilterMatchingCriteria)GetInt16(record, currentColumn++);
                    ReportFilterDHO.Criteria2 = (FilterMatchingCriteria)GetInt16(record, currentColumn++);
                    ReportFilterDHO.Criteria3 = (FilterMatchingCriteria)GetInt16(record, currentColumn++);
                    ReportFilterDHO.Criteria4 = (FilterMatchingCriteria)GetInt16(record, currentColumn++);
                    // A null column loads as an empty string rather than null.
                    ReportFilterDHO.Value1 = GetString(record, currentColumn++, string.Empty);
                    ReportFilterDHO.Value2 = GetString(record, currentColumn++, string.Empty);
                    ReportFilterDHO.Value3 = GetString(record, currentColumn++, string.Empty);
                    ReportFilterDHO.Value4 = GetString(record, currentColumn++, string.Empty);
                    ReportFilterDHO.Option1 = GetBooleanByte(record, currentColumn++);
                    ReportFilterDHO.Option2 = GetBooleanByte(record, currentColumn++);
                    ReportFilterDHO.Option3 = GetBooleanByte(record, currentColumn++);
                    ReportFilterDHO.FldType1 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.FldType2 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.FldType3 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.FldType4 = GetInt16(record, currentColumn++);
                    ReportFilterDHO.ReportOptionsID = GetInt32(record, currentColumn++);
                    // Marks the freshly loaded row as matching the database, so setting the
                    // properties above is not counted as a pending change to save.
                    ReportFilterDHO.IsUnchanged = true;
                    break;
                // Only group 0 exists for this table. Any other group number is rejected here, as
                // it is in the select and update builders.
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Provides the needed that will be needed to execute a selct for this DLO.&nbsp; It
        /// returns a comma delimited string that includes all the column names that make up
        /// a group of column data as specified by the group number.
        /// </summary>
        /// <param name="groupNumber">Group number to get fields.</param>
        /// <returns>Comma delimited list of Column names.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string prefix = base.SelectFieldsForGroup(groupNumber);
            // The comma is added only when the base class returned columns. A null or empty prefix
            // is extended as an empty string, so the result starts directly with lUserId.
            if ((prefix != null) && (prefix.Length > 0))
            {
                prefix += ", ";
            }
            switch(groupNumber)
            {
                case 0:
                    // The column order here must match the order in which FillDHOFromReader reads
                    // by position, from lUserId at currentColumn through lRptOptId 22 columns
                    // later. Adding, removing or reordering a column in only one of the two places
                    // shifts every later value into the wrong property. The verbatim string keeps
                    // its line breaks and indentation, which SQL accepts as ordinary whitespace
                    // between column names.
                    prefix += @"lUserId, lReportId, bUseDfind, nField1, nField2, nField3, nField4, nCriteria1, nCriteria2, nCriteria3, nCriteria4, 
                        sValue1, sValue2, sValue3, sValue4, bOption1, bOption2, bOption3, nFldType1, nFldType2, nFldType3, nFldType4, 
                        lRptOptId";
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            return prefix;
        }

        /// <summary>
        /// Determines the Insert column names and the parameter string for doing the
        /// insert column to value mapping.
        /// </summary>
        /// <param name="columnNames">A StringBuilder to append the column names to. 
        /// It will have a length of 0 if not appended by another class.</param>
        /// <param name="paramStr">A StringBuilder to append the parameter markers to. 
        /// It will have a length of 0 if not appended by another class.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base columns come first, and this class appends after them.
            base.GetInsertColumns(columnNames, paramStr);
            // A separator is added only when the base class has already appended columns. For
            // example, base "a" with marker "?a" becomes "a, lUserId, ..." and "?a, ?lUserId,
            // ...". With nothing from the base, no leading comma is added.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Column names and parameter markers are paired by position. The Nth name here takes
            // the value of the Nth marker in paramStr, so both lists must keep the same order and
            // count.
            columnNames.Append(@"lUserId, lReportId, bUseDfind, nField1, nField2, nField3, nField4, nCriteria1, nCriteria2, nCriteria3, nCriteria4, sValue1, sValue2, sValue3, sValue4, bOption1, bOption2, bOption3, nFldType1, nFldType2, nFldType3, nFldType4, lRptOptId");
            // The '?' prefix is the parameter marker used with MySQL Connector/NET. Each marker
            // must match a name added in AddInsertCommandParametersForDHO, or the insert fails for
            // an unbound parameter.
            paramStr.Append(@"?lUserId, ?lReportId, ?bUseDfind, ?nField1, ?nField2, ?nField3, ?nField4, ?nCriteria1, ?nCriteria2, ?nCriteria3, ?nCriteria4, ?sValue1, ?sValue2, ?sValue3, ?sValue4, ?bOption1, ?bOption2, ?bOption3, ?nFldType1, ?nFldType2, ?nFldType3, ?nFldType4, ?lRptOptId");
        }

        /// <summary>
        /// Adds the parameters to the _cmd insert used to fill in where clauses for the DHO's
        /// primary keys, revision number key and data columns.
        /// </summary>
        /// <param name="baseDHO">DHO to Examine for key and non key info used to fill
        /// _cmd's parameters.</param>
        /// <param name="command">IDBCommand to Insert new parameter markers into.</param>
        /// <param name="dbOperation">DbOperationContext containing revision information.</param>
        /// <param name="isReusingCmd">Specifies whether the command can be reused or was 
        /// created new on this call</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base parameters are added before this class's own parameters, following the same
            // order the insert builder uses.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            ReportFilterDHO ReportFilterDHO = (ReportFilterDHO)baseDHO;
            // The parameter names must match the markers written by GetInsertColumns exactly,
            // including the '?'.
            EntityDLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, ReportFilterDHO.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, ReportFilterDHO.ReportId);
            // Boolean flags are sent as a single byte, matching the GetBooleanByte reads used when
            // loading.
            EntityDLO.AddParameter(command, isReusingCmd, "?bUseDfind", DbType.Byte, ReportFilterDHO.UserDefined);
            EntityDLO.AddParameter(command, isReusingCmd, "?nField1", DbType.Int16, ReportFilterDHO.Field1);
            EntityDLO.AddParameter(command, isReusingCmd, "?nField2", DbType.Int16, ReportFilterDHO.Field2);
            EntityDLO.AddParameter(command, isReusingCmd, "?nField3", DbType.Int16, ReportFilterDHO.Field3);
            EntityDLO.AddParameter(command, isReusingCmd, "?nField4", DbType.Int16, ReportFilterDHO.Field4);
            // The matching criteria are stored as 16-bit integers. FillDHOFromReader casts the
            // Int16 back to FilterMatchingCriteria, so the enum's numeric values are what persist
            // in the table.
            EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria1", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria1));
            EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria2", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria2));
            EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria3", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria3));
            EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria4", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria4));
            EntityDLO.AddParameter(command, isReusingCmd, "?sValue1", DbType.String, ReportFilterDHO.Value1);
            EntityDLO.AddParameter(command, isReusingCmd, "?sValue2", DbType.String, ReportFilterDHO.Value2);
            EntityDLO.AddParameter(command, isReusingCmd, "?sValue3", DbType.String, ReportFilterDHO.Value3);
            EntityDLO.AddParameter(command, isReusingCmd, "?sValue4", DbType.String, ReportFilterDHO.Value4);
            EntityDLO.AddParameter(command, isReusingCmd, "?bOption1", DbType.Byte, ReportFilterDHO.Option1);
            EntityDLO.AddParameter(command, isReusingCmd, "?bOption2", DbType.Byte, ReportFilterDHO.Option2);
            EntityDLO.AddParameter(command, isReusingCmd, "?bOption3", DbType.Byte, ReportFilterDHO.Option3);
            EntityDLO.AddParameter(command, isReusingCmd, "?nFldType1", DbType.Int16, ReportFilterDHO.FldType1);
            EntityDLO.AddParameter(command, isReusingCmd, "?nFldType2", DbType.Int16, ReportFilterDHO.FldType2);
            EntityDLO.AddParameter(command, isReusingCmd, "?nFldType3", DbType.Int16, ReportFilterDHO.FldType3);
            EntityDLO.AddParameter(command, isReusingCmd, "?nFldType4", DbType.Int16, ReportFilterDHO.FldType4);
            EntityDLO.AddParameter(command, isReusingCmd, "?lRptOptId", DbType.Int32, ReportFilterDHO.ReportOptionsID);
        }

        /// <summary>
        /// Adds the parameters to the command and defines the parameter names in the _updateCmd
        /// to properly address key and data columns.
        /// </summary>
        /// <param name="groupNumber">The group number, for when you have multiple different update queries.</param>
        /// <param name="baseDHO">DHO to Examine for key and non key info used to fill
        /// _cmd's parameters.</param>
        /// <param name="command">IDBCommand to Insert new parameter markers into.</param>
        /// <param name="dbOperation">DbOperationContext containing revision information.</param>
        /// <param name="isReusingCmd">Specifies whether the command can be reused or was 
        /// created new on this call</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base class adds its parameters first. This class then adds one parameter for
            // each "?name" in GetUpdateColumnsForGroup.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ReportFilterDHO ReportFilterDHO = (ReportFilterDHO)baseDHO;
            // Group numbers must agree with GetUpdateColumnsForGroup, and only group 0 is
            // supported.
            switch (groupNumber)
            {
                case 0:
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, ReportFilterDHO.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, ReportFilterDHO.ReportId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bUseDfind", DbType.Byte, ReportFilterDHO.UserDefined);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nField1", DbType.Int16, ReportFilterDHO.Field1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nField2", DbType.Int16, ReportFilterDHO.Field2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nField3", DbType.Int16, ReportFilterDHO.Field3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nField4", DbType.Int16, ReportFilterDHO.Field4);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria1", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria1));
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria2", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria2));
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria3", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria3));
                    EntityDLO.AddParameter(command, isReusingCmd, "?nCriteria4", DbType.Int16, Convert.ToInt16(ReportFilterDHO.Criteria4));
                    EntityDLO.AddParameter(command, isReusingCmd, "?sValue1", DbType.String, ReportFilterDHO.Value1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sValue2", DbType.String, ReportFilterDHO.Value2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sValue3", DbType.String, ReportFilterDHO.Value3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sValue4", DbType.String, ReportFilterDHO.Value4);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bOption1", DbType.Byte, ReportFilterDHO.Option1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bOption2", DbType.Byte, ReportFilterDHO.Option2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bOption3", DbType.Byte, ReportFilterDHO.Option3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nFldType1", DbType.Int16, ReportFilterDHO.FldType1);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nFldType2", DbType.Int16, ReportFilterDHO.FldType2);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nFldType3", DbType.Int16, ReportFilterDHO.FldType3);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nFldType4", DbType.Int16, ReportFilterDHO.FldType4);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lRptOptId", DbType.Int32, ReportFilterDHO.ReportOptionsID);
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Adds the parameters to the command and defines the parameter names in the _updateCmd
        /// to properly address the where clause columns within the command
        /// </summary>
        /// <param name="groupNumber">The group number, for when you have multiple different update queries.</param>
        /// <param name="baseDHO">DHO to Examine for key and non key info used to fill
        /// _cmd's parameters.</param>
        /// <param name="command">IDBCommand to Insert new parameter markers into.</param>
        /// <param name="dbOperation">DbOperationContext containing revision information.</param>
        /// <param name="isReusingCmd">Specifies whether the command can be reused or was 
        /// created new on this call</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The where parameters are added for every group, because GetWhereClause does not
            // depend on the group number.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ReportFilterDHO ReportFilterDHO = (ReportFilterDHO)baseDHO;
            // The where parameters use a "Wh" prefix so they do not clash with the SET parameters
            // of the same columns, since both sets live on one command. Key columns also appear in
            // the SET list, so both names are needed.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, ReportFilterDHO.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlReportId", DbType.Int32, ReportFilterDHO.ReportId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlRptOptId", DbType.Int32, ReportFilterDHO.ReportOptionsID);
        }

        /// <summary>
        /// Provides the needed that will be needed in the GetUpdateColumns to get the fields for
        /// a given group if there are more then 1.
        /// </summary>
        /// <param name="groupNumber">Group number to get columns.</param>
        /// <returns>Comma delimited list of Column names.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string prefix = base.GetUpdateColumnsForGroup(groupNumber);
            // The comma is added only when the base class returned columns, so the SET list never
            // starts with a separator.
            if ((prefix != null) && (prefix.Length > 0))
            {
                prefix += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Every "?name" here must be added by AddUpdateCommandParametersForDHO for the
                    // same group. The key columns are set too, so a save writes back whatever key
                    // values the DHO holds.
                    prefix += @"lUserId = ?lUserId, lReportId = ?lReportId, bUseDfind = ?bUseDfind, nField1 = ?nField1, nField2 = ?nField2, nField3 = ?nField3, nField4 = ?nField4, nCriteria1 = ?nCriteria1, nCriteria2 = ?nCriteria2, nCriteria3 = ?nCriteria3, nCriteria4 = ?nCriteria4, sValue1 = ?sValue1, sValue2 = ?sValue2, sValue3 = ?sValue3, sValue4 = ?sValue4, bOption1 = ?bOption1, bOption2 = ?bOption2, bOption3 = ?bOption3, nFldType1 = ?nFldType1, nFldType2 = ?nFldType2, nFldType3 = ?nFldType3, nFldType4 = ?nFldType4, lRptOptId = ?lRptOptId";
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
            return prefix;
        }


        /// <summary>
        /// Returns the where clause that should be used for the DHO.&nbsp; Overridden from
        /// base class to add specific key data.
        /// </summary>
        /// <returns>String containing the where clause to be used.</returns>
        protected override string GetWhereClause()
        {
            string rValue = base.GetWhereClause();
            // The row is identified by all three primary key columns. Matching on fewer would
            // update every filter row that shares the given user and report.
            string masterKeyValue = "lUserId = ?WhlUserId AND lReportId = ?WhlReportId AND lRptOptId = ?WhlRptOptId";
            // Null and empty both mean the base class adds no condition, so the key condition
            // alone becomes the whole clause.
            if ((rValue == null) || (rValue.Length == 0))
            {
                rValue = masterKeyValue;
            }
            else
            {
                // Each part is wrapped in parentheses so that an OR inside the base clause cannot
                // bind to the key conditions. For example, "a OR b" becomes "(a OR b) AND (lUserId
                // = ...)".
                rValue = string.Format("({0}) AND ({1})", rValue, masterKeyValue);
            }
            return rValue;
        }
        #endregion      // Protected Methods and Properties

        /// <summary>
        /// Gets the singleton instance of the DLO.
        /// </summary>
        public static new ReportFilterDLO Instance
        {
            get
            {
                // The instance is created on first use and then reused for every later call.
                if (s_DLO == null)
                {
                    s_DLO = new ReportFilterDLO();
                }
                return s_DLO;
            }
        }
    }
}
