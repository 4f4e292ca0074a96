/*
 * Maps rows of table tPrjHBal to ProjHistBalanceDHO objects and builds the SQL fragments and
 * parameters that the base SimplyDLO uses to select, insert and update them. Rows are keyed by
 * project id plus history set, read back as a composite PrjHBalKey. The select, insert and update
 * overrides call their base version first and then append this table's four columns. The column
 * order in SelectFieldsForGroup must match the read order in FillDHOFromReader, and every
 * ?-prefixed placeholder must match a parameter added by the matching Add method. Only column
 * group 0 is supported; any other group throws ApplicationException.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using PropertyEnums = Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
    public class ProjHistBalanceDLO : SimplyDLO
    {
        /// <summary>
        /// Shared instance, created on the first read of Instance and reused after that.
        /// </summary>
        static ProjHistBalanceDLO s_DLO;

        /// <summary>
        /// Protected, so outside code reaches the DLO only through Instance.
        /// </summary>
        protected ProjHistBalanceDLO()
            : base()
        { 
        }
        public static ProjHistBalanceDLO Instance
        {
            get
            {
                // The first call creates the object; later calls skip this branch and return the
                // same instance.
                if (s_DLO == null)
                {
                    s_DLO = new ProjHistBalanceDLO(); 
                }
                return s_DLO;
            }
        }
        
        public override string TableName
        {
            get { return "tPrjHBal"; }
        }
        
        public override string PrimaryKeyColumnNames
        {
            // Composite key, in the same order GetKeyFromReader reads columns 0 and 1 and
            // LookupKeyColumnNames returns them.
            get { return "lProjId, nHistSet"; }
        }
        
        public override string RevisionColumnNames
        {
            get { return ""; }
        }

        public override EntityDHO CreateDHO()
        {
            return new ProjHistBalanceDHO();
        }

        /// <summary>
        /// Builds the key from the first two columns only, so the record must start with lProjId
        /// then nHistSet. For example, a row starting (42, 3) gives a PrjHBalKey for project 42,
        /// set 3, wrapped in KeyInfo.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int recId = EntityDLO.GetInt32(reader, 0, 0);
            short year = EntityDLO.GetInt16(reader, 1, 0);
            KeyInfoWrapper.PrjHBalKey prjKey = new KeyInfoWrapper.PrjHBalKey(recId, year);
            return new KeyInfo<KeyInfoWrapper.PrjHBalKey>( prjKey );
        }

        /// <summary>
        /// Translates a ProjHistBalanceProperty into its column name. Any value outside the four
        /// listed returns null instead of throwing, unlike AppendValueParameter.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string retValue = null;
            PropertyEnums.ProjHistBalanceProperty stockProperty = (PropertyEnums.ProjHistBalanceProperty)value;
            switch (stockProperty)
            {
                case PropertyEnums.ProjHistBalanceProperty.ProjectId:
                    retValue = "lProjId";
                    break;
                case PropertyEnums.ProjHistBalanceProperty.HistSet:
                    retValue = "nHistSet";
                    break;
                case PropertyEnums.ProjHistBalanceProperty.StartRevenueBalance:
                    retValue = "dStRevBal";
                    break;
                case PropertyEnums.ProjHistBalanceProperty.StartExpenseBalance:
                    retValue = "dStExpBal";
                    break;
                default:
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// Creates one parameter holding the DHO's current value for the property named by
        /// sortOrder, typed to match its column, then adds it to the command and returns it. An
        /// unlisted property throws before anything is added to the command.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            // The cast assumes the caller passes a DHO created by CreateDHO for this table.
            ProjHistBalanceDHO projHistBalanceDho = (ProjHistBalanceDHO)dho;
            IDbDataParameter parm = command.CreateParameter();
            switch ( (PropertyEnums.ProjHistBalanceProperty)sortOrder.Property )
            {
                case PropertyEnums.ProjHistBalanceProperty.ProjectId:
                    parm.Value = projHistBalanceDho.ProjectId;
                    parm.DbType = DbType.Int32 ;
                    break;
                case PropertyEnums.ProjHistBalanceProperty.HistSet:
                    parm.Value = projHistBalanceDho.HistSet;
                    parm.DbType = DbType.Int16 ;
                    break;
                case PropertyEnums.ProjHistBalanceProperty.StartRevenueBalance:
                    parm.Value = projHistBalanceDho.StartRevenueBalance;
                    parm.DbType = DbType.Double ;
                    // Both balance columns use Double with Size 10. The key columns set no size.
                    parm.Size = 10;
                    break;
                case PropertyEnums.ProjHistBalanceProperty.StartExpenseBalance:
                    parm.Value = projHistBalanceDho.StartExpenseBalance;
                    parm.DbType = DbType.Double ;
                    parm.Size = 10;
                    break;
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            parm.ParameterName = parameterName;
            command.Parameters.Add(parm);
            return parm;
        }

        /// <summary>
        /// Accepts only the composite PrjHBalKey form. Any other key type, including
        /// KeyInfo&lt;int&gt;, is logged and rejected with ArgumentException.
        /// </summary>
        protected override string[] LookupKeyColumnNames( KeyInfoBase key )
        {
            string[] keyColumnNames = null;
            if (key is KeyInfo<KeyInfoWrapper.PrjHBalKey>)
                keyColumnNames = new string[] { "lProjId", "nHistSet" };
            else
            {
                Log.Error(LogCategory.DataLayer, "Bad key type given for ProjHistBalance");
                throw new ArgumentException("Unknown key type", "key");
            }
            return keyColumnNames;
        }

        /// <summary>
        /// Lets the base read its own columns first, which advances currentColumn, then reads this
        /// table's four columns in SelectFieldsForGroup order. For example, if the base consumed
        /// two columns, reading here starts at index 2 and leaves currentColumn at 6.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            ProjHistBalanceDHO dho = (ProjHistBalanceDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    dho.ProjectId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    dho.HistSet = EntityDLO.GetInt16(record, currentColumn++, 0);
                    dho.StartRevenueBalance = EntityDLO.GetDouble(record, currentColumn++, 0);
                    dho.StartExpenseBalance = EntityDLO.GetDouble(record, currentColumn++, 0);
                    // Set after the assignments, so a freshly loaded object counts as unchanged
                    // even though its properties were just written.
                    dho.IsUnchanged = true;
                    break;
                default :
                    // Any group other than 0 is rejected. The same check appears in
                    // SelectFieldsForGroup, GetUpdateColumnsForGroup and
                    // AddUpdateCommandParametersForDHO.
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string  result = base.SelectFieldsForGroup(groupNumber);
            // Adds a separator only when the base returned fields. With null base text, string
            // concatenation treats null as empty, so the result starts at lProjId.
            if (result != null  &&  result.Length > 0)
                result += ", ";

            switch (groupNumber)
            {
                case 0:
                    result += "lProjId, nHistSet, dStRevBal, dStExpBal";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return result;
        }

        /// <summary>
        /// Appends names and placeholders in the same order. The separating comma goes into both
        /// builders whenever columnNames already has base content.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lProjId, nHistSet, dStRevBal, dStExpBal");
            paramStr.Append("?lProjId, ?nHistSet, ?dStRevBal, ?dStExpBal");
        }

        /// <summary>
        /// Parameter names match the placeholders from GetInsertColumns, and the DbTypes match
        /// those in AppendValueParameter. isReusingCmd is passed through to AddParameter unchanged.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, 
                                                                 IDbCommand command, 
                                                                 DbOperationContext dbOperation,
                                                                 bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            ProjHistBalanceDHO dho = (ProjHistBalanceDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?lProjId", DbType.Int32, dho.ProjectId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nHistSet", DbType.Int16, dho.HistSet);
            EntityDLO.AddParameter(command, isReusingCmd, "?dStRevBal", DbType.Double, dho.StartRevenueBalance);
            EntityDLO.AddParameter(command, isReusingCmd, "?dStExpBal", DbType.Double, dho.StartExpenseBalance);
        }
        
        /// <summary>
        /// Fills the SET placeholders from GetUpdateColumnsForGroup. The key columns are in the SET
        /// list too, so the DHO's current key values are written back.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, 
                                                                 EntityDHO baseDHO, 
                                                                 IDbCommand command, 
                                                                 DbOperationContext dbOperation,
                                                                 bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ProjHistBalanceDHO rec = (ProjHistBalanceDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    EntityDLO.AddParameter(command, isReusingCmd, "?lProjId", DbType.Int32, rec.ProjectId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?nHistSet", DbType.Int16, rec.HistSet);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dStRevBal",  DbType.Double, rec.StartRevenueBalance);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dStExpBal", DbType.Double, rec.StartExpenseBalance);
                    break;
                default :
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
        }
        
        /// <summary>
        /// Key values go under separate ?Wh names so they don't clash with the SET parameters for
        /// the same columns. These fill the placeholders that GetWhereClause produces.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, 
                                                               EntityDHO baseDHO, 
                                                               IDbCommand command, 
                                                               DbOperationContext dbOperation,
                                                               bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            ProjHistBalanceDHO rec = (ProjHistBalanceDHO)baseDHO;
            EntityDLO.AddParameter(command, isReusingCmd, "?WhlProjId", DbType.Int32, rec.ProjectId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhnHistSet", DbType.Int16, rec.HistSet);
        }

        /// <summary>
        /// The same comma rule as SelectFieldsForGroup: a separator is added only after non-empty
        /// base text.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string  result = base.GetUpdateColumnsForGroup(groupNumber);
            if (result != null  &&  result.Length > 0)
                result += ", ";

            switch (groupNumber)
            {
                case 0:
                    result += "lProjId = ?lProjId, nHistSet = ?nHistSet, dStRevBal = ?dStRevBal, dStExpBal = ?dStExpBal";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
            }
            return result;
        }

        /// <summary>
        /// Limits the statement to the one row matching project and history set. With an empty or
        /// null base clause the result is just the key clause. Otherwise both parts are
        /// parenthesised and joined with AND: a base clause x = 1 gives (x = 1) AND (lProjId =
        /// ?WhlProjId AND nHistSet = ?WhnHistSet).
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            string keyClause = "lProjId = ?WhlProjId AND nHistSet = ?WhnHistSet";
            
            if (whereClause == null  ||  whereClause.Length == 0)
            {
                whereClause = keyClause;
            }
            else
            {
                whereClause = String.Format("({0}) AND ({1})", whereClause, keyClause);
            }
            return whereClause;
        }
    }
}
