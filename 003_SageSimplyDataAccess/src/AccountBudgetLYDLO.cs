/*
 * Maps rows of the tBgtActL table, keyed by account id and department id, to AccountBudgetLYDHO
 * objects holding thirteen period amounts plus a four-part audit stamp. Reads go through
 * SelectFieldsForGroup, whose column order FillDHOFromReader follows one column at a time. Writes
 * build SQL from GetInsertColumns or GetUpdateColumnsForGroup and GetWhereClause, and the matching
 * Add*Parameters methods bind values under the same ?-prefixed names. Before binding, inserts and
 * group-0 updates call AuditStamp.PreIncrement, while the update WHERE clause binds the
 * PrevAuditStamp values. Only column group 0 exists, and every group-aware method throws for any
 * other number.
 */
using System;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data layer object for the tBgtActL table, reached through the lazily created Instance
    /// singleton because the constructor is protected.
    /// </summary>
    public class AccountBudgetLYDLO : SimplyDLO
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        protected AccountBudgetLYDLO()
            : base()
        {
        }

        #endregion

        #region Definition-specific methods

        /// <summary>
        /// Indicates if this DLO constains logical audit stamp fields
        /// </summary>
        public override bool HasAuditStamp
        {
            get { return true;}
        }

        /// <summary>
        /// Physical table name used by the base class when it builds statements for this entity.
        /// </summary>
        public override string TableName
        {
            get { return "tBgtActL";}
        }

        /// <summary>
        /// Composite key in the same order GetKeyFromReader reads it and LookupKeyColumnNames
        /// returns it: account id first, then department id.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lAcctId, lDeptId"; }
        }

        /// <summary>
        /// The four audit stamp columns, matching the AuditStamp_* cases mapped elsewhere in this
        /// class.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Every override below casts its EntityDHO argument to AccountBudgetLYDHO, so only objects
        /// of that type can be passed back in without an InvalidCastException.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new AccountBudgetLYDHO();
        }

        /// <summary>
        /// Treats ordinal 0 as lAcctId and ordinal 1 as lDeptId, passing 0 as the default argument
        /// to GetInt32, and wraps them in a BgtActLKey, the only key type LookupKeyColumnNames
        /// accepts.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int acctId = GetInt32(reader, 0, 0);
            int deptId = GetInt32(reader, 1, 0);
            return new KeyInfo<BgtActLKey>(new BgtActLKey(acctId, deptId));
        }

        /// <summary>
        /// Returns a column name, enclosed for database usage
        /// </summary>
        /// <param name="value">Columns enum defined in design of entity</param>
        /// <returns>column name if value is defined in Columns enum</returns>
        /// <remarks>Enums are for columns defined in ACS.</remarks>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Stays null for any enum value without a case below, so callers get null rather than
            // an exception for an unmapped property; a value that is not an
            // AccountBudgetLYProperty fails at the cast on the next line.
            string colName = null;
            AccountBudgetLYProperty columns = (AccountBudgetLYProperty)value;
            switch (columns)
            {
                case AccountBudgetLYProperty.AcctNum: colName = "lAcctId"; break;
                case AccountBudgetLYProperty.AuditStamp_Date: colName = "dtASDate"; break;
                case AccountBudgetLYProperty.AuditStamp_Time: colName = "tmASTime"; break;
                case AccountBudgetLYProperty.AuditStamp_UserId: colName = "sASUserId"; break;
                case AccountBudgetLYProperty.AuditStamp_OrgId: colName = "sASOrgId"; break;
                case AccountBudgetLYProperty.DeptId: colName = "lDeptId"; break;
                case AccountBudgetLYProperty.Period1: colName = "dPeriod1"; break;
                case AccountBudgetLYProperty.Period10: colName = "dPeriod10"; break;
                case AccountBudgetLYProperty.Period11: colName = "dPeriod11"; break;
                case AccountBudgetLYProperty.Period12: colName = "dPeriod12"; break;
                case AccountBudgetLYProperty.Period13: colName = "dPeriod13"; break;
                case AccountBudgetLYProperty.Period2: colName = "dPeriod2"; break;
                case AccountBudgetLYProperty.Period3: colName = "dPeriod3"; break;
                case AccountBudgetLYProperty.Period4: colName = "dPeriod4"; break;
                case AccountBudgetLYProperty.Period5: colName = "dPeriod5"; break;
                case AccountBudgetLYProperty.Period6: colName = "dPeriod6"; break;
                case AccountBudgetLYProperty.Period7: colName = "dPeriod7"; break;
                case AccountBudgetLYProperty.Period8: colName = "dPeriod8"; break;
                case AccountBudgetLYProperty.Period9: colName = "dPeriod9"; break;
            }
            // For example, AccountBudgetLYProperty.Period10 yields "dPeriod10" and AuditStamp_Time
            // yields "tmASTime".
            return colName;
        }

        /// <summary>
        /// Appends a parameter to a command based on the given column enum and the current DHO
        /// </summary>
        /// <param name="command">The command to add the parameter to</param>
        /// <param name="parameterName">The name of the parameter to add</param>
        /// <param name="sortOrder">The sort order naming the property whose value is given to the parameter</param>
        /// <param name="dho">the current DHO</param>
        /// <returns>The parameter, if a parameter was created, null otherwise</returns>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The parameter is created from the command before the switch, so a property without a
            // case still creates a parameter; that parameter is never added, because the default
            // branch throws first.
            AccountBudgetLYDHO dhoLocal = (AccountBudgetLYDHO)dho;
            IDbDataParameter parameter = command.CreateParameter();
            // The property comes from the sort order rather than the method arguments, so the
            // parameter carries the DHO's value for whichever column the sort is on.
            AccountBudgetLYProperty columns = (AccountBudgetLYProperty) sortOrder.Property;
            switch (columns)
            {
                case AccountBudgetLYProperty.AcctNum:
                    parameter.Value = dhoLocal.AcctNum;
                    parameter.DbType = DbType.Int32;
                    break;
                case AccountBudgetLYProperty.AuditStamp_Date:
                    parameter.Value = dhoLocal.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case AccountBudgetLYProperty.AuditStamp_Time:
                    parameter.Value = dhoLocal.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case AccountBudgetLYProperty.AuditStamp_UserId:
                    parameter.Value = dhoLocal.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
					// String parameters get a Size equal to the current value's length; with a
					// UserId of "abc" the size is 3.
					parameter.Size = dhoLocal.AuditStamp.UserId.Length;
                    break;
                case AccountBudgetLYProperty.AuditStamp_OrgId:
                    parameter.Value = dhoLocal.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
					parameter.Size = dhoLocal.AuditStamp.OrgId.Length;
                    break;
                case AccountBudgetLYProperty.DeptId:
                    parameter.Value = dhoLocal.DeptId;
                    parameter.DbType = DbType.Int32;
                    break;
                case AccountBudgetLYProperty.Period1:
                    parameter.Value = dhoLocal.Period1;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period10:
                    parameter.Value = dhoLocal.Period10;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period11:
                    parameter.Value = dhoLocal.Period11;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period12:
                    parameter.Value = dhoLocal.Period12;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period13:
                    parameter.Value = dhoLocal.Period13;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period2:
                    parameter.Value = dhoLocal.Period2;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period3:
                    parameter.Value = dhoLocal.Period3;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period4:
                    parameter.Value = dhoLocal.Period4;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period5:
                    parameter.Value = dhoLocal.Period5;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period6:
                    parameter.Value = dhoLocal.Period6;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period7:
                    parameter.Value = dhoLocal.Period7;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period8:
                    parameter.Value = dhoLocal.Period8;
                    parameter.DbType = DbType.Double;
                    break;
                case AccountBudgetLYProperty.Period9:
                    parameter.Value = dhoLocal.Period9;
                    parameter.DbType = DbType.Double;
                    break;
                default:
                   // Unlike ColumnNameFromEnum, which returns null, an unmapped property here
                   // raises an exception.
                   throw new InvalidCastException("Unknown property given.");

            }
            // The name is assigned only after the switch has succeeded, and the parameter is then
            // attached to the command and returned to the caller.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gives the base class the column names to match against the key's values, in the same
        /// account-then-department order as PrimaryKeyColumnNames.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            // Only the composite BgtActLKey is recognised; any other key type is logged and then
            // rejected.
            if (key is KeyInfo<BgtActLKey>)
            {
                columnNames = new string[2];

                columnNames[0] = "lAcctId";
                columnNames[1] = "lDeptId";

            }
            else
            {
                Log.Error(LogCategory.Database, "Bad key type given for AccountBudgetLY");
                throw new ArgumentException("Unknown key type", "key");
            }

            return columnNames;
        }

        /// <summary>
        /// Fills the DHO from one data record, advancing currentColumn by one for each column
        /// consumed so the caller knows where the next group's columns begin.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base class reads its own columns first and moves currentColumn past them, so
            // this class's reads start where the base left off.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            AccountBudgetLYDHO newDHO = (AccountBudgetLYDHO)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    // Reads must follow the exact column order of SelectFieldsForGroup for group
                    // 0. If currentColumn arrives as 0, AcctNum comes from column 0, the stamp
                    // from 1 to 4, DeptId from 5, Period1 from 6, and Period9 from 18, leaving
                    // currentColumn at 19.
                    newDHO.AcctNum = GetInt32(record, currentColumn++, 0);
                    newDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    newDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    newDHO.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                    newDHO.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                    newDHO.DeptId = GetInt32(record, currentColumn++, 0);
                    // Periods are read in the select list's text order, 1, 10, 11, 12, 13, then 2
                    // through 9; reordering either list without the other would put amounts into
                    // the wrong properties.
                    newDHO.Period1 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period10 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period11 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period12 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period13 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period2 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period3 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period4 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period5 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period6 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period7 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period8 = GetDouble(record, currentColumn++, 0);
                    newDHO.Period9 = GetDouble(record, currentColumn++, 0);

                    // Set after every property has been assigned, so the freshly loaded object
                    // ends up flagged as unchanged.
                    newDHO.IsUnchanged = true;
                    break;
                default:
                    // Group 0 is the only column group this entity defines.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                           groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Builds the select list for a group by appending this entity's columns after any columns
        /// the base class supplies.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The separator is added only when the base returns text; if the base returns "x", the
            // result begins "x, lAcctId".
            string fields = base.SelectFieldsForGroup(groupNumber);
            if (fields != null && fields.Length > 0)
                fields += ", ";

            switch (groupNumber)
            {
                case 0:
                    // This order defines the column positions FillDHOFromReader relies on; the
                    // verbatim string also carries a line break and indentation into the SQL text.
                    fields += @"lAcctId, dtASDate, tmASTime, sASUserId, sASOrgId, lDeptId, dPeriod1, dPeriod10, dPeriod11, dPeriod12, dPeriod13, 
                        dPeriod2, dPeriod3, dPeriod4, dPeriod5, dPeriod6, dPeriod7, dPeriod8, dPeriod9";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                           groupNumber.ToString(), GetType().Name));
            }
            return fields;
        }

        /// <summary>
        /// Appends the insert column list and its placeholder list in parallel; both builders get a
        /// separator only when the base has already written columns.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Position n in this list pairs with position n in the placeholder list on the next
            // line, so both must be edited together.
            columnNames.Append("lAcctId, lDeptId, dPeriod1, dPeriod2, dPeriod3, dPeriod4, dPeriod5, dPeriod6, dPeriod7, dPeriod8, dPeriod9, dPeriod10, dPeriod11, dPeriod12, dPeriod13, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder name must match a name bound in AddInsertCommandParametersForDHO.
            paramStr.Append("?lAcctId, ?lDeptId, ?dPeriod1, ?dPeriod2, ?dPeriod3, ?dPeriod4, ?dPeriod5, ?dPeriod6, ?dPeriod7, ?dPeriod8, ?dPeriod9, ?dPeriod10, ?dPeriod11, ?dPeriod12, ?dPeriod13, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Binds one value for each placeholder written by GetInsertColumns, after whatever the
        /// base class binds.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            AccountBudgetLYDHO dhoLocal = (AccountBudgetLYDHO)baseDHO;
            // Called before any stamp value is read, so the row is inserted with the stamp values
            // as they stand after PreIncrement.
            dhoLocal.AuditStamp.PreIncrement();
			// The isReusingCmd flag is passed through on every call, so the base AddParameter can
			// handle an already-prepared command.
			AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dhoLocal.AcctNum);
			AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, dhoLocal.DeptId);
			AddParameter(command, isReusingCmd, "?dPeriod1", DbType.Double, dhoLocal.Period1);
			AddParameter(command, isReusingCmd, "?dPeriod2", DbType.Double, dhoLocal.Period2);
			AddParameter(command, isReusingCmd, "?dPeriod3", DbType.Double, dhoLocal.Period3);
			AddParameter(command, isReusingCmd, "?dPeriod4", DbType.Double, dhoLocal.Period4);
			AddParameter(command, isReusingCmd, "?dPeriod5", DbType.Double, dhoLocal.Period5);
			AddParameter(command, isReusingCmd, "?dPeriod6", DbType.Double, dhoLocal.Period6);
			AddParameter(command, isReusingCmd, "?dPeriod7", DbType.Double, dhoLocal.Period7);
			AddParameter(command, isReusingCmd, "?dPeriod8", DbType.Double, dhoLocal.Period8);
			AddParameter(command, isReusingCmd, "?dPeriod9", DbType.Double, dhoLocal.Period9);
			AddParameter(command, isReusingCmd, "?dPeriod10", DbType.Double, dhoLocal.Period10);
			AddParameter(command, isReusingCmd, "?dPeriod11", DbType.Double, dhoLocal.Period11);
			AddParameter(command, isReusingCmd, "?dPeriod12", DbType.Double, dhoLocal.Period12);
			AddParameter(command, isReusingCmd, "?dPeriod13", DbType.Double, dhoLocal.Period13);
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dhoLocal.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dhoLocal.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dhoLocal.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dhoLocal.AuditStamp.OrgId);
        }

        /// <summary>
        /// Binds the SET values for an update; group 0 is the only supported group, and any other
        /// group throws after the base call.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            AccountBudgetLYDHO dhoLocal = (AccountBudgetLYDHO)baseDHO;

            // PreIncrement runs only for group 0 and before the stamp parameters are read, so the
            // SET clause writes the stamp values as they stand afterwards.
            if (groupNumber == 0)
                dhoLocal.AuditStamp.PreIncrement();

            switch (groupNumber)
            {
                case 0:
                    // The key columns are bound here too, because GetUpdateColumnsForGroup also
                    // lists lAcctId and lDeptId in the SET clause.
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, dhoLocal.AcctNum);
			        AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, dhoLocal.DeptId);
			        AddParameter(command, isReusingCmd, "?dPeriod1", DbType.Double, dhoLocal.Period1);
			        AddParameter(command, isReusingCmd, "?dPeriod2", DbType.Double, dhoLocal.Period2);
			        AddParameter(command, isReusingCmd, "?dPeriod3", DbType.Double, dhoLocal.Period3);
			        AddParameter(command, isReusingCmd, "?dPeriod4", DbType.Double, dhoLocal.Period4);
			        AddParameter(command, isReusingCmd, "?dPeriod5", DbType.Double, dhoLocal.Period5);
			        AddParameter(command, isReusingCmd, "?dPeriod6", DbType.Double, dhoLocal.Period6);
			        AddParameter(command, isReusingCmd, "?dPeriod7", DbType.Double, dhoLocal.Period7);
			        AddParameter(command, isReusingCmd, "?dPeriod8", DbType.Double, dhoLocal.Period8);
			        AddParameter(command, isReusingCmd, "?dPeriod9", DbType.Double, dhoLocal.Period9);
			        AddParameter(command, isReusingCmd, "?dPeriod10", DbType.Double, dhoLocal.Period10);
			        AddParameter(command, isReusingCmd, "?dPeriod11", DbType.Double, dhoLocal.Period11);
			        AddParameter(command, isReusingCmd, "?dPeriod12", DbType.Double, dhoLocal.Period12);
			        AddParameter(command, isReusingCmd, "?dPeriod13", DbType.Double, dhoLocal.Period13);
			        AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dhoLocal.AuditStamp.Date);
			        AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dhoLocal.AuditStamp.Time);
			        AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dhoLocal.AuditStamp.UserId);
			        AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dhoLocal.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                           groupNumber.ToString(), GetType().Name));
            }
        }


        /// <summary>
        /// Binds the WHERE placeholders of GetWhereClause, using the Wh prefix so they don't clash
        /// with the same-column SET parameters on the same command.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            AccountBudgetLYDHO dhoLocal = (AccountBudgetLYDHO)baseDHO;
			// The key values come from the DHO's current AcctNum and DeptId, the same values used
			// for the SET clause.
			AddParameter(command, isReusingCmd, "?WhlAcctId", DbType.Int32, dhoLocal.AcctNum);
			AddParameter(command, isReusingCmd, "?WhlDeptId", DbType.Int32, dhoLocal.DeptId);
			// The stamp conditions use AuditStamp.PrevAuditStamp rather than AuditStamp, whose
			// values are the ones written by the SET clause.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dhoLocal.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dhoLocal.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dhoLocal.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dhoLocal.AuditStamp.PrevAuditStamp.OrgId);


        }

        /// <summary>
        /// Builds the SET clause for a group, appending after any assignments the base class
        /// provides and separating them with ", ".
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
            if (updateColumns != null && updateColumns.Length > 0)
                updateColumns += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Every ?name here must have a matching AddParameter call in
                    // AddUpdateCommandParametersForDHO, and the Wh-prefixed names stay reserved
                    // for the WHERE clause.
                    updateColumns += @"lAcctId = ?lAcctId, lDeptId = ?lDeptId, dPeriod1 = ?dPeriod1, dPeriod2 = ?dPeriod2, dPeriod3 = ?dPeriod3, dPeriod4 = ?dPeriod4, dPeriod5 = ?dPeriod5, dPeriod6 = ?dPeriod6, dPeriod7 = ?dPeriod7, dPeriod8 = ?dPeriod8, dPeriod9 = ?dPeriod9, dPeriod10 = ?dPeriod10, dPeriod11 = ?dPeriod11, dPeriod12 = ?dPeriod12, dPeriod13 = ?dPeriod13, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                     break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",
                                            groupNumber.ToString(), GetType().Name));
            }
            return updateColumns;
        }

        /// <summary>
        /// Combines the base class condition with this entity's key and audit stamp condition.
        /// </summary>
        protected override string GetWhereClause()
        {
            string where = base.GetWhereClause();

            // A row matches only with the same key and with each stored stamp column either NULL
            // or equal to the bound PrevAuditStamp value. The date is compared at whole-day
            // granularity and the time at whole-second granularity through TIMESTAMPDIFF, so
            // smaller differences still match.
            string entityWhere =
                @"lAcctId = ?WhlAcctId AND lDeptId = ?WhlDeptId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // With an empty base clause the entity clause is used alone; with a base clause "A"
            // the result is "(A) AND (entity clause)", and the parentheses keep the OR terms from
            // binding across the two parts.
            if (where == null || where.Length == 0)
                where = entityWhere;
            else
                where = String.Format("({0}) AND ({1})", where, entityWhere);

            return where;
        }

        #endregion

        #region Static members

        /// <summary>
        /// Gets DLO singleton instance
        /// </summary>
        public static AccountBudgetLYDLO Instance
        {
            // The instance is created on the first read of this property and the same object is
            // returned on every later read.
            get
            {
                if (s_DLO == null)
                    s_DLO = new AccountBudgetLYDLO();

                return s_DLO;
            }
        }

        /// <summary>
        /// Backing field for Instance; it stays null until the first access.
        /// </summary>
        private static AccountBudgetLYDLO s_DLO;

        #endregion
    }
}
