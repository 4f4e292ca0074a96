/*
 * Maps project budget amounts to rows of table tBgtPrj, keyed by project, period and year, for the
 * shared entity-access base class. The base class calls these overrides to build SELECT, INSERT
 * and UPDATE text and to bind their parameters. Each override adds its own columns after whatever
 * the base supplies, so the select list and the read order in FillDHOFromReader must stay aligned.
 * Updates are guarded by the audit stamp: SET values come from the stamp after PreIncrement, while
 * the WHERE clause compares the stored row with PrevAuditStamp. Only data group 0 is supported,
 * and other group numbers throw ApplicationException.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess.KeyInfoWrapper;



namespace Sage.Simply.DataAccess
{
	public class ProjectBudgetAmtDLO : SimplyDLO
	{
		/// <summary>
		/// Single shared instance, created lazily by Instance; the protected constructor means
		/// outside code gets it only through Instance.
		/// </summary>
		private static ProjectBudgetAmtDLO s_DLO;
		
		protected ProjectBudgetAmtDLO()
			:
			base()
		{
		}

		#region Public properties
		//-------------------------------------------------------------------------------
		// Concrete implementation of abstract class EntityDLO methods
		//-------------------------------------------------------------------------------
		
		public override bool HasAuditStamp
		{
			get
			{
				// Declares that this entity carries the four audit-stamp columns that the insert,
				// update and where-clause code below reads and writes.
				return true;
			}
		}
		
		//-------------------------------------------------------------------------------
		// Concrete implementation of abstract class VersionedDLO methods
		//-------------------------------------------------------------------------------

        public override string TableName
		{
			get
			{
				return "tBgtPrj";
			}
		}

        /// <summary>
        /// Same order as the ordinals 0, 1 and 2 read in GetKeyFromReader and the names returned by
        /// LookupKeyColumnNames.
        /// </summary>
        public override string PrimaryKeyColumnNames
		{
			get
			{
				return "lPrjId, nPeriod, nYear";
			}
		}

        /// <summary>
        /// These four audit-stamp columns also make up the version check in GetWhereClause.
        /// </summary>
        public override string RevisionColumnNames
		{
			get
			{
				return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}
		
		public override EntityDHO CreateDHO()
		{
			return new ProjectBudgetAmtDHO();
		}

		/// <summary>
		/// Reads the key by position, so the record must start with project id, period and year in
		/// that order; for example, a row beginning (42, 3, 2020) yields BgtPrjKey(42, 3, 2020).
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int ProjectId = GetInt32(reader, 0, 0);
			short Period = GetInt16(reader, 1, 0);
			short Year = GetInt16(reader, 2, 0);
			return new KeyInfo<BgtPrjKey>(new BgtPrjKey(ProjectId,Period,Year));
		}

        /// <summary>
        /// Unlisted enum values fall through the switch and return null instead of throwing.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string columnName = null;
            ProjectBudgetAmtProperty e = (ProjectBudgetAmtProperty)value;
            switch (e)
            {
                case ProjectBudgetAmtProperty.ProjectId: columnName = "lPrjId"; break;
                case ProjectBudgetAmtProperty.Period: columnName = "nPeriod"; break;
                case ProjectBudgetAmtProperty.Year: columnName = "nYear"; break;
                case ProjectBudgetAmtProperty.BudgetRevenue: columnName = "dBgtRev"; break;
                case ProjectBudgetAmtProperty.BudgetExpense: columnName = "dBgtExp"; break;
                case ProjectBudgetAmtProperty.AuditStamp_Date: columnName = "dtASDate"; break;
                case ProjectBudgetAmtProperty.AuditStamp_Time: columnName = "tmASTime"; break;
                case ProjectBudgetAmtProperty.AuditStamp_UserId: columnName = "sASUserId"; break;
                case ProjectBudgetAmtProperty.AuditStamp_OrgId: columnName = "sASOrgId"; break;
            }

            return columnName;
        }

		/// <summary>
		/// Builds one typed parameter holding the DHO's value for the sort property, names it, and
		/// adds it to the command; any other property throws InvalidCastException before anything
		/// is added.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
			PropertySortOrder sortOrder, EntityDHO dho)
		{
			ProjectBudgetAmtDHO queryDHO = (ProjectBudgetAmtDHO)dho;
			IDbDataParameter param = command.CreateParameter();
			switch ((ProjectBudgetAmtProperty) sortOrder.Property)
			{
				case ProjectBudgetAmtProperty.ProjectId:
					param.Value = queryDHO.ProjectId;
  					param.DbType = DbType.Int32;
					break;
				case ProjectBudgetAmtProperty.Period:
					param.Value = queryDHO.Period;
  					param.DbType = DbType.Int16;
					break;
				case ProjectBudgetAmtProperty.Year:
					param.Value = queryDHO.Year;
  					param.DbType = DbType.Int16;
					break;
				case ProjectBudgetAmtProperty.BudgetRevenue:
					param.Value = queryDHO.BudgetRevenue;
  					param.DbType = DbType.Double;
					break;
				case ProjectBudgetAmtProperty.BudgetExpense:
					param.Value = queryDHO.BudgetExpense;
  					param.DbType = DbType.Double;
					break;
				case ProjectBudgetAmtProperty.AuditStamp_Date:
					param.Value = queryDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				case ProjectBudgetAmtProperty.AuditStamp_Time:
					param.Value = queryDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				case ProjectBudgetAmtProperty.AuditStamp_UserId:
					param.Value = queryDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					// Size follows the current string's length, so a five-character user id gives
					// Size 5.
					param.Size = queryDHO.AuditStamp.UserId.Length;
					break;
				case ProjectBudgetAmtProperty.AuditStamp_OrgId:
					param.Value = queryDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = queryDHO.AuditStamp.OrgId.Length;
					break;

				default:
					throw new InvalidCastException("Unknown property given.");
			}
			param.ParameterName = parameterName;
			command.Parameters.Add(param);

			return param;
		}
		
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] columnNames = null;
	
			// Only the composite budget key is accepted; any other key type is logged and rejected
			// with ArgumentException.
			if(key is KeyInfo<BgtPrjKey>)
			{
				columnNames = new string[]{"lPrjId","nPeriod","nYear"};
			}
			else
			{
				Log.Error(LogCategory.DLO, "Bad key type given for ProjectBudgetAmt");
				throw new ArgumentException("Unknown key type", "key");
			}

			return columnNames;
		}

        /// <summary>
        /// The base fills its own fields first and moves currentColumn past them; this method then
        /// reads nine columns in exactly the order SelectFieldsForGroup lists them.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {

            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            ProjectBudgetAmtDHO currentDHO = (ProjectBudgetAmtDHO)baseDHO;

			switch (groupNumber)
			{
				case 0:
                    currentDHO.ProjectId = GetInt32(record, currentColumn++, 0);
                    // Period and Year are read without the extra default argument that ProjectId
                    // passes.
                    currentDHO.Period = GetInt16(record, currentColumn++); ;
                    currentDHO.Year = GetInt16(record, currentColumn++); ;
                    currentDHO.BudgetRevenue = GetDouble(record, currentColumn++);
                    currentDHO.BudgetExpense = GetDouble(record, currentColumn++);
                    currentDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    currentDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    currentDHO.AuditStamp.UserId = GetString(record, currentColumn++);
                    currentDHO.AuditStamp.OrgId = GetString(record, currentColumn++);
					// Set only after every field has been assigned from the record, marking the
					// loaded object as unchanged.
					currentDHO.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), GetType().Name));
			}
        }

        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Base fields come first, and the comma is added only when the base returned text;
            // base "a, b" gives "a, b, lPrjId, ..." while null or empty gives the plain list.
            string selectFields = base.SelectFieldsForGroup(groupNumber);
            if (selectFields != null && selectFields.Length > 0)
            {
                selectFields += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    selectFields += "lPrjId, nPeriod, nYear, dBgtRev, dBgtExp, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }

            return selectFields;
        }

        /// <summary>
        /// The column list and parameter list grow in parallel and get the separator together; the
        /// placeholder names here must match those bound in AddInsertCommandParametersForDHO.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lPrjId, nPeriod, nYear, dBgtRev, dBgtExp, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lPrjId, ?nPeriod, ?nYear, ?dBgtRev, ?dBgtExp, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            ProjectBudgetAmtDHO currentDHO = (ProjectBudgetAmtDHO)baseDHO;
            {
                // The stamp is advanced before its values are read, so the inserted row carries
                // the stamp that PreIncrement leaves behind.
                currentDHO.AuditStamp.PreIncrement();
            }
            AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, currentDHO.ProjectId);
            AddParameter(command, isReusingCmd, "?nPeriod", DbType.Int16, currentDHO.Period);
            AddParameter(command, isReusingCmd, "?nYear", DbType.Int16, currentDHO.Year);
            AddParameter(command, isReusingCmd, "?dBgtRev", DbType.Double, currentDHO.BudgetRevenue);
            AddParameter(command, isReusingCmd, "?dBgtExp", DbType.Double, currentDHO.BudgetExpense);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, currentDHO.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, currentDHO.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, currentDHO.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, currentDHO.AuditStamp.OrgId);
        }

        /// <summary>
        /// Binds the SET values for group 0; the key columns are rewritten with their current
        /// values too.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            ProjectBudgetAmtDHO currentDHO = (ProjectBudgetAmtDHO)baseDHO;

            if (groupNumber == 0)
            {
                // Advanced before the parameters below read the stamp, matching the insert path.
                currentDHO.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, currentDHO.ProjectId);
                    AddParameter(command, isReusingCmd, "?nPeriod", DbType.Int16, currentDHO.Period);
                    AddParameter(command, isReusingCmd, "?nYear", DbType.Int16, currentDHO.Year);
                    AddParameter(command, isReusingCmd, "?dBgtRev", DbType.Double, currentDHO.BudgetRevenue);
                    AddParameter(command, isReusingCmd, "?dBgtExp", DbType.Double, currentDHO.BudgetExpense);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, currentDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, currentDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, currentDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, currentDHO.AuditStamp.OrgId);
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));

            }
        }

        /// <summary>
        /// Uses a Wh prefix so these names don't clash with the SET parameters on the same command;
        /// the stamp values come from PrevAuditStamp, the stamp the stored row is expected to still
        /// hold.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            ProjectBudgetAmtDHO currentDHO = (ProjectBudgetAmtDHO)baseDHO;
            
            AddParameter(command, isReusingCmd, "?WhlPrjId", DbType.Int32, currentDHO.ProjectId);
            AddParameter(command, isReusingCmd, "?WhnPeriod", DbType.Int16, currentDHO.Period);
            AddParameter(command, isReusingCmd, "?WhnYear", DbType.Int16, currentDHO.Year);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, currentDHO.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, currentDHO.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, currentDHO.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, currentDHO.AuditStamp.PrevAuditStamp.OrgId);
        }

        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
            if (updateColumns != null && updateColumns.Length > 0)
            {
                updateColumns += ", ";
            }

			switch (groupNumber)
			{
                case 0:
                    // Each placeholder must match a parameter added in
                    // AddUpdateCommandParametersForDHO.
                    updateColumns += "lPrjId = ?lPrjId, nPeriod = ?nPeriod, nYear = ?nYear, dBgtRev = ?dBgtRev, dBgtExp = ?dBgtExp, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
						groupNumber.ToString(), GetType().Name));
			}

			return updateColumns;
		}

        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // Matches the key, then checks the stored audit stamp against the previous one: dates
            // must fall on the same day and times within the same second, and a NULL stored column
            // always passes. If another writer has changed the stamp, the update touches no row.
            string versionClause = @"lPrjId = ?WhlPrjId AND nPeriod = ?WhnPeriod AND nYear = ?WhnYear " +
                "AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) " +
                "AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) " +
                "AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) " +
                "AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if (whereClause == null || whereClause.Length == 0)
            {
                whereClause = versionClause;
            }
            else
            {
                // For example, base "X" gives "(X) AND (lPrjId = ...)", while a null or empty base
                // leaves the version clause alone.
                whereClause = string.Format("({0}) AND ({1})", whereClause, versionClause);
            }

            return whereClause;
        }

        /// <summary>
        /// When the parent is a project, the child takes its ID as ProjectId so saved rows point to
        /// it; any other parent type goes to the base class.
        /// </summary>
        public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			ProjectBudgetAmtDHO dho = (ProjectBudgetAmtDHO) child;
			if (parent is ProjectDHO)
			{
				ProjectDHO parentDHO = (ProjectDHO)parent;
				dho.ProjectId = parentDHO.ID;
			}
			else
			{
				base.ResolveParentRelationships(parent, child);
			}
		}
		
		
		/// <summary>
		/// Removes every budget row whose lPrjId equals the project's ID in one statement and
		/// returns the affected-row count; logging runs only when both debug output and the
		/// category are enabled.
		/// </summary>
		public int DeleteForParent(ProjectDHO parentDHO, DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DLO))
			{
				Log.DebugFormat(LogCategory.DLO, "Deleting projectBudgetAmts for Project = {0}", parentDHO.Key.ToString());
			}

			int deleteCount = 0;

			using (IDbCommand deleteCommand = dbOperation.CreateCommand())
			{
				deleteCommand.CommandType = CommandType.Text;		
				int ProjectId = parentDHO.ID;

				AddParameter(deleteCommand, false, "?ProjectId", DbType.Int32, ProjectId);
				// Only the table name is formatted into the SQL text; the project id is passed as
				// a parameter.
				deleteCommand.CommandText = string.Format("DELETE FROM `{0}` WHERE lPrjId=?ProjectId", TableName);

				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SQL))
				{
					Log.DebugFormat(LogCategory.SQL, "Deleting projectBudgetAmts: {0}", Helpers.DumpCommandAndParameters(deleteCommand));
				}

				// The provider's affected-row count, which is zero when the project had no budget
				// rows.
				deleteCount = deleteCommand.ExecuteNonQuery();
			}

			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DLO))
			{
				Log.DebugFormat(LogCategory.DLO, "Deleted {0} projectBudgetAmts.", deleteCount.ToString());
			}

			return deleteCount;
		}

		public static ProjectBudgetAmtDLO Instance
		{
			get
			{
				// Created on first access and reused for every later call.
				if (s_DLO == null)
				{
					s_DLO = new ProjectBudgetAmtDLO();					
				}

				return s_DLO;
			}
		}
        #endregion
    }
}
