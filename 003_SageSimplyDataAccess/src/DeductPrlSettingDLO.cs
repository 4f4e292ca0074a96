/*
 * Maps deduction payroll setting rows to and from DeductPrlSettingDHO objects, one row per pair of
 * company id and id, in the table that TableName returns. For reads, SelectFieldsForGroup lists
 * the columns and FillDHOFromReader consumes them by position in that same order, while
 * GetKeyFromReader builds a hashable key from a record's first two columns. For inserts,
 * GetInsertColumns lists the columns and placeholders, and AddInsertCommandParametersForDHO
 * supplies parameters with matching names. For updates, GetUpdateColumnsForGroup and
 * AddUpdateCommandParametersForDHO pair up the same way, and GetWhereClause with
 * AddUpdateWhereParametersForDHO matches the row by its key and by the audit stamp held before the
 * change. Only group 0 is supported, each list and parameter builder calls its base method first,
 * and one shared instance is reached through Instance.
 */
namespace Sage.Simply.DataAccess
{
    #region References

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text;
    using System.Data;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataTypes.PropertyEnums;

    #endregion

    /// <summary>
    /// This class is the DataLayerObject for the DeductPrlSetting class.
    /// </summary>
    public class DeductPrlSettingDLO : SimplyDLO
    {
        #region Private fields

        /// <summary>
        /// Holds the single shared instance. It stays null until the Instance getter runs for the
        /// first time.
        /// </summary>
        private static DeductPrlSettingDLO s_DLO;

        #endregion

        #region DataLayerObject implementation

        /// <summary>
        /// Constructor for the DeductPrlSettingDLO is intentionally disabled.
        /// </summary>
        protected DeductPrlSettingDLO()
            : base()
        {
        }

        /// <summary>
        /// Whether this DLO supports AuditStamps.
        /// </summary>
        public override bool HasAuditStamp
        {
            // Rows of this table carry the four audit stamp columns listed in RevisionColumnNames.
            // The update where clause compares those columns against the stamp the holder was
            // loaded with.
            get { return true; }
        }

        /// <summary>
        /// Gets the name of the table for this DLO.
        /// </summary>
        public override string TableName
        {
            get { return "tCompPy6"; }
        }

        /// <summary>
        /// Gets the primary key column names for the DB mapping.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // These are the same two columns, in the same order, that LookupKeyColumnNames returns
            // and that GetKeyFromReader reads from ordinals 0 and 1.
            get { return "lCompId, lId"; }
        }

        /// <summary>
        /// Gets the revision column names for the DB mapping.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These are the same four columns that FillDHOFromReader reads into AuditStamp and
            // that GetWhereClause compares against the previous stamp.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Creates an DeductPrlSetting DataHolderObject.
        /// </summary>
        /// <returns>A new DeductPrlSettingDHO.</returns>
        public override EntityDHO CreateDHO()
        {
            // Every method below that takes an EntityDHO casts it to DeductPrlSettingDHO, so any
            // holder passed to them must be of this type.
            return new DeductPrlSettingDHO();
        }

        /// <summary>
        /// Extracts the keyvalues into a KeyInfo wrapper that is hashable.
        /// </summary>
        /// <param name="reader">The reader to read from.</param>
        /// <returns>The key wrapper in the form of a KeyInfo wrapper.</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Ordinal 0 is taken as the company id and ordinal 1 as the row id, so the record must
            // present lCompId and lId as its first two columns. 0 is passed as the third argument
            // of both reads.
            int compId = GetInt32(reader, 0, 0);
            int  id = GetInt32(reader, 1, 0);
            
            // LookupKeyColumnNames accepts only this wrapper type and rejects any other key with
            // an exception.
            return new KeyInfo<CompPy6Key>(new CompPy6Key(compId, id));
        }

        /// <summary>
        /// This method will translate from the PropertyEnums to the DB column name.
        /// </summary>
        /// <param name="value">The column property to map.</param>
        /// <returns>The string format of the column.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Starts as null, so a value with no case below comes back as null.
            // AppendValueParameter, by contrast, throws for a property it does not list.
            string returnVal = null;
            // The caller must pass a DeductPrlSettingProperty value. Each case returns the column
            // name used in the select, insert and update lists.
            DeductPrlSettingProperty prop = (DeductPrlSettingProperty)value;
            switch (prop)
            {
                case DeductPrlSettingProperty.AfterTax:
                    returnVal = "bAfterTax";
                    break;
                case DeductPrlSettingProperty.AuditStamp_Date:
                    returnVal = "dtASDate";
                    break;
                case DeductPrlSettingProperty.AuditStamp_Time:
                    returnVal = "tmASTime";
                    break;
                case DeductPrlSettingProperty.AuditStamp_UserId:
                    returnVal = "sASUserId";
                    break;
                case DeductPrlSettingProperty.AuditStamp_OrgId:
                    returnVal = "sASOrgId";
                    break;
                case DeductPrlSettingProperty.BalFwdAmount:
                    returnVal = "dBalFwd";
                    break;
                case DeductPrlSettingProperty.BalFwdDate:
                    returnVal = "dtBalFwd";
                    break;
                case DeductPrlSettingProperty.BalFwdIsUsed:
                    returnVal = "bBalFwd";
                    break;
                case DeductPrlSettingProperty.DeductByAmt:
                    returnVal = "bByAmt";
                    break;
                case DeductPrlSettingProperty.CompId:
                    returnVal = "lCompId";
                    break;
                // CppQAd maps to bCppQ, the column that AppendValueParameter fills from
                // AfterCppQpp and that FillDHOFromReader reads back into AfterCppQpp.
                case DeductPrlSettingProperty.CppQAd:
                    returnVal = "bCppQ";
                    break;
                case DeductPrlSettingProperty.Eht:
                    returnVal = "bEht";
                    break;
                case DeductPrlSettingProperty.Ei:
                    returnVal = "bEi";
                    break;
                case DeductPrlSettingProperty.ID:
                    returnVal = "lId";
                    break;
                case DeductPrlSettingProperty.Name:
                    returnVal = "sName";
                    break;
                case DeductPrlSettingProperty.NameF:
                    returnVal = "sNameF";
                    break;
                case DeductPrlSettingProperty.PayAuthId:
                    returnVal = "lPayAuthId";
                    break;
                // Qsch maps to bQhsf, the column that AppendValueParameter fills from AfterQhsf
                // and that FillDHOFromReader reads back into AfterQhsf.
                case DeductPrlSettingProperty.Qsch:
                    returnVal = "bQhsf";
                    break;
                case DeductPrlSettingProperty.Qpip:
                    returnVal = "bQpip";
                    break;
                case DeductPrlSettingProperty.IsSystemGenerated:
                    returnVal = "bSystem";
                    break;
                case DeductPrlSettingProperty.Tax:
                    returnVal = "bTax";
                    break;
                case DeductPrlSettingProperty.TaxQAd:
                    returnVal = "bTaxQ";
                    break;
                case DeductPrlSettingProperty.Vac:
                    returnVal = "bVac";
                    break;
            }
            return returnVal;               
        }

        /// <summary>
        /// Appends a value to a command parameter.
        /// </summary>
        /// <param name="command">The command to add the parameter to.</param>
        /// <param name="parameterName">The name the parameter will have in the command.</param>
        /// <param name="sortOrder">The property sort order to specify what value to add.</param>
        /// <param name="dho">The entity dho to extract the value from.</param>
        /// <returns>The newly created command parameter.</returns>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The holder must be a DeductPrlSettingDHO. Any other EntityDHO throws
            // InvalidCastException before a parameter is created.
            DeductPrlSettingDHO fullDHO = (DeductPrlSettingDHO)dho;
            // The command creates the parameter, so it has the command's own parameter type. It is
            // added to the command only after the switch has set its value and DbType.
            IDbDataParameter param = command.CreateParameter();
            // sortOrder.Property picks which single field of the holder becomes the value. The
            // same case also fixes the DbType.
            switch ((DeductPrlSettingProperty)sortOrder.Property)
            {
                // Flags are sent as DbType.Byte, matching the b-prefixed columns that
                // FillDHOFromReader reads back with GetBooleanByte.
                case DeductPrlSettingProperty.AfterTax:
                    param.Value = fullDHO.AfterTax;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.AuditStamp_Date:
                    param.Value = fullDHO.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;
                case DeductPrlSettingProperty.AuditStamp_Time:
                    param.Value = fullDHO.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;
                case DeductPrlSettingProperty.AuditStamp_UserId:
                    param.Value = fullDHO.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    // Size is taken from the current string length, so UserId must not be null at
                    // this point. An empty string gives a Size of 0.
                    param.Size = fullDHO.AuditStamp.UserId.Length;
                    break;
                case DeductPrlSettingProperty.AuditStamp_OrgId:
                    param.Value = fullDHO.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = fullDHO.AuditStamp.OrgId.Length;
                    break;
                case DeductPrlSettingProperty.BalFwdAmount:
                    param.Value = fullDHO.BalFwdAmount;
                    param.DbType = DbType.Double;
                    break;
                case DeductPrlSettingProperty.BalFwdDate:
                    param.Value = fullDHO.BalFwdDate;
                    param.DbType = DbType.DateTime;
                    break;
                case DeductPrlSettingProperty.BalFwdIsUsed:
                    param.Value = fullDHO.BalFwdIsUsed;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.DeductByAmt:
                    param.Value = fullDHO.DeductByAmt;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.CompId:
                    param.Value = fullDHO.CompId;
                    param.DbType = DbType.Int32;
                    break;
                case DeductPrlSettingProperty.CppQAd:
                    param.Value = fullDHO.AfterCppQpp;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.Eht:
                    param.Value = fullDHO.AfterEht;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.Ei:
                    param.Value = fullDHO.AfterEI;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.ID:
                    param.Value = fullDHO.ID;
                    param.DbType = DbType.Int32;
                    break;
                case DeductPrlSettingProperty.Name:
                    param.Value = fullDHO.Name;
                    param.DbType = DbType.String;
                    // Size follows the name's length, so a four-character name gives Size 4. Name
                    // must not be null here, because Length is read directly.
                    param.Size = fullDHO.Name.Length;
                    break;
                case DeductPrlSettingProperty.NameF:
                    param.Value = fullDHO.NameF;
                    param.DbType = DbType.String;
                    param.Size = fullDHO.NameF.Length;
                    break;
                case DeductPrlSettingProperty.PayAuthId:
                    param.Value = fullDHO.PayAuthId;
                    param.DbType = DbType.Int32;
                    break;
                case DeductPrlSettingProperty.Qsch:
                    param.Value = fullDHO.AfterQhsf;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.Qpip:
                    param.Value = fullDHO.Qpip;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.IsSystemGenerated:
                    param.Value = fullDHO.IsSystemGenerated;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.Tax:
                    param.Value = fullDHO.Tax;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.TaxQAd:
                    param.Value = fullDHO.AfterTaxQ;
                    param.DbType = DbType.Byte;
                    break;
                case DeductPrlSettingProperty.Vac:
                    param.Value = fullDHO.AfterVac;
                    param.DbType = DbType.Byte;
                    break;
                // An unlisted property throws here, so no half-built parameter is ever added to
                // the command.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set and the parameter is attached only after the switch. The returned
            // parameter is therefore already part of command.Parameters.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Builds out the list of key column names with the received keyinfo.
        /// </summary>
        /// <param name="key">The keyinfo object to look into.</param>
        /// <returns>The where clause.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] keyColumnNames = null;
            // Only KeyInfo<CompPy6Key>, the type GetKeyFromReader produces, is accepted. The two
            // names come back in primary key order.
            if (key is KeyInfo<CompPy6Key>)
            {
                // If our info has a CompPy6Key, grab the column names.
                keyColumnNames = new String[] { "lCompId", "lId" };
            }
            else
            {
                // The problem is logged before the exception is thrown, so a wrong key type is
                // both recorded and raised to the caller.
                Log.Error(LogCategory.BusinessRule, "Bad key type given for DeductPrlSetting");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyColumnNames;
        }

        /// <summary>
        /// Fills the dho from the reader starting at the nominated column.
        /// </summary>
        /// <param name="groupNumber">The sql group number to see which mapping to use to extract from.</param>
        /// <param name="record">The reader to extract from.</param>
        /// <param name="baseDHO">The dho to set the fields on.</param>
        /// <param name="currentColumn">The column to start on.</param>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, 
          EntityDHO baseDHO, ref int currentColumn)
        {
            // The base fill runs before the reads below, and those reads start at whatever
            // currentColumn the base call leaves. This matches SelectFieldsForGroup, which places
            // the base columns ahead of this class's list.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            // The holder must be a DeductPrlSettingDHO, or the cast throws before any column is
            // read.
            DeductPrlSettingDHO fullDHO = (DeductPrlSettingDHO)baseDHO;
            switch (groupNumber)
            {
                // Each read takes the next column and then increments currentColumn, so these 25
                // reads must follow the group 0 list in SelectFieldsForGroup exactly. Starting at
                // column 0, they consume columns 0 through 24 and leave currentColumn at 25 for
                // the caller.
                case 0:
                    /**************************************************
                     * GENDLO.SpecificFillDHOFromReader.File.GroupZero
                     **************************************************/
                    fullDHO.AfterTax = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    // The audit stamp date and time come from separate columns, and both are read
                    // as nullable values.
                    fullDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    fullDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    fullDHO.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    fullDHO.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    fullDHO.BalFwdAmount = GetDouble(record, currentColumn++, 0);
                    fullDHO.BalFwdDate = GetNullableDateTime(record, currentColumn++);
                    // Convert.ToBoolean(0) evaluates to false. It is the third argument to every
                    // GetBooleanByte read in this group.
                    fullDHO.BalFwdIsUsed = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.DeductByAmt = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.CompId = GetInt32(record, currentColumn++, 0);
                    fullDHO.AfterCppQpp = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.AfterEht = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.AfterEI = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.ID = GetInt32(record, currentColumn++, 0);
                    // LinkedAcctNumAsID and LinkedAcctDeptID come from lLnkAcAcc and lLnkAcDpt,
                    // the two columns between lId and sName in the select list.
                    fullDHO.LinkedAcctNumAsID = GetInt32(record, currentColumn++, 0);
                    fullDHO.LinkedAcctDeptID = GetInt32(record, currentColumn++, 0);
                    fullDHO.Name = GetString(record, currentColumn++, string.Empty);
                    fullDHO.NameF = GetString(record, currentColumn++, string.Empty);
                    fullDHO.PayAuthId = GetInt32(record, currentColumn++, 0);
                    fullDHO.AfterQhsf = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.Qpip = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.IsSystemGenerated = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.Tax = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.AfterTaxQ = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    fullDHO.AfterVac = GetBooleanByte(record, currentColumn++, Convert.ToBoolean(0));
                    /*********************************************************
                     * GENDLO.SpecificFillDHOFromReader.File.GroupZero End
                     *********************************************************/
                    
                    if (fullDHO != null)
                    {
                        // IsUnchanged is set only after all 25 columns have been read. A read that
                        // throws partway through leaves the flag as it was.
                        fullDHO.IsUnchanged = true;
                    }
                    break;
                default:
                    // Any group other than 0 throws. For groupNumber 2 on this class, the message
                    // reads "Group 2 is not supported by DeductPrlSettingDLO."
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.", 
                        groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Creates the sql that will go into pulling out the columns for the sql statement.
        /// </summary>
        /// <param name="groupNumber">The sql group number to see which columns to select.</param>
        /// <returns>The fields to pull back with the named parameters in order.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {  
            // The base columns come first in the select list, which is why FillDHOFromReader runs
            // the base fill before its own reads.
            string returnValue = base.SelectFieldsForGroup(groupNumber);

            // A separator is added only when the base returned text. For a base result of "a, b",
            // the list becomes "a, b, bAfterTax, ...". A null base result followed by += gives
            // this class's list alone.
            if (returnValue != null &&
                returnValue.Length > 0)
            {
                returnValue += ", " ;
            }

            switch (groupNumber)
            {
                // These 25 columns are in the order FillDHOFromReader consumes them, so adding,
                // removing or moving a column here needs the same change there. The line breaks
                // inside the verbatim string reach the SQL only as whitespace.
                case 0:
                    /**************************************************
                     * GENDLO.SpecificSelect.File.GroupZero
                     **************************************************/
                    returnValue += @"bAfterTax, dtASDate, tmASTime, sASUserId, sASOrgId, dBalFwd, dtBalFwd, bBalFwd, bByAmt, lCompId, bCppQ, 
                        bEht, bEi, lId, lLnkAcAcc, lLnkAcDpt, sName, sNameF, lPayAuthId, bQhsf, bQpip, bSystem, 
                        bTax, bTaxQ, bVac";
                    /*********************************************************
                     * GENDLO.SpecificSelect.File.GroupZero End
                     *********************************************************/
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                          groupNumber.ToString(), this.GetType().Name));
            }
            return returnValue;
        }

        /// <summary>
        /// This method will take the parent dho and add to
        /// its parameter blocks.
        /// </summary>
        /// <param name="dho">The DHO to get the properties from.</param>
        /// <param name="command">The DB command to add the parameters to.</param>
        /// <param name="dbType">The DB Operation context.</param>
        /// <param name="isReusingCmd">An indicator if the command is being reused.</param>
        protected override void AddInsertCommandParametersForDHO(EntityDHO dho, IDbCommand command, 
            DbOperationContext dbType, bool isReusingCmd)
        {
            // The base parameters are added first, and this class's 25 parameters follow them on
            // the same command.
            base.AddInsertCommandParametersForDHO(dho, command, dbType, isReusingCmd);

            DeductPrlSettingDHO fullDHO = (DeductPrlSettingDHO)dho;

            /*********************************************************
             * GenDLO.InsertParameterSet.File Begin
             *********************************************************/

            fullDHO.AuditStamp.PreIncrement();

            // By this point PreIncrement has run on the audit stamp, so the four stamp parameters
            // at the end carry the values that call left. Each name here must match a placeholder
            // in GetInsertColumns.
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, fullDHO.CompId);
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, fullDHO.ID);
            AddParameter(command, isReusingCmd, "?bSystem", DbType.Byte, fullDHO.IsSystemGenerated);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, fullDHO.Name);
            AddParameter(command, isReusingCmd, "?bTax", DbType.Byte, fullDHO.Tax);
            AddParameter(command, isReusingCmd, "?bAfterTax", DbType.Byte, fullDHO.AfterTax);
            AddParameter(command, isReusingCmd, "?bTaxQ", DbType.Byte, fullDHO.AfterTaxQ);
            AddParameter(command, isReusingCmd, "?bEi", DbType.Byte, fullDHO.AfterEI);
            AddParameter(command, isReusingCmd, "?bCppQ", DbType.Byte, fullDHO.AfterCppQpp);
            AddParameter(command, isReusingCmd, "?bEht", DbType.Byte, fullDHO.AfterEht);
            AddParameter(command, isReusingCmd, "?bQhsf", DbType.Byte, fullDHO.AfterQhsf);
            AddParameter(command, isReusingCmd, "?bVac", DbType.Byte, fullDHO.AfterVac);
            AddParameter(command, isReusingCmd, "?bByAmt", DbType.Byte, fullDHO.DeductByAmt);
            AddParameter(command, isReusingCmd, "?lPayAuthId", DbType.Int32, fullDHO.PayAuthId);
            // LinkedAcctNumAsID and LinkedAcctDeptID go to lLnkAcAcc and lLnkAcDpt, the same
            // columns FillDHOFromReader reads them from.
            AddParameter(command, isReusingCmd, "?lLnkAcAcc", DbType.Int32, fullDHO.LinkedAcctNumAsID);
            AddParameter(command, isReusingCmd, "?lLnkAcDpt", DbType.Int32, fullDHO.LinkedAcctDeptID);
            AddParameter(command, isReusingCmd, "?dBalFwd", DbType.Double, fullDHO.BalFwdAmount);
            AddParameter(command, isReusingCmd, "?dtBalFwd", DbType.DateTime, fullDHO.BalFwdDate);
            AddParameter(command, isReusingCmd, "?bBalFwd", DbType.Byte, fullDHO.BalFwdIsUsed);
            AddParameter(command, isReusingCmd, "?bQpip", DbType.Byte, fullDHO.Qpip);
            AddParameter(command, isReusingCmd, "?sNameF", DbType.String, fullDHO.NameF);
            // These read AuditStamp after PreIncrement, not the stamp as it was read from the row.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, fullDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, fullDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, fullDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, fullDHO.AuditStamp.OrgId);
            /*********************************************************
             * GenDLO.InsertParameterSet.File End
             *********************************************************/
         
       }

        /// <summary>
        /// This method will take the parent dho and add to
        /// its parameter blocks.
        /// </summary>
        /// <param name="groupNumber">The sql group to pull the correct columns for.</param>
        /// <param name="dho">The DHO to get the properties from.</param>
        /// <param name="command">The DB command to add the parameters to.</param>
        /// <param name="dbType">The DB Operation context.</param>
        /// <param name="isReusingCmd">An indicator if the command is being reused.</param>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, 
          EntityDHO dho, IDbCommand command, DbOperationContext dbType, bool isReusingCmd)
        {
            // The base update parameters go on the command first, and this group's parameters
            // follow.
            base.AddUpdateCommandParametersForDHO(groupNumber, dho, command, dbType, isReusingCmd);

            DeductPrlSettingDHO fullDHO = (DeductPrlSettingDHO)dho;

            switch (groupNumber)
            {
                case 0:                                      
                    /*********************************************************
                     * GenDLO.UpdateParameterSet.File.GroupZero Begin
                     *********************************************************/

                    fullDHO.AuditStamp.PreIncrement();


                    // PreIncrement has run, as on insert, and these are the same 25 parameters.
                    // Their names match the placeholders in GetUpdateColumnsForGroup, and the key
                    // columns are set to the holder's own CompId and ID.
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, fullDHO.CompId);
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, fullDHO.ID);
                    AddParameter(command, isReusingCmd, "?bSystem", DbType.Byte, fullDHO.IsSystemGenerated);
                    AddParameter(command, isReusingCmd, "?sName", DbType.String, fullDHO.Name);
                    AddParameter(command, isReusingCmd, "?bTax", DbType.Byte, fullDHO.Tax);
                    AddParameter(command, isReusingCmd, "?bAfterTax", DbType.Byte, fullDHO.AfterTax);
                    AddParameter(command, isReusingCmd, "?bTaxQ", DbType.Byte, fullDHO.AfterTaxQ);
                    AddParameter(command, isReusingCmd, "?bEi", DbType.Byte, fullDHO.AfterEI);
                    AddParameter(command, isReusingCmd, "?bCppQ", DbType.Byte, fullDHO.AfterCppQpp);
                    AddParameter(command, isReusingCmd, "?bEht", DbType.Byte, fullDHO.AfterEht);
                    AddParameter(command, isReusingCmd, "?bQhsf", DbType.Byte, fullDHO.AfterQhsf);
                    AddParameter(command, isReusingCmd, "?bVac", DbType.Byte, fullDHO.AfterVac);
                    AddParameter(command, isReusingCmd, "?bByAmt", DbType.Byte, fullDHO.DeductByAmt);
                    AddParameter(command, isReusingCmd, "?lPayAuthId", DbType.Int32, fullDHO.PayAuthId);
                    AddParameter(command, isReusingCmd, "?lLnkAcAcc", DbType.Int32, fullDHO.LinkedAcctNumAsID);
                    AddParameter(command, isReusingCmd, "?lLnkAcDpt", DbType.Int32, fullDHO.LinkedAcctDeptID);
                    AddParameter(command, isReusingCmd, "?dBalFwd", DbType.Double, fullDHO.BalFwdAmount);
                    AddParameter(command, isReusingCmd, "?dtBalFwd", DbType.DateTime, fullDHO.BalFwdDate);
                    AddParameter(command, isReusingCmd, "?bBalFwd", DbType.Byte, fullDHO.BalFwdIsUsed);
                    AddParameter(command, isReusingCmd, "?bQpip", DbType.Byte, fullDHO.Qpip);
                    AddParameter(command, isReusingCmd, "?sNameF", DbType.String, fullDHO.NameF);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, fullDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, fullDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, fullDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, fullDHO.AuditStamp.OrgId);
                    /*********************************************************
                     * GenDLO.UpdateParameterSet.File.GroupZero End
                     *********************************************************/

                    break;
                // Only group 0 is supported. Any other number throws before a single parameter of
                // this class is added.
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                          groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// This method will take the parent dho and add to
        /// its parameter blocks.
        /// </summary>
        /// <param name="groupNumber">The sql group to pull the correct columns for.</param>
        /// <param name="dho">The DHO to get the properties from.</param>
        /// <param name="command">The DB command to add the parameters to.</param>
        /// <param name="dbType">The DB Operation context.</param>
        /// <param name="isReusingCmd">An indicator if the command is being reused.</param>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, 
          EntityDHO dho, IDbCommand command, DbOperationContext dbType, bool isReusingCmd)
        {
            // The base where parameters are added first, and the six below follow on the same
            // command.
            base.AddUpdateWhereParametersForDHO(groupNumber, dho, command, dbType, isReusingCmd);

            DeductPrlSettingDHO fullDHO = (DeductPrlSettingDHO)dho;

            // The Wh prefix keeps these names apart from ?lCompId and ?lId in
            // AddUpdateCommandParametersForDHO. Both sets serve the same update, one for the where
            // clause and one for the set clause.
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, fullDHO.CompId);
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, fullDHO.ID);
            // The stamp values come from PrevAuditStamp rather than AuditStamp, whose values the
            // set parameters carry. GetWhereClause compares these four against the stored stamp
            // columns, so the update reaches the row only while its stored stamp still matches
            // them.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, fullDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, fullDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, fullDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, fullDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Gets the update columns for the group number.
        /// </summary>
        /// <param name="groupNumber">The integer group number.</param>
        /// <returns>The string portion of the update sql.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {  
            // The base set clause, if any, comes before this group's assignments.
            string returnValue = base.GetUpdateColumnsForGroup(groupNumber);

            // The separator is added only after non-empty base text. For a base result of "x =
            // ?x", the clause becomes "x = ?x, lCompId = ?lCompId, ...".
            if (returnValue != null &&
                returnValue.Length > 0)
            {
                returnValue += ", " ;
            }

            switch (groupNumber)
            {
                // Every placeholder here needs a parameter of the same name from
                // AddUpdateCommandParametersForDHO. Group 0 assigns all 25 columns, the two key
                // columns included.
                case 0:
                    /**************************************************
                     * GenDLO.SpecificSetClause.File.GroupZero
                     **************************************************/
                    returnValue += @"lCompId = ?lCompId, lId = ?lId, bSystem = ?bSystem, sName = ?sName, bTax = ?bTax, bAfterTax = ?bAfterTax, bTaxQ = ?bTaxQ, bEi = ?bEi, bCppQ = ?bCppQ, bEht = ?bEht, bQhsf = ?bQhsf, bVac = ?bVac, bByAmt = ?bByAmt, lPayAuthId = ?lPayAuthId, lLnkAcAcc = ?lLnkAcAcc, lLnkAcDpt = ?lLnkAcDpt, dBalFwd = ?dBalFwd, dtBalFwd = ?dtBalFwd, bBalFwd = ?bBalFwd, bQpip = ?bQpip, sNameF = ?sNameF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    /********************************************************
                     * GenDLO.SpecificSetClause.File.GroupZero End
                     *********************************************************/
                    break;
                default:
                    throw new ApplicationException(
                        string.Format("Group {0} is not supported by {1}.",
                          groupNumber.ToString(), this.GetType().Name));
            }
            return returnValue;
        }

        /// <summary>
        /// This method will create the The entire where clause
        /// for the DLO.  Any specific wheres will be passed 
        /// then added to with any auditstamp or key values.
        /// </summary>
        /// <returns>Th where clause for the DLO.</returns>
        protected override string GetWhereClause()
        {
            // Any base condition is combined with the key and stamp tests below rather than
            // replaced by them.
            string returnValue = base.GetWhereClause();
            // The row must match both key values, and each of the four stamp tests passes either
            // when the stored column is NULL or when it equals the previous stamp.
            // TIMESTAMPDIFF(DAY, ...) returns 0 for a stored date less than one whole day from
            // ?WhdtASDate, and the SECOND form does the same within one second for the time.
            string lookupKeysClause = @"lCompId = ?WhlCompId AND lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
     
            // With no base condition, the key and stamp clause stands alone.
            if (returnValue == null ||
                returnValue.Length == 0)
            {
                returnValue = lookupKeysClause;
            }
            else
            {
                // The parentheses stop an OR inside the base clause from binding to this clause. A
                // base of "a OR b" gives "(a OR b) AND (lCompId = ?WhlCompId AND ...)".
                returnValue =
                    string.Format("({0}) AND ({1})",
                        returnValue, lookupKeysClause);
            }

            return returnValue;
        }

        /// <summary>
        /// Override to append each column based on the enum.
        /// </summary>
        /// <param name="columnNames">The column names to append.</param>
        /// <param name="paramStr">The parameter names to append.</param>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base columns and placeholders come first in both builders.
            base.GetInsertColumns(columnNames, paramStr);
            
            // Only columnNames is tested, but the separator goes on both builders, so the column
            // list and the placeholder list stay aligned one to one.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // There are 25 columns and 25 placeholders in matching positions, so the n-th
            // placeholder fills the n-th column. Each placeholder needs a parameter of that name
            // from AddInsertCommandParametersForDHO.
            columnNames.Append("lCompId, lId, bSystem, sName, bTax, bAfterTax, bTaxQ, bEi, bCppQ, bEht, bQhsf, bVac, bByAmt, lPayAuthId, lLnkAcAcc, lLnkAcDpt, dBalFwd, dtBalFwd, bBalFwd, bQpip, sNameF, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lCompId, ?lId, ?bSystem, ?sName, ?bTax, ?bAfterTax, ?bTaxQ, ?bEi, ?bCppQ, ?bEht, ?bQhsf, ?bVac, ?bByAmt, ?lPayAuthId, ?lLnkAcAcc, ?lLnkAcDpt, ?dBalFwd, ?dtBalFwd, ?bBalFwd, ?bQpip, ?sNameF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }
        #endregion

        #region Singleton access

        /// <summary>
        /// Gets an instance of the DeductPrlSettingDLO class.
        /// </summary>
        public static DeductPrlSettingDLO Instance
        {
            // The instance is created on first access, and the same one is returned afterwards.
            // The protected constructor means only this class or a subclass can build another.
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new DeductPrlSettingDLO();
                }
                return s_DLO;
            }
        }

        #endregion
      }
}
