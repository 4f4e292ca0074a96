/*
 * Maps PriceListDHO objects to and from tPrcList rows for the SimplyDLO base, which calls these
 * overrides to build its SQL text and bind values. Everything uses a single column group, 0. Each
 * override first takes what the base produces and appends its own columns after it. Inserts and
 * updates advance the DHO's audit stamp with PreIncrement before binding it. Updates find the row
 * by lId together with the previous audit stamp, so a row whose stamp has since changed is not
 * matched. One shared instance is reached through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    using PE = Sage.Simply.DataTypes.PropertyEnums;

    /// <summary>
    /// Maps PriceListDHO to tPrcList (a price list (regular, preferred, web and user-defined prices)); key lId, audit-stamped.
    /// </summary>
    public class PriceListDLO : SimplyDLO
    {
        /// <summary>
        /// Holds the single shared instance. It stays null until Instance is first read.
        /// </summary>
        private static PriceListDLO s_DLO;

        /// <summary>
        /// Protected, so other code gets the shared object through Instance rather than creating
        /// its own.
        /// </summary>
        protected PriceListDLO() : base() { }

        public static PriceListDLO Instance
        {
            get
            {
                // The instance is created on the first read, and every later read returns that
                // same object.
                if (s_DLO == null)
                {
                    s_DLO = new PriceListDLO();
                }
                return s_DLO;
            }
        }

        public override bool HasAuditStamp
        {
            get { return true; }
        }

        public override string TableName
        {
            get { return "tPrcList"; }
        }

        public override string PrimaryKeyColumnNames
        {
            get { return "lId"; }
        }

        /// <summary>
        /// These four columns are the same ones that the WHERE clause and the "?Wh" parameters
        /// compare against the previous stamp.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        public override EntityDHO CreateDHO()
        {
            return new PriceListDHO();
        }

        /// <summary>
        /// Reads column 0 as the int key, so the reader passed in must have lId as its first
        /// column.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            return new KeyInfo<int>(EntityDLO.GetInt32(reader, 0));
        }

        protected override string ColumnNameFromEnum(Enum value)
        {
            // A property value outside the ten listed cases leaves name null, and null is what the
            // caller receives.
            string name = null;
            switch ((PE.PriceListProperty)value)
            {
                case PE.PriceListProperty.ID: name = "lId"; break;
                case PE.PriceListProperty.Active: name = "bActive"; break;
                case PE.PriceListProperty.Desc: name = "sDesc"; break;
                case PE.PriceListProperty.DescF: name = "sDescF"; break;
                case PE.PriceListProperty.Editable: name = "bEditable"; break;
                case PE.PriceListProperty.ModVer: name = "lModVer"; break;
                case PE.PriceListProperty.AuditStamp_Date: name = "dtASDate"; break;
                case PE.PriceListProperty.AuditStamp_Time: name = "tmASTime"; break;
                case PE.PriceListProperty.AuditStamp_UserId: name = "sASUserId"; break;
                case PE.PriceListProperty.AuditStamp_OrgId: name = "sASOrgId"; break;
            }
            return name;
        }

        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO baseDHO)
        {
            PriceListDHO dho = (PriceListDHO)baseDHO;
            IDbDataParameter param = command.CreateParameter();
            // Active and Editable are sent as Byte parameters, matching the byte columns that
            // GetBooleanByte reads back.
            switch ((PE.PriceListProperty)sortOrder.Property)
            {
                case PE.PriceListProperty.ID:
                    param.Value = dho.ID;
                    param.DbType = DbType.Int32;
                    break;
                case PE.PriceListProperty.Active:
                    param.Value = dho.Active;
                    param.DbType = DbType.Byte;
                    break;
                case PE.PriceListProperty.Desc:
                    param.Value = dho.Desc;
                    param.DbType = DbType.String;
                    break;
                case PE.PriceListProperty.DescF:
                    param.Value = dho.DescF;
                    param.DbType = DbType.String;
                    break;
                case PE.PriceListProperty.Editable:
                    param.Value = dho.Editable;
                    param.DbType = DbType.Byte;
                    break;
                case PE.PriceListProperty.ModVer:
                    param.Value = dho.ModVer;
                    param.DbType = DbType.Int32;
                    break;
                case PE.PriceListProperty.AuditStamp_Date:
                    param.Value = dho.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.PriceListProperty.AuditStamp_Time:
                    param.Value = dho.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case PE.PriceListProperty.AuditStamp_UserId:
                    param.Value = dho.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    break;
                case PE.PriceListProperty.AuditStamp_OrgId:
                    param.Value = dho.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    break;
                default:
                    // Any property without a case throws, so adding a column to the enum also
                    // means adding its case here.
                    throw new InvalidCastException("Unknown property given.");
            }
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Only plain int keys are accepted. Any other key type is logged and rejected with an
            // ArgumentException.
            if (key is KeyInfo<int>)
            {
                return new string[] { "lId" };
            }
            Log.Error(LogCategory.Application, "Bad key type given for PriceList");
            throw new ArgumentException("Unknown key type", "key");
        }

        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base reads its own columns first and moves currentColumn past them. The reads
            // below then start right after them, in exactly the order that SelectFieldsForGroup
            // lists.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            PriceListDHO dho = (PriceListDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    dho.ID = EntityDLO.GetInt32(record, currentColumn++);
                    dho.Active = EntityDLO.GetBooleanByte(record, currentColumn++);
                    dho.Desc = EntityDLO.GetString(record, currentColumn++);
                    dho.DescF = EntityDLO.GetString(record, currentColumn++);
                    dho.Editable = EntityDLO.GetBooleanByte(record, currentColumn++);
                    dho.ModVer = EntityDLO.GetInt32(record, currentColumn++);
                    dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++);
                    dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++);
                    // Marked unchanged after filling, so a freshly loaded row does not count as
                    // edited.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Only group 0 exists. Any other number, here or in the SELECT and UPDATE
                    // builders, throws.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber);
            // The comma is added only when the base returned fields. If the base returns null, the
            // += still works, because string concatenation treats null as empty.
            if (fields != null && fields.Length > 0)
                fields += ", ";
            switch (groupNumber)
            {
                case 0:
                    fields += "lId, bActive, sDesc, sDescF, bEditable, lModVer, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return fields;
        }

        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // Separators go into both builders together, so the column list and the placeholder
            // list always keep the same count and order.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lId, bActive, sDesc, sDescF, bEditable, lModVer, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder must match a parameter name bound in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lId, ?bActive, ?sDesc, ?sDescF, ?bEditable, ?lModVer, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            PriceListDHO dho = (PriceListDHO)baseDHO;
            // The stamp is advanced before its values are bound, so the row is written with the
            // stamp as it stands after PreIncrement.
            dho.AuditStamp.PreIncrement();
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, dho.Active);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Desc);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDescF", DbType.String, dho.DescF);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, dho.Editable);
            EntityDLO.AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, dho.ModVer);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);
            if (columns != null && columns.Length > 0)
                columns += ", ";
            switch (groupNumber)
            {
                case 0:
                    // The SET list includes lId = ?lId. The row is still located through ?WhlId, a
                    // separate parameter taken from the same ID.
                    columns += "lId = ?lId, bActive = ?bActive, sDesc = ?sDesc, sDescF = ?sDescF, bEditable = ?bEditable, lModVer = ?lModVer, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
            }
            return columns;
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            PriceListDHO dho = (PriceListDHO)baseDHO;
            // As with insert, the stamp is advanced first, so the SET values carry the new stamp
            // while the WHERE uses PrevAuditStamp.
            dho.AuditStamp.PreIncrement();
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?bActive", DbType.Byte, dho.Active);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDesc", DbType.String, dho.Desc);
            EntityDLO.AddParameter(command, isReusingCmd, "?sDescF", DbType.String, dho.DescF);
            EntityDLO.AddParameter(command, isReusingCmd, "?bEditable", DbType.Byte, dho.Editable);
            EntityDLO.AddParameter(command, isReusingCmd, "?lModVer", DbType.Int32, dho.ModVer);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The "?Wh" prefix keeps these WHERE parameters apart from the SET parameters that
            // share the column names. They carry the stamp held before PreIncrement.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            PriceListDHO dho = (PriceListDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();
            // A row matches only if lId is equal and each stamp column is either NULL or equal to
            // the previous stamp. The date is compared to the day and the time to the second. For
            // example, a stored time of 10:15:30 matches a previous time of 10:15:30.4, because
            // TIMESTAMPDIFF in seconds is 0. If another save has already changed sASUserId, the
            // row does not match and no row is updated.
            string addWhere = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // When the base gives no clause, this condition stands alone. Otherwise it is joined
            // to the base clause with AND.
            if (where == null || where.Length == 0)
            {
                where = addWhere;
            }
            else
            {
                where += " AND " + addWhere;
            }
            return where;
        }
    }
}
