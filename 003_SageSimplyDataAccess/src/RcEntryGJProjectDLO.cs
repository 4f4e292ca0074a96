using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using System;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Data logic object for RcEntryGJProject.
	/// </summary>
	public class RcEntryGJProjectDLO : SimplyDLO
	{
		/// <summary>
		/// Created lazily by Instance and shared by every caller; there is no locking, so two
		/// threads reaching Instance at once can each build one.
		/// </summary>
		private static RcEntryGJProjectDLO s_DLO = null;

		#region Constructor

		/// <summary>
		/// Prevent contruction of the DLO.
		/// </summary>
		protected RcEntryGJProjectDLO()
		{
		}

		#endregion

		#region EntityDLO methods

		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		/// <value>The name of the table.</value>
		public override string TableName { get { return "tRCGenLP"; } }

		/// <summary>
		/// Gets the primary key column names.
		/// </summary>
		/// <value>The primary key column names.</value>
		public override string PrimaryKeyColumnNames
		{
			// Order matches the three-part key: entry id, account line, then project line within
			// that account line.
			get { return "lRCGenId, nLineNumAc, nLineNumPj"; }
		}

		/// <summary>
		/// Gets the revision column names.
		/// </summary>
		/// <value>The revision column names.</value>
		public override string RevisionColumnNames
		{
			// Empty means no revision column, so updates match on the key alone with no
			// concurrency check.
			get { return ""; }
		}

		/// <summary>
		/// Creates a new DHO for this DLO.
		/// </summary>
		/// <returns>The newly created DHO</returns>
		public override EntityDHO CreateDHO()
		{
			return new RcEntryGJProjectDHO();
		}


		/// <summary>
		/// Gets the Key object from the reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Ordinals come from the property enum, so its values must equal the column positions
			// of the group 0 select list; a null key column reads as 0.
			int rCGenId = EntityDLO.GetInt32(reader, (int)RcEntryGJProjectProperty.RCGenId, 0);
			short lineNumAc = EntityDLO.GetInt16(reader, (int)RcEntryGJProjectProperty.LineNumAc, 0);
			short lineNumPj = EntityDLO.GetInt16(reader, (int)RcEntryGJProjectProperty.LineNumPj, 0);
			return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Simply.DataAccess.KeyInfoWrapper.RCGenLPKey>(new Simply.DataAccess.KeyInfoWrapper.RCGenLPKey(rCGenId, lineNumAc, lineNumPj));
		}

		#endregion

		#region DLO methods

		/// <summary>
		/// Gets the column name associated with the given property.
		/// </summary>
		/// <param name="value">The property.</param>
		/// <returns>The column name or <c>null</c> if the value is not supported.</returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Null tells the caller the property has no column in this table.
			string ret = null;

			RcEntryGJProjectProperty prop = (RcEntryGJProjectProperty)value;
			switch (prop)
			{
				case RcEntryGJProjectProperty.RCGenId:
					{
						ret = "lRCGenId";
						break;
					}
				case RcEntryGJProjectProperty.LineNumAc:
					{
						ret = "nLineNumAc";
						break;
					}
				case RcEntryGJProjectProperty.LineNumPj:
					{
						ret = "nLineNumPj";
						break;
					}
				case RcEntryGJProjectProperty.ProjectID:
					{
						ret = "lPrjId";
						break;
					}
				case RcEntryGJProjectProperty.Amt1:
					{
						ret = "dAmt1";
						break;
					}
				case RcEntryGJProjectProperty.Amt2:
					{
						ret = "dAmt2";
						break;
					}
				case RcEntryGJProjectProperty.Amt3:
					{
						ret = "dAmt3";
						break;
					}

			}

			return ret;
		}

		/// <summary>
		/// Appends a named value parameter.
		/// </summary>
		/// <param name="command">The command.</param>
		/// <param name="parameterName">Name of the parameter.</param>
		/// <param name="sortOrder">The sort order.</param>
		/// <param name="dho">The DHO.</param>
		/// <returns>created Parameter on this IDbCommand</returns>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// Parameter type follows the property: ids are Int32, line numbers Int16, amounts
			// Double; anything else throws below.
			RcEntryGJProjectDHO derivedDHO = (RcEntryGJProjectDHO)dho;
			IDbDataParameter param = command.CreateParameter();

			RcEntryGJProjectProperty prop = (RcEntryGJProjectProperty)sortOrder.Property;
			switch (prop)
			{
				case RcEntryGJProjectProperty.RCGenId:
					{
						param.Value = derivedDHO.RCGenId;
						param.DbType = DbType.Int32;
						break;
					}
				case RcEntryGJProjectProperty.LineNumAc:
					{
						param.Value = derivedDHO.LineNumAc;
						param.DbType = DbType.Int16;
						break;
					}
				case RcEntryGJProjectProperty.LineNumPj:
					{
						param.Value = derivedDHO.LineNumPj;
						param.DbType = DbType.Int16;
						break;
					}
				case RcEntryGJProjectProperty.ProjectID:
					{
						param.Value = derivedDHO.ProjectID;
						param.DbType = DbType.Int32;
						break;
					}
				case RcEntryGJProjectProperty.Amt1:
					{
						param.Value = derivedDHO.Amt1;
						param.DbType = DbType.Double;
						break;
					}
				case RcEntryGJProjectProperty.Amt2:
					{
						param.Value = derivedDHO.Amt2;
						param.DbType = DbType.Double;
						break;
					}
				case RcEntryGJProjectProperty.Amt3:
					{
						param.Value = derivedDHO.Amt3;
						param.DbType = DbType.Double;
						break;
					}
				default:
					{
						// Reached for any property outside the seven mapped ones, so a new enum
						// member needs a case here.
						throw new System.InvalidCastException("Unknown property given.");
					}
			}
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Lookups the key column names.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentException" />
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] ret;
			// Only the three-part entry/account line/project line key is accepted; a two-part key
			// or plain id key is rejected.
			if (key is Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Simply.DataAccess.KeyInfoWrapper.RCGenLPKey>)
			{
				ret = new string[]
				{
						"lRCGenId", 
						"nLineNumAc", 
						"nLineNumPj"
				};
			}
			else
			{
				Log.Error(LogCategory.ApplicationException, "Bad key type given for RcEntryGJProject");
				throw new ArgumentException("Unknown key type", "key");
			}
			return ret;
		}

		/// <summary>
		/// Fills the DHO from reader.
		/// </summary>
		/// <param name="groupNumber">The group number.</param>
		/// <param name="record">The record.</param>
		/// <param name="baseDHO">The base DHO.</param>
		/// <param name="currentColumn">The current column.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// Base columns are read first and advance currentColumn, so the seven reads below
			// start right after them.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			RcEntryGJProjectDHO derivedDHO = (RcEntryGJProjectDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					{
						// Reads must follow the column order of SelectFieldsForGroup group 0
						// exactly; null columns become 0.
						derivedDHO.RCGenId = EntityDLO.GetInt32(record, currentColumn++, 0);
						derivedDHO.LineNumAc = EntityDLO.GetInt16(record, currentColumn++, 0);
						derivedDHO.LineNumPj = EntityDLO.GetInt16(record, currentColumn++, 0);
						derivedDHO.ProjectID = EntityDLO.GetInt32(record, currentColumn++, 0);
						derivedDHO.Amt1 = EntityDLO.GetDouble(record, currentColumn++, 0d);
						derivedDHO.Amt2 = EntityDLO.GetDouble(record, currentColumn++, 0d);
						derivedDHO.Amt3 = EntityDLO.GetDouble(record, currentColumn++, 0d);
						// Marks the freshly read row as matching the database so a later save does
						// not rewrite it.
						baseDHO.IsUnchanged = true;
						break;
					}
				default:
					{
						// Only group 0 exists; every other group number fails here and in the
						// select, update and parameter methods.
						throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
					}
			}

		}

		/// <summary>
		/// Builds the select statement for a particular group.
		/// </summary>
		/// <param name="groupNumber">The group number.</param>
		/// <returns>The group's select statement.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			string ret = base.SelectFieldsForGroup(groupNumber);
			// A separator is added only when the base produced columns, so the list never starts
			// with a comma.
			if (ret != null && ret.Length > 0)
				ret += ", ";

			switch (groupNumber)
			{
				case 0:
					{
						ret += "lRCGenId, nLineNumAc, nLineNumPj, lPrjId, dAmt1, dAmt2, dAmt3";
						break;
					}
				default:
					{
						throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
					}
			}
			return ret;
		}

		/// <summary>
		/// Gets the data for insert columns.
		/// </summary>
		/// <param name="columnNames">The column names.</param>
		/// <param name="paramStr">The param STR.</param>
		protected override void GetInsertColumns(System.Text.StringBuilder columnNames, System.Text.StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);

			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// Column and placeholder lists must stay in the same order, and each placeholder needs
			// a parameter added in AddInsertCommandParametersForDHO.
			columnNames.Append("lRCGenId, nLineNumAc, nLineNumPj, lPrjId, dAmt1, dAmt2, dAmt3");
			paramStr.Append("?lRCGenId, ?nLineNumAc, ?nLineNumPj, ?lPrjId, ?dAmt1, ?dAmt2, ?dAmt3");
		}

		/// <summary>
		/// Adds the insert command parameters for DHO.
		/// </summary>
		/// <param name="baseDHO">The base DHO.</param>
		/// <param name="command">The command.</param>
		/// <param name="dbOperation">The database operation.</param>
		/// <param name="isReusingCmd">if set to <c>true</c> [is reusing command].</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// Base parameters go first, matching the base columns that GetInsertColumns put first.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			RcEntryGJProjectDHO derivedDHO = (RcEntryGJProjectDHO)baseDHO;
      EntityDLO.AddParameter(command, isReusingCmd, "?lRCGenId", DbType.Int32, derivedDHO.RCGenId);
      EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, derivedDHO.LineNumAc);
      EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, derivedDHO.LineNumPj);
      EntityDLO.AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, derivedDHO.ProjectID);
      EntityDLO.AddParameter(command, isReusingCmd, "?dAmt1", DbType.Double, derivedDHO.Amt1);
      EntityDLO.AddParameter(command, isReusingCmd, "?dAmt2", DbType.Double, derivedDHO.Amt2);
      EntityDLO.AddParameter(command, isReusingCmd, "?dAmt3", DbType.Double, derivedDHO.Amt3);
		}

		/// <summary>
		/// Adds the update command parameters for DHO.
		/// </summary>
		/// <param name="groupNumber">The group number.</param>
		/// <param name="baseDHO">The base DHO.</param>
		/// <param name="command">The command.</param>
		/// <param name="dbOperation">The database operation.</param>
		/// <param name="isReusingCmd">if set to <c>true</c> [is reusing command].</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			RcEntryGJProjectDHO derivedDHO = (RcEntryGJProjectDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					{
            // Names must match the placeholders in GetUpdateColumnsForGroup; the key columns are
            // set too, so a changed key is written over the row found by the Wh parameters.
            EntityDLO.AddParameter(command, isReusingCmd, "?lRCGenId", DbType.Int32, derivedDHO.RCGenId);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumAc", DbType.Int16, derivedDHO.LineNumAc);
            EntityDLO.AddParameter(command, isReusingCmd, "?nLineNumPj", DbType.Int16, derivedDHO.LineNumPj);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, derivedDHO.ProjectID);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmt1", DbType.Double, derivedDHO.Amt1);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmt2", DbType.Double, derivedDHO.Amt2);
            EntityDLO.AddParameter(command, isReusingCmd, "?dAmt3", DbType.Double, derivedDHO.Amt3);
                   break;
				}
				default:
					{
						throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
					}
			}

		}

		/// <summary>
		/// Adds the update where parameters for DHO.
		/// </summary>
		/// <param name="groupNumber">The group number.</param>
		/// <param name="baseDHO">The base DHO.</param>
		/// <param name="command">The command.</param>
		/// <param name="dbOperation">The database operation.</param>
		/// <param name="isReusingCmd">if set to <c>true</c> [is reusing command].</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			RcEntryGJProjectDHO derivedDHO = (RcEntryGJProjectDHO)baseDHO;
			// These hold the key as it is now on the DHO; the Wh prefix keeps them apart from the
			// SET parameters of the same columns.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlRCGenId", DbType.Int32, derivedDHO.RCGenId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNumAc", DbType.Int16, derivedDHO.LineNumAc);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhnLineNumPj", DbType.Int16, derivedDHO.LineNumPj);

		}

		/// <summary>
		/// Gets the update columns for group.
		/// </summary>
		/// <param name="groupNumber">The group number.</param>
		/// <returns></returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			string ret = base.GetUpdateColumnsForGroup(groupNumber);

			if (ret != null && ret.Length > 0)
				ret += ", ";

			switch (groupNumber)
			{
				case 0:
					{
						ret += "lRCGenId = ?lRCGenId, nLineNumAc = ?nLineNumAc, nLineNumPj = ?nLineNumPj, lPrjId = ?lPrjId, dAmt1 = ?dAmt1, dAmt2 = ?dAmt2, dAmt3 = ?dAmt3";
						break;
					}
				default:
					{
						throw new System.ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
					}
			}


			return ret;
		}

		/// <summary>
		/// Gets the where clause.
		/// </summary>
		/// <returns></returns>
		protected override string GetWhereClause()
		{

			string ret = base.GetWhereClause();
			// The key match is always applied; any base condition is wrapped and ANDed, e.g.
			// "(base) AND (lRCGenId = ...)".
			string pkClause = "lRCGenId = ?WhlRCGenId AND nLineNumAc = ?WhnLineNumAc AND nLineNumPj = ?WhnLineNumPj";
			if (ret == null || ret.Length == 0)
			{
				ret = pkClause;
			}
			else
			{
				ret = string.Format("({0}) AND ({1})", ret, pkClause);
			}
			return ret;
		}

		/// <summary>
		/// Resolves the parent child relationship between the given DHOs.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="child">The child.</param>
		public override void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
			RcEntryGJProjectDHO derivedChild = (RcEntryGJProjectDHO)child;
			// An account line parent hands down its entry id and its line number as LineNumAc;
			// LineNumPj is left as it was. Other parents go to the base.
			if (parent is RcEntryGJAccountDHO)
			{
				RcEntryGJAccountDHO parentDHO = (RcEntryGJAccountDHO)parent;
				derivedChild.RCGenId = parentDHO.RCGenId;
				derivedChild.LineNumAc = parentDHO.LineNum;
			}
			else
				base.ResolveParentRelationships(parent, child);
		}

		#endregion

		#region Custom Methods

		/// <summary>
		/// Deletes all rcEntryGJProjects linked to the given rcEntryGJAccount.
		/// </summary>
		/// <param name="parentDHO">The rcEntryGJAccount whose rcEntryGJProjects should be deleted.</param>
		/// <param name="dbOperation">The database operation to delete these rcEntryGJProjects from.</param>
		/// <returns>The number of rows affected.</returns>
		public int DeleteForParent(RcEntryGJAccountDHO parentDHO, DbOperationContext dbOperation)
		{
			// The guard skips building the key string when debug logging is off.
			if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.ApplicationException))
			{
				Log.DebugFormat(LogCategory.ApplicationException, "Deleting rcEntryGJProjects for RcEntryGJAccount = {0}", parentDHO.Key.ToString());
			}

			int recordsAffected = 0;
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				command.CommandType = CommandType.Text;

				int RCGenId = parentDHO.RCGenId;
				
				EntityDLO.AddParameter(command, false, "?RCGenId", DbType.Int32, RCGenId);
				short LineNumAc = parentDHO.LineNum;
				EntityDLO.AddParameter(command, false, "?LineNumAc", DbType.Int16, LineNumAc);


				// Removes every project line under one account line of one entry; zero matching
				// rows is not an error and returns 0.
				command.CommandText = string.Format("DELETE FROM `{0}` WHERE lRCGenId=?RCGenId AND nLineNumAc=?LineNumAc", TableName);
				if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Database))
				{
					Log.DebugFormat(LogCategory.Database, "Deleting rcEntryGJProjects: {0}", Helpers.DumpCommandAndParameters(command));
				}

				// Runs on the caller's operation, so any transaction belongs to dbOperation, not
				// to this method.
				recordsAffected = command.ExecuteNonQuery();
				
			}
			if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.ApplicationException))
			{
				Log.DebugFormat(LogCategory.ApplicationException, "Deleted {0} rcEntryGJProjects.", recordsAffected.ToString());
			}
			return recordsAffected;
		}


		#endregion

		#region Singleton

		/// <summary>
		/// Gets the singleton instance of this object.
		/// </summary>
		/// <value>The singleton instance.</value>
		public static RcEntryGJProjectDLO Instance
		{
			get
			{
				// Not thread-safe; see s_DLO.
				if (s_DLO == null)
					s_DLO = new RcEntryGJProjectDLO();
				return s_DLO;
			}
		}

		#endregion
	}
}
