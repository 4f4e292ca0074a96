/*
 * Maps rows of the tGrpIncE table, keyed by the integer column lGrpExpId, to and from
 * GroupExpenseIncomeAcctsDHO objects by overriding hooks of the SimplyDLO base. A read lists the
 * columns through SelectFieldsForGroup, then FillDHOFromReader copies them into a DHO from
 * CreateDHO in that same order. An insert is built from GetInsertColumns and bound by
 * AddInsertCommandParametersForDHO. An update is built from GetUpdateColumnsForGroup plus
 * GetWhereClause and bound by AddUpdateCommandParametersForDHO and AddUpdateWhereParametersForDHO.
 * Most builders call their base version first and append this table's part after it, and the
 * methods that switch on a group number accept only group 0. The 49 column names are written out
 * by hand in several places, so a column change means editing each of them in the same order.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data-access object for the tGrpIncE table. Callers reach it through Instance rather than
    /// constructing it, and every method below works from the DHO or command it is given, not from
    /// per-row state kept in the object.
    /// </summary>
    public class GroupExpenseIncomeAcctsDLO : SimplyDLO
    {
        /// <summary>
        /// The one shared instance handed out by Instance; it stays null until Instance is first
        /// read.
        /// </summary>
        private static GroupExpenseIncomeAcctsDLO s_DLO;

        /// <summary>
        /// Protected, so code outside this class and its subclasses must go through Instance; it
        /// does nothing beyond running the base constructor.
        /// </summary>
        protected GroupExpenseIncomeAcctsDLO() : base() { }

        #region Public Properties

        /// <summary>
        /// Lazily creates the instance on first access and returns that same object on every later
        /// access.
        /// </summary>
        public static GroupExpenseIncomeAcctsDLO Instance
        {
            get
            {
                // This null test is what limits creation to the first call; each later call skips
                // straight to the return.
                if (s_DLO == null)
                    s_DLO = new GroupExpenseIncomeAcctsDLO();

                // Callers share this object, so nothing row-specific should ever be stored on it.
                return s_DLO;
            }
        }

        /// <summary>
        /// Table these column lists belong to; every column string in this class refers to
        /// tGrpIncE, so a table rename must keep those columns in step.
        /// </summary>
        public override string TableName
        {
            get { return "tGrpIncE"; }
        }

        /// <summary>
        /// Single key column. The same name appears in LookupKeyColumnNames, in the WHERE text of
        /// GetWhereClause and first in every column list, so changing it here alone would leave
        /// those out of step.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return "lGrpExpId"; }
        }

        public override string RevisionColumnNames
        {
            get { return ""; }
        }

        /// <summary>
        /// Factory for the empty DHO; FillDHOFromReader, AppendValueParameter and the parameter
        /// builders all cast to GroupExpenseIncomeAcctsDHO, so returning any other type would make
        /// those casts throw.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new GroupExpenseIncomeAcctsDHO();
        }

        /// <summary>
        /// Builds a key from ordinal 0 of the record, wrapped as KeyInfo&lt;int&gt;, the one key
        /// type that LookupKeyColumnNames accepts.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Ordinal 0 is taken to be lGrpExpId; a record whose first column is something else
            // yields a wrong key with no error raised here.
            int grpExpID = GetInt32(reader, 0);

            // One int component only, matching the single name in PrimaryKeyColumnNames.
            return new KeyInfo<int>(grpExpID);
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Translates a property enum value to its column name. In every listed case the column is
        /// the property name with an "l" in front, for example IncCDpId gives "lIncCDpId" and
        /// Ovt2AcId gives "lOvt2AcId". Values the switch does not list return null, unlike
        /// AppendValueParameter, which throws for them.
        /// </summary>
        protected override string ColumnNameFromEnum(System.Enum value)
        {
            // Starts as null, and null is what the caller gets back for any value outside the
            // listed cases.
            string columnName = null;

            // Callers must pass a GroupExpenseIncomeAcctsProperty value; the switch compares only
            // against that enum's members.
            PropertyEnums.GroupExpenseIncomeAcctsProperty myValue = (PropertyEnums.GroupExpenseIncomeAcctsProperty)value;
            switch (myValue)
            {
                // The key comes first; after it the cases run in Ac and Dp pairs for Hol, Reg, Ovt
                // and Ovt2, then for Inc A through T, which is 8 plus 40, or 48 columns after the
                // key.
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.GrpExpId:
                    columnName = "lGrpExpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.HolAcId:
                    columnName = "lHolAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.HolDpId:
                    columnName = "lHolDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.RegAcId:
                    columnName = "lRegAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.RegDpId:
                    columnName = "lRegDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.OvtAcId:
                    columnName = "lOvtAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.OvtDpId:
                    columnName = "lOvtDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.Ovt2AcId:
                    columnName = "lOvt2AcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.Ovt2DpId:
                    columnName = "lOvt2DpId";
                    break;
                // The Inc series covers 20 letters, A through T, each with an AcId and a DpId, in
                // the same order as the select, insert and update lists.
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncAAcId:
                    columnName = "lIncAAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncADpId:
                    columnName = "lIncADpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncBAcId:
                    columnName = "lIncBAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncBDpId:
                    columnName = "lIncBDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncCAcId:
                    columnName = "lIncCAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncCDpId:
                    columnName = "lIncCDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncDAcId:
                    columnName = "lIncDAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncDDpId:
                    columnName = "lIncDDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncEAcId:
                    columnName = "lIncEAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncEDpId:
                    columnName = "lIncEDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncFAcId:
                    columnName = "lIncFAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncFDpId:
                    columnName = "lIncFDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncGAcId:
                    columnName = "lIncGAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncGDpId:
                    columnName = "lIncGDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncHAcId:
                    columnName = "lIncHAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncHDpId:
                    columnName = "lIncHDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncIAcId:
                    columnName = "lIncIAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncIDpId:
                    columnName = "lIncIDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncJAcId:
                    columnName = "lIncJAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncJDpId:
                    columnName = "lIncJDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncKAcId:
                    columnName = "lIncKAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncKDpId:
                    columnName = "lIncKDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncLAcId:
                    columnName = "lIncLAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncLDpId:
                    columnName = "lIncLDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncMAcId:
                    columnName = "lIncMAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncMDpId:
                    columnName = "lIncMDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncNAcId:
                    columnName = "lIncNAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncNDpId:
                    columnName = "lIncNDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncOAcId:
                    columnName = "lIncOAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncODpId:
                    columnName = "lIncODpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncPAcId:
                    columnName = "lIncPAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncPDpId:
                    columnName = "lIncPDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncQAcId:
                    columnName = "lIncQAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncQDpId:
                    columnName = "lIncQDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncRAcId:
                    columnName = "lIncRAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncRDpId:
                    columnName = "lIncRDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncSAcId:
                    columnName = "lIncSAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncSDpId:
                    columnName = "lIncSDpId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncTAcId:
                    columnName = "lIncTAcId";
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncTDpId:
                    columnName = "lIncTDpId";
                    break;
                // An unlisted value leaves columnName null and nothing is thrown, so a caller sees
                // null and not an exception.
                default:
                    break;
            }

            // Returns the mapped name, or null when no case matched.
            return columnName;
        }
        /// <summary>
        /// Creates one parameter for the property named by sortOrder.Property, fills it with that
        /// property's value from the DHO and adds it to command. All 49 properties are bound as
        /// DbType.Int32. Example: for a sort order on RegDpId and a DHO whose RegDpId is 7, a
        /// parameter with the given parameterName, value 7 and type Int32 is added and returned.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast needs a GroupExpenseIncomeAcctsDHO; any other EntityDHO subtype throws
            // InvalidCastException before a parameter is created.
            GroupExpenseIncomeAcctsDHO groupExpenseIncomeAcctsDHO = (GroupExpenseIncomeAcctsDHO)dho;
            // Created from the command so that it matches the command's provider. It is not added
            // to the command until the switch has succeeded.
            IDbDataParameter valueParameter = command.CreateParameter();
            // Only the Property part of the sort order is read here; nothing else on sortOrder is
            // read.
            PropertyEnums.GroupExpenseIncomeAcctsProperty myValue = (PropertyEnums.GroupExpenseIncomeAcctsProperty)sortOrder.Property;
            switch (myValue)
            {
                // Each case reads the DHO property named like the enum member and sets the type to
                // Int32; adding a new property needs a case here as well as in ColumnNameFromEnum.
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.GrpExpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.GrpExpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.HolAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.HolAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.HolDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.HolDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.RegAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.RegAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.RegDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.RegDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.OvtAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.OvtAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.OvtDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.OvtDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.Ovt2AcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.Ovt2AcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.Ovt2DpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.Ovt2DpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncAAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncAAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncADpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncADpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncBAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncBAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncBDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncBDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncCAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncCAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncCDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncCDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncDAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncDAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncDDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncDDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncEAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncEAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncEDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncEDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncFAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncFAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncFDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncFDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncGAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncGAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncGDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncGDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncHAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncHAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncHDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncHDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncIAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncIAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncIDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncIDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncJAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncJAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncJDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncJDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncKAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncKAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncKDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncKDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncLAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncLAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncLDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncLDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncMAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncMAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncMDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncMDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncNAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncNAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncNDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncNDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncOAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncOAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncODpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncODpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncPAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncPAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncPDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncPDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncQAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncQAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncQDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncQDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncRAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncRAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncRDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncRDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncSAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncSAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncSDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncSDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncTAcId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncTAcId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                case PropertyEnums.GroupExpenseIncomeAcctsProperty.IncTDpId:
                    valueParameter.Value = groupExpenseIncomeAcctsDHO.IncTDpId;
                    valueParameter.DbType = DbType.Int32;
                    break;
                default:
                    // An unlisted property stops here, before the parameter is named or added, so
                    // the command is left without a partly built parameter.
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set once after the switch, so that one step serves every case.
            valueParameter.ParameterName = parameterName;
            // Adding the parameter to command.Parameters is what puts the value on the command;
            // the returned reference lets the caller read or change it afterwards.
            command.Parameters.Add(valueParameter);

            return valueParameter;
        }
        /// <summary>
        /// Gives the key column list for a key object. Only KeyInfo&lt;int&gt; is accepted, and it
        /// yields the single column lGrpExpId, the same key shape that GetKeyFromReader produces.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnsForKey = null;

            // A type test on KeyInfo closed over int. A KeyInfo with another type argument, any
            // other key type, or a null key fails it and goes to the else branch.
            if (key is KeyInfo<int>)
            {
                columnsForKey = new string[1] { "lGrpExpId" };
            }
            else
            {
                // Logging before the throw records the bad key type even when the exception is
                // caught further up.
                Log.Error(LogCategory.Program, "Bad key type given for GroupExpenseIncomeAccts");
                throw new ArgumentException("Unknown key type", "key");
            }

            // Reached only on the KeyInfo<int> path, so the array returned always has exactly one
            // name.
            return columnsForKey;
        }
        /// <summary>
        /// Fills a DHO from one record, starting at index currentColumn and moving it past each
        /// column read, so the caller can go on reading later columns from the same record. The
        /// base call can move currentColumn as well, which is why this code uses the running index
        /// and no fixed ordinals.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // Must run first: base fields come ahead of this table's in SelectFieldsForGroup, so
            // reading them first keeps currentColumn aligned with the select list.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            // Cast requires the DHO from CreateDHO or another GroupExpenseIncomeAcctsDHO.
            GroupExpenseIncomeAcctsDHO groupExpenseIncomeAcctsDHO = (GroupExpenseIncomeAcctsDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    // Reads 49 columns in exactly the order of the group 0 select list. Example:
                    // if currentColumn is 0 here, lGrpExpId is read at 0, lHolAcId at 1 and
                    // lIncTDpId at 48, and currentColumn ends at 49. Moving one of these lines
                    // without moving its column in the select list shifts every value after it.
                    groupExpenseIncomeAcctsDHO.GrpExpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.HolAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.HolDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.RegAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.RegDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.OvtAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.OvtDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.Ovt2AcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.Ovt2DpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncAAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncADpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncBAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncBDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncCAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncCDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncDAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncDDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncEAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncEDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncFAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncFDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncGAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncGDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncHAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncHDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncIAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncIDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncJAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncJDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncKAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncKDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncLAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncLDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncMAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncMDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncNAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncNDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncOAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncODpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncPAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncPDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncQAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncQDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncRAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncRDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncSAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncSDpId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncTAcId = GetInt32(record, currentColumn++);
                    groupExpenseIncomeAcctsDHO.IncTDpId = GetInt32(record, currentColumn++);
                    // Set last, after every property has been assigned, so the DHO reports itself
                    // unchanged once loading is done.
                    groupExpenseIncomeAcctsDHO.IsUnchanged = true;
                    break;
                default:
                    // Any group other than 0 throws with the group number and the runtime class
                    // name, after the base has already read its columns.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
            }
        }

        /// <summary>
        /// Builds the select column list for a group by appending this table's 49 columns to
        /// whatever the base returns. Example: a base result of "" gives just this table's list; a
        /// base result of "x" gives "x, lGrpExpId, lHolAcId, ...".
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base fields go first; FillDHOFromReader relies on this order when it calls the base
            // before reading its own columns.
            string selectString = base.SelectFieldsForGroup(groupNumber);
            // The separator is added only when the base produced text. A null base result needs no
            // special case, because concatenating onto null in C# yields just the appended text.
            if ((null != selectString) && selectString.Length > 0)
                selectString += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Must match FillDHOFromReader's reads one for one. The escaped line breaks
                    // and spaces inside the literal are whitespace within the SQL column list and
                    // do not change which columns are selected.
                    selectString += "lGrpExpId, lHolAcId, lHolDpId, lRegAcId, lRegDpId, lOvtAcId, lOvtDpId, lOvt2AcId, lOvt2DpId, lIncAAcId, lIncADpId, \r\n                        lIncBAcId, lIncBDpId, lIncCAcId, lIncCDpId, lIncDAcId, lIncDDpId, lIncEAcId, lIncEDpId, lIncFAcId, lIncFDpId, lIncGAcId, \r\n                        lIncGDpId, lIncHAcId, lIncHDpId, lIncIAcId, lIncIDpId, lIncJAcId, lIncJDpId, lIncKAcId, lIncKDpId, lIncLAcId, lIncLDpId, \r\n                        lIncMAcId, lIncMDpId, lIncNAcId, lIncNDpId, lIncOAcId, lIncODpId, lIncPAcId, lIncPDpId, lIncQAcId, lIncQDpId, lIncRAcId, \r\n                        lIncRDpId, lIncSAcId, lIncSDpId, lIncTAcId, lIncTDpId";
                    break;
                default:
                    // The base text already built is dropped when this throws.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            // The complete list, base part included.
            return selectString;
       }

        /// <summary>
        /// Appends insert column names to columnNames and matching placeholders to paramStr. The
        /// two builders are filled in step, so the nth column always lines up with the nth
        /// placeholder.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            // The base writes its own columns and placeholders first, the same base-first order
            // used for reads.
            base.GetInsertColumns(columnNames, paramStr);

            // Only columnNames is tested, on the basis that the base fills both builders together;
            // a comma goes into each so that the two lists stay aligned.
            if (0 != columnNames.Length)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Same 49 columns in the same order as the select list; each name needs a placeholder
            // at the same position on the next line.
            columnNames.Append("lGrpExpId, lHolAcId, lHolDpId, lRegAcId, lRegDpId, lOvtAcId, lOvtDpId, lOvt2AcId, lOvt2DpId, lIncAAcId, lIncADpId, lIncBAcId, lIncBDpId, lIncCAcId, lIncCDpId, lIncDAcId, lIncDDpId, lIncEAcId, lIncEDpId, lIncFAcId, lIncFDpId, lIncGAcId, lIncGDpId, lIncHAcId, lIncHDpId, lIncIAcId, lIncIDpId, lIncJAcId, lIncJDpId, lIncKAcId, lIncKDpId, lIncLAcId, lIncLDpId, lIncMAcId, lIncMDpId, lIncNAcId, lIncNDpId, lIncOAcId, lIncODpId, lIncPAcId, lIncPDpId, lIncQAcId, lIncQDpId, lIncRAcId, lIncRDpId, lIncSAcId, lIncSDpId, lIncTAcId, lIncTDpId");
            // Each placeholder is its column name with a "?" prefix.
            // AddInsertCommandParametersForDHO binds parameters under these exact names, so
            // renaming one side means renaming the other.
            paramStr.Append("?lGrpExpId, ?lHolAcId, ?lHolDpId, ?lRegAcId, ?lRegDpId, ?lOvtAcId, ?lOvtDpId, ?lOvt2AcId, ?lOvt2DpId, ?lIncAAcId, ?lIncADpId, ?lIncBAcId, ?lIncBDpId, ?lIncCAcId, ?lIncCDpId, ?lIncDAcId, ?lIncDDpId, ?lIncEAcId, ?lIncEDpId, ?lIncFAcId, ?lIncFDpId, ?lIncGAcId, ?lIncGDpId, ?lIncHAcId, ?lIncHDpId, ?lIncIAcId, ?lIncIDpId, ?lIncJAcId, ?lIncJDpId, ?lIncKAcId, ?lIncKDpId, ?lIncLAcId, ?lIncLDpId, ?lIncMAcId, ?lIncMDpId, ?lIncNAcId, ?lIncNDpId, ?lIncOAcId, ?lIncODpId, ?lIncPAcId, ?lIncPDpId, ?lIncQAcId, ?lIncQDpId, ?lIncRAcId, ?lIncRDpId, ?lIncSAcId, ?lIncSDpId, ?lIncTAcId, ?lIncTDpId");
        }

        /// <summary>
        /// Binds one Int32 parameter for each insert placeholder, taking each value from the DHO
        /// property whose name is the placeholder without its "?l" prefix. isReusingCmd is passed
        /// to AddParameter unchanged for every call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Runs first so that base parameters are added before this table's, in the same order
            // GetInsertColumns uses.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            // Cast requires a GroupExpenseIncomeAcctsDHO; other DHO types throw here, after the
            // base parameters are already on the command.
            GroupExpenseIncomeAcctsDHO groupExpenseIncomeAcctsDHO = (GroupExpenseIncomeAcctsDHO)baseDHO;
            // The key is written from the DHO like any other column, so GrpExpId must hold the
            // intended key before an insert.
            AddParameter(command, isReusingCmd, "?lGrpExpId", DbType.Int32, groupExpenseIncomeAcctsDHO.GrpExpId);
            AddParameter(command, isReusingCmd, "?lHolAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.HolAcId);
            AddParameter(command, isReusingCmd, "?lHolDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.HolDpId);
            AddParameter(command, isReusingCmd, "?lRegAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.RegAcId);
            AddParameter(command, isReusingCmd, "?lRegDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.RegDpId);
            AddParameter(command, isReusingCmd, "?lOvtAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.OvtAcId);
            AddParameter(command, isReusingCmd, "?lOvtDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.OvtDpId);
            AddParameter(command, isReusingCmd, "?lOvt2AcId", DbType.Int32, groupExpenseIncomeAcctsDHO.Ovt2AcId);
            AddParameter(command, isReusingCmd, "?lOvt2DpId", DbType.Int32, groupExpenseIncomeAcctsDHO.Ovt2DpId);
            AddParameter(command, isReusingCmd, "?lIncAAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncAAcId);
            AddParameter(command, isReusingCmd, "?lIncADpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncADpId);
            AddParameter(command, isReusingCmd, "?lIncBAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncBAcId);
            AddParameter(command, isReusingCmd, "?lIncBDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncBDpId);
            AddParameter(command, isReusingCmd, "?lIncCAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncCAcId);
            AddParameter(command, isReusingCmd, "?lIncCDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncCDpId);
            AddParameter(command, isReusingCmd, "?lIncDAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncDAcId);
            AddParameter(command, isReusingCmd, "?lIncDDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncDDpId);
            AddParameter(command, isReusingCmd, "?lIncEAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncEAcId);
            AddParameter(command, isReusingCmd, "?lIncEDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncEDpId);
            AddParameter(command, isReusingCmd, "?lIncFAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncFAcId);
            AddParameter(command, isReusingCmd, "?lIncFDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncFDpId);
            AddParameter(command, isReusingCmd, "?lIncGAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncGAcId);
            AddParameter(command, isReusingCmd, "?lIncGDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncGDpId);
            AddParameter(command, isReusingCmd, "?lIncHAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncHAcId);
            AddParameter(command, isReusingCmd, "?lIncHDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncHDpId);
            AddParameter(command, isReusingCmd, "?lIncIAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncIAcId);
            AddParameter(command, isReusingCmd, "?lIncIDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncIDpId);
            AddParameter(command, isReusingCmd, "?lIncJAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncJAcId);
            AddParameter(command, isReusingCmd, "?lIncJDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncJDpId);
            AddParameter(command, isReusingCmd, "?lIncKAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncKAcId);
            AddParameter(command, isReusingCmd, "?lIncKDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncKDpId);
            AddParameter(command, isReusingCmd, "?lIncLAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncLAcId);
            AddParameter(command, isReusingCmd, "?lIncLDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncLDpId);
            AddParameter(command, isReusingCmd, "?lIncMAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncMAcId);
            AddParameter(command, isReusingCmd, "?lIncMDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncMDpId);
            AddParameter(command, isReusingCmd, "?lIncNAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncNAcId);
            AddParameter(command, isReusingCmd, "?lIncNDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncNDpId);
            AddParameter(command, isReusingCmd, "?lIncOAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncOAcId);
            AddParameter(command, isReusingCmd, "?lIncODpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncODpId);
            AddParameter(command, isReusingCmd, "?lIncPAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncPAcId);
            AddParameter(command, isReusingCmd, "?lIncPDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncPDpId);
            AddParameter(command, isReusingCmd, "?lIncQAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncQAcId);
            AddParameter(command, isReusingCmd, "?lIncQDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncQDpId);
            AddParameter(command, isReusingCmd, "?lIncRAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncRAcId);
            AddParameter(command, isReusingCmd, "?lIncRDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncRDpId);
            AddParameter(command, isReusingCmd, "?lIncSAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncSAcId);
            AddParameter(command, isReusingCmd, "?lIncSDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncSDpId);
            AddParameter(command, isReusingCmd, "?lIncTAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncTAcId);
            AddParameter(command, isReusingCmd, "?lIncTDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncTDpId);
        }

        /// <summary>
        /// Binds the SET values for an update of group 0. The names match the "column = ?column"
        /// pairs from GetUpdateColumnsForGroup, and the WHERE value is bound separately in
        /// AddUpdateWhereParametersForDHO.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // Base parameters are added before this table's, whatever the group number.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            GroupExpenseIncomeAcctsDHO groupExpenseIncomeAcctsDHO = (GroupExpenseIncomeAcctsDHO)baseDHO;

            // Only group 0 exists, the same single group as the select and update column lists.
            switch (groupNumber)
            {
                case 0:
            // lGrpExpId is itself part of the SET list, and both this value and the WHERE value
            // come from the same GrpExpId property.
            AddParameter(command, isReusingCmd, "?lGrpExpId", DbType.Int32, groupExpenseIncomeAcctsDHO.GrpExpId);
            AddParameter(command, isReusingCmd, "?lHolAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.HolAcId);
            AddParameter(command, isReusingCmd, "?lHolDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.HolDpId);
            AddParameter(command, isReusingCmd, "?lRegAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.RegAcId);
            AddParameter(command, isReusingCmd, "?lRegDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.RegDpId);
            AddParameter(command, isReusingCmd, "?lOvtAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.OvtAcId);
            AddParameter(command, isReusingCmd, "?lOvtDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.OvtDpId);
            AddParameter(command, isReusingCmd, "?lOvt2AcId", DbType.Int32, groupExpenseIncomeAcctsDHO.Ovt2AcId);
            AddParameter(command, isReusingCmd, "?lOvt2DpId", DbType.Int32, groupExpenseIncomeAcctsDHO.Ovt2DpId);
            AddParameter(command, isReusingCmd, "?lIncAAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncAAcId);
            AddParameter(command, isReusingCmd, "?lIncADpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncADpId);
            AddParameter(command, isReusingCmd, "?lIncBAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncBAcId);
            AddParameter(command, isReusingCmd, "?lIncBDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncBDpId);
            AddParameter(command, isReusingCmd, "?lIncCAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncCAcId);
            AddParameter(command, isReusingCmd, "?lIncCDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncCDpId);
            AddParameter(command, isReusingCmd, "?lIncDAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncDAcId);
            AddParameter(command, isReusingCmd, "?lIncDDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncDDpId);
            AddParameter(command, isReusingCmd, "?lIncEAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncEAcId);
            AddParameter(command, isReusingCmd, "?lIncEDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncEDpId);
            AddParameter(command, isReusingCmd, "?lIncFAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncFAcId);
            AddParameter(command, isReusingCmd, "?lIncFDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncFDpId);
            AddParameter(command, isReusingCmd, "?lIncGAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncGAcId);
            AddParameter(command, isReusingCmd, "?lIncGDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncGDpId);
            AddParameter(command, isReusingCmd, "?lIncHAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncHAcId);
            AddParameter(command, isReusingCmd, "?lIncHDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncHDpId);
            AddParameter(command, isReusingCmd, "?lIncIAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncIAcId);
            AddParameter(command, isReusingCmd, "?lIncIDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncIDpId);
            AddParameter(command, isReusingCmd, "?lIncJAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncJAcId);
            AddParameter(command, isReusingCmd, "?lIncJDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncJDpId);
            AddParameter(command, isReusingCmd, "?lIncKAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncKAcId);
            AddParameter(command, isReusingCmd, "?lIncKDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncKDpId);
            AddParameter(command, isReusingCmd, "?lIncLAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncLAcId);
            AddParameter(command, isReusingCmd, "?lIncLDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncLDpId);
            AddParameter(command, isReusingCmd, "?lIncMAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncMAcId);
            AddParameter(command, isReusingCmd, "?lIncMDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncMDpId);
            AddParameter(command, isReusingCmd, "?lIncNAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncNAcId);
            AddParameter(command, isReusingCmd, "?lIncNDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncNDpId);
            AddParameter(command, isReusingCmd, "?lIncOAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncOAcId);
            AddParameter(command, isReusingCmd, "?lIncODpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncODpId);
            AddParameter(command, isReusingCmd, "?lIncPAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncPAcId);
            AddParameter(command, isReusingCmd, "?lIncPDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncPDpId);
            AddParameter(command, isReusingCmd, "?lIncQAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncQAcId);
            AddParameter(command, isReusingCmd, "?lIncQDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncQDpId);
            AddParameter(command, isReusingCmd, "?lIncRAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncRAcId);
            AddParameter(command, isReusingCmd, "?lIncRDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncRDpId);
            AddParameter(command, isReusingCmd, "?lIncSAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncSAcId);
            AddParameter(command, isReusingCmd, "?lIncSDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncSDpId);
            AddParameter(command, isReusingCmd, "?lIncTAcId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncTAcId);
            AddParameter(command, isReusingCmd, "?lIncTDpId", DbType.Int32, groupExpenseIncomeAcctsDHO.IncTDpId);
                break;
                    default:
                    // Other groups throw after the base parameters have already been added to
                    // command.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
            }
        }

        /// <summary>
        /// Binds the value for the ?WhlGrpExpId placeholder in GetWhereClause; the separate name
        /// keeps it apart from the ?lGrpExpId SET parameter. groupNumber is passed to the base and
        /// not otherwise used, so every group gets the same key condition.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            GroupExpenseIncomeAcctsDHO groupExpenseIncomeAcctsDHO = (GroupExpenseIncomeAcctsDHO)baseDHO;

            // Takes the DHO's current GrpExpId, so the row matched is the one whose key equals
            // that value at update time.
            AddParameter(command, isReusingCmd, "?WhlGrpExpId", DbType.Int32, groupExpenseIncomeAcctsDHO.GrpExpId);
        }

        /// <summary>
        /// Builds the SET list for a group by appending "column = ?column" pairs for all 49 columns
        /// to the base text; each placeholder matches a parameter name in
        /// AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
            // Same separator rule as SelectFieldsForGroup: a comma only when the base returned
            // non-empty text.
            if ((null != updateColumns) && (updateColumns.Length > 0))
                updateColumns += ", ";

            switch (groupNumber)
            {
                case 0:
                    // Every placeholder here needs a parameter of the same name from
                    // AddUpdateCommandParametersForDHO. The key column is included, so an update
                    // also writes lGrpExpId.
                    updateColumns += "lGrpExpId = ?lGrpExpId, lHolAcId = ?lHolAcId, lHolDpId = ?lHolDpId, lRegAcId = ?lRegAcId, lRegDpId = ?lRegDpId, lOvtAcId = ?lOvtAcId, lOvtDpId = ?lOvtDpId, lOvt2AcId = ?lOvt2AcId, lOvt2DpId = ?lOvt2DpId, lIncAAcId = ?lIncAAcId, lIncADpId = ?lIncADpId, lIncBAcId = ?lIncBAcId, lIncBDpId = ?lIncBDpId, lIncCAcId = ?lIncCAcId, lIncCDpId = ?lIncCDpId, lIncDAcId = ?lIncDAcId, lIncDDpId = ?lIncDDpId, lIncEAcId = ?lIncEAcId, lIncEDpId = ?lIncEDpId, lIncFAcId = ?lIncFAcId, lIncFDpId = ?lIncFDpId, lIncGAcId = ?lIncGAcId, lIncGDpId = ?lIncGDpId, lIncHAcId = ?lIncHAcId, lIncHDpId = ?lIncHDpId, lIncIAcId = ?lIncIAcId, lIncIDpId = ?lIncIDpId, lIncJAcId = ?lIncJAcId, lIncJDpId = ?lIncJDpId, lIncKAcId = ?lIncKAcId, lIncKDpId = ?lIncKDpId, lIncLAcId = ?lIncLAcId, lIncLDpId = ?lIncLDpId, lIncMAcId = ?lIncMAcId, lIncMDpId = ?lIncMDpId, lIncNAcId = ?lIncNAcId, lIncNDpId = ?lIncNDpId, lIncOAcId = ?lIncOAcId, lIncODpId = ?lIncODpId, lIncPAcId = ?lIncPAcId, lIncPDpId = ?lIncPDpId, lIncQAcId = ?lIncQAcId, lIncQDpId = ?lIncQDpId, lIncRAcId = ?lIncRAcId, lIncRDpId = ?lIncRDpId, lIncSAcId = ?lIncSAcId, lIncSDpId = ?lIncSDpId, lIncTAcId = ?lIncTAcId, lIncTDpId = ?lIncTDpId";
                    break;
                default:
                    // As in the other group switches, the base text already built is dropped when
                    // this throws.
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }

            return updateColumns;
        }

        /// <summary>
        /// Combines the base condition with the key match. Example: a base of null or "" gives
        /// "lGrpExpId = ?WhlGrpExpId"; a base of "a = ?b" gives "(a = ?b) AND (lGrpExpId =
        /// ?WhlGrpExpId)".
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();

            // The placeholder name must match the parameter added in
            // AddUpdateWhereParametersForDHO, which uses the Wh prefix to stay apart from the SET
            // parameter.
            string newClause = "lGrpExpId = ?WhlGrpExpId";

            // In the combined case each part is wrapped in parentheses, so an OR inside the base
            // condition cannot bind more loosely than the joining AND.
            if (null == whereClause || whereClause.Length == 0)
                whereClause = newClause;
            else
                whereClause = string.Format("({0}) AND ({1})", whereClause, newClause);

            // Returns either the key condition alone or the parenthesised pair.
            return whereClause;
        }

        #endregion Protected Methods
    }
}
