using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data Layer Object for the InvPriceDb business object.
    /// </summary>
    /// <devdoc>
    /// This class implements the singleton design pattern as do all other
    /// data layer objects. To use the DLO, call the static InvPriceDLO.Instance property.
    /// </devdoc>
    public class InvPriceDLO : SimplyDLO
    {
        /// <summary>The column groups: only Properties (all non-collection fields).</summary>
        private static class GroupNumber
        {
            public const int Properties = 0;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <devdoc>
        /// Data access layer objects MUST not have any public constructors.
        /// Instances of this class may be obtained by invoking this class call AccessProvider.
        /// </devdoc>
        protected InvPriceDLO()
        {
        }

        /// <summary>
        /// Gets whether the table carries audit stamp columns.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the name of the database table.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tInvPrc";
            }
        }

        /// <summary>
        /// Gets the primary key column names of the table.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lInventId, lCurrncyId, lPrcListId";
            }
        }

        /// <summary>
        /// Gets the revision (audit stamp) column names of the table.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        /// <summary>
        /// Returns a new InvPriceDHO with the default values that are set in the table.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new InvPriceDHO();
        }

        /// <summary>
        /// Works just like the GetKey method... except it operates on the current row
        /// of data pointed to by the reader.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // The reader's first three columns must be the key columns in this order, as in the
            // Properties select list; a null yields 0.
            int c_InventIdKeyIndex = GetInt32(reader, 0, 0);
            int c_CurrncyIdKeyIndex = GetInt32(reader, 1, 0);
            int c_PrcListIdKeyIndex = GetInt32(reader, 2, 0);

            return new KeyInfo<InvPrcKey>(new InvPrcKey(c_InventIdKeyIndex, c_CurrncyIdKeyIndex, c_PrcListIdKeyIndex));
        }

        /// <summary>
        /// Gets the column name from the property enum.
        /// </summary>
        /// <param name="value">Property enum for which we are retrieving the column name.</param>
        /// <returns>String representing the column name</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string colName = null;

            switch((InvPriceProperty) value)
            {
                case InvPriceProperty.InventId:
                    colName = "lInventId";
                    break;

                case InvPriceProperty.CurrncyId:
                    colName = "lCurrncyId";
                    break;

                case InvPriceProperty.PrcListId:
                    colName = "lPrcListId";
                    break;

                case InvPriceProperty.Specified:
                    colName = "bSpecified";
                    break;

                case InvPriceProperty.Price:
                    colName = "dPrice";
                    break;

                case InvPriceProperty.ModVer:
                    colName = "lModVer";
                    break;

                case InvPriceProperty.AuditStamp_Date:
                    colName = "dtASDate";
                    break;

                case InvPriceProperty.AuditStamp_Time:
                    colName = "tmASTime";
                    break;

                case InvPriceProperty.AuditStamp_UserId:
                    colName = "sASUserId";
                    break;

                case InvPriceProperty.AuditStamp_OrgId:
                    colName = "sASOrgId";
                    break;


            }

            // An enum value with no case returns null rather than throwing.
            return colName;
        }

        /// <summary>
        /// Appends the parameters for the Query's [Value] criteria operands.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
            PropertySortOrder sortOrder, EntityDHO dho)
        {
            InvPriceDHO theDHO = (InvPriceDHO)dho;

            IDbDataParameter param = command.CreateParameter();

            switch((InvPriceProperty)sortOrder.Property)
            {
                case InvPriceProperty.InventId:
                    param.Value = theDHO.InventId;
                    param.DbType = DbType.Int32;
                    break;

                case InvPriceProperty.CurrncyId:
                    param.Value = theDHO.CurrncyId;
                    param.DbType = DbType.Int32;
                    break;

                case InvPriceProperty.PrcListId:
                    param.Value = theDHO.PrcListId;
                    param.DbType = DbType.Int32;
                    break;

                case InvPriceProperty.Specified:
                    param.Value = theDHO.Specified;
                    param.DbType = DbType.Byte;
                    break;

                case InvPriceProperty.Price:
                    param.Value = theDHO.Price;
                    param.DbType = DbType.Double;
                    break;

                case InvPriceProperty.ModVer:
                    param.Value = theDHO.ModVer;
                    param.DbType = DbType.Int32;
                    break;

                case InvPriceProperty.AuditStamp_Date:
                    param.Value = theDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;

                case InvPriceProperty.AuditStamp_Time:
                    param.Value = theDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;

                case InvPriceProperty.AuditStamp_UserId:
                    param.Value = theDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size is taken from the current string, so a null UserId throws here.
                    param.Size = theDHO.AuditStamp.UserId.Length;
                    break;

                case InvPriceProperty.AuditStamp_OrgId:
                    param.Value = theDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = theDHO.AuditStamp.OrgId.Length;
                    break;


                default:
                    // Only properties of this table can be used as query operands.
                    throw new InvalidCastException("Unknown property given.");
            }


            param.ParameterName = parameterName;

            command.Parameters.Add(param);

            return param;
        }

        /// <summary>
        /// Provides mapping from key info to relevent column names in the database table.
        /// </summary>
        protected override string[]
           LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            if(key is KeyInfo<InvPrcKey>)
            {
                columnNames = new string [] { "lInventId", "lCurrncyId", "lPrcListId" };
            }
            else
            {
                Log.Error(LogCategory.Database, "Bad key type given for InvPrice");
                // Only the three-part price key is accepted; any other key type is logged and
                // rejected.
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;

        }

        /// <summary>
        ///  InvPriceDHO2.0  overrides this to fill the specified DHO with data stored in database.
        /// </summary>
        /// <param name="groupNumber">select group number to fill </param>
        /// <param name="record">record containing data</param>
        /// <param name="baseDHO">DHO to fill.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base fills its own columns first and advances currentColumn past them, so these
            // reads start after the base columns.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            InvPriceDHO theDHO = (InvPriceDHO)baseDHO;

            switch(groupNumber)
            {
                case GroupNumber.Properties: // All non-collection properties
                    // The read order must match the column list in SelectFieldsForGroup exactly;
                    // currentColumn advances once per column, so inserting or reordering a column
                    // there means the same change here.
                    theDHO.InventId  = GetInt32(record, currentColumn++, 0);
                    theDHO.CurrncyId = GetInt32(record, currentColumn++, 0);
                    theDHO.PrcListId = GetInt32(record, currentColumn++, 0);
                    theDHO.Specified = GetBooleanByte(record, currentColumn++, false);
                    theDHO.Price     = GetDouble(record, currentColumn++, 0.0);
                    theDHO.ModVer    = GetInt32(record, currentColumn++, 0);
                    theDHO.AuditStamp.Date    = GetNullableDateTime(record, currentColumn++);
                    theDHO.AuditStamp.Time    = GetNullableDateTime(record, currentColumn++);
                    theDHO.AuditStamp.UserId  = GetString(record, currentColumn++);
                    theDHO.AuditStamp.OrgId   = GetString(record, currentColumn++);

                    // A freshly loaded holder matches the database, so it starts out unchanged.
                    theDHO.IsUnchanged = true;
                    break;

                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Returns the columns that are required to reconstitute the DHO for a specific group number.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first, matching the order FillDHOFromReader reads them; the comma
            // is added only when the base returned any.
            string fields = base.SelectFieldsForGroup(groupNumber);

            if ( fields != null && fields.Length > 0 )
            {
                fields += ", ";
            }

            switch(groupNumber)
            {
                case GroupNumber.Properties:
                    // Keep in step with FillDHOFromReader; the first three columns are also what
                    // GetKeyFromReader reads by position.
                    fields += "lInventId, lCurrncyId, lPrcListId, bSpecified, dPrice, lModVer, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return fields;
        }

        /// <summary>
        /// Returns the columns and parameters for the insert statement
        /// This overridden implementation returns the base columns, PLUS the
        /// InvPriceDb ones, for member variables that I only.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // call the base first
            base.GetInsertColumns(columnNames, paramStr);

            // The separator is added only when the base already wrote columns, so an empty base
            // list does not produce a leading comma.
            if ( columnNames.Length > 0 )
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lInventId, lCurrncyId, lPrcListId, bSpecified, dPrice, lModVer, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder here must have a matching parameter added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lInventId, ?lCurrncyId, ?lPrcListId, ?bSpecified, ?dPrice, ?lModVer, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Adds parameters to insert into InvPrice Table.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(
                EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            InvPriceDHO theDHO = (InvPriceDHO)baseDHO;

            // Bump the audit version in anticipation of saving it.
            theDHO.AuditStamp.PreIncrement();

            AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, theDHO.InventId);

            AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, theDHO.CurrncyId);

            AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, theDHO.PrcListId);

            AddParameter(command, isReusingCmd, "?bSpecified", DbType.Byte, theDHO.Specified);

            AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, theDHO.Price);

            AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, theDHO.ModVer);

            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);

            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);

            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);

            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);

        }

        /// <summary>
        ///  Adds parameters to update the record in the table to represent the contents of a InvPriceDHO.
        /// </summary>
        protected override void
            AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
                                             DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            InvPriceDHO theDHO = (InvPriceDHO)baseDHO;

            switch (groupNumber)
            {
                case GroupNumber.Properties:
                    // Bump the audit version in anticipation of saving it.
                    theDHO.AuditStamp.PreIncrement();

                    AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, theDHO.InventId );

                    AddParameter(command, isReusingCmd, "?lCurrncyId", DbType.Int32, theDHO.CurrncyId );

                    AddParameter(command, isReusingCmd, "?lPrcListId", DbType.Int32, theDHO.PrcListId );

                    AddParameter(command, isReusingCmd, "?bSpecified", DbType.Byte, theDHO.Specified );

                    AddParameter(command, isReusingCmd, "?dPrice", DbType.Double, theDHO.Price );

                    AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, theDHO.ModVer );

                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date );

                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time );

                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId );

                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId );

                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                         groupNumber.ToString(), this.GetType().Name));
            }

        }

        /// <summary>
        ///  Adds the where parameters used to update the record in the table that represents the contents of a InvPriceDHO.
        /// </summary>
        protected override void
            AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
                                             DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            InvPriceDHO theDHO = (InvPriceDHO)baseDHO;

            AddParameter(command, isReusingCmd, "?WhlInventId", DbType.Int32, theDHO.InventId);

            AddParameter(command, isReusingCmd, "?WhlCurrncyId", DbType.Int32, theDHO.CurrncyId);

            AddParameter(command, isReusingCmd, "?WhlPrcListId", DbType.Int32, theDHO.PrcListId);

            // The where clause compares against the stamp as it was read, not the bumped one sent
            // in the SET list, so these must use PrevAuditStamp.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);

            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);

            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);

            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);

        }

        /// <summary>
        /// Returns the column name assignment portion of the query without the "SET"
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string fields = base.GetUpdateColumnsForGroup(groupNumber);

            if ( fields != null && fields.Length > 0 )
            {
                fields += ", ";
            }

            switch(groupNumber)
            {
                case GroupNumber.Properties:
                    // Key columns are also set, so a changed key in the holder moves the row,
                    // while the where clause still finds it by the key values bound under the Wh
                    // names.
                    fields += "lInventId = ?lInventId, lCurrncyId = ?lCurrncyId, lPrcListId = ?lPrcListId, bSpecified = ?bSpecified, dPrice = ?dPrice, lModVer = ?lModVer, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }

            return fields;
        }

        /// <summary>
        /// Returns the where clause used with the primary key select & update statements.
        /// This overridden implementation returns the base clause PLUS the extra statement
        /// we need for our key.
        /// </summary>
        protected override string GetWhereClause()
        {
            string extraWhereClause =  base.GetWhereClause();
            // Optimistic concurrency: the row matches only if its key is unchanged and its stamp
            // still equals the stamp read earlier, so an update fails once another save has
            // changed the stamp. A null stored stamp column matches anything. Dates compare to the
            // day and times to the second, so a stored time of 10:15:30.4 still matches a read
            // value of 10:15:30.
            string myWhereClause = "lInventId = ?WhlInventId AND lCurrncyId = ?WhlCurrncyId AND lPrcListId = ?WhlPrcListId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if ( extraWhereClause == null || extraWhereClause.Length == 0 )
            {
                extraWhereClause = myWhereClause;
            }
            else
            {
                // wrap them in parenthesis in case the conditions have an 'or'
                // in it... we don't want it to mess up our clause.
                extraWhereClause = string.Format("({0}) AND ({1})", extraWhereClause, myWhereClause);
            }

            return extraWhereClause;
        }

        /// <summary>
        /// Modules should always use this field to get their DLO. Do not
        /// use new InvPriceDLO(). Doing so will cause problems because the
        /// other modules will be out of sync with this one.
        /// </summary>
        public static InvPriceDLO Instance
        {
            get
            {
                // Lazily created on first use and not guarded by a lock, so two threads arriving
                // together could each create an instance.
                if (s_DLO == null)
                {
                    s_DLO = new InvPriceDLO();
                }
                return s_DLO;
            }
        }

        // Singleton instance
        private static InvPriceDLO s_DLO = null;
    }
}
