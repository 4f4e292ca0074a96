/*
 * Maps UserContainerDHO objects to and from rows of the tUserCnt table, whose rows are identified
 * by the three columns lUserId, nCntId and nStrLine. The base DLO framework calls these overrides
 * while it builds and runs SQL, and each override must agree with the others. The select list and
 * FillDHOFromReader use the same column order. The insert and update column text names ?-prefixed
 * parameters, which the parameter methods then add under exactly those names. The where clause
 * matches the key through separate ?Wh-prefixed parameters. The SQL-building overrides first take
 * the base class's part and then append their own, and the group-based ones accept only group 0.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data Layer Object (DLO) for UserContainer.
	/// </summary>
	public class UserContainerDLO : SimplyDLO
	{			
		#region Constructors
		/// <summary>
		/// Constructor for the UserContainerDLO class
		/// </summary>
		protected UserContainerDLO( ) : base()
		{
		}
		#endregion //Constructors
	
		#region SimplyDLO abstract property implementations

         /// <summary>
         /// Database columns making up the primary key
         /// </summary>
         public override string TableName { get { return "tUserCnt"; } }
         /// <summary>
         /// The order here (user, count, line) is the same order GetKeyFromReader reads at ordinals
         /// 0 to 2 and LookupKeyColumnNames returns.
         /// </summary>
         public override string PrimaryKeyColumnNames { get { return "lUserId, nCntId, nStrLine"; } }

         /// <summary>
         /// Database columns used to track revisions to a record
         /// </summary>
         public override string RevisionColumnNames { get { return ""; } }
        #endregion

        #region SimplyDLO overrides

        #region Data object methods
        /// <summary>
        /// Returns an empty UserContainerDHO with default field values. The fields are set
        /// afterwards by FillDHOFromReader.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new UserContainerDHO();
        }
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key by fixed ordinals 0, 1 and 2, whatever columns the base class selects.
            // The reader's row must therefore start with the three key columns in key order; 0 is
            // the fallback value passed to each helper.
            int userKey = EntityDLO.GetInt32(reader, 0, 0);
            short cntKey = EntityDLO.GetInt16(reader, 1, 0);
            short strLineKey = EntityDLO.GetInt16(reader, 2, 0);
            return new KeyInfo<UserCntKey>(new UserCntKey(userKey, cntKey, strLineKey));
        }
        /// <summary>
        /// Translates a UserContainerProperty value into its column name. Any value not listed in
        /// the switch leaves retVal null, and that null is what the caller receives.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string retVal = null;
            UserContainerProperty propType = (UserContainerProperty) (object) value;
            switch (propType)
            {
                case UserContainerProperty.UserId:
                    retVal = "lUserId";
                    break;
                case UserContainerProperty.CntId:
                    retVal = "nCntId";
                    break;
                case UserContainerProperty.StrLine:
                    retVal = "nStrLine";
                    break;
                case UserContainerProperty.ColumnStr:
                    retVal = "sColumnStr";
                    break;
                case UserContainerProperty.ExColStr:
                    retVal = "sExColStr";
                    break;
                default: break;
            }
            return retVal;
        }
        /// <summary>
        /// Builds one typed parameter from the DHO for the property named in the sort order. String
        /// parameters get a Size equal to the current text length, so a ColumnStr of "abc" gives
        /// Size 3. An unlisted property throws InvalidCastException before the parameter is named
        /// or added to the command.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            UserContainerDHO userCntDHO = (UserContainerDHO) (object) dho;
            IDbDataParameter param = command.CreateParameter();
            UserContainerProperty propType = (UserContainerProperty) (object) sortOrder.Property;
            switch (propType)
            {
                case UserContainerProperty.UserId:
                    param.Value = userCntDHO.UserId;
                    param.DbType = DbType.Int32;
                    break;
                case UserContainerProperty.CntId:
                    param.Value = userCntDHO.CntId;
                    param.DbType = DbType.Int16;
                    break;
                case UserContainerProperty.StrLine:
                    param.Value = userCntDHO.StrLine;
                    param.DbType = DbType.Int16;
                    break;
                case UserContainerProperty.ColumnStr:
                    param.Value = userCntDHO.ColumnStr;
                    param.DbType = DbType.String;
                    param.Size = userCntDHO.ColumnStr.Length;
                    break;
                case UserContainerProperty.ExColStr:
                    param.Value = userCntDHO.ExColStr;
                    param.DbType = DbType.String;
                    param.Size = userCntDHO.ExColStr.Length;
                    break;
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set and the parameter is added only after the switch has assigned a
            // value and type. The parameter is also returned so the caller can refer to it.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);
            return param;
        }

        /// <summary>
        /// Only the three-part KeyInfo&lt;UserCntKey&gt; key is accepted. Any other key type is
        /// logged and then rejected with an ArgumentException, so retVal is never returned null.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] retVal = null;
            if (key is KeyInfo<UserCntKey>)
            {
                retVal = new string[]{"lUserId", "nCntId", "nStrLine"};
            }
            else
            {
                Log.Error(LogCategory.ProcessingInformation, "Bad key type given for UserContainer");
                throw new ArgumentException("Unknown key type", "key");
            }
            return retVal;
        }
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // Always call base class implementation to fill the base class fields. Then fill
            // any fields on this object itself.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            // Reading starts at whatever column base.FillDHOFromReader left in currentColumn, and
            // each read advances it by one. For example, if currentColumn is 3 on entry to the
            // switch, the five reads take columns 3 to 7 and leave it at 8 for the caller.
            UserContainerDHO currentDHO = (UserContainerDHO)baseDHO;
            switch (groupNumber)
            {
                // These five reads must stay in the same order as the column list appended in
                // SelectFieldsForGroup for group 0. Otherwise values land in the wrong properties.
                case 0:
                    // UserId
                    currentDHO.UserId = EntityDLO.GetInt32(record, currentColumn++, 0);

                    // CntId
                    currentDHO.CntId = EntityDLO.GetInt16(record, currentColumn++, 0);

                    // StrLine
                    currentDHO.StrLine = EntityDLO.GetInt16(record, currentColumn++, 0);

                    // ColumnStr
                    currentDHO.ColumnStr = EntityDLO.GetString(record, currentColumn++, string.Empty);

                    // ExColStr
                    currentDHO.ExColStr = EntityDLO.GetString(record, currentColumn++, string.Empty);

                    // Clear the unchanged flag because we just fetched this data from the database
                    currentDHO.IsUnchanged = true;
                    break;
                default:
                    // Ensure nobody accidentally calls this object type with an unsupported group
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}."
                        ,groupNumber.ToString()
                        ,GetType().Name));
            }
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string fields = base.SelectFieldsForGroup(groupNumber) ;
            // The separator is added only when the base returned some text. If the base returns
            // null, the += concatenation treats it as empty, so the result is just this class's
            // column list.
            if (fields != null && fields.Length > 0)
            {
                fields += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    fields += "lUserId, nCntId, nStrLine, sColumnStr, sExColStr";
                    break;
                default:
                    // Ensure nobody accidentally calls this object type with an unsupported group
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}."
                        ,groupNumber.ToString()
                        ,GetType().Name));
            }
            return fields;
        }
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // Whether to add the comma is decided from columnNames alone. The same comma is added
            // to paramStr so the column list and the placeholder list stay aligned one for one.
            if (columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lUserId, nCntId, nStrLine, sColumnStr, sExColStr");
            // These placeholder names must match the parameter names added in
            // AddInsertCommandParametersForDHO.
            paramStr.Append("?lUserId, ?nCntId, ?nStrLine, ?sColumnStr, ?sExColStr");
        }
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base parameters are added first, matching the order in which GetInsertColumns
            // placed the base columns before this class's columns.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            UserContainerDHO userCntDHO = (UserContainerDHO) baseDHO;
            // Add the fields in this object type to the command:
            AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, userCntDHO.UserId);
            AddParameter(command, isReusingCmd, "?nCntId", DbType.Int16, userCntDHO.CntId);
            AddParameter(command, isReusingCmd, "?nStrLine", DbType.Int16, userCntDHO.StrLine);
            AddParameter(command, isReusingCmd, "?sColumnStr", DbType.String, userCntDHO.ColumnStr);
            AddParameter(command, isReusingCmd, "?sExColStr", DbType.String, userCntDHO.ExColStr);
        }
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // For group 0, all five columns are written, including the three key columns. The
            // names match the SET text from GetUpdateColumnsForGroup.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            UserContainerDHO currentDHO = (UserContainerDHO) baseDHO;
            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, currentDHO.UserId);
                    AddParameter(command, isReusingCmd, "?nCntId", DbType.Int16, currentDHO.CntId);
                    AddParameter(command, isReusingCmd, "?nStrLine", DbType.Int16, currentDHO.StrLine);
                    AddParameter(command, isReusingCmd, "?sColumnStr", DbType.String, currentDHO.ColumnStr);
                    AddParameter(command, isReusingCmd, "?sExColStr", DbType.String, currentDHO.ExColStr);
                        
                    break;
                default:
                    // Ensure nobody accidentally calls this object type with an unsupported group
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}."
                        ,groupNumber.ToString()
                        ,GetType().Name));
            }
            return;
        }

        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The key values are added under ?Wh-prefixed names, so they do not collide with the
            // ?lUserId, ?nCntId and ?nStrLine SET parameters in the same command. Unlike the other
            // group methods, this one does not check groupNumber.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
            UserContainerDHO userCntDHO = (UserContainerDHO) baseDHO;
            AddParameter(command, isReusingCmd, "?WhlUserId", DbType.Int32, userCntDHO.UserId);
            AddParameter(command, isReusingCmd, "?WhnCntId", DbType.Int16, userCntDHO.CntId);
            AddParameter(command, isReusingCmd, "?WhnStrLine", DbType.Int16, userCntDHO.StrLine);
        }
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string columnNames = base.GetUpdateColumnsForGroup(groupNumber) ;
            if (columnNames != null && columnNames.Length > 0)
            {
                columnNames += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    // Each placeholder here must match a name added in
                    // AddUpdateCommandParametersForDHO for group 0.
                    columnNames += "lUserId = ?lUserId, nCntId = ?nCntId, nStrLine = ?nStrLine, sColumnStr = ?sColumnStr, sExColStr = ?sExColStr";
                    break;
                default:
                    // Ensure nobody accidentally calls this object type with an unsupported group
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}."
                        ,groupNumber.ToString()
                        ,GetType().Name));
            }
            return columnNames;
        }
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            string keyClause = "lUserId = ?WhlUserId AND nCntId = ?WhnCntId AND nStrLine = ?WhnStrLine";
            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = keyClause;
            }
            else
            {
                // When the base already supplies a condition, both conditions are wrapped in
                // parentheses and joined with AND. For example, a base clause "x = 1" becomes "(x
                // = 1) AND (lUserId = ?WhlUserId AND nCntId = ?WhnCntId AND nStrLine =
                // ?WhnStrLine)".
                whereClause = string.Format("({0}) AND ({1})", whereClause, keyClause);
            }
            return whereClause;
        }
        #endregion
        #endregion

        #region Instance Properties

        private static UserContainerDLO s_DLO;
		public static UserContainerDLO Instance
		{
			get
			{
				// The shared instance is created the first time Instance is read and returned on
				// every later read. Because the constructor is protected, outside code gets the
				// object through this property.
				if ( s_DLO == null )
				{
					s_DLO = new UserContainerDLO( );
				}
				return s_DLO;
			}			
		}

        #endregion //Instance Properties

    } //end class UserContainerDLO
} //end namespace Sage.Simply.DataAccess
