/*
 * Maps rows of the tCompPy4 table, keyed by lCompId and lTypeId, to CompT4PrlDHO objects and back,
 * by overriding a shared data-access base class. The overrides supply the SELECT column list, the
 * INSERT column and placeholder lists, the UPDATE SET and WHERE text, and the code that loads or
 * binds the 64 columns of the single column group, number 0. Each override lets the base class
 * contribute first and then appends this table's part, so column order and parameter names must
 * agree across methods. Inserts and updates advance the audit stamp, and updates match the
 * previous stamp for optimistic concurrency.
 */
using System;
using System.Text;
using System.Data;
using System.Data.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One shared instance serves all callers through Instance. The class keeps no per-row state:
    /// apart from the object CreateDHO makes, every DHO it handles arrives as a parameter and is
    /// cast to CompT4PrlDHO.
    /// </summary>
    public class CompT4PrlDLO: SimplyDLO
    {
        /// <summary>The column groups: only SysEntsCompT4Prl (all fields).</summary>
        private enum CompT4PrlGroup
        {
            /// <summary>
            /// This is the only group number the class accepts. Every method that switches on a
            /// group number compares it with (int)SysEntsCompT4Prl, that is 0, and throws
            /// ApplicationException for any other value. Adding a group means adding a case to each
            /// of those switches, including SelectFieldsForGroup and FillDHOFromReader, with the
            /// columns in matching order.
            /// </summary>
            SysEntsCompT4Prl = 0
        }

        /// <summary>
        /// Reports that rows carry an audit stamp. The four audit columns in RevisionColumnNames
        /// are filled from AuditStamp by the insert and update binders, and GetWhereClause compares
        /// them.
        /// </summary>
        public override bool HasAuditStamp { get { return true; } }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        private static CompT4PrlDLO s_DLO;

        /// <summary>
        /// Protected constructor for CompT4PrlDLO class.
        /// </summary>
        protected CompT4PrlDLO()
            : base()
        {

        }


        /// <summary>
        /// The database table name associated with the CompT4Prl class
        /// </summary>
        public override string TableName
        {
            // Every SQL fragment built below names columns of this table. Renaming a column
            // therefore means changing it in each of those strings and in the ColumnNameFromEnum
            // cases.
            get { return "tCompPy4"; }
        }

        /// <summary>
        /// Comma-separated list of the database fields for the primary key(s).
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            // The order lCompId, then lTypeId, matches GetKeyFromReader and LookupKeyColumnNames.
            // GetKeyFromReader reads column 0 into an Int32 and column 1 into an Int16, and
            // LookupKeyColumnNames returns the same pair in the same order.
            get { return "lCompId, lTypeId"; }
        }

        /// <summary>
        /// Comma-separated list of the database fields that must match 
        /// to implement optimistic concurrency.
        /// </summary>
        public override string RevisionColumnNames
        {
            // These are the four audit columns that GetWhereClause compares with the previous
            // stamp. A stored row whose non-null values differ beyond that clause's day and second
            // tolerance is not matched by an UPDATE or DELETE built with it.
            get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
        }

        /// <summary>
        /// Create an empty DHO for this DLO.
        /// </summary>
        /// <returns></returns>
        public override EntityDHO CreateDHO()
        {
            // Returns a fresh, unfilled object of the concrete type that FillDHOFromReader and
            // every parameter method cast to. Any other EntityDHO handed back to this class would
            // make those casts throw InvalidCastException.
            return new CompT4PrlDHO();
        }

        /// <summary>
        /// Reads the primary key value from the current row of the reader.
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Works by position, not by name: the record must hold the key columns first, in
            // PrimaryKeyColumnNames order. A record shaped differently yields a wrong key or a
            // read error.
            int currentColumn = 0;
            // The post-increment reads index 0 and leaves currentColumn at 1 for the type id. 0 is
            // the default value passed to the helper.
            int compId = GetInt32(reader, currentColumn++, 0);
            // The second key is read as a 16-bit value, the same width AppendValueParameter and
            // the insert and update binders give lTypeId.
            short typeId = GetInt16(reader, currentColumn++, 0);
            // Wraps the pair in KeyInfo<CompPy4Key>, the only key type LookupKeyColumnNames
            // accepts, so a key produced here can be turned back into its column names.
            return new KeyInfo<CompPy4Key>(new CompPy4Key(compId, typeId));
        }

    #region Property value conversions

        /// <summary>
        /// Convert an enum value that represents a property to the corresponding database column name.
        /// </summary>
        /// <param name="value">The enum value that specifies the property on the DHO object.</param>
        /// <returns>The name of the corresponding column in the database, or null if the value is unrecognized.</returns>
        protected override string ColumnNameFromEnum(Enum value)
        {
            // Starts as null, so an enum value with no case below falls through the switch and
            // comes back as null. AppendValueParameter behaves differently and throws for an
            // unknown property.
            string result = null;
            // The incoming Enum is unboxed to CompT4PrlProperty. Callers are expected to pass
            // values of that enum.
            CompT4PrlProperty property = (CompT4PrlProperty)value;

            // Each case names the column that FillDHOFromReader and the SQL builders use for the
            // same DHO property. A new property therefore needs a case here, in
            // AppendValueParameter, and in every column list.
            switch (property)
            {
                // The four audit properties map to the audit columns that RevisionColumnNames
                // lists.
                case CompT4PrlProperty.SysEntsT4PrlDate:
                    {
                        result = "dtASDate";
                        break;
                    }
                case CompT4PrlProperty.SysEntsT4PrlTime:
                    {
                        result = "tmASTime";
                        break;
                    }
                case CompT4PrlProperty.SysEntsT4PrlUser:
                    {
                        result = "sASUserId";
                        break;
                    }
                case CompT4PrlProperty.SysEntsT4PrlOrg:
                    {
                        result = "sASOrgId";
                        break;
                    }
                // CSGross and CDGross map to the two Ben columns, not to the Inc or Ded series.
                case CompT4PrlProperty.CSGross:
                    {
                        result = "nBenQT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDGross:
                    {
                        result = "nBenT4Box";
                        break;
                    }
                // LCSTUCHK maps to the first key column, lCompId.
                case CompT4PrlProperty.LCSTUCHK:
                    {
                        result = "lCompId";
                        break;
                    }
                // CDOTHA through CDOTHJ map in letter order to nDedAT4Box through nDedJT4Box.
                case CompT4PrlProperty.CDOTHA:
                    {
                        result = "nDedAT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHB:
                    {
                        result = "nDedBT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHC:
                    {
                        result = "nDedCT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHD:
                    {
                        result = "nDedDT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHE:
                    {
                        result = "nDedET4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHF:
                    {
                        result = "nDedFT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHG:
                    {
                        result = "nDedGT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHH:
                    {
                        result = "nDedHT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHI:
                    {
                        result = "nDedIT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDOTHJ:
                    {
                        result = "nDedJT4Box";
                        break;
                    }
                // The CDREIMB properties continue the Ded series from K to T, but their own
                // letters do not line up with the column letters. For example, CDREIMBF maps to
                // nDedOT4Box and CDREIMBN to nDedQT4Box, so read each case rather than inferring
                // the column from the name.
                case CompT4PrlProperty.CDREIMBA:
                    {
                        result = "nDedKT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBB:
                    {
                        result = "nDedLT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBC:
                    {
                        result = "nDedMT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBD:
                    {
                        result = "nDedNT4Box";
                        break;
                    }
                // The letter after CDREIMB here is F, yet the column is the O box, which follows
                // the D-suffixed case's N box.
                case CompT4PrlProperty.CDREIMBF:
                    {
                        result = "nDedOT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBG:
                    {
                        result = "nDedPT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBN:
                    {
                        result = "nDedQT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBO:
                    {
                        result = "nDedRT4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBS:
                    {
                        result = "nDedST4Box";
                        break;
                    }
                case CompT4PrlProperty.CDREIMBT:
                    {
                        result = "nDedTT4Box";
                        break;
                    }
                // CSOTHA through CSOTHT map in letter order to nIncAT4Box through nIncTT4Box.
                case CompT4PrlProperty.CSOTHA:
                    {
                        result = "nIncAT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHB:
                    {
                        result = "nIncBT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHC:
                    {
                        result = "nIncCT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHD:
                    {
                        result = "nIncDT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHE:
                    {
                        result = "nIncET4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHF:
                    {
                        result = "nIncFT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHG:
                    {
                        result = "nIncGT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHH:
                    {
                        result = "nIncHT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHI:
                    {
                        result = "nIncIT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHJ:
                    {
                        result = "nIncJT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHK:
                    {
                        result = "nIncKT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHL:
                    {
                        result = "nIncLT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHM:
                    {
                        result = "nIncMT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHN:
                    {
                        result = "nIncNT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHO:
                    {
                        result = "nIncOT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHP:
                    {
                        result = "nIncPT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHQ:
                    {
                        result = "nIncQT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHR:
                    {
                        result = "nIncRT4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHS:
                    {
                        result = "nIncST4Box";
                        break;
                    }
                case CompT4PrlProperty.CSOTHT:
                    {
                        result = "nIncTT4Box";
                        break;
                    }
                // Each entitlement line, A to E, has three columns: a bPrl…Clr flag, a dPrl…Max
                // value and a dPrl…Trk value.
                case CompT4PrlProperty.LineETAClearable:
                    {
                        result = "bPrlEtAClr";
                        break;
                    }
                case CompT4PrlProperty.LineETAMaxDays:
                    {
                        result = "dPrlEtAMax";
                        break;
                    }
                case CompT4PrlProperty.LineETA:
                    {
                        result = "dPrlEtATrk";
                        break;
                    }
                case CompT4PrlProperty.LineETBClearable:
                    {
                        result = "bPrlEtBClr";
                        break;
                    }
                case CompT4PrlProperty.LineETBMaxDays:
                    {
                        result = "dPrlEtBMax";
                        break;
                    }
                case CompT4PrlProperty.LineETB:
                    {
                        result = "dPrlEtBTrk";
                        break;
                    }
                case CompT4PrlProperty.LineETCClearable:
                    {
                        result = "bPrlEtCClr";
                        break;
                    }
                case CompT4PrlProperty.LineETCMaxDays:
                    {
                        result = "dPrlEtCMax";
                        break;
                    }
                case CompT4PrlProperty.LineETC:
                    {
                        result = "dPrlEtCTrk";
                        break;
                    }
                case CompT4PrlProperty.LineETDClearable:
                    {
                        result = "bPrlEtDClr";
                        break;
                    }
                case CompT4PrlProperty.LineETDMaxDays:
                    {
                        result = "dPrlEtDMax";
                        break;
                    }
                case CompT4PrlProperty.LineETD:
                    {
                        result = "dPrlEtDTrk";
                        break;
                    }
                case CompT4PrlProperty.LineETEClearable:
                    {
                        result = "bPrlEtEClr";
                        break;
                    }
                case CompT4PrlProperty.LineETEMaxDays:
                    {
                        result = "dPrlEtEMax";
                        break;
                    }
                case CompT4PrlProperty.LineETE:
                    {
                        result = "dPrlEtETrk";
                        break;
                    }
                // LineWeek maps to dPrlEtHrs, the column that FillDHOFromReader loads into
                // HoursWorked.
                case CompT4PrlProperty.LineWeek:
                    {
                        result = "dPrlEtHrs";
                        break;
                    }
                // LTYPEID maps to the second key column.
                case CompT4PrlProperty.LTYPEID:
                    {
                        result = "lTypeId";
                        break;
                    }
            }

            // A null result reaches the caller for any property not listed above.
            return result;
        }

        /// <summary>
        /// Creates a parameter holding the value of the property named by the sort order
        /// and appends it to the command.
        /// </summary>
        /// <param name="command">The command that receives the parameter.</param>
        /// <param name="parameterName">Name of the new parameter.</param>
        /// <param name="sortOrder">Sort order that names the property.</param>
        /// <param name="dho">The object that supplies the value.</param>
        /// <returns>The appended parameter.</returns>
        protected override IDbDataParameter AppendValueParameter(
            IDbCommand command, 
            string parameterName, 
            PropertySortOrder sortOrder, 
            EntityDHO dho)
        {
            // Throws InvalidCastException if dho is not a CompT4PrlDHO. The default case below
            // throws the same exception type for an unknown property, so a catch block cannot tell
            // the two failures apart by type.
            CompT4PrlDHO typedDHO = (CompT4PrlDHO)dho;
            // The parameter is created from the command itself, so it is of the provider-specific
            // type that the command's Parameters collection takes.
            IDbDataParameter parameter = command.CreateParameter();
            // sortOrder.Property names the DHO property whose current value becomes the parameter
            // value.
            CompT4PrlProperty property = (CompT4PrlProperty)sortOrder.Property;

            // Each case sets Value and DbType to the types the insert and update binders use for
            // the same column: Int16 for the box columns and lTypeId, Int32 for lCompId, Byte for
            // the clear flags, Double for the entitlement and hours columns, DateTime for the
            // stamp date and time, and String for the stamp ids.
            switch (property)
            {
                // The date and time come from the current AuditStamp, not from PrevAuditStamp,
                // which only AddUpdateWhereParametersForDHO reads.
                case CompT4PrlProperty.SysEntsT4PrlDate:
                    parameter.Value = typedDHO.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case CompT4PrlProperty.SysEntsT4PrlTime:
                    parameter.Value = typedDHO.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                // Size is set from the string's length, so UserId must not be null here. For a
                // user id of "abc", Size is 3. FillDHOFromReader passes String.Empty as the
                // default for this column.
                case CompT4PrlProperty.SysEntsT4PrlUser:
                    parameter.Value = typedDHO.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = typedDHO.AuditStamp.UserId.Length;
                    break;
                // The same length rule as the user id applies: OrgId is read for its Length, so a
                // null value throws NullReferenceException before the parameter is added.
                case CompT4PrlProperty.SysEntsT4PrlOrg:
                    parameter.Value = typedDHO.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = typedDHO.AuditStamp.OrgId.Length;
                    break;
                // The box values are bound as Int16, matching the GetInt16 reads in
                // FillDHOFromReader.
                case CompT4PrlProperty.CSGross:
                    parameter.Value = typedDHO.BenQT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDGross:
                    parameter.Value = typedDHO.BenT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                // lCompId is the only Int32 column, and LCSTUCHK is the property that selects it.
                case CompT4PrlProperty.LCSTUCHK:
                    parameter.Value = typedDHO.CompId;
                    parameter.DbType = DbType.Int32;
                    break;
                // The CDOTH cases read DedA to DedJ in letter order, as ColumnNameFromEnum maps
                // them.
                case CompT4PrlProperty.CDOTHA:
                    parameter.Value = typedDHO.DedAT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHB:
                    parameter.Value = typedDHO.DedBT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHC:
                    parameter.Value = typedDHO.DedCT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHD:
                    parameter.Value = typedDHO.DedDT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHE:
                    parameter.Value = typedDHO.DedET4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHF:
                    parameter.Value = typedDHO.DedFT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHG:
                    parameter.Value = typedDHO.DedGT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHH:
                    parameter.Value = typedDHO.DedHT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHI:
                    parameter.Value = typedDHO.DedIT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDOTHJ:
                    parameter.Value = typedDHO.DedJT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                // The CDREIMB cases read the DedK to DedT properties in the same crossed order as
                // ColumnNameFromEnum, so the parameter value always belongs to the column that
                // method names.
                case CompT4PrlProperty.CDREIMBA:
                    parameter.Value = typedDHO.DedKT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBB:
                    parameter.Value = typedDHO.DedLT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBC:
                    parameter.Value = typedDHO.DedMT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBD:
                    parameter.Value = typedDHO.DedNT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBF:
                    parameter.Value = typedDHO.DedOT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBG:
                    parameter.Value = typedDHO.DedPT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBN:
                    parameter.Value = typedDHO.DedQT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBO:
                    parameter.Value = typedDHO.DedRT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBS:
                    parameter.Value = typedDHO.DedST4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CDREIMBT:
                    parameter.Value = typedDHO.DedTT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                // The CSOTH cases read IncA to IncT in letter order.
                case CompT4PrlProperty.CSOTHA:
                    parameter.Value = typedDHO.IncAT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHB:
                    parameter.Value = typedDHO.IncBT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHC:
                    parameter.Value = typedDHO.IncCT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHD:
                    parameter.Value = typedDHO.IncDT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHE:
                    parameter.Value = typedDHO.IncET4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHF:
                    parameter.Value = typedDHO.IncFT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHG:
                    parameter.Value = typedDHO.IncGT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHH:
                    parameter.Value = typedDHO.IncHT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHI:
                    parameter.Value = typedDHO.IncIT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHJ:
                    parameter.Value = typedDHO.IncJT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHK:
                    parameter.Value = typedDHO.IncKT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHL:
                    parameter.Value = typedDHO.IncLT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHM:
                    parameter.Value = typedDHO.IncMT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHN:
                    parameter.Value = typedDHO.IncNT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHO:
                    parameter.Value = typedDHO.IncOT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHP:
                    parameter.Value = typedDHO.IncPT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHQ:
                    parameter.Value = typedDHO.IncQT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHR:
                    parameter.Value = typedDHO.IncRT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHS:
                    parameter.Value = typedDHO.IncST4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                case CompT4PrlProperty.CSOTHT:
                    parameter.Value = typedDHO.IncTT4Box;
                    parameter.DbType = DbType.Int16;
                    break;
                // The clear flags use DbType.Byte, the same type the insert and update binders
                // give the bPrl…Clr columns.
                case CompT4PrlProperty.LineETAClearable:
                    parameter.Value = typedDHO.EntitlementAClear;
                    parameter.DbType = DbType.Byte;
                    break;
                // The MaxDays and Track values are bound as Double, matching the GetDouble reads
                // in FillDHOFromReader.
                case CompT4PrlProperty.LineETAMaxDays:
                    parameter.Value = typedDHO.EntitlementAMaxDays;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETA:
                    parameter.Value = typedDHO.EntitlementATrack;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETBClearable:
                    parameter.Value = typedDHO.EntitlementBClear;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompT4PrlProperty.LineETBMaxDays:
                    parameter.Value = typedDHO.EntitlementBMaxDays;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETB:
                    parameter.Value = typedDHO.EntitlementBTrack;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETCClearable:
                    parameter.Value = typedDHO.EntitlementCClear;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompT4PrlProperty.LineETCMaxDays:
                    parameter.Value = typedDHO.EntitlementCMaxDays;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETC:
                    parameter.Value = typedDHO.EntitlementCTrack;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETDClearable:
                    parameter.Value = typedDHO.EntitlementDClear;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompT4PrlProperty.LineETDMaxDays:
                    parameter.Value = typedDHO.EntitlementDMaxDays;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETD:
                    parameter.Value = typedDHO.EntitlementDTrack;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETEClearable:
                    parameter.Value = typedDHO.EntitlementEClear;
                    parameter.DbType = DbType.Byte;
                    break;
                case CompT4PrlProperty.LineETEMaxDays:
                    parameter.Value = typedDHO.EntitlementEMaxDays;
                    parameter.DbType = DbType.Double;
                    break;
                case CompT4PrlProperty.LineETE:
                    parameter.Value = typedDHO.EntitlementETrack;
                    parameter.DbType = DbType.Double;
                    break;
                // HoursWorked feeds dPrlEtHrs, the same pairing the insert and update binders use.
                case CompT4PrlProperty.LineWeek:
                    parameter.Value = typedDHO.HoursWorked;
                    parameter.DbType = DbType.Double;
                    break;
                // lTypeId is bound as Int16, and GetKeyFromReader and FillDHOFromReader also read
                // it with GetInt16.
                case CompT4PrlProperty.LTYPEID:
                    parameter.Value = typedDHO.TypeId;
                    parameter.DbType = DbType.Int16;
                    break;
                // Any property without a case ends here. Nothing has been added to the command
                // yet, so a failed call leaves command.Parameters as it was.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set only after a value has been chosen. The parameter is then appended
            // and also returned, so the caller can use it without searching the collection.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Gets the database column names that correspond to the given key.
        /// </summary>
        /// <param name="key">The key whose columns are requested.</param>
        /// <returns>The key column names.</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Only KeyInfo<CompPy4Key>, the type GetKeyFromReader builds, is accepted. Its two
            // columns come back in PrimaryKeyColumnNames order.
            string[] result = null;
            if (key is KeyInfo<CompPy4Key>)
            {
                result = new string[] { "lCompId", "lTypeId" };
            }
            else
            {
                // Any other key type fails the is test, including a null key, since null is never
                // of a type. It is logged under the DataAccess category and then rejected with an
                // ArgumentException naming the key parameter.
                Log.Error(LogCategory.DataAccess, "Bad key type given for CompT4Prl");
                throw new ArgumentException("Unknown key type", "key");
            }
            // Reached only on the accepted path, so the returned array is never null.
            return result;
        }

    #endregion Property value conversions


    #region Update DataAccess for the Data Model

        /// <summary>
        /// Fills the DHO from the current row of the reader for the given group.
        /// </summary>
        /// <param name="groupNumber">Enumerated value corresponding to a group in CompT4Prl.</param>
        /// <param name="record">The current row.</param>
        /// <param name="baseDHO">Only CompT4PrlDHO and its bases are recognized, so cast
        /// the base instance back to CompT4PrlDHO.</param>
        /// <param name="currentColumn">Index of the next column to read; advanced past the columns read.</param>
        protected override void FillDHOFromReader(
            int groupNumber, 
            IDataRecord record, 
            EntityDHO baseDHO, 
            ref int currentColumn)
        {
            // Calling the base first keeps the read order in step with SelectFieldsForGroup, where
            // any base columns come ahead of this table's. currentColumn is passed by ref, so
            // whatever the base reads moves the starting index for the reads below.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            // Downcast to get typed instance with access to the public properties.
            CompT4PrlDHO dho = (CompT4PrlDHO)baseDHO;

            // This switch runs after the base call, so for an unsupported group the base has
            // already been invoked before the exception below is thrown.
            switch (groupNumber)
            {
                // The reads follow the SELECT list column for column: the audit stamp, the two Ben
                // boxes, lCompId, Ded A to T, Inc A to T, then Clr, Max and Trk for entitlements A
                // to E, then dPrlEtHrs and lTypeId. That is 64 reads, so currentColumn ends 64
                // past where it started. A column added to the SELECT list without a matching read
                // here shifts every later value.
                case (int)CompT4PrlGroup.SysEntsCompT4Prl:
                    // The date and time stay nullable. The string columns default to String.Empty,
                    // and the numeric and flag columns to the 0, 0d or false passed below.
                    dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    dho.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                    dho.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                    // BenQ is read before Ben because nBenQT4Box precedes nBenT4Box in the SELECT
                    // list.
                    dho.BenQT4Box = GetInt16(record, currentColumn++, 0);
                    dho.BenT4Box = GetInt16(record, currentColumn++, 0);
                    dho.CompId = GetInt32(record, currentColumn++, 0);
                    dho.DedAT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedBT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedCT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedDT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedET4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedFT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedGT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedHT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedIT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedJT4Box = GetInt16(record, currentColumn++, 0);
                    // DedK to DedT go into their own letters here. The crossed letters exist only
                    // in the enum names used by ColumnNameFromEnum and AppendValueParameter.
                    dho.DedKT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedLT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedMT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedNT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedOT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedPT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedQT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedRT4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedST4Box = GetInt16(record, currentColumn++, 0);
                    dho.DedTT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncAT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncBT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncCT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncDT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncET4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncFT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncGT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncHT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncIT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncJT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncKT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncLT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncMT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncNT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncOT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncPT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncQT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncRT4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncST4Box = GetInt16(record, currentColumn++, 0);
                    dho.IncTT4Box = GetInt16(record, currentColumn++, 0);
                    // Each entitlement's clear flag is read through GetBooleanByte with false as
                    // the default, then its Max and Trk values as Double.
                    dho.EntitlementAClear = GetBooleanByte(record, currentColumn++, false);
                    dho.EntitlementAMaxDays = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementATrack = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementBClear = GetBooleanByte(record, currentColumn++, false);
                    dho.EntitlementBMaxDays = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementBTrack = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementCClear = GetBooleanByte(record, currentColumn++, false);
                    dho.EntitlementCMaxDays = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementCTrack = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementDClear = GetBooleanByte(record, currentColumn++, false);
                    dho.EntitlementDMaxDays = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementDTrack = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementEClear = GetBooleanByte(record, currentColumn++, false);
                    dho.EntitlementEMaxDays = GetDouble(record, currentColumn++, 0d);
                    dho.EntitlementETrack = GetDouble(record, currentColumn++, 0d);
                    // HoursWorked and TypeId are the last two columns and must stay last to match
                    // the SELECT list.
                    dho.HoursWorked = GetDouble(record, currentColumn++, 0d);
                    dho.TypeId = GetInt16(record, currentColumn++, 0);
                    // Set after all the property assignments, so the freshly loaded object is
                    // flagged unchanged whatever the setters above did to that flag.
                    dho.IsUnchanged = true;
                    break;
                default:
                    // Rejects unknown group numbers with a message holding the group number and
                    // the runtime type name, which names a subclass if one is in use.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Select field names for the SQL SELECT command for this DHO.
        /// </summary>
        /// <param name="groupNumber">Enumerated value corresponding to a group in CompT4Prl.</param>
        /// <returns>Comma-separated list of fields to select.</returns>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base columns come first. The separator is added only when the base returned text,
            // and string concatenation treats a null result as empty, so a null or empty base
            // result gives a list that starts directly with dtASDate.
            string result = base.SelectFieldsForGroup(groupNumber);
            if (result != null && result.Length != 0)
            {
                result += ", ";
            }
            switch (groupNumber)
            {
                // This order is the one FillDHOFromReader reads in, and it is unrelated to the
                // INSERT order. The line breaks and padding inside the literal only format the SQL
                // text.
                case (int)CompT4PrlGroup.SysEntsCompT4Prl:
                    result +=
                        "dtASDate, tmASTime, sASUserId, sASOrgId, nBenQT4Box, nBenT4Box, lCompId, nDedAT4Box, \r\n"+
                        "            nDedBT4Box, nDedCT4Box, nDedDT4Box, nDedET4Box, nDedFT4Box, nDedGT4Box, nDedHT4Box, nDedIT4Box, nDedJT4Box, \r\n"+
                        "            nDedKT4Box, nDedLT4Box, nDedMT4Box, nDedNT4Box, nDedOT4Box, nDedPT4Box, nDedQT4Box, nDedRT4Box, nDedST4Box, \r\n"+
                        "            nDedTT4Box, nIncAT4Box, nIncBT4Box, nIncCT4Box, nIncDT4Box, nIncET4Box, nIncFT4Box, nIncGT4Box, nIncHT4Box, \r\n"+
                        "            nIncIT4Box, nIncJT4Box, nIncKT4Box, nIncLT4Box, nIncMT4Box, nIncNT4Box, nIncOT4Box, nIncPT4Box, nIncQT4Box, \r\n"+
                        "            nIncRT4Box, nIncST4Box, nIncTT4Box, bPrlEtAClr, dPrlEtAMax, dPrlEtATrk, bPrlEtBClr, dPrlEtBMax, dPrlEtBTrk, \r\n"+
                        "            bPrlEtCClr, dPrlEtCMax, dPrlEtCTrk, bPrlEtDClr, dPrlEtDMax, dPrlEtDTrk, bPrlEtEClr, dPrlEtEMax, dPrlEtETrk, \r\n"+
                        "            dPrlEtHrs, lTypeId";
                    break;
                default:
                    // Also reached for group numbers the base accepted, since the base text is
                    // dropped when this throws.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            // Returns the base columns, a separator if needed, and this table's 64 columns as one
            // comma-separated string.
            return result;
        }

        /// <summary>
        /// Gets the list of column names and the list of parameter names for the INSERT
        /// statement for this DHO.
        /// </summary>
        /// <param name="columnNames">String builder that already contains any columns
        /// contributed by the DLO classes of the base DHOs.</param>
        /// <param name="paramStr">String builder that already contains any parameters
        /// contributed by the DLO classes of the base DHOs.</param>
        protected override void GetInsertColumns(
            StringBuilder columnNames, 
            StringBuilder paramStr)
        {
            // The base appends its columns and placeholders first. Both builders get a separator
            // together, based only on columnNames, so the base must keep the two builders in step.
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            // Lists the 64 columns in insert order, which differs from the SELECT order. The
            // placeholder list below and the AddParameter calls in
            // AddInsertCommandParametersForDHO follow this same order and the same names.
            columnNames.Append("lCompId, nDedAT4Box, nDedBT4Box, nDedCT4Box, nDedDT4Box, nDedET4Box, nDedFT4Box, nDedGT4Box, nDedHT4Box, "+
                "nDedIT4Box, nDedJT4Box, nIncBT4Box, nIncCT4Box, nIncDT4Box, nIncET4Box, nBenT4Box, nBenQT4Box, dPrlEtHrs, dPrlEtATrk, "+
                "dPrlEtAMax, bPrlEtAClr, dPrlEtBTrk, dPrlEtBMax, bPrlEtBClr, dPrlEtCTrk, dPrlEtCMax, bPrlEtCClr, dPrlEtDTrk, "+
                "dPrlEtDMax, bPrlEtDClr, dPrlEtETrk, dPrlEtEMax, bPrlEtEClr, nIncAT4Box, nIncFT4Box, nIncGT4Box, nIncHT4Box, nIncIT4Box, "+
                "nIncJT4Box, nIncKT4Box, nIncLT4Box, nIncMT4Box, nIncNT4Box, nIncOT4Box, nIncPT4Box, nIncQT4Box, nIncRT4Box, nIncST4Box, "+
                "nIncTT4Box, nDedKT4Box, nDedLT4Box, nDedMT4Box, nDedNT4Box, nDedOT4Box, nDedPT4Box, nDedQT4Box, nDedRT4Box, nDedST4Box, "+
                "nDedTT4Box, lTypeId, dtASDate, tmASTime, sASUserId, sASOrgId");
            // Each placeholder is the column name with a leading ?, the names
            // AddInsertCommandParametersForDHO gives its parameters. This keeps the placeholder
            // count equal to the column count: 64.
            paramStr.Append("?lCompId, ?nDedAT4Box, ?nDedBT4Box, ?nDedCT4Box, ?nDedDT4Box, ?nDedET4Box, ?nDedFT4Box, ?nDedGT4Box, ?nDedHT4Box, ?nDedIT4Box, "+
                "?nDedJT4Box, ?nIncBT4Box, ?nIncCT4Box, ?nIncDT4Box, ?nIncET4Box, ?nBenT4Box, ?nBenQT4Box, ?dPrlEtHrs, ?dPrlEtATrk, ?dPrlEtAMax, "+
                "?bPrlEtAClr, ?dPrlEtBTrk, ?dPrlEtBMax, ?bPrlEtBClr, ?dPrlEtCTrk, ?dPrlEtCMax, ?bPrlEtCClr, ?dPrlEtDTrk, ?dPrlEtDMax, ?bPrlEtDClr, "+
                "?dPrlEtETrk, ?dPrlEtEMax, ?bPrlEtEClr, ?nIncAT4Box, ?nIncFT4Box, ?nIncGT4Box, ?nIncHT4Box, ?nIncIT4Box, ?nIncJT4Box, ?nIncKT4Box, "+
                "?nIncLT4Box, ?nIncMT4Box, ?nIncNT4Box, ?nIncOT4Box, ?nIncPT4Box, ?nIncQT4Box, ?nIncRT4Box, ?nIncST4Box, ?nIncTT4Box, ?nDedKT4Box, "+
                "?nDedLT4Box, ?nDedMT4Box, ?nDedNT4Box, ?nDedOT4Box, ?nDedPT4Box, ?nDedQT4Box, ?nDedRT4Box, ?nDedST4Box, ?nDedTT4Box, ?lTypeId, "+
                "?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Add the parameter values to a command built to insert this object in the database.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(
            EntityDHO baseDHO, 
            IDbCommand command, 
            DbOperationContext dbOperation,
            bool isReusingCmd)
        {
            // Base parameters are added first, in line with the base columns that GetInsertColumns
            // appends first.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            // Get typed DHO.
            CompT4PrlDHO dho = (CompT4PrlDHO)baseDHO;

            // Update the audit stamp here to pick up changes to db values and member variables.
            // Outside of encapsulated scope, this causes incorrect increment when saving a loaded object.
            dho.AuditStamp.PreIncrement();

            // The parameters are added in the same order as the INSERT column list, so each
            // placeholder meets its value whether the provider matches them by name or by
            // position.
            AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
            AddParameter(command, isReusingCmd, "?nDedAT4Box", DbType.Int16, dho.DedAT4Box);
            AddParameter(command, isReusingCmd, "?nDedBT4Box", DbType.Int16, dho.DedBT4Box);
            AddParameter(command, isReusingCmd, "?nDedCT4Box", DbType.Int16, dho.DedCT4Box);
            AddParameter(command, isReusingCmd, "?nDedDT4Box", DbType.Int16, dho.DedDT4Box);
            AddParameter(command, isReusingCmd, "?nDedET4Box", DbType.Int16, dho.DedET4Box);
            AddParameter(command, isReusingCmd, "?nDedFT4Box", DbType.Int16, dho.DedFT4Box);
            AddParameter(command, isReusingCmd, "?nDedGT4Box", DbType.Int16, dho.DedGT4Box);
            AddParameter(command, isReusingCmd, "?nDedHT4Box", DbType.Int16, dho.DedHT4Box);
            AddParameter(command, isReusingCmd, "?nDedIT4Box", DbType.Int16, dho.DedIT4Box);
            AddParameter(command, isReusingCmd, "?nDedJT4Box", DbType.Int16, dho.DedJT4Box);
            // IncB to IncE follow DedJ here, exactly as in GetInsertColumns. IncA is added later,
            // after the entitlements.
            AddParameter(command, isReusingCmd, "?nIncBT4Box", DbType.Int16, dho.IncBT4Box);
            AddParameter(command, isReusingCmd, "?nIncCT4Box", DbType.Int16, dho.IncCT4Box);
            AddParameter(command, isReusingCmd, "?nIncDT4Box", DbType.Int16, dho.IncDT4Box);
            AddParameter(command, isReusingCmd, "?nIncET4Box", DbType.Int16, dho.IncET4Box);
            AddParameter(command, isReusingCmd, "?nBenT4Box", DbType.Int16, dho.BenT4Box);
            AddParameter(command, isReusingCmd, "?nBenQT4Box", DbType.Int16, dho.BenQT4Box);
            // dPrlEtHrs and the entitlement Trk, Max and Clr triples follow the Ben boxes, as in
            // GetInsertColumns.
            AddParameter(command, isReusingCmd, "?dPrlEtHrs", DbType.Double, dho.HoursWorked);
            AddParameter(command, isReusingCmd, "?dPrlEtATrk", DbType.Double, dho.EntitlementATrack);
            AddParameter(command, isReusingCmd, "?dPrlEtAMax", DbType.Double, dho.EntitlementAMaxDays);
            AddParameter(command, isReusingCmd, "?bPrlEtAClr", DbType.Byte, dho.EntitlementAClear);
            AddParameter(command, isReusingCmd, "?dPrlEtBTrk", DbType.Double, dho.EntitlementBTrack);
            AddParameter(command, isReusingCmd, "?dPrlEtBMax", DbType.Double, dho.EntitlementBMaxDays);
            AddParameter(command, isReusingCmd, "?bPrlEtBClr", DbType.Byte, dho.EntitlementBClear);
            AddParameter(command, isReusingCmd, "?dPrlEtCTrk", DbType.Double, dho.EntitlementCTrack);
            AddParameter(command, isReusingCmd, "?dPrlEtCMax", DbType.Double, dho.EntitlementCMaxDays);
            AddParameter(command, isReusingCmd, "?bPrlEtCClr", DbType.Byte, dho.EntitlementCClear);
            AddParameter(command, isReusingCmd, "?dPrlEtDTrk", DbType.Double, dho.EntitlementDTrack);
            AddParameter(command, isReusingCmd, "?dPrlEtDMax", DbType.Double, dho.EntitlementDMaxDays);
            AddParameter(command, isReusingCmd, "?bPrlEtDClr", DbType.Byte, dho.EntitlementDClear);
            AddParameter(command, isReusingCmd, "?dPrlEtETrk", DbType.Double, dho.EntitlementETrack);
            AddParameter(command, isReusingCmd, "?dPrlEtEMax", DbType.Double, dho.EntitlementEMaxDays);
            AddParameter(command, isReusingCmd, "?bPrlEtEClr", DbType.Byte, dho.EntitlementEClear);
            // IncA comes after the entitlements and ahead of IncF, since IncB to IncE were added
            // earlier. DedK to DedT follow the rest of the Inc series.
            AddParameter(command, isReusingCmd, "?nIncAT4Box", DbType.Int16, dho.IncAT4Box);
            AddParameter(command, isReusingCmd, "?nIncFT4Box", DbType.Int16, dho.IncFT4Box);
            AddParameter(command, isReusingCmd, "?nIncGT4Box", DbType.Int16, dho.IncGT4Box);
            AddParameter(command, isReusingCmd, "?nIncHT4Box", DbType.Int16, dho.IncHT4Box);
            AddParameter(command, isReusingCmd, "?nIncIT4Box", DbType.Int16, dho.IncIT4Box);
            AddParameter(command, isReusingCmd, "?nIncJT4Box", DbType.Int16, dho.IncJT4Box);
            AddParameter(command, isReusingCmd, "?nIncKT4Box", DbType.Int16, dho.IncKT4Box);
            AddParameter(command, isReusingCmd, "?nIncLT4Box", DbType.Int16, dho.IncLT4Box);
            AddParameter(command, isReusingCmd, "?nIncMT4Box", DbType.Int16, dho.IncMT4Box);
            AddParameter(command, isReusingCmd, "?nIncNT4Box", DbType.Int16, dho.IncNT4Box);
            AddParameter(command, isReusingCmd, "?nIncOT4Box", DbType.Int16, dho.IncOT4Box);
            AddParameter(command, isReusingCmd, "?nIncPT4Box", DbType.Int16, dho.IncPT4Box);
            AddParameter(command, isReusingCmd, "?nIncQT4Box", DbType.Int16, dho.IncQT4Box);
            AddParameter(command, isReusingCmd, "?nIncRT4Box", DbType.Int16, dho.IncRT4Box);
            AddParameter(command, isReusingCmd, "?nIncST4Box", DbType.Int16, dho.IncST4Box);
            AddParameter(command, isReusingCmd, "?nIncTT4Box", DbType.Int16, dho.IncTT4Box);
            AddParameter(command, isReusingCmd, "?nDedKT4Box", DbType.Int16, dho.DedKT4Box);
            AddParameter(command, isReusingCmd, "?nDedLT4Box", DbType.Int16, dho.DedLT4Box);
            AddParameter(command, isReusingCmd, "?nDedMT4Box", DbType.Int16, dho.DedMT4Box);
            AddParameter(command, isReusingCmd, "?nDedNT4Box", DbType.Int16, dho.DedNT4Box);
            AddParameter(command, isReusingCmd, "?nDedOT4Box", DbType.Int16, dho.DedOT4Box);
            AddParameter(command, isReusingCmd, "?nDedPT4Box", DbType.Int16, dho.DedPT4Box);
            AddParameter(command, isReusingCmd, "?nDedQT4Box", DbType.Int16, dho.DedQT4Box);
            AddParameter(command, isReusingCmd, "?nDedRT4Box", DbType.Int16, dho.DedRT4Box);
            AddParameter(command, isReusingCmd, "?nDedST4Box", DbType.Int16, dho.DedST4Box);
            AddParameter(command, isReusingCmd, "?nDedTT4Box", DbType.Int16, dho.DedTT4Box);
            // lTypeId is written from TypeId alongside lCompId, so the inserted row carries the
            // DHO's key pair.
            AddParameter(command, isReusingCmd, "?lTypeId", DbType.Int16, dho.TypeId);
            // The audit values are read after PreIncrement above, so the row is written with the
            // advanced stamp.
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// Add the parameter values to a command built to update this object's record in the database.
        /// </summary>
        /// <param name="baseDHO">Only CompT4PrlDHO and its bases are recognized, so cast
        /// the base instance back to CompT4PrlDHO.</param>
        protected override void AddUpdateCommandParametersForDHO(
            int groupNumber, 
            EntityDHO baseDHO, 
            IDbCommand command, 
            DbOperationContext dbOperation, 
            bool isReusingCmd)
        {
            // Process the bases first, so any preincrementing they do for their groups is before
            // this DHO's preincrements for subsequent group numbers.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            // Downcast to get typed instance with access to the public properties.
            CompT4PrlDHO dho = (CompT4PrlDHO)baseDHO;

            // Update the audit stamp here to pick up changes to db values and member variables.
            // Outside of encapsulated scope, this causes incorrect increment when saving a loaded object.
            if (groupNumber == (int)CompT4PrlGroup.SysEntsCompT4Prl) {
                // Only group 0 advances the stamp. For any other group the switch below throws
                // without this having run.
                dho.AuditStamp.PreIncrement();
            }

            // The parameter set matches GetUpdateColumnsForGroup for the same group, one parameter
            // for each ?name in its SET text, in the same order.
            switch (groupNumber)
            {
                case (int)CompT4PrlGroup.SysEntsCompT4Prl:
                    // The key columns are bound as SET values too, from the same CompId and TypeId
                    // that AddUpdateWhereParametersForDHO binds to ?WhlCompId and ?WhlTypeId. An
                    // unchanged key therefore rewrites the same values.
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, dho.CompId);
                    AddParameter(command, isReusingCmd, "?nDedAT4Box", DbType.Int16, dho.DedAT4Box);
                    AddParameter(command, isReusingCmd, "?nDedBT4Box", DbType.Int16, dho.DedBT4Box);
                    AddParameter(command, isReusingCmd, "?nDedCT4Box", DbType.Int16, dho.DedCT4Box);
                    AddParameter(command, isReusingCmd, "?nDedDT4Box", DbType.Int16, dho.DedDT4Box);
                    AddParameter(command, isReusingCmd, "?nDedET4Box", DbType.Int16, dho.DedET4Box);
                    AddParameter(command, isReusingCmd, "?nDedFT4Box", DbType.Int16, dho.DedFT4Box);
                    AddParameter(command, isReusingCmd, "?nDedGT4Box", DbType.Int16, dho.DedGT4Box);
                    AddParameter(command, isReusingCmd, "?nDedHT4Box", DbType.Int16, dho.DedHT4Box);
                    AddParameter(command, isReusingCmd, "?nDedIT4Box", DbType.Int16, dho.DedIT4Box);
                    AddParameter(command, isReusingCmd, "?nDedJT4Box", DbType.Int16, dho.DedJT4Box);
                    AddParameter(command, isReusingCmd, "?nIncBT4Box", DbType.Int16, dho.IncBT4Box);
                    AddParameter(command, isReusingCmd, "?nIncCT4Box", DbType.Int16, dho.IncCT4Box);
                    AddParameter(command, isReusingCmd, "?nIncDT4Box", DbType.Int16, dho.IncDT4Box);
                    AddParameter(command, isReusingCmd, "?nIncET4Box", DbType.Int16, dho.IncET4Box);
                    AddParameter(command, isReusingCmd, "?nBenT4Box", DbType.Int16, dho.BenT4Box);
                    AddParameter(command, isReusingCmd, "?nBenQT4Box", DbType.Int16, dho.BenQT4Box);
                    // From dPrlEtHrs onward the order again follows the INSERT list: hours, the
                    // entitlement triples, IncA and IncF to IncT, then DedK to DedT.
                    AddParameter(command, isReusingCmd, "?dPrlEtHrs", DbType.Double, dho.HoursWorked);
                    AddParameter(command, isReusingCmd, "?dPrlEtATrk", DbType.Double, dho.EntitlementATrack);
                    AddParameter(command, isReusingCmd, "?dPrlEtAMax", DbType.Double, dho.EntitlementAMaxDays);
                    AddParameter(command, isReusingCmd, "?bPrlEtAClr", DbType.Byte, dho.EntitlementAClear);
                    AddParameter(command, isReusingCmd, "?dPrlEtBTrk", DbType.Double, dho.EntitlementBTrack);
                    AddParameter(command, isReusingCmd, "?dPrlEtBMax", DbType.Double, dho.EntitlementBMaxDays);
                    AddParameter(command, isReusingCmd, "?bPrlEtBClr", DbType.Byte, dho.EntitlementBClear);
                    AddParameter(command, isReusingCmd, "?dPrlEtCTrk", DbType.Double, dho.EntitlementCTrack);
                    AddParameter(command, isReusingCmd, "?dPrlEtCMax", DbType.Double, dho.EntitlementCMaxDays);
                    AddParameter(command, isReusingCmd, "?bPrlEtCClr", DbType.Byte, dho.EntitlementCClear);
                    AddParameter(command, isReusingCmd, "?dPrlEtDTrk", DbType.Double, dho.EntitlementDTrack);
                    AddParameter(command, isReusingCmd, "?dPrlEtDMax", DbType.Double, dho.EntitlementDMaxDays);
                    AddParameter(command, isReusingCmd, "?bPrlEtDClr", DbType.Byte, dho.EntitlementDClear);
                    AddParameter(command, isReusingCmd, "?dPrlEtETrk", DbType.Double, dho.EntitlementETrack);
                    AddParameter(command, isReusingCmd, "?dPrlEtEMax", DbType.Double, dho.EntitlementEMaxDays);
                    AddParameter(command, isReusingCmd, "?bPrlEtEClr", DbType.Byte, dho.EntitlementEClear);
                    AddParameter(command, isReusingCmd, "?nIncAT4Box", DbType.Int16, dho.IncAT4Box);
                    AddParameter(command, isReusingCmd, "?nIncFT4Box", DbType.Int16, dho.IncFT4Box);
                    AddParameter(command, isReusingCmd, "?nIncGT4Box", DbType.Int16, dho.IncGT4Box);
                    AddParameter(command, isReusingCmd, "?nIncHT4Box", DbType.Int16, dho.IncHT4Box);
                    AddParameter(command, isReusingCmd, "?nIncIT4Box", DbType.Int16, dho.IncIT4Box);
                    AddParameter(command, isReusingCmd, "?nIncJT4Box", DbType.Int16, dho.IncJT4Box);
                    AddParameter(command, isReusingCmd, "?nIncKT4Box", DbType.Int16, dho.IncKT4Box);
                    AddParameter(command, isReusingCmd, "?nIncLT4Box", DbType.Int16, dho.IncLT4Box);
                    AddParameter(command, isReusingCmd, "?nIncMT4Box", DbType.Int16, dho.IncMT4Box);
                    AddParameter(command, isReusingCmd, "?nIncNT4Box", DbType.Int16, dho.IncNT4Box);
                    AddParameter(command, isReusingCmd, "?nIncOT4Box", DbType.Int16, dho.IncOT4Box);
                    AddParameter(command, isReusingCmd, "?nIncPT4Box", DbType.Int16, dho.IncPT4Box);
                    AddParameter(command, isReusingCmd, "?nIncQT4Box", DbType.Int16, dho.IncQT4Box);
                    AddParameter(command, isReusingCmd, "?nIncRT4Box", DbType.Int16, dho.IncRT4Box);
                    AddParameter(command, isReusingCmd, "?nIncST4Box", DbType.Int16, dho.IncST4Box);
                    AddParameter(command, isReusingCmd, "?nIncTT4Box", DbType.Int16, dho.IncTT4Box);
                    AddParameter(command, isReusingCmd, "?nDedKT4Box", DbType.Int16, dho.DedKT4Box);
                    AddParameter(command, isReusingCmd, "?nDedLT4Box", DbType.Int16, dho.DedLT4Box);
                    AddParameter(command, isReusingCmd, "?nDedMT4Box", DbType.Int16, dho.DedMT4Box);
                    AddParameter(command, isReusingCmd, "?nDedNT4Box", DbType.Int16, dho.DedNT4Box);
                    AddParameter(command, isReusingCmd, "?nDedOT4Box", DbType.Int16, dho.DedOT4Box);
                    AddParameter(command, isReusingCmd, "?nDedPT4Box", DbType.Int16, dho.DedPT4Box);
                    AddParameter(command, isReusingCmd, "?nDedQT4Box", DbType.Int16, dho.DedQT4Box);
                    AddParameter(command, isReusingCmd, "?nDedRT4Box", DbType.Int16, dho.DedRT4Box);
                    AddParameter(command, isReusingCmd, "?nDedST4Box", DbType.Int16, dho.DedST4Box);
                    AddParameter(command, isReusingCmd, "?nDedTT4Box", DbType.Int16, dho.DedTT4Box);
                    AddParameter(command, isReusingCmd, "?lTypeId", DbType.Int16, dho.TypeId);
                    // These carry the advanced stamp into the SET clause, while the WHERE
                    // parameters carry PrevAuditStamp.
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default:
                    // Uses the same message format as the other group switches.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        /// <summary>
        /// Add the parameter values for the WHERE clause of a command built to update this object's record in the database.
        /// </summary>
        /// <param name="baseDHO">Only CompT4PrlDHO and its bases are recognized, so cast
        /// the base instance back to CompT4PrlDHO.</param>
        protected override void AddUpdateWhereParametersForDHO(
            int groupNumber, 
            EntityDHO baseDHO, 
            IDbCommand command, 
            DbOperationContext dbOperation, 
            bool isReusingCmd)
        {
            // There is no group switch here: the six WHERE parameters are added for every group
            // number, matching GetWhereClause, which takes no group.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            
            // Downcast to get typed instance with access to the public properties.
            CompT4PrlDHO dho = (CompT4PrlDHO)baseDHO;

            // The ?Wh prefix keeps these names apart from the SET parameters for the same columns,
            // so the WHERE values can differ from the SET values, as the audit columns do.
            AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, dho.CompId);
            AddParameter(command, isReusingCmd, "?WhlTypeId", DbType.Int16, dho.TypeId);
            // The stamp values come from PrevAuditStamp, the stamp the row is expected to hold,
            // not the advanced stamp written by the SET clause. GetWhereClause compares them with
            // the stored columns.
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Gets one clause for the SQL UPDATE command for the specified group.
        /// </summary>
        /// <param name="groupNumber">DataRecordGroup enumerated value.</param>
        /// <returns>SQL SET clause.</returns>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            // Base SET assignments come first, joined with a comma only when the base returned
            // text. Concatenation treats a null base result as empty.
            string result = base.GetUpdateColumnsForGroup(groupNumber);
            if (result != null && result.Length != 0)
            {
                result += ", ";
            }

            switch (groupNumber)
            {
                // Assigns all 64 columns, including both key columns and the four audit columns.
                // Each takes the ?name parameter that AddUpdateCommandParametersForDHO adds.
                case (int)CompT4PrlGroup.SysEntsCompT4Prl:
                    result += "lCompId = ?lCompId, nDedAT4Box = ?nDedAT4Box, nDedBT4Box = ?nDedBT4Box, nDedCT4Box = ?nDedCT4Box, nDedDT4Box = ?nDedDT4Box, " +
                            "nDedET4Box = ?nDedET4Box, nDedFT4Box = ?nDedFT4Box, nDedGT4Box = ?nDedGT4Box, nDedHT4Box = ?nDedHT4Box, nDedIT4Box = ?nDedIT4Box, " +
                            "nDedJT4Box = ?nDedJT4Box, nIncBT4Box = ?nIncBT4Box, nIncCT4Box = ?nIncCT4Box, nIncDT4Box = ?nIncDT4Box, nIncET4Box = ?nIncET4Box, " +
                            "nBenT4Box = ?nBenT4Box, nBenQT4Box = ?nBenQT4Box, dPrlEtHrs = ?dPrlEtHrs, dPrlEtATrk = ?dPrlEtATrk, dPrlEtAMax = ?dPrlEtAMax, " +
                            "bPrlEtAClr = ?bPrlEtAClr, dPrlEtBTrk = ?dPrlEtBTrk, dPrlEtBMax = ?dPrlEtBMax, bPrlEtBClr = ?bPrlEtBClr, dPrlEtCTrk = ?dPrlEtCTrk, " +
                            "dPrlEtCMax = ?dPrlEtCMax, bPrlEtCClr = ?bPrlEtCClr, dPrlEtDTrk = ?dPrlEtDTrk, dPrlEtDMax = ?dPrlEtDMax, bPrlEtDClr = ?bPrlEtDClr, " +
                            "dPrlEtETrk = ?dPrlEtETrk, dPrlEtEMax = ?dPrlEtEMax, bPrlEtEClr = ?bPrlEtEClr, nIncAT4Box = ?nIncAT4Box, nIncFT4Box = ?nIncFT4Box, " +
                            "nIncGT4Box = ?nIncGT4Box, nIncHT4Box = ?nIncHT4Box, nIncIT4Box = ?nIncIT4Box, nIncJT4Box = ?nIncJT4Box, nIncKT4Box = ?nIncKT4Box, " +
                            "nIncLT4Box = ?nIncLT4Box, nIncMT4Box = ?nIncMT4Box, nIncNT4Box = ?nIncNT4Box, nIncOT4Box = ?nIncOT4Box, nIncPT4Box = ?nIncPT4Box, " +
                            "nIncQT4Box = ?nIncQT4Box, nIncRT4Box = ?nIncRT4Box, nIncST4Box = ?nIncST4Box, nIncTT4Box = ?nIncTT4Box, nDedKT4Box = ?nDedKT4Box, " +
                            "nDedLT4Box = ?nDedLT4Box, nDedMT4Box = ?nDedMT4Box, nDedNT4Box = ?nDedNT4Box, nDedOT4Box = ?nDedOT4Box, nDedPT4Box = ?nDedPT4Box, " +
                            "nDedQT4Box = ?nDedQT4Box, nDedRT4Box = ?nDedRT4Box, nDedST4Box = ?nDedST4Box, nDedTT4Box = ?nDedTT4Box, lTypeId = ?lTypeId, " +
                            "dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            // The result is the comma-separated assignment list without the SET keyword.
            return result;
        }

        /// <summary>
        /// Gets the WHERE clause for the SQL UPDATE or DELETE command for this object.
        /// </summary>
        /// <returns>Additional expression clauses to append to the WHERE clause.</returns>
        protected override string GetWhereClause()
        {
            // The clause matches the row by key, then checks each audit column against the
            // previous stamp and lets NULL stored values pass. TIMESTAMPDIFF counts whole units,
            // so the date passes when the two values are less than a day apart and the time when
            // they are less than a second apart. Times 0.4 s apart give 0 and match; times 1.2 s
            // apart give 1 and do not. If a ?Wh parameter is itself NULL, that comparison is not
            // true, so only a NULL stored value passes it.
            string result = base.GetWhereClause();

            // Add clauses for the table object.
            string clause = "lCompId = ?WhlCompId AND lTypeId = ?WhlTypeId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
                            "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                            "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            // With no base clause, this table's clause stands alone. Otherwise both are
            // parenthesised and joined with AND, so an OR inside either cannot bind across them.
            // For example, a base clause "x = 1 OR y = 2" becomes "(x = 1 OR y = 2) AND (lCompId =
            // ...)".
            if ((result == null) || (result.Length == 0))
    		{
                result = clause;
            }
            else
            {
                result = String.Format("({0}) AND ({1})", result, clause);            
            }
            return result;
        }

    #endregion Update DataAccess for the Data Model

        #region General

        /// <summary>
        /// Gets the singleton instance.
        /// </summary>
        public static CompT4PrlDLO Instance
        {
            // The instance is created on the first read and the same object is returned
            // afterwards. s_DLO is static, so the instance is shared by all callers.
            get
            {
                // The DLO is a singleton.
                if (s_DLO == null)
                {
                    // This reaches the protected constructor, which runs the base constructor and
                    // nothing else.
                    s_DLO = new CompT4PrlDLO();
                }
                return s_DLO;
            }
        }

        #endregion General
    }
}
