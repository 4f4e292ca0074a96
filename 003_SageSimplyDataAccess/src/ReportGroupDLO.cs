/*
 * Maps ReportGroupDHO to the tRptGrp table, with lId as the key column, and exposes one shared
 * instance. Each override adds one piece to the SimplyDLO base. Reads use a select field list and
 * FillDHOFromReader. Inserts use a column list, a placeholder list and the matching parameters.
 * Updates use SET and WHERE fragments with their parameters. The group-aware overrides handle only
 * group 0 and throw ApplicationException for any other group. Column order and parameter names
 * must stay in step between each string method and its reader or parameter method, because they
 * are matched only by position or by name.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class ReportGroupDLO : SimplyDLO
    {
        /// <summary>
        /// Backs Instance. It is null until the first access and then holds the one object that
        /// Instance hands out.
        /// </summary>
        private static ReportGroupDLO s_DLO = default(ReportGroupDLO);

        #region Construction
        /// <summary>
        /// Protected, so outside code gets the object through Instance instead of constructing its
        /// own.
        /// </summary>
        protected ReportGroupDLO()
        { }
        #endregion Construction

        #region DLO base class implementation

        public override string TableName { get { return "tRptGrp"; } }
        public override string PrimaryKeyColumnNames { get { return "lId"; } }
        public override string RevisionColumnNames { get { return ""; } }

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new ReportGroupDHO();
        }

        /// <summary>
        /// Wraps the int from EntityDLO.GetInt32 as KeyInfo&lt;int&gt;. This is the same key type
        /// that ReportGroupDHO.Key builds and the only one that LookupKeyColumnNames accepts.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int id = EntityDLO.GetInt32(reader, 0, 0);
            return new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id);
        }

        protected override void AssignNextPID(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho, int nextID)
        {
            // The cast throws InvalidCastException for any other DHO type. The assigned ID is the
            // value that AddInsertCommandParametersForDHO binds to ?lId.
            ReportGroupDHO typedDHO = (ReportGroupDHO)dho;
            typedDHO.ID = nextID;
        }

        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Stays null for any property not listed in the switch, so unlisted properties give
            // null here, whereas AppendValueParameter throws for them.
            string columnName = null;

            Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty propertyEnum = (Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty)value;
            switch (propertyEnum)
            {
                case Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty.ID:
                    columnName = "lId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty.UserId:
                    columnName = "lUserId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty.Name:
                    columnName = "sName";
                    break;
                default:
                  break;
            }
            return columnName;
        }

        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder, DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            ReportGroupDHO typedDHO = (ReportGroupDHO)dho;
            // Builds a parameter that holds the DHO's current value of the property named by the
            // sort order, with a DbType matching the column.
            IDbDataParameter parameter = command.CreateParameter();
            Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty propertyEnum = (Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty)sortOrder.Property;
            switch (propertyEnum)
            {
                case Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty.ID:
                    parameter.Value = typedDHO.ID;
                    parameter.DbType = System.Data.DbType.Int32;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty.UserId:
                    parameter.Value = typedDHO.UserId;
                    parameter.DbType = System.Data.DbType.Int32;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.ReportGroupProperty.Name:
                    parameter.Value = typedDHO.Name;
                    parameter.DbType = System.Data.DbType.String;
                    // Size is the current character count: a Name of "Sales" gives 5, and the
                    // empty default gives 0.
                    parameter.Size = typedDHO.Name.Length;
                    break;
                default:
                    throw new System.InvalidCastException("Unknown property given.");
            }
            // The parameter is named and added to the command's collection before it is returned.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        protected override string[] LookupKeyColumnNames(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase key)
        {
            string[] columns = null;

            // Only KeyInfo<int> is accepted. Any other key type is logged and rejected with an
            // ArgumentException naming key.
            if (key is DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)
                columns = new string[] { "lId" };
            else
            {
                this.Log.Error(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.ManagedBackend, "Bad key type given for ReportGroup");
                throw new System.ArgumentException("Unknown key type", "key");
            }

            return columns;
        }

        protected override void FillDHOFromReader(int groupNumber, System.Data.IDataRecord record, DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, ref int currentColumn)
        {
            // The base is called first with the same ref currentColumn, so the reads below start
            // wherever it left the index.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

        ReportGroupDHO dho = (ReportGroupDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Reads three consecutive columns in SelectFieldsForGroup's order (lId,
                    // lUserId, sName). For example, with currentColumn 0 on entry, these are
                    // ordinals 0, 1 and 2, and the caller sees the index at 3 afterwards.
                    dho.ID = EntityDLO.GetInt32(record, currentColumn++);
                    dho.UserId = EntityDLO.GetInt32(record, currentColumn++);
                    dho.Name = EntityDLO.GetString(record, currentColumn++);

                    // Set only after all three values are assigned, so the DHO is marked unchanged
                    // while it holds the loaded values.
                    dho.IsUnchanged = true;
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                          groupNumber.ToString(), this.GetType().Name));
            } // switch

        }
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string selectFields = base.SelectFieldsForGroup(groupNumber);

            #region Check for other fields to be appended

            // The separator is added only when the base returned text. A base result of "" gives
            // "lId, lUserId, sName", and a base result of "x" gives "x, lId, lUserId, sName".
            if (selectFields != null && selectFields.Length > 0)
            {
                selectFields += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // This order must match the reads in FillDHOFromReader, which pairs values
                    // with columns by position.
                    selectFields += "lId, lUserId, sName";
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                          groupNumber.ToString(), this.GetType().Name));
            } //switch


            #endregion Check for other fields to be appended

            return selectFields;
        }

        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            #region Check for fields to be appended

            // Both builders get a separator only when columnNames already has text, which assumes
            // paramStr has text exactly when columnNames does.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // lId is written explicitly, so ID must already hold the intended value, for example
            // one set through AssignNextPID.
            columnNames.Append(
                                "lId" +
                                ", lUserId" +
                                ", sName");

            // Placeholders follow the column order above, and each name matches a parameter added
            // in AddInsertCommandParametersForDHO.
            paramStr.Append(
                                "?lId" +
                                ", ?lUserId" +
                                ", ?sName");

            #endregion Check for fields to be appended

        }

        protected override void AddInsertCommandParametersForDHO(DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

        ReportGroupDHO dho = (ReportGroupDHO)baseDHO;
            // These names must match the ?lId, ?lUserId and ?sName placeholders from
            // GetInsertColumns. isReusingCmd is passed on to EntityDLO.AddParameter unchanged.
            EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
            EntityDLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String,                   dho.Name);
        }

        protected override void AddUpdateCommandParametersForDHO(int groupNumber, DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

        ReportGroupDHO dho = (ReportGroupDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Binds the three placeholders in GetUpdateColumnsForGroup's SET list for
                    // group 0.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, dho.ID);
                    EntityDLO.AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, dho.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sName", DbType.String, dho.Name);
                    
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                          groupNumber.ToString(), this.GetType().Name));
            } //switch

        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO, System.Data.IDbCommand command, DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

        ReportGroupDHO dho = (ReportGroupDHO)baseDHO;

            // Binds the ?WhlId placeholder from GetWhereClause to the current ID. It is added for
            // every group because this override has no group switch. The separate name keeps it
            // apart from the SET list's ?lId.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, dho.ID);
        }

        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columns = base.GetUpdateColumnsForGroup(groupNumber);

            #region Check for other fields to be appended

            if (columns != null && columns.Length > 0)
            {
                columns += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // For example, after a base result of "x" this becomes "x, lId = ?lId, lUserId
                    // = ?lUserId, sName = ?sName".
                    columns += "lId = ?lId" +
                               ", lUserId = ?lUserId" +
                               ", sName = ?sName"
                               ;
                    break;
                default:
                    throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.",
                                                          groupNumber.ToString(), this.GetType().Name));
            } //switch

            #endregion Check for other fields to be appended

            return columns;
        }

        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();

            string newWhereClause = "lId = ?WhlId";

            // A null or empty base clause leaves the key test on its own. Otherwise both parts are
            // bracketed and joined, so a base of "a = ?a" gives "(a = ?a) AND (lId = ?WhlId)".
            if (whereClause == null || whereClause.Length == 0)
                whereClause = newWhereClause;
            else
                whereClause = String.Format("({0}) AND ({1})", whereClause, newWhereClause);

            return whereClause;
        }
        #endregion DLO base class implementation

        #region Instance
        /// <summary>
        /// new hides the inherited Instance. The object is created on the first read, and the same
        /// object is returned afterwards.
        /// </summary>
        public static new ReportGroupDLO Instance
        {
            get
            {
                if (s_DLO == null)
                    s_DLO = new ReportGroupDLO();
                return s_DLO;
            }
        }
        #endregion Instance

    }
}
