/*
 * Maps year-to-date payroll totals between PayrollSumDHO objects and the tPyYTD table, one row per
 * employee keyed by lEmpId. The base classes drive the database work and call these overrides for
 * the table name, key, column lists, SQL fragments and parameter values, each time appending to
 * whatever the base produced first. Reads pair SelectFieldsForGroup with FillDHOFromReader, which
 * must walk the same columns in the same order. Inserts and updates pair the column and ?marker
 * text from GetInsertColumns and GetUpdateColumnsForGroup with parameters bound under those marker
 * names. Updates also bind the previous audit stamp into a WHERE clause, so the row only matches
 * if its stored audit columns still hold those values or are NULL.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

using LogCategory = Sage.DALRONO.RALNONO.Framework.Common.LogCategory;
using PropertySortOrder = Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data access layer object for PayrollSum.
    /// </summary>
    public class PayrollSumDLO : SimplyDLO
    {
        /// <summary>The column groups: only AllColumns.</summary>
        private enum Groups
        {
            /// <summary>
            /// The only column group. FillDHOFromReader and SelectFieldsForGroup test the literal 0
            /// instead of this member, so its value has to stay 0 for the group checks to agree.
            /// </summary>
            AllColumns = 0
        }

        /// <summary>
        /// Backing field for Instance; stays null until Instance is first read.
        /// </summary>
        private static PayrollSumDLO s_DLO;

        /// <summary>
        /// This member overrides Entity.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Returning true marks this table as carrying the four audit columns listed in
            // RevisionColumnNames, which every column list and the update WHERE clause below
            // include.
            get { return true; }
        }

        /// <summary>
        /// This member overrides Entity.
        /// </summary>
        public override string TableName
        {
            // Every column name used in this class belongs to this table.
            get { return "tPyYTD"; }
        }

        /// <summary>
        /// This member overrides Entity.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The key is the single int column lEmpId, matching the KeyInfo<int> built in
            // GetKeyFromReader and the only key type LookupKeyColumnNames accepts.
            get { return "lEmpId"; }
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These four names must match the audit columns in the select, insert and update lists
            // and in GetWhereClause.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            // FillDHOFromReader casts the object it fills to PayrollSumDHO, so the object created
            // here must stay of that type.
            return new PayrollSumDHO();
        }

        /// <summary>
        /// Get the unique key from the reader.
        /// </summary>
        /// <param name="reader">DB data reader</param>
        /// <returns>Unique key for current row</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key from column 0, which is lEmpId only while lEmpId is the first selected
            // column; if the base select adds columns ahead of it, this index no longer points at
            // the key.
            int dhoId = PayrollSumDLO.GetInt32(reader, 0);
            return new KeyInfo<int>(dhoId);
        }

        /// <summary>
        /// Get the column name for a XXXProperty enum.
        /// </summary>
        /// <param name="value">Enum to convert to column name.</param>
        /// <returns>Column name.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Any property without a case below leaves this null and null is returned, whereas
            // AppendValueParameter throws for an unknown property.
            string result = null;

            // Expects a PayrollSumProperty value; each case maps it to the tPyYTD column spelled
            // the same way in the select, insert and update lists.
            PayrollSumProperty property = (PayrollSumProperty)value;
            // A property added to PayrollSumProperty needs a case here, in AppendValueParameter,
            // and a matching position in every column list, or lookups for it return null.
            switch (property)
            {
                case PayrollSumProperty.EmpId:
                    result = "lEmpId";
                    break;
                case PayrollSumProperty.EIEarn:
                    result = "dEIEarn";
                    break;
                case PayrollSumProperty.QTipSales:
                    result = "dQTSales";
                    break;
                case PayrollSumProperty.QTipFromSales:
                    result = "dQTFrSales";
                    break;
                case PayrollSumProperty.QTipOther:
                    result = "dQTOther";
                    break;
                case PayrollSumProperty.QTipAlloc:
                    result = "dQTAlloc";
                    break;
                case PayrollSumProperty.QTipFederalTaxTip:
                    result = "dQTFTaxTip";
                    break;
                case PayrollSumProperty.QTipTaxTip:
                    result = "dQTTaxTip";
                    break;
                case PayrollSumProperty.EmpEntDayAYtd:
                    result = "dAcrDayA";
                    break;
                case PayrollSumProperty.EmpEntDayBYtd:
                    result = "dAcrDayB";
                    break;
                case PayrollSumProperty.EmpEntDayCYtd:
                    result = "dAcrDayC";
                    break;
                case PayrollSumProperty.EmpEntDayDYtd:
                    result = "dAcrDayD";
                    break;
                case PayrollSumProperty.EmpEntDayEYtd:
                    result = "dAcrDayE";
                    break;
                case PayrollSumProperty.UserDefinedExpAYtd:
                    result = "dUDExpA";
                    break;
                case PayrollSumProperty.UserDefinedExpBYtd:
                    result = "dUDExpB";
                    break;
                case PayrollSumProperty.UserDefinedExpCYtd:
                    result = "dUDExpC";
                    break;
                case PayrollSumProperty.UserDefinedExpDYtd:
                    result = "dUDExpD";
                    break;
                case PayrollSumProperty.UserDefinedExpEYtd:
                    result = "dUDExpE";
                    break;
                case PayrollSumProperty.ExtraTaxYTD:
                    result = "dExtTax";
                    break;
                case PayrollSumProperty.PensionEarn:
                    result = "dPenEarn";
                    break;
                case PayrollSumProperty.QPipEarn:
                    result = "dQpipEarn";
                    break;
                case PayrollSumProperty.AuditStamp_Date:
                    result = "dtASDate";
                    break;
                case PayrollSumProperty.AuditStamp_Time:
                    result = "tmASTime";
                    break;
                case PayrollSumProperty.AuditStamp_UserId:
                    result = "sASUserId";
                    break;
                case PayrollSumProperty.AuditStamp_OrgId:
                    result = "sASOrgId";
                    break;
            }

            return result;
        }

        /// <summary>
        /// This method overrides SimplyDLO.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // Builds one parameter holding the DHO's current value for the single property named
            // by sortOrder, typed to match the column, and adds it to the command under the
            // caller's name.
            PayrollSumDHO payrollSumDHO = (PayrollSumDHO)dho;

            // The parameter is created before the switch, so for an unknown property the exception
            // is thrown before anything is added to the command.
            IDbDataParameter param = command.CreateParameter();
            PayrollSumProperty property = (PayrollSumProperty)sortOrder.Property;
            // Every numeric total binds as Double and lEmpId as Int32, the same types
            // FillDHOFromReader reads and the insert and update paths bind.
            switch (property)
            {
                case PayrollSumProperty.EmpId:
                    param.Value = payrollSumDHO.EmpId;
                    param.DbType = DbType.Int32;
                    break;
                case PayrollSumProperty.EIEarn:
                    param.Value = payrollSumDHO.EIEarn;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QTipSales:
                    param.Value = payrollSumDHO.QTipSales;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QTipFromSales:
                    param.Value = payrollSumDHO.QTipFromSales;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QTipOther:
                    param.Value = payrollSumDHO.QTipOther;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QTipAlloc:
                    param.Value = payrollSumDHO.QTipAlloc;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QTipFederalTaxTip:
                    param.Value = payrollSumDHO.QTipFederalTaxTip;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QTipTaxTip:
                    param.Value = payrollSumDHO.QTipTaxTip;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.EmpEntDayAYtd:
                    param.Value = payrollSumDHO.EmpEntDayAYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.EmpEntDayBYtd:
                    param.Value = payrollSumDHO.EmpEntDayBYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.EmpEntDayCYtd:
                    param.Value = payrollSumDHO.EmpEntDayCYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.EmpEntDayDYtd:
                    param.Value = payrollSumDHO.EmpEntDayDYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.EmpEntDayEYtd:
                    param.Value = payrollSumDHO.EmpEntDayEYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.UserDefinedExpAYtd:
                    param.Value = payrollSumDHO.UserDefinedExpAYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.UserDefinedExpBYtd:
                    param.Value = payrollSumDHO.UserDefinedExpBYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.UserDefinedExpCYtd:
                    param.Value = payrollSumDHO.UserDefinedExpCYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.UserDefinedExpDYtd:
                    param.Value = payrollSumDHO.UserDefinedExpDYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.UserDefinedExpEYtd:
                    param.Value = payrollSumDHO.UserDefinedExpEYtd;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.ExtraTaxYTD:
                    param.Value = payrollSumDHO.ExtraTaxYTD;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.PensionEarn:
                    param.Value = payrollSumDHO.PensionEarn;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.QPipEarn:
                    param.Value = payrollSumDHO.QPipEarn;
                    param.DbType = DbType.Double;
                    break;
                case PayrollSumProperty.AuditStamp_Date:
                    // The audit date and time both bind as DateTime; FillDHOFromReader fills them
                    // from nullable reads.
                    param.Value = payrollSumDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case PayrollSumProperty.AuditStamp_Time:
                    param.Value = payrollSumDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case PayrollSumProperty.AuditStamp_UserId:
                    param.Value = payrollSumDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size is set to the current string length; a null UserId would throw a
                    // NullReferenceException here before the parameter is added.
                    param.Size = payrollSumDHO.AuditStamp.UserId.Length;
                    break;
                case PayrollSumProperty.AuditStamp_OrgId:
                    param.Value = payrollSumDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    // Same sizing as UserId, so a null OrgId throws at this point too.
                    param.Size = payrollSumDHO.AuditStamp.OrgId.Length;
                    break;
                default:
                    // A property with no case ends here, so the command never receives a parameter
                    // of unknown type.
                    throw new InvalidCastException("Unknown property given.");
            }
            // Name and add are done once after the switch, so each case only has to set value,
            // type and, for strings, size.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);

            return param;
        }

        /// <summary>
        /// This member overrides SimplyDLO.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] colNames = null;

            // Only an int key is accepted, the same type GetKeyFromReader produces; it maps to the
            // single column lEmpId.
            if (key is KeyInfo<int>)
            {
                colNames = new string[] { "lEmpId" };
            }
            else
            {
                // Logs before throwing so the bad key type is recorded even if the caller swallows
                // the exception.
                Log.Error(LogCategory.Application, "Bad key type given for PayrollSum");
                throw new ArgumentException("Unknown key type", "key");
            }

            return colNames;
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        /// <param name="groupNumber">Group to operate on</param>
        /// <param name="record">Data Access record to pull data from.</param>
        /// <param name="baseDHO">Base Datahandling object to populate data into.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base reads its own columns first and advances currentColumn past them; this
            // method continues from that index, the same way SelectFieldsForGroup appends after
            // the base list.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            PayrollSumDHO payrollSumDHO = (PayrollSumDHO)baseDHO;

            // Only group 0 is known; any other group number throws, as in SelectFieldsForGroup.
            switch (groupNumber)
            {
                case 0:
                    // Each read post-increments currentColumn, so the order must mirror the select
                    // list exactly: with no base columns, lEmpId is read at 0, dEIEarn at 1 and
                    // sASOrgId at 24, leaving currentColumn at 25.
                    payrollSumDHO.EmpId = GetInt32(record, currentColumn++);
                    payrollSumDHO.EIEarn = GetDouble(record, currentColumn++);
                    payrollSumDHO.QTipSales = GetDouble(record, currentColumn++);
                    payrollSumDHO.QTipFromSales = GetDouble(record, currentColumn++);
                    payrollSumDHO.QTipOther = GetDouble(record, currentColumn++);
                    payrollSumDHO.QTipAlloc = GetDouble(record, currentColumn++);
                    payrollSumDHO.QTipFederalTaxTip = GetDouble(record, currentColumn++);
                    payrollSumDHO.QTipTaxTip = GetDouble(record, currentColumn++);
                    payrollSumDHO.EmpEntDayAYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.EmpEntDayBYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.EmpEntDayCYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.EmpEntDayDYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.EmpEntDayEYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.UserDefinedExpAYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.UserDefinedExpBYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.UserDefinedExpCYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.UserDefinedExpDYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.UserDefinedExpEYtd = GetDouble(record, currentColumn++);
                    payrollSumDHO.ExtraTaxYTD = GetDouble(record, currentColumn++);
                    payrollSumDHO.PensionEarn = GetDouble(record, currentColumn++);
                    payrollSumDHO.QPipEarn = GetDouble(record, currentColumn++);

                    // The audit date and time are read as nullable values; GetWhereClause also
                    // lets each audit column match when it is NULL.
                    payrollSumDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    payrollSumDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    payrollSumDHO.AuditStamp.UserId = GetString(record, currentColumn++);
                    payrollSumDHO.AuditStamp.OrgId = GetString(record, currentColumn++);

                    // Set after every assignment above, so the freshly loaded DHO counts as
                    // unchanged rather than edited by the loading itself.
                    payrollSumDHO.IsUnchanged = true;
                    break;
                default:
                    // The message names the group number and the runtime class name, e.g. "Group 1
                    // is not supported by PayrollSumDLO."
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

        }

        /// <summary>
        /// Gets the column names for a select statement based on the given group.
        /// </summary>
        /// <param name="groupNumber">Number of the group of columns to select</param>
        /// <returns>Comma separated list of column names.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // The base may return null or empty; the comma is added only when it returned columns,
            // and appending to null with += yields just the local list.
            string result = base.SelectFieldsForGroup(groupNumber);
            if (result != null && result.Length > 0)
            {
                result += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // The verbatim string spans lines; the line breaks and indentation are only
                    // whitespace inside the select list. These 25 columns must stay in the order
                    // FillDHOFromReader reads them.
                    result += @"lEmpId, dEIEarn, dQTSales, dQTFrSales, dQTOther, dQTAlloc, dQTFTaxTip, dQTTaxTip, dAcrDayA, dAcrDayB, dAcrDayC, 
                        dAcrDayD, dAcrDayE, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, dExtTax, dPenEarn, dQpipEarn, dtASDate, 
                        tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return result;
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        /// <param name="columnNames">Column names used in the update</param>
        /// <param name="paramStr">Parameter marker used in the update</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // Same pattern as SelectFieldsForGroup: the base writes first, and both builders get a
            // separator only if it wrote columns.
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Insert columns pair with the markers appended to paramStr by position, so both lists
            // must keep the same 25 entries in the same order.
            columnNames.Append(
@"lEmpId, dEIEarn, dQTSales, dQTFrSales, dQTOther, dQTAlloc, dQTFTaxTip, dQTTaxTip, dAcrDayA, dAcrDayB, dAcrDayC, dAcrDayD, dAcrDayE, dUDExpA, dUDExpB, dUDExpC, dUDExpD, dUDExpE, dExtTax, dPenEarn, dQpipEarn, dtASDate, tmASTime, sASUserId, sASOrgId");

            // Each ?marker must equal a parameter name bound in AddInsertCommandParametersForDHO,
            // or the insert runs with that value missing.
            paramStr.Append(
@"?lEmpId, ?dEIEarn, ?dQTSales, ?dQTFrSales, ?dQTOther, ?dQTAlloc, ?dQTFTaxTip, ?dQTTaxTip, ?dAcrDayA, ?dAcrDayB, ?dAcrDayC, ?dAcrDayD, ?dAcrDayE, ?dUDExpA, ?dUDExpB, ?dUDExpC, ?dUDExpD, ?dUDExpE, ?dExtTax, ?dPenEarn, ?dQpipEarn, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        /// <param name="baseDHO">Base DHO to get data from.</param>
        /// <param name="command">Data Access command object to populate</param>
        /// <param name="dbOperation">Database operation info</param>
        /// <param name="isReusingCmd">Indicates if the command is being reused
        /// during batch update.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its own parameters first; this method then adds one parameter per
            // marker appended in GetInsertColumns.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            PayrollSumDHO payrollSumDHO = (PayrollSumDHO)baseDHO;
            // PreIncrement runs before the audit fields are read below, so the inserted audit
            // columns take the stamp as PreIncrement leaves it.
            payrollSumDHO.AuditStamp.PreIncrement();
            // isReusingCmd is passed to every call so the helper can handle a command reused
            // during a batch; the names match the markers in GetInsertColumns.
            EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, payrollSumDHO.EmpId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dEIEarn", DbType.Double, payrollSumDHO.EIEarn);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQTSales", DbType.Double, payrollSumDHO.QTipSales);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQTFrSales", DbType.Double, payrollSumDHO.QTipFromSales);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQTOther", DbType.Double, payrollSumDHO.QTipOther);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQTAlloc", DbType.Double, payrollSumDHO.QTipAlloc);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQTFTaxTip", DbType.Double, payrollSumDHO.QTipFederalTaxTip);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQTTaxTip", DbType.Double, payrollSumDHO.QTipTaxTip);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayA", DbType.Double, payrollSumDHO.EmpEntDayAYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayB", DbType.Double, payrollSumDHO.EmpEntDayBYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayC", DbType.Double, payrollSumDHO.EmpEntDayCYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayD", DbType.Double, payrollSumDHO.EmpEntDayDYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayE", DbType.Double, payrollSumDHO.EmpEntDayEYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpA", DbType.Double, payrollSumDHO.UserDefinedExpAYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpB", DbType.Double, payrollSumDHO.UserDefinedExpBYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpC", DbType.Double, payrollSumDHO.UserDefinedExpCYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpD", DbType.Double, payrollSumDHO.UserDefinedExpDYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpE", DbType.Double, payrollSumDHO.UserDefinedExpEYtd);
            EntityDLO.AddParameter(command, isReusingCmd, "?dExtTax", DbType.Double, payrollSumDHO.ExtraTaxYTD);
            EntityDLO.AddParameter(command, isReusingCmd, "?dPenEarn", DbType.Double, payrollSumDHO.PensionEarn);
            EntityDLO.AddParameter(command, isReusingCmd, "?dQpipEarn", DbType.Double, payrollSumDHO.QPipEarn);
            // The four audit parameters carry the current AuditStamp values, not PrevAuditStamp,
            // which only the update WHERE clause uses.
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, payrollSumDHO.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, payrollSumDHO.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, payrollSumDHO.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, payrollSumDHO.AuditStamp.OrgId);
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        /// <param name="baseDHO">Base DHO to get data from.</param>
        /// <param name="command">Data Access command object to populate</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its parameters first; the group number is checked twice below, first
            // for the audit stamp and then for the parameter set.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            PayrollSumDHO payrollSumDHO = (PayrollSumDHO)baseDHO;

            // Audit for any column change.
            if (groupNumber == (int)Groups.AllColumns)
            {
                // PreIncrement runs before the audit values are bound below, so the SET clause
                // writes the stamp as PreIncrement leaves it.
                payrollSumDHO.AuditStamp.PreIncrement();
            }

            // Binds one parameter per ?marker in GetUpdateColumnsForGroup for the same group; any
            // other group throws here as it does there.
            switch (groupNumber)
            {
                case (int)Groups.AllColumns:
                    // lEmpId is bound as a SET value too, under ?lEmpId, separate from the
                    // ?WhlEmpId key parameter used by the WHERE clause.
                    EntityDLO.AddParameter(command, isReusingCmd, "?lEmpId", DbType.Int32, payrollSumDHO.EmpId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dEIEarn", DbType.Double, payrollSumDHO.EIEarn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQTSales", DbType.Double, payrollSumDHO.QTipSales);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQTFrSales", DbType.Double, payrollSumDHO.QTipFromSales);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQTOther", DbType.Double, payrollSumDHO.QTipOther);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQTAlloc", DbType.Double, payrollSumDHO.QTipAlloc);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQTFTaxTip", DbType.Double, payrollSumDHO.QTipFederalTaxTip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQTTaxTip", DbType.Double, payrollSumDHO.QTipTaxTip);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayA", DbType.Double, payrollSumDHO.EmpEntDayAYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayB", DbType.Double, payrollSumDHO.EmpEntDayBYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayC", DbType.Double, payrollSumDHO.EmpEntDayCYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayD", DbType.Double, payrollSumDHO.EmpEntDayDYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dAcrDayE", DbType.Double, payrollSumDHO.EmpEntDayEYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpA", DbType.Double, payrollSumDHO.UserDefinedExpAYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpB", DbType.Double, payrollSumDHO.UserDefinedExpBYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpC", DbType.Double, payrollSumDHO.UserDefinedExpCYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpD", DbType.Double, payrollSumDHO.UserDefinedExpDYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dUDExpE", DbType.Double, payrollSumDHO.UserDefinedExpEYtd);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dExtTax", DbType.Double, payrollSumDHO.ExtraTaxYTD);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dPenEarn", DbType.Double, payrollSumDHO.PensionEarn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dQpipEarn", DbType.Double, payrollSumDHO.QPipEarn);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, payrollSumDHO.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, payrollSumDHO.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, payrollSumDHO.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, payrollSumDHO.AuditStamp.OrgId);
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// This member overrides EntityDLO.
        /// </summary>
        /// <param name="command">Data Access command object to populate</param>
        /// <param name="baseDHO">Base DHO to get data from.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base adds its WHERE parameters first, matching GetWhereClause, which puts the
            // base condition ahead of this class's.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            PayrollSumDHO payrollSumDHO = (PayrollSumDHO)baseDHO;

            // The Wh prefix keeps WHERE parameters apart from the SET parameters of the same
            // columns, so ?lEmpId and ?WhlEmpId can both exist on one command.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlEmpId", DbType.Int32, payrollSumDHO.EmpId);
            // The WHERE values come from PrevAuditStamp rather than the AuditStamp values bound to
            // the SET clause, so the update only matches a row still holding that earlier stamp.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, payrollSumDHO.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, payrollSumDHO.AuditStamp.PrevAuditStamp.Time);
            // The user and org ids bind as plain strings here, with no Size set as
            // AppendValueParameter does.
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, payrollSumDHO.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, payrollSumDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// This member overrides EntityDLO
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Same separator rule as SelectFieldsForGroup: ", " only after a non-empty base
            // result.
            string result = base.GetUpdateColumnsForGroup(groupNumber);
            if (result != null && result.Length > 0)
            {
                result += ", ";
            }
            switch (groupNumber)
            {
                case (int)Groups.AllColumns:
                    // Each "column = ?marker" pair must have a parameter of that name bound in
                    // AddUpdateCommandParametersForDHO for the same group.
                    result += @"lEmpId = ?lEmpId, dEIEarn = ?dEIEarn, dQTSales = ?dQTSales, dQTFrSales = ?dQTFrSales, dQTOther = ?dQTOther, dQTAlloc = ?dQTAlloc, dQTFTaxTip = ?dQTFTaxTip, dQTTaxTip = ?dQTTaxTip, dAcrDayA = ?dAcrDayA, dAcrDayB = ?dAcrDayB, dAcrDayC = ?dAcrDayC, dAcrDayD = ?dAcrDayD, dAcrDayE = ?dAcrDayE, dUDExpA = ?dUDExpA, dUDExpB = ?dUDExpB, dUDExpC = ?dUDExpC, dUDExpD = ?dUDExpD, dUDExpE = ?dUDExpE, dExtTax = ?dExtTax, dPenEarn = ?dPenEarn, dQpipEarn = ?dQpipEarn, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    // Any group other than AllColumns throws, matching the parameter side.
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return result;
        }

        /// <summary>
        /// This member overrides EntityDLO.  The caller should
        /// add a space for the start of the where
        /// clause if the result is non-empty.
        /// </summary>
        protected override string GetWhereClause()
        {
            // The base condition, if any, is combined with this class's key and audit checks
            // below.
            string result = base.GetWhereClause();

            // Matches the key, then each audit column either NULL or equal to the previous stamp.
            // TIMESTAMPDIFF with DAY compares whole days and with SECOND compares to the second,
            // so finer differences are ignored: a stored date of 10:00 and a previous date of
            // 15:00 on the same day differ by 0 days and still match. If any audit check fails the
            // update matches no row.
            string localResult = @"lEmpId = ?WhlEmpId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base condition the local clause is used alone, without extra parentheses.
            if (result == null || result.Length == 0)
            {
                result = localResult;
            }
            else
            {
                // Both sides are parenthesized so operators inside either keep their meaning: a
                // base condition "a = 1" gives "(a = 1) AND (lEmpId = ?WhlEmpId AND ...)".
                result = String.Format("({0}) AND ({1})", result, localResult);
            }

            return result;
        }

        /// <summary>
        /// Singleton instance accessor.
        /// </summary>
        public static PayrollSumDLO Instance
        {
            get
            {
                // Created on first read and then shared; the constructor is protected, so outside
                // subclasses this accessor is the way to get an instance.
                if (s_DLO == null)
                {
                    s_DLO = new PayrollSumDLO();
                }

                return s_DLO;
            }
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="PayrollSumDLO"/> class.
        /// </summary>
        protected PayrollSumDLO()
            : base()
        {
        }
    }
}
