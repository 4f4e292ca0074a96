/*
 * Maps rows of the tCompNam table, keyed by company id and language, to and from a CompNameDHO. It
 * also supplies the SQL fragments and parameters that the inherited SimplyDLO logic assembles into
 * SELECT, INSERT and UPDATE statements. Each override calls its base first and appends this
 * table's part, so base columns, parameters or conditions come ahead of these. Reads pair
 * SelectFieldsForGroup with FillDHOFromReader, which must list the same 55 columns in the same
 * order; inserts pair GetInsertColumns with AddInsertCommandParametersForDHO; updates pair
 * GetUpdateColumnsForGroup and GetWhereClause with the two update parameter methods. The four
 * audit-stamp columns act as a row version: writes advance the stamp, and the update WHERE clause
 * matches the previous one. Only column group 0 is supported, and one shared object is reached
 * through Instance.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    // Class Definition
    public class CompNameDLO : SimplyDLO
    {
        #region Member Data and Constants

        /// Instance for singleton pattern.
        private static CompNameDLO s_DLO = null;

        #endregion
        #region Constructors

        /// <summary>
        /// Protected, so code outside the class hierarchy gets the object only through Instance; it
        /// adds nothing to the base constructor.
        /// </summary>
        protected CompNameDLO()
            : base()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// True because this table carries the four stamp columns listed in RevisionColumnNames,
        /// which the write methods below advance and GetWhereClause compares against.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Unqualified table name; every column named in the SQL fragments below must exist in it.
        /// </summary>
        public override string TableName
        {
            get { return "tCompNam"; }
        }

        /// <summary>
        /// Composite key, company id first and then language. GetKeyFromReader reads ordinals 0 and
        /// 1 in this same order, and LookupKeyColumnNames returns them in this order too.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lCompId, nLanguage"; }
        }

        /// <summary>
        /// Stamp columns in the order date, time, user id, org id, which is also the order they
        /// take in the select, insert and update lists.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Factory for an empty entity object. Every other method here casts its EntityDHO argument
        /// to CompNameDHO, so a DHO of any other type fails that cast.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new CompNameDHO();
        }

        /// <summary>
        /// Builds the typed key for the current row without filling a whole entity. It expects
        /// lCompId at ordinal 0 and nLanguage at ordinal 1, so a reader passed here must put the
        /// key columns first in PrimaryKeyColumnNames order. The group-0 SELECT does not do this,
        /// because it starts with the stamp columns.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase GetKeyFromReader(
            System.Data.IDataRecord reader)
        {
            // The trailing 0 is passed as the fallback argument, the same one FillDHOFromReader
            // uses for this column.
            int tmpCompId = EntityDLO.GetInt32(reader, 0, 0);
            // Language is read as Int16, the same width as the DbType.Int16 used for ?nLanguage in
            // every write.
            System.Int16 tmpLanguage = EntityDLO.GetInt16(reader, 1, 0);
            // The generic type built here is exactly the one LookupKeyColumnNames tests for, so
            // keys from this method are accepted there.
            return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompNamKey>
                (new Sage.Simply.DataAccess.KeyInfoWrapper.CompNamKey(tmpCompId, tmpLanguage));
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Translates a property enum value into its column name; for example ProjectName gives
        /// "sJobDef" and Language gives "nLanguage". Only the audit stamp, key, Enttl, ProjectName,
        /// PRTaxDef, Regional and UDExp properties have cases. Any other value falls through and
        /// yields null rather than an exception, so callers must be ready for a null column.
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Stays null unless one of the cases below matches.
            string column = null;

            // The argument is cast to CompNameProperty, so it is read as a member of that enum
            // whatever enum it was passed as.
            switch ((Sage.Simply.DataTypes.PropertyEnums.CompNameProperty)value)
            {
                // The stamp properties map to the same four column names listed in
                // RevisionColumnNames.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_Date:
                    column = "dtASDate";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_Time:
                    column = "tmASTime";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_UserId:
                    column = "sASUserId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_OrgId:
                    column = "sASOrgId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.CompId:
                    column = "lCompId";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlADef:
                    column = "sEnttlADef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlBDef:
                    column = "sEnttlBDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlCDef:
                    column = "sEnttlCDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlDDef:
                    column = "sEnttlDDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlEDef:
                    column = "sEnttlEDef";
                    break;
                // ProjectName is the one property whose column name does not repeat it. It is
                // stored in sJobDef here and in the select, insert and update lists alike.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.ProjectName:
                    column = "sJobDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Language:
                    column = "nLanguage";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.PRTaxDef:
                    column = "sPRTaxDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional1:
                    column = "sRegional1";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional2:
                    column = "sRegional2";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional3:
                    column = "sRegional3";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional4:
                    column = "sRegional4";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional5:
                    column = "sRegional5";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional6:
                    column = "sRegional6";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional7:
                    column = "sRegional7";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpADef:
                    column = "sUDExpADef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpBDef:
                    column = "sUDExpBDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpCDef:
                    column = "sUDExpCDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpDDef:
                    column = "sUDExpDDef";
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpEDef:
                    column = "sUDExpEDef";
                    break;
            }
            // A null result means the value had no mapping.
            return column;
        }

        /// <summary>
        /// Creates one typed parameter holding the value of the property named by
        /// sortOrder.Property on the given entity, names it parameterName, attaches it to the
        /// command and returns it. It handles the same properties as ColumnNameFromEnum. Unlike
        /// that method, an unmatched property throws here instead of producing null.
        /// </summary>
        protected override  System.Data.IDbDataParameter AppendValueParameter(
            System.Data.IDbCommand command, string parameterName,
            Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder,
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            // The cast comes first, so a DHO of another type fails before any parameter is
            // created.
            CompNameDHO obj = (CompNameDHO)dho;
            // Created by the command itself so its type fits the command. It is only added to the
            // collection after the switch, so a throwing default case leaves the command's
            // parameters untouched.
            System.Data.IDbDataParameter param = command.CreateParameter();

            switch ((Sage.Simply.DataTypes.PropertyEnums.CompNameProperty)
                sortOrder.Property)
            {
                // The stamp date and time are separate columns, dtASDate and tmASTime, but both
                // use DbType.DateTime.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_Date:
                    param.Value = obj.AuditStamp.Date;
                    param.DbType = System.Data.DbType.DateTime;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_Time:
                    param.Value = obj.AuditStamp.Time;
                    param.DbType = System.Data.DbType.DateTime;
                    break;
                // For string properties Size is set to the current value's length, so the string
                // must be non-null here. Values loaded by FillDHOFromReader get an empty string as
                // their fallback, which gives Size 0.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_UserId:
                    param.Value = obj.AuditStamp.UserId;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.AuditStamp.UserId.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.AuditStamp_OrgId:
                    param.Value = obj.AuditStamp.OrgId;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.AuditStamp.OrgId.Length;
                    break;
                // CompId and Language set no Size because they are fixed-width Int32 and Int16
                // values.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.CompId:
                    param.Value = obj.CompId;
                    param.DbType = System.Data.DbType.Int32;
                    break;
                // The five Enttl properties follow the same string pattern, each sized to its own
                // current length.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlADef:
                    param.Value = obj.EnttlADef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.EnttlADef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlBDef:
                    param.Value = obj.EnttlBDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.EnttlBDef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlCDef:
                    param.Value = obj.EnttlCDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.EnttlCDef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlDDef:
                    param.Value = obj.EnttlDDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.EnttlDDef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.EnttlEDef:
                    param.Value = obj.EnttlEDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.EnttlEDef.Length;
                    break;
                // ProjectName reads from the property and, as in ColumnNameFromEnum, stands for
                // the sJobDef column.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.ProjectName:
                    param.Value = obj.ProjectName;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.ProjectName.Length;
                    break;
                // Int16 here matches the width that GetKeyFromReader and FillDHOFromReader read
                // for nLanguage.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Language:
                    param.Value = obj.Language;
                    param.DbType = System.Data.DbType.Int16;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.PRTaxDef:
                    param.Value = obj.PRTaxDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.PRTaxDef.Length;
                    break;
                // Regional1 through Regional7 each map to the sRegional column with the same
                // digit.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional1:
                    param.Value = obj.Regional1;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional1.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional2:
                    param.Value = obj.Regional2;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional2.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional3:
                    param.Value = obj.Regional3;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional3.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional4:
                    param.Value = obj.Regional4;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional4.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional5:
                    param.Value = obj.Regional5;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional5.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional6:
                    param.Value = obj.Regional6;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional6.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.Regional7:
                    param.Value = obj.Regional7;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.Regional7.Length;
                    break;
                // The UDExp properties A through E follow the same sized-string pattern.
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpADef:
                    param.Value = obj.UDExpADef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.UDExpADef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpBDef:
                    param.Value = obj.UDExpBDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.UDExpBDef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpCDef:
                    param.Value = obj.UDExpCDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.UDExpCDef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpDDef:
                    param.Value = obj.UDExpDDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.UDExpDDef.Length;
                    break;
                case Sage.Simply.DataTypes.PropertyEnums.CompNameProperty.UDExpEDef:
                    param.Value = obj.UDExpEDef;
                    param.DbType = System.Data.DbType.String;
                    param.Size = obj.UDExpEDef.Length;
                    break;
                // Any property without a case above ends here with InvalidCastException, before
                // the parameter is named or added to the command.
                default:
                    throw new System.InvalidCastException("Unknown property given.");
            }

            // Naming and adding happen once after the switch and are shared by every branch.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            // Returns the same object that was added, so the caller can still adjust it.
            return param;
        }

        /// <summary>
        /// Returns the column names that correspond, in order, to the fields of a CompNamKey:
        /// lCompId, then nLanguage. Only a KeyInfo wrapping CompNamKey is accepted. Any other key
        /// type, and a null key (which fails the type test), is logged and rejected with
        /// ArgumentException.
        /// </summary>
        protected  override string[] LookupKeyColumnNames(
            Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase key)
        {
            string[] retVal = null;

            // The test is on the exact generic wrapper type that GetKeyFromReader creates.
            if (key is Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<
                Sage.Simply.DataAccess.KeyInfoWrapper.CompNamKey>)
            {
                // A new array is built on each call, so a caller may change it without affecting
                // later lookups.
                retVal = new string[] {"lCompId", "nLanguage"};
            }
            else
            {
                // Logged under the database category before the throw, so the rejection is
                // recorded even if the caller catches the exception.
                Log.Error(Sage.DALRONO.RALNONO.Framework.Common.LogCategory.Database,
                    "Bad key type given for CompName");
                throw new System.ArgumentException("Unknown key type", "key");
            }
            return retVal;
        }

        /// <summary>
        /// Copies one result row into the entity for the given column group. currentColumn is
        /// shared with the base through ref: the base reads its own columns first and leaves the
        /// index at this class's first column, and each read below advances it by one. After group
        /// 0 it has moved 55 places past that point. The read order must equal the SELECT order
        /// from SelectFieldsForGroup; a column added to one list but not the other shifts every
        /// later value.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber,
            System.Data.IDataRecord record,
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO,
            ref int currentColumn)
        {
            // Must run first because SelectFieldsForGroup also places the base columns ahead of
            // this class's list.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            CompNameDHO obj = (CompNameDHO)baseDHO;

            // The group number is the same one passed to SelectFieldsForGroup for the query that
            // produced this record.
            switch (groupNumber)
            {
                // Worked positions with no base columns: dtASDate is read at 0, lCompId at 9
                // (after four stamp and five Cen columns), sJobDef at 30, nLanguage at 31 and
                // sVen5Def last at 54.
                case 0:
                    // Stamp date and time are read as nullable values, which fits the WHERE clause
                    // that accepts NULL in those columns. The stamp user and org ids pass an empty
                    // string as fallback.
                    obj.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    obj.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    obj.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, "");
                    obj.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, "");
                    // Every string column passes an empty string as fallback, which keeps loaded
                    // values usable by the .Length reads in AppendValueParameter.
                    obj.Cen1Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Cen2Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Cen3Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Cen4Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Cen5Def = EntityDLO.GetString(record, currentColumn++, "");
                    // The key arrives mid-list because, after the stamp, the SELECT orders columns
                    // by name without their one-letter type prefix: Cen, CompId, Enttl and so on.
                    obj.CompId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    obj.EnttlADef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.EnttlBDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.EnttlCDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.EnttlDDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.EnttlEDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Gen1Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Gen2Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Gen3Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Gen4Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Gen5Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Inv1Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Inv2Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Inv3Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Inv4Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Inv5Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Jen1Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Jen2Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Jen3Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Jen4Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Jen5Def = EntityDLO.GetString(record, currentColumn++, "");
                    // ProjectName is loaded from sJobDef at this position, just before nLanguage.
                    obj.ProjectName = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Language = EntityDLO.GetInt16(record, currentColumn++, 0);
                    obj.Men1Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Men2Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Men3Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Men4Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Men5Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.PRTaxDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional1 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional2 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional3 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional4 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional5 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional6 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Regional7 = EntityDLO.GetString(record, currentColumn++, "");
                    obj.UDExpADef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.UDExpBDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.UDExpCDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.UDExpDDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.UDExpEDef = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Ven1Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Ven2Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Ven3Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Ven4Def = EntityDLO.GetString(record, currentColumn++, "");
                    obj.Ven5Def = EntityDLO.GetString(record, currentColumn++, "");
                    // Set after every assignment, so it must remain the last step of the group;
                    // any field assigned after it would come after the unchanged mark.
                    obj.IsUnchanged = true;
                    break;
                default:
                    // Only group 0 exists. Any other number throws ApplicationException naming the
                    // runtime type, because GetType reports the actual object's type even when
                    // called through base.
                    throw new System.ApplicationException("Group " +
                        groupNumber.ToString() + " is not supported by " +
                        base.GetType().Name + ".");
            }
        }

        /// <summary>
        /// Builds the SELECT column list for a group by appending this table's 55 columns to
        /// whatever the base returns. This order is the contract FillDHOFromReader reads by.
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string selectClause = base.SelectFieldsForGroup(groupNumber);

            // A comma is added only when the base contributed columns. A null base result still
            // works with += because C# string concatenation treats null as empty, so the list then
            // starts with dtASDate.
            if ((selectClause!=null) && (selectClause.Length > 0))
            {
                selectClause += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // The embedded line breaks and spaces are only whitespace inside the list and
                    // change neither which columns are selected nor their order.
                    selectClause += "dtASDate, tmASTime, sASUserId, sASOrgId, sCen1Def, " +
                        "sCen2Def, sCen3Def, sCen4Def, sCen5Def, lCompId, sEnttlADef, " +
                        "\r\n                        sEnttlBDef, sEnttlCDef, sEnttlDDef, sEnttlEDef, sGen1Def, " +
                        "sGen2Def, sGen3Def, sGen4Def, sGen5Def, sInv1Def, sInv2Def, " +
                        "\r\n                        sInv3Def, sInv4Def, sInv5Def, sJen1Def, sJen2Def, sJen3Def, " +
                        "sJen4Def, sJen5Def, sJobDef, nLanguage, sMen1Def, " +
                        "\r\n                        sMen2Def, sMen3Def, sMen4Def, sMen5Def, sPRTaxDef, " +
                        "sRegional1, sRegional2, sRegional3, sRegional4, sRegional5, sRegional6, " +
                        "\r\n                        sRegional7, sUDExpADef, sUDExpBDef, sUDExpCDef, sUDExpDDef, " +
                        "sUDExpEDef, sVen1Def, sVen2Def, sVen3Def, sVen4Def, sVen5Def";
                    break;
                default:
                    // Unsupported groups fail here the same way they do in FillDHOFromReader, so a
                    // bad group is caught before any query runs.
                    throw new System.ApplicationException("Group " +
                        groupNumber.ToString() + " is not supported by " +
                        base.GetType().Name + ".");
            }
            return selectClause;
        }

        /// <summary>
        /// Appends this table's insert column names and matching placeholders to the two builders
        /// supplied by the base. Position n in columnNames pairs with position n in paramStr, and
        /// each placeholder name must equal a name passed to AddParameter in
        /// AddInsertCommandParametersForDHO. Unlike the SELECT list, this list starts with the key
        /// and ends with language and the stamp.
        /// </summary>
        protected override void GetInsertColumns(System.Text.StringBuilder columnNames,
                                                 System.Text.StringBuilder paramStr)
        {
            // The base fills both builders first, so its columns precede these in the INSERT.
            base.GetInsertColumns(columnNames, paramStr);

            // The separator decision looks only at columnNames but appends to both builders, so it
            // relies on the base keeping the two builders in step.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Lists 55 columns, the same set the SELECT reads, in a different order; sJobDef holds
            // ProjectName.
            columnNames.Append("lCompId, sJobDef, sPRTaxDef, sGen1Def, sGen2Def, " +
                "sGen3Def, sGen4Def, sGen5Def, sCen1Def, sCen2Def, " +
                "sCen3Def, sCen4Def, sCen5Def, sVen1Def, sVen2Def, " +
                "sVen3Def, sVen4Def, sVen5Def, sMen1Def, sMen2Def, " +
                "sMen3Def, sMen4Def, sMen5Def, sJen1Def, sJen2Def, " +
                "sJen3Def, sJen4Def, sJen5Def, sInv1Def, sInv2Def, " +
                "sInv3Def, sInv4Def, sInv5Def, sRegional1, sRegional2, " +
                "sRegional3, sRegional4, sRegional5, sRegional6, sRegional7, " +
                "sUDExpADef, sUDExpBDef, sUDExpCDef, sUDExpDDef, sUDExpEDef, " +
                "sEnttlADef, sEnttlBDef, sEnttlCDef, sEnttlDDef, sEnttlEDef, " +
                "nLanguage, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder is the column name with a ? prefix, the same names the insert
            // parameter method registers.
            paramStr.Append("?lCompId, ?sJobDef, ?sPRTaxDef, ?sGen1Def, " +
                "?sGen2Def, ?sGen3Def, ?sGen4Def, ?sGen5Def, ?sCen1Def, " +
                "?sCen2Def, ?sCen3Def, ?sCen4Def, ?sCen5Def, ?sVen1Def, " +
                "?sVen2Def, ?sVen3Def, ?sVen4Def, ?sVen5Def, ?sMen1Def, " +
                "?sMen2Def, ?sMen3Def, ?sMen4Def, ?sMen5Def, ?sJen1Def, " +
                "?sJen2Def, ?sJen3Def, ?sJen4Def, ?sJen5Def, ?sInv1Def, " +
                "?sInv2Def, ?sInv3Def, ?sInv4Def, ?sInv5Def, ?sRegional1, " +
                "?sRegional2, ?sRegional3, ?sRegional4, ?sRegional5, ?sRegional6, " +
                "?sRegional7, ?sUDExpADef, ?sUDExpBDef, ?sUDExpCDef, ?sUDExpDDef, " +
                "?sUDExpEDef, ?sEnttlADef, ?sEnttlBDef, ?sEnttlCDef, ?sEnttlDDef, " +
                "?sEnttlEDef, ?nLanguage, ?dtASDate, ?tmASTime, ?sASUserId, " +
                "?sASOrgId");
        }

        /// <summary>
        /// Fills the insert parameters from the entity, one AddParameter call per placeholder in
        /// GetInsertColumns. Each value is read at the moment of its call, so the audit-stamp
        /// pre-increment just before the first call means the four stamp parameters carry the
        /// advanced stamp rather than the loaded one. isReusingCmd is passed unchanged to every
        /// AddParameter call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO,
            System.Data.IDbCommand command,
            Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // Base parameters go in first, matching GetInsertColumns where the base columns come
            // first.
            base.AddInsertCommandParametersForDHO(baseDHO, command,
                dbOperation, isReusingCmd);

            CompNameDHO obj = (CompNameDHO)baseDHO;

            // Pre-Increment the Audit Stamp
            obj.AuditStamp.PreIncrement();

            // Comes after the audit-stamp pre-increment above; moving that call below the stamp
            // parameters would send the stamp values from before it.
            AddParameter(command, isReusingCmd, "?lCompId", System.Data.DbType.Int32,
                obj.CompId);
            // ProjectName is bound to ?sJobDef, matching the sJobDef column.
            AddParameter(command, isReusingCmd, "?sJobDef", System.Data.DbType.String,
                obj.ProjectName);
            AddParameter(command, isReusingCmd, "?sPRTaxDef", System.Data.DbType.String,
                obj.PRTaxDef);
            AddParameter(command, isReusingCmd, "?sGen1Def", System.Data.DbType.String,
                obj.Gen1Def);
            AddParameter(command, isReusingCmd, "?sGen2Def", System.Data.DbType.String,
                obj.Gen2Def);
            AddParameter(command, isReusingCmd, "?sGen3Def", System.Data.DbType.String,
                obj.Gen3Def);
            AddParameter(command, isReusingCmd, "?sGen4Def", System.Data.DbType.String,
                obj.Gen4Def);
            AddParameter(command, isReusingCmd, "?sGen5Def", System.Data.DbType.String,
                obj.Gen5Def);
            AddParameter(command, isReusingCmd, "?sCen1Def", System.Data.DbType.String,
                obj.Cen1Def);
            AddParameter(command, isReusingCmd, "?sCen2Def", System.Data.DbType.String,
                obj.Cen2Def);
            AddParameter(command, isReusingCmd, "?sCen3Def", System.Data.DbType.String,
                obj.Cen3Def);
            AddParameter(command, isReusingCmd, "?sCen4Def", System.Data.DbType.String,
                obj.Cen4Def);
            AddParameter(command, isReusingCmd, "?sCen5Def", System.Data.DbType.String,
                obj.Cen5Def);
            AddParameter(command, isReusingCmd, "?sVen1Def", System.Data.DbType.String,
                obj.Ven1Def);
            AddParameter(command, isReusingCmd, "?sVen2Def", System.Data.DbType.String,
                obj.Ven2Def);
            AddParameter(command, isReusingCmd, "?sVen3Def", System.Data.DbType.String,
                obj.Ven3Def);
            AddParameter(command, isReusingCmd, "?sVen4Def", System.Data.DbType.String,
                obj.Ven4Def);
            AddParameter(command, isReusingCmd, "?sVen5Def", System.Data.DbType.String,
                obj.Ven5Def);
            AddParameter(command, isReusingCmd, "?sMen1Def", System.Data.DbType.String,
                obj.Men1Def);
            AddParameter(command, isReusingCmd, "?sMen2Def", System.Data.DbType.String,
                obj.Men2Def);
            AddParameter(command, isReusingCmd, "?sMen3Def", System.Data.DbType.String,
                obj.Men3Def);
            AddParameter(command, isReusingCmd, "?sMen4Def", System.Data.DbType.String,
                obj.Men4Def);
            AddParameter(command, isReusingCmd, "?sMen5Def", System.Data.DbType.String,
                obj.Men5Def);
            AddParameter(command, isReusingCmd, "?sJen1Def", System.Data.DbType.String,
                obj.Jen1Def);
            AddParameter(command, isReusingCmd, "?sJen2Def", System.Data.DbType.String,
                obj.Jen2Def);
            AddParameter(command, isReusingCmd, "?sJen3Def", System.Data.DbType.String,
                obj.Jen3Def);
            AddParameter(command, isReusingCmd, "?sJen4Def", System.Data.DbType.String,
                obj.Jen4Def);
            AddParameter(command, isReusingCmd, "?sJen5Def", System.Data.DbType.String,
                obj.Jen5Def);
            AddParameter(command, isReusingCmd, "?sInv1Def", System.Data.DbType.String,
                obj.Inv1Def);
            AddParameter(command, isReusingCmd, "?sInv2Def", System.Data.DbType.String,
                obj.Inv2Def);
            AddParameter(command, isReusingCmd, "?sInv3Def", System.Data.DbType.String,
                obj.Inv3Def);
            AddParameter(command, isReusingCmd, "?sInv4Def", System.Data.DbType.String,
                obj.Inv4Def);
            AddParameter(command, isReusingCmd, "?sInv5Def", System.Data.DbType.String,
                obj.Inv5Def);
            AddParameter(command, isReusingCmd, "?sRegional1", System.Data.DbType.String,
                obj.Regional1);
            AddParameter(command, isReusingCmd, "?sRegional2", System.Data.DbType.String,
                obj.Regional2);
            AddParameter(command, isReusingCmd, "?sRegional3", System.Data.DbType.String,
                obj.Regional3);
            AddParameter(command, isReusingCmd, "?sRegional4", System.Data.DbType.String,
                obj.Regional4);
            AddParameter(command, isReusingCmd, "?sRegional5", System.Data.DbType.String,
                obj.Regional5);
            AddParameter(command, isReusingCmd, "?sRegional6", System.Data.DbType.String,
                obj.Regional6);
            AddParameter(command, isReusingCmd, "?sRegional7", System.Data.DbType.String,
                obj.Regional7);
            AddParameter(command, isReusingCmd, "?sUDExpADef", System.Data.DbType.String,
                obj.UDExpADef);
            AddParameter(command, isReusingCmd, "?sUDExpBDef", System.Data.DbType.String,
                obj.UDExpBDef);
            AddParameter(command, isReusingCmd, "?sUDExpCDef", System.Data.DbType.String,
                obj.UDExpCDef);
            AddParameter(command, isReusingCmd, "?sUDExpDDef", System.Data.DbType.String,
                obj.UDExpDDef);
            AddParameter(command, isReusingCmd, "?sUDExpEDef", System.Data.DbType.String,
                obj.UDExpEDef);
            AddParameter(command, isReusingCmd, "?sEnttlADef", System.Data.DbType.String,
                obj.EnttlADef);
            AddParameter(command, isReusingCmd, "?sEnttlBDef", System.Data.DbType.String,
                obj.EnttlBDef);
            AddParameter(command, isReusingCmd, "?sEnttlCDef", System.Data.DbType.String,
                obj.EnttlCDef);
            AddParameter(command, isReusingCmd, "?sEnttlDDef", System.Data.DbType.String,
                obj.EnttlDDef);
            AddParameter(command, isReusingCmd, "?sEnttlEDef", System.Data.DbType.String,
                obj.EnttlEDef);
            // Language uses Int16, the same width that GetKeyFromReader reads.
            AddParameter(command, isReusingCmd, "?nLanguage", System.Data.DbType.Int16,
                obj.Language);
            // These four carry the stamp as it stands after the pre-increment at the top of this
            // method.
            AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime,
                obj.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime,
                obj.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String,
                obj.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String,
                obj.AuditStamp.OrgId);
        }

        /// <summary>
        /// Fills the SET parameters for an update of the given group. Only group 0 is handled, and
        /// for it the stamp is advanced before any values are read, as on insert. The WHERE
        /// parameters come separately from AddUpdateWhereParametersForDHO and use the stamp's
        /// previous values.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber,
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO,
            System.Data.IDbCommand command,
            Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // Base parameters come first, mirroring GetUpdateColumnsForGroup, which puts base
            // assignments first.
            base.AddUpdateCommandParametersForDHO(groupNumber,
                baseDHO, command, dbOperation, isReusingCmd);

            CompNameDHO obj = (CompNameDHO)baseDHO;

            // The pre-increment is guarded apart from the switch. For an unsupported group nothing
            // is advanced, and the default case below then throws.
            if (groupNumber == 0)
            {
                // Pre-Increment the Audit Stamp
                obj.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0:
                    // The key columns are also sent as SET values, taken from the entity's current
                    // CompId and Language.
                    AddParameter(command, isReusingCmd, "?lCompId",
                        System.Data.DbType.Int32, obj.CompId);
                    AddParameter(command, isReusingCmd, "?sJobDef",
                        System.Data.DbType.String, obj.ProjectName);
                    AddParameter(command, isReusingCmd, "?sPRTaxDef",
                        System.Data.DbType.String, obj.PRTaxDef);
                    AddParameter(command, isReusingCmd, "?sGen1Def",
                        System.Data.DbType.String, obj.Gen1Def);
                    AddParameter(command, isReusingCmd, "?sGen2Def",
                        System.Data.DbType.String, obj.Gen2Def);
                    AddParameter(command, isReusingCmd, "?sGen3Def",
                        System.Data.DbType.String, obj.Gen3Def);
                    AddParameter(command, isReusingCmd, "?sGen4Def",
                        System.Data.DbType.String, obj.Gen4Def);
                    AddParameter(command, isReusingCmd, "?sGen5Def",
                        System.Data.DbType.String, obj.Gen5Def);
                    AddParameter(command, isReusingCmd, "?sCen1Def",
                        System.Data.DbType.String, obj.Cen1Def);
                    AddParameter(command, isReusingCmd, "?sCen2Def",
                        System.Data.DbType.String, obj.Cen2Def);
                    AddParameter(command, isReusingCmd, "?sCen3Def",
                        System.Data.DbType.String, obj.Cen3Def);
                    AddParameter(command, isReusingCmd, "?sCen4Def",
                        System.Data.DbType.String, obj.Cen4Def);
                    AddParameter(command, isReusingCmd, "?sCen5Def",
                        System.Data.DbType.String, obj.Cen5Def);
                    AddParameter(command, isReusingCmd, "?sVen1Def",
                        System.Data.DbType.String, obj.Ven1Def);
                    AddParameter(command, isReusingCmd, "?sVen2Def",
                        System.Data.DbType.String, obj.Ven2Def);
                    AddParameter(command, isReusingCmd, "?sVen3Def",
                        System.Data.DbType.String, obj.Ven3Def);
                    AddParameter(command, isReusingCmd, "?sVen4Def",
                        System.Data.DbType.String, obj.Ven4Def);
                    AddParameter(command, isReusingCmd, "?sVen5Def",
                        System.Data.DbType.String, obj.Ven5Def);
                    AddParameter(command, isReusingCmd, "?sMen1Def",
                        System.Data.DbType.String, obj.Men1Def);
                    AddParameter(command, isReusingCmd, "?sMen2Def",
                        System.Data.DbType.String, obj.Men2Def);
                    AddParameter(command, isReusingCmd, "?sMen3Def",
                        System.Data.DbType.String, obj.Men3Def);
                    AddParameter(command, isReusingCmd, "?sMen4Def",
                        System.Data.DbType.String, obj.Men4Def);
                    AddParameter(command, isReusingCmd, "?sMen5Def",
                        System.Data.DbType.String, obj.Men5Def);
                    AddParameter(command, isReusingCmd, "?sJen1Def",
                        System.Data.DbType.String, obj.Jen1Def);
                    AddParameter(command, isReusingCmd, "?sJen2Def",
                        System.Data.DbType.String, obj.Jen2Def);
                    AddParameter(command, isReusingCmd, "?sJen3Def",
                        System.Data.DbType.String, obj.Jen3Def);
                    AddParameter(command, isReusingCmd, "?sJen4Def",
                        System.Data.DbType.String, obj.Jen4Def);
                    AddParameter(command, isReusingCmd, "?sJen5Def",
                        System.Data.DbType.String, obj.Jen5Def);
                    AddParameter(command, isReusingCmd, "?sInv1Def",
                        System.Data.DbType.String, obj.Inv1Def);
                    AddParameter(command, isReusingCmd, "?sInv2Def",
                        System.Data.DbType.String, obj.Inv2Def);
                    AddParameter(command, isReusingCmd, "?sInv3Def",
                        System.Data.DbType.String, obj.Inv3Def);
                    AddParameter(command, isReusingCmd, "?sInv4Def",
                        System.Data.DbType.String, obj.Inv4Def);
                    AddParameter(command, isReusingCmd, "?sInv5Def",
                        System.Data.DbType.String, obj.Inv5Def);
                    AddParameter(command, isReusingCmd, "?sRegional1",
                        System.Data.DbType.String, obj.Regional1);
                    AddParameter(command, isReusingCmd, "?sRegional2",
                        System.Data.DbType.String, obj.Regional2);
                    AddParameter(command, isReusingCmd, "?sRegional3",
                        System.Data.DbType.String, obj.Regional3);
                    AddParameter(command, isReusingCmd, "?sRegional4",
                        System.Data.DbType.String, obj.Regional4);
                    AddParameter(command, isReusingCmd, "?sRegional5",
                        System.Data.DbType.String, obj.Regional5);
                    AddParameter(command, isReusingCmd, "?sRegional6",
                        System.Data.DbType.String, obj.Regional6);
                    AddParameter(command, isReusingCmd, "?sRegional7",
                        System.Data.DbType.String, obj.Regional7);
                    AddParameter(command, isReusingCmd, "?sUDExpADef",
                        System.Data.DbType.String, obj.UDExpADef);
                    AddParameter(command, isReusingCmd, "?sUDExpBDef",
                        System.Data.DbType.String, obj.UDExpBDef);
                    AddParameter(command, isReusingCmd, "?sUDExpCDef",
                        System.Data.DbType.String, obj.UDExpCDef);
                    AddParameter(command, isReusingCmd, "?sUDExpDDef",
                        System.Data.DbType.String, obj.UDExpDDef);
                    AddParameter(command, isReusingCmd, "?sUDExpEDef",
                        System.Data.DbType.String, obj.UDExpEDef);
                    AddParameter(command, isReusingCmd, "?sEnttlADef",
                        System.Data.DbType.String, obj.EnttlADef);
                    AddParameter(command, isReusingCmd, "?sEnttlBDef",
                        System.Data.DbType.String, obj.EnttlBDef);
                    AddParameter(command, isReusingCmd, "?sEnttlCDef",
                        System.Data.DbType.String, obj.EnttlCDef);
                    AddParameter(command, isReusingCmd, "?sEnttlDDef",
                        System.Data.DbType.String, obj.EnttlDDef);
                    AddParameter(command, isReusingCmd, "?sEnttlEDef",
                        System.Data.DbType.String, obj.EnttlEDef);
                    AddParameter(command, isReusingCmd, "?nLanguage",
                        System.Data.DbType.Int16, obj.Language);
                    // These stamp values are the advanced ones, while the matching ?Wh parameters
                    // carry PrevAuditStamp, so the row is found by the old stamp and written with
                    // the new one.
                    AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime,
                        obj.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime,
                        obj.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String,
                        obj.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String,
                        obj.AuditStamp.OrgId);
                    break;
                default:
                    // Any group other than 0 throws, matching the other group-aware methods.
                    throw new System.ApplicationException("Group " +
                        groupNumber.ToString() + " is not supported by " +
                        base.GetType().Name + ".");
            }
        }

        /// <summary>
        /// Supplies values for the placeholders in GetWhereClause. It ignores groupNumber, so the
        /// same six conditions are bound for every group. The stamp values come from
        /// AuditStamp.PrevAuditStamp while the SET list uses AuditStamp after the pre-increment, so
        /// the update matches only a row whose stored stamp equals those previous values, within
        /// the tolerances of the WHERE clause.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber,
            Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO baseDHO,
            System.Data.IDbCommand command,
            Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // Base WHERE parameters are added first, matching GetWhereClause, where the base
            // condition comes first.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command,
                dbOperation, isReusingCmd);

            CompNameDHO obj = (CompNameDHO)baseDHO;

            // The key values are the entity's current CompId and Language, the same values also
            // sent in the SET list.
            AddParameter(command, isReusingCmd, "?WhlCompId",
                System.Data.DbType.Int32, obj.CompId);
            AddParameter(command, isReusingCmd, "?WhnLanguage",
                System.Data.DbType.Int16, obj.Language);
            // The ?Wh prefix keeps these names distinct from the SET parameters that use the same
            // column names, such as ?dtASDate.
            AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime,
                obj.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime,
                obj.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String,
                obj.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String,
                obj.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Returns the SET clause for group 0 as column = ?column pairs, appended after any base
        /// assignments. Every placeholder here has a same-named AddParameter call in
        /// AddUpdateCommandParametersForDHO, and all 55 columns of the insert list appear.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateClause = base.GetUpdateColumnsForGroup(groupNumber);

            // As in SelectFieldsForGroup, a separator is added only after a non-empty base clause,
            // and a null base result is treated as empty by the concatenation.
            if ((updateClause!=null) && (updateClause.Length > 0))
            {
                updateClause += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // lCompId and nLanguage are assigned too, so the key columns are rewritten
                    // with the entity's values, while the WHERE clause finds the row through the
                    // separate ?Wh copies.
                    updateClause += "lCompId = ?lCompId, sJobDef = ?sJobDef, " +
                        "sPRTaxDef = ?sPRTaxDef, sGen1Def = ?sGen1Def, " +
                        "sGen2Def = ?sGen2Def, sGen3Def = ?sGen3Def, " +
                        "sGen4Def = ?sGen4Def, sGen5Def = ?sGen5Def, " +
                        "sCen1Def = ?sCen1Def, sCen2Def = ?sCen2Def, " +
                        "sCen3Def = ?sCen3Def, sCen4Def = ?sCen4Def, " +
                        "sCen5Def = ?sCen5Def, sVen1Def = ?sVen1Def, " +
                        "sVen2Def = ?sVen2Def, sVen3Def = ?sVen3Def, " +
                        "sVen4Def = ?sVen4Def, sVen5Def = ?sVen5Def, " +
                        "sMen1Def = ?sMen1Def, sMen2Def = ?sMen2Def, " +
                        "sMen3Def = ?sMen3Def, sMen4Def = ?sMen4Def, " +
                        "sMen5Def = ?sMen5Def, sJen1Def = ?sJen1Def, " +
                        "sJen2Def = ?sJen2Def, sJen3Def = ?sJen3Def, " +
                        "sJen4Def = ?sJen4Def, sJen5Def = ?sJen5Def, " +
                        "sInv1Def = ?sInv1Def, sInv2Def = ?sInv2Def, " +
                        "sInv3Def = ?sInv3Def, sInv4Def = ?sInv4Def, " +
                        "sInv5Def = ?sInv5Def, sRegional1 = ?sRegional1, " +
                        "sRegional2 = ?sRegional2, sRegional3 = ?sRegional3, " +
                        "sRegional4 = ?sRegional4, sRegional5 = ?sRegional5, " +
                        "sRegional6 = ?sRegional6, sRegional7 = ?sRegional7, " +
                        "sUDExpADef = ?sUDExpADef, sUDExpBDef = ?sUDExpBDef, " +
                        "sUDExpCDef = ?sUDExpCDef, sUDExpDDef = ?sUDExpDDef, " +
                        "sUDExpEDef = ?sUDExpEDef, sEnttlADef = ?sEnttlADef, " +
                        "sEnttlBDef = ?sEnttlBDef, sEnttlCDef = ?sEnttlCDef, " +
                        "sEnttlDDef = ?sEnttlDDef, sEnttlEDef = ?sEnttlEDef, " +
                        "nLanguage = ?nLanguage, dtASDate = ?dtASDate, tmASTime = ?tmASTime, " +
                        "sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    // Unsupported groups throw the same ApplicationException as the read path.
                    throw new System.ApplicationException("Group " +
                        groupNumber.ToString() + " is not supported by " +
                        base.GetType().Name + ".");
            }
            return updateClause;
        }

        /// <summary>
        /// Builds the update WHERE condition: the row must have the entity's key and a stamp that
        /// matches the bound previous stamp, so a row whose stamp differs is not matched. Any base
        /// condition is kept and combined with this one by AND.
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // Dates compare by TIMESTAMPDIFF in whole days and times in whole seconds, so smaller
            // gaps count as equal: times 400 milliseconds apart give 0, and so do dates 23 hours
            // apart. Any stamp column that is NULL in the row matches whatever value is bound to
            // it.
            string primWhere = "lCompId = ?WhlCompId AND nLanguage = ?WhnLanguage " +
                "AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, " +
                "?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = " +
                "TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
                "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // A null or empty base condition is replaced outright, so no dangling AND is left.
            if (( (whereClause == null) || (whereClause.Length == 0)))
            {
                whereClause = primWhere;
            }
            else
            {
                // Both parts are wrapped in parentheses so an OR inside the base condition cannot
                // bind across the AND; a base of "a OR b" gives "(a OR b) AND (lCompId = ...)".
                whereClause = "(" + whereClause + ") AND (" + primWhere + ")";
            }
            return whereClause;
        }
        #endregion // Protected methods

        #region Auto-generated SQL-handling Methods

        /// <summary>
        /// Creates the shared object on its first read, stores it in s_DLO and returns that same
        /// object on every later read.
        /// </summary>
        static public CompNameDLO Instance
        {
            get 
            {
                // s_DLO stays null until Instance is first read.
                if (s_DLO == null)
                {
                    s_DLO = new CompNameDLO();
                }
                return s_DLO;
            }
        }
        #endregion // Auto-generated SQL-handling Methods

    } // class
}
