/*
 * Maps InvSerialNumberDHO objects to the tInvSNum table and builds the SQL text and typed
 * parameters the data-access base needs to select, insert and update them. Several methods must
 * stay in step. The column order in SelectFieldsForGroup is the order FillDHOFromReader reads in.
 * The placeholder lists in GetInsertColumns and GetUpdateColumnsForGroup match the names bound in
 * the two Add...ParametersForDHO methods. The ?Wh names in GetWhereClause are bound in
 * AddUpdateWhereParametersForDHO. Only field group 0 is supported, and any other group number
 * throws ApplicationException.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    public class InvSerialNumberDLO : SimplyDLO
    {
        /// <summary>
        /// Created on the first read of Instance and reused by every later read.
        /// </summary>
        private static InvSerialNumberDLO s_DLO = null;

        public static InvSerialNumberDLO Instance
        {
            get 
            {
                if (s_DLO == null)
                {
                    s_DLO = new InvSerialNumberDLO();
                }
                return s_DLO;
            }
        }

        /// <summary>
        /// Protected, so outside code obtains the object through Instance.
        /// </summary>
        protected InvSerialNumberDLO()
        {
        }

        /// <summary>
        /// Tells the base that rows carry the four audit-stamp columns named in
        /// RevisionColumnNames, which the update WHERE clause also tests.
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true; }
        }

        public override string TableName
        {
            get { return "tInvSNum"; }
        }

        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        public override EntityDHO CreateDHO()
        {
            return new InvSerialNumberDHO();
        }

        /// <summary>
        /// Reads ordinal 0 as the integer lId, defaulting to 0. The returned KeyInfo&lt;int&gt; is
        /// the only key type LookupKeyColumnNames accepts.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int LId = EntityDLO.GetInt32(reader, 0, 0);            return new KeyInfo<int>(LId);        }        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Property values with no case below leave columnName null and return null, unlike
            // AppendValueParameter, which throws for an unknown property.
            string columnName = null;
            InvSerialNumberProperty property = (InvSerialNumberProperty)(object)value;
            switch (property)
            {
                case InvSerialNumberProperty.Id:
                    columnName = "lId";
                    break;                case InvSerialNumberProperty.InvLotId:
                    columnName = "lInvLotId";
                    break;                case InvSerialNumberProperty.SerialNum:
                    columnName = "sSerialNum";
                    break;                case InvSerialNumberProperty.Status:
                    columnName = "nStatus";
                    break;                case InvSerialNumberProperty.ITJour:
                    columnName = "nITJour";
                    break;                case InvSerialNumberProperty.Source:
                    columnName = "szSource";
                    break;                case InvSerialNumberProperty.TrfLoc:
                    columnName = "bTrfLoc";
                    break;                case InvSerialNumberProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;                case InvSerialNumberProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;                case InvSerialNumberProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;                case InvSerialNumberProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;            }
            return columnName;
        }

        /// <summary>
        /// Builds one typed parameter from the DHO value of the property named in sortOrder, names
        /// it, adds it to the command and returns it. String parameters get Size set from the
        /// current string length, so SerialNum "AB123" gives Size 5. That means those string
        /// properties must be non-null when this runs.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            InvSerialNumberDHO theDHO = (InvSerialNumberDHO) dho;
            IDbDataParameter cmdParam = command.CreateParameter();
            
            // Set the parameter value based on what property we want.

            InvSerialNumberProperty property = (InvSerialNumberProperty)(object)sortOrder.Property;
            switch (property)
            {
                case InvSerialNumberProperty.Id:
                {
                    cmdParam.Value = theDHO.Id;
                    cmdParam.DbType = DbType.Int32;
                    break;
                }
                case InvSerialNumberProperty.InvLotId:
                {
                    cmdParam.Value = theDHO.InvLotId;
                    cmdParam.DbType = DbType.Int32;
                    break;
                }
                case InvSerialNumberProperty.SerialNum:
                {
                    cmdParam.Value = theDHO.SerialNum;
                    cmdParam.DbType = DbType.String;
                    cmdParam.Size = theDHO.SerialNum.Length;
                    break;
                }
                case InvSerialNumberProperty.Status:
                {
                    cmdParam.Value = theDHO.Status;
                    cmdParam.DbType = DbType.Int16;
                    break;
                }
                case InvSerialNumberProperty.ITJour:
                {
                    cmdParam.Value = theDHO.ITJour;
                    cmdParam.DbType = DbType.Int16;
                    break;
                }
                case InvSerialNumberProperty.Source:
                {
                    cmdParam.Value = theDHO.Source;
                    cmdParam.DbType = DbType.String;
                    cmdParam.Size = theDHO.Source.Length;
                    break;
                }
                case InvSerialNumberProperty.TrfLoc:
                {
                    // TrfLoc is bound as a byte column, which matches the GetBooleanByte read in
                    // FillDHOFromReader.
                    cmdParam.Value = theDHO.TrfLoc;
                    cmdParam.DbType = DbType.Byte;
                    break;
                }
                case InvSerialNumberProperty.AuditStamp_Date:
                {
                    // The audit date and time live in separate columns, and both are bound as
                    // DateTime.
                    cmdParam.Value = theDHO.AuditStamp.Date;
                    cmdParam.DbType = DbType.DateTime;
                    break;
                }
                case InvSerialNumberProperty.AuditStamp_Time:
                {
                    cmdParam.Value = theDHO.AuditStamp.Time;
                    cmdParam.DbType = DbType.DateTime;
                    break;
                }
                case InvSerialNumberProperty.AuditStamp_UserId:
                {
                    cmdParam.Value = theDHO.AuditStamp.UserId;
                    cmdParam.DbType = DbType.String;
                    cmdParam.Size = theDHO.AuditStamp.UserId.Length;
                    break;
                }
                case InvSerialNumberProperty.AuditStamp_OrgId:
                {
                    cmdParam.Value = theDHO.AuditStamp.OrgId;
                    cmdParam.DbType = DbType.String;
                    cmdParam.Size = theDHO.AuditStamp.OrgId.Length;
                    break;
                }
                // Any property not listed above stops the build with InvalidCastException before a
                // parameter is added.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set once after the switch, so every case shares it.
            cmdParam.ParameterName = parameterName;
            command.Parameters.Add(cmdParam);
            return cmdParam;
        }

        /// <summary>
        /// Only integer keys, which map to lId, are accepted. Any other key type is logged and
        /// rejected with ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keys = null;

            if (key is KeyInfo<int>)
            {
                keys = new string[]{"lId"};
            }
            else
            {
                Log.Error(LogCategory.BizObject, "Bad key type given for InvSerialNumber");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keys; 
        }
        
        /// <summary>
        /// Lets the base fill its part first, then reads eleven columns starting at whatever
        /// position the base leaves in currentColumn. The column order must match
        /// SelectFieldsForGroup. For example, if currentColumn is 0 after the base call, lId is
        /// read from column 0 and currentColumn ends at 11. Missing values fall back to 0, an empty
        /// string or false. The two audit times are read as nullable.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            InvSerialNumberDHO theDHO = (InvSerialNumberDHO) baseDHO;

            switch (groupNumber)
            {
            case 0:
                {
                    theDHO.Id = EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.InvLotId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    theDHO.SerialNum = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.Status = EntityDLO.GetInt16(record, currentColumn++, 0);
                    theDHO.ITJour = EntityDLO.GetInt16(record, currentColumn++, 0);
                    theDHO.Source = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.TrfLoc = EntityDLO.GetBooleanByte(record, currentColumn++, false);
                    theDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    theDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    theDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
                    theDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);

                    // Mark this guy as unchanged.
                    theDHO.IsUnchanged = true;
                    break;
                }
            default:
                    // Unsupported groups are refused here, the same way as in the other
                    // group-based methods.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Appends this table's group 0 columns to whatever the base returns. The ", " separator is
        /// added only when the base list is non-empty, so base "x" gives "x, lId, lInvLotId, ...".
        /// Changing this order means changing FillDHOFromReader too.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber);
            if (fields != null && fields.Length != 0)
            {
                fields += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    fields += "lId, lInvLotId, sSerialNum, nStatus, nITJour, szSource, bTrfLoc, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return fields;
        }
        /// <summary>
        /// Extends both builders in parallel. The separator goes on both only when columnNames
        /// already has text, which keeps the column list and the ?-placeholder list the same length
        /// and order as the bindings in AddInsertCommandParametersForDHO.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if( columnNames.Length != 0 )
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lId, lInvLotId, sSerialNum, nStatus, nITJour, szSource, bTrfLoc, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lId, ?lInvLotId, ?sSerialNum, ?nStatus, ?nITJour, ?szSource, ?bTrfLoc, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, 
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base parameters are added first, matching the base columns that GetInsertColumns
            // puts ahead of this class's columns.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            InvSerialNumberDHO theDHO = (InvSerialNumberDHO) baseDHO;

            // Runs before the four audit parameters below read AuditStamp, so those parameters
            // carry whatever values PreIncrement leaves in it.
            theDHO.AuditStamp.PreIncrement();
            // Parameters are added in the same order as the placeholders in GetInsertColumns.
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theDHO.Id);
            EntityDLO.AddParameter(command, isReusingCmd, "?lInvLotId", DbType.Int32, theDHO.InvLotId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sSerialNum", DbType.String, theDHO.SerialNum);
            EntityDLO.AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, theDHO.Status);
            EntityDLO.AddParameter(command, isReusingCmd, "?nITJour", DbType.Int16, theDHO.ITJour);
            EntityDLO.AddParameter(command, isReusingCmd, "?szSource", DbType.String, theDHO.Source);
            EntityDLO.AddParameter(command, isReusingCmd, "?bTrfLoc", DbType.Byte, theDHO.TrfLoc);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO,
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            InvSerialNumberDHO theDHO = (InvSerialNumberDHO) baseDHO;

            // Only group 0 touches the audit stamp. Any other group throws in the switch below
            // before a parameter is added.
            if (groupNumber == 0)
            {
                theDHO.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // lId is written back to itself in the SET list, and the row is located
                    // through the separate ?WhlId parameter.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, theDHO.Id);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lInvLotId", DbType.Int32, theDHO.InvLotId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sSerialNum", DbType.String, theDHO.SerialNum);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nStatus", DbType.Int16, theDHO.Status);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nITJour", DbType.Int16, theDHO.ITJour);
                    EntityDLO.AddParameter(command, isReusingCmd, "?szSource", DbType.String, theDHO.Source);
                    EntityDLO.AddParameter(command, isReusingCmd, "?bTrfLoc", DbType.Byte, theDHO.TrfLoc);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, theDHO.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, theDHO.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, theDHO.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, theDHO.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, 
            IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Binds the row id and the PrevAuditStamp values to the ?Wh placeholders of
            // GetWhereClause. A row whose stored stamp has moved on from those previous values no
            // longer matches, and so is not updated. The current AuditStamp values go into the SET
            // columns instead.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation,
                                                      isReusingCmd);
            InvSerialNumberDHO theDHO = (InvSerialNumberDHO) baseDHO;

            // We always use the first DLF for an update.  We use very specific keys and 
            // should always retrieve the entire DHO.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, theDHO.Id);
            // Bound in the same order that the placeholders appear in GetWhereClause.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, theDHO.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, theDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Builds the "column = ?column" SET list for group 0 after the base list, adding ", " only
        /// when the base list is non-empty. The names must match AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            if (columns != null && columns.Length != 0)
            {
                columns += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    columns += "lId = ?lId, lInvLotId = ?lInvLotId, sSerialNum = ?sSerialNum, nStatus = ?nStatus, nITJour = ?nITJour, szSource = ?szSource, bTrfLoc = ?bTrfLoc, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return columns;
        }

        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The date and time are compared with TIMESTAMPDIFF at DAY and SECOND granularity
            // rather than exact equality. For example, stored 10:15:30.4 against parameter
            // 10:15:30.0 gives 0 seconds and still matches. Each audit column that is NULL in the
            // row matches any parameter value.
            string requiredWhereClause = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = requiredWhereClause;
            }
            else
            {
                // Both clauses are wrapped in parentheses so that an OR in the base clause cannot
                // bind into the required clause. Base "a OR b" becomes "(a OR b) AND (lId = ?WhlId
                // AND ...)".
                whereClause = string.Format("({0}) AND ({1})", whereClause, requiredWhereClause);
            }
            return whereClause;
        }
    }

}
