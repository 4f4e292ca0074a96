using System;
using System.Collections;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Represents the top most data layer class in the Simply DAL. Allows logging
	/// of the different database operations(Save, Load, Delete and Lock).
	/// </summary>
	public abstract class SimplyDLO:EntityDLO
	{
		/// <summary>
		/// Static field updated when a database method is performed which modifies the database.
		/// </summary>
		public static bool DatabaseChanged=false;

		/// <summary>
		/// Protected Default constructor.
		/// </summary>
		protected SimplyDLO()
		{
		}

		/// <summary>
		/// Property for table which has auditstamps, default is false, will be
		/// overriden by each entity.
		/// </summary>
		public virtual bool HasAuditStamp
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Creates a <see cref="Sage.DALRONO.ACS.Framework.DataAccess.KeyInfo&lt;int&gt;"/> Object from the first column of the reader.
		/// </summary>
		/// <param name="reader"><see cref="IDataReader"/> containing the key.</param>
		/// <returns>Object of <see cref="Sage.DALRONO.ACS.Framework.DataAccess.KeyInfo&lt;int&gt;"/></returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// The key is always read as an int from column 0, so subclasses must put the key first
			// in their select list.
			return new KeyInfo<int>(EntityDLO.GetInt32(reader, 0));
		}

		/// <summary>
		/// Gets the revision information from the given reader.
		/// </summary>
		/// <remarks><para>By default, this method returns a null revision as the information is not
		/// expected to be returned by the data provider by default. Sub-classes that need proper
		/// revision support can override this method to parse the revision information and return
		/// a valid <c>Revision</c> instance.</para></remarks>
		/// <param name="reader">The <c>IDataReader</c> containing the revision information.</param>
		/// <param name="columnIndex">The index of the column where revision information is expected
		/// to be present.</param>
		/// <returns>An instance of any concrete <c>Revision</c> sub-class.</returns>
		public override Revision GetRevisionFromReader(IDataRecord reader, int columnIndex)
		{
			if (this.HasAuditStamp)
			{
				// The audit stamp occupies four consecutive columns starting at columnIndex: two
				// nullable date-times, then two strings. The select list must keep that order.
				return new AuditStampRevision(new AuditStamp(
					EntityDLO.GetNullableDateTime(reader, columnIndex),
					EntityDLO.GetNullableDateTime(reader, columnIndex + 1),
					EntityDLO.GetString(reader, columnIndex + 2),
					EntityDLO.GetString(reader, columnIndex + 3)));
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Locks a given data holder object given certain criteria.
		/// </summary>
		/// <param name="dho">Data holder object to lock in the database.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public override void Lock(EntityDHO dho, DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
			{
				Log.DebugFormat(LogCategory.DataAccess, "Locking {0} {1}",
					this.GetType().Name, dho.Key);
			}
			try
			{
				//Load all columns..
				StringBuilder text = new StringBuilder();
				// The select list, then the key-based WHERE, must be built in this order because
				// the Append* helpers write into the same builder and add key parameters to the
				// command.
				this.AppendSelectClauseForLoad(0, text);
				IDbCommand command = dbOperation.CreateCommand();
				try 
				{
					this.AppendStartOfWhereClause(text, dho.Key);
					bool isFirst = true;
					this.AppendKeyToWhereClause(text, false, dho.Key, command, ref isFirst);
					this.AppendEndOfWhereClause(text, dho.Key);

					// FOR UPDATE makes MySQL hold row locks on the matched record until the
					// surrounding transaction ends. The rows are read only to take the lock, so
					// ExecuteNonQuery discards them. Outside a transaction the lock is released as
					// soon as the statement completes.
					command.CommandText = text.ToString() + " FOR UPDATE";

					command.ExecuteNonQuery();
				}
				finally
				{
					if (command != null)
					{
						command.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while locking object: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				// When translation returns the same instance, a bare throw keeps the original
				// stack trace. A different instance is thrown as a new exception.
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else
				{
					throw translatedException;
				}
			}

		}

		/// <summary>
		/// Attempts to load a data holder object given a data layer key.
		/// </summary>
		/// <param name="dho">Data holder object where the retrieved data will be populated. Null if the
		/// corresponding record did not exist in the database. The underlying object will be an
		/// instance of the same type as is stored in this DLO internally.</param>
		/// <param name="keyInfo">The data layer key to use for looking up the record in the database.</param>
		/// <returns>True if the load succeeded, or false otherwise.</returns>
		public virtual bool Load(out EntityDHO dho, KeyInfoBase keyInfo)
		{
			// This overload always uses the global operation context held by ConnectionManager.
			return this.Load(out dho, keyInfo, ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Attempts to load a data holder object given a data layer key.
		/// </summary>
		/// <param name="dho">Data holder object where the retrieved data will be populated. Null if the
		/// corresponding record did not exist in the database. The underlying object will be an
		/// instance of the same type as is stored in this DLO internally.</param>
		/// <param name="keyInfo">The data layer key to use for looking up the record in the database.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <returns>True if the load succeeded, or false otherwise.</returns>
		public virtual bool Load(out EntityDHO dho, KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
			{
				Log.DebugFormat(LogCategory.DataAccess, "Loading {0} {1}",
					this.GetType().Name, keyInfo);
			}
			bool returnValue = false;
			try
			{
				returnValue = this.LoadInternal(out dho, keyInfo, dbOperation);
			}
			catch (Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while loading object: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				// Same rethrow rule as Lock. In addition, a null translation here is treated as
				// "record not found" rather than as an error.
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					throw translatedException;
				}
				else // no required data found?
				{
					// With a null translation, the caller sees a normal miss: dho is null and the
					// result is false.
					dho = null;
					return false;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Appends a WHERE clause to an existing <c>System.Text.StringBuilder</c>.
		/// </summary>
		/// <param name="command">Instance of <c>IDbCommand</c> corresponding to the SELECT
		/// statement into which the WHERE clause is supposed to be inserted.</param>
		/// <param name="whereText"><c>System.Text.StringBuilder</c> containing the SQL
		/// script to which the WHERE clause is supposed to be appended.</param>
		/// <param name="filter">Filter used for query. This method assumes
		/// that the filter is of type <c>SimplyEntityFilter</c>.</param>
		/// <param name="dho"><c>EntityDHO</c> to be used as a reference for SQL parameters..</param>
		/// <param name="isForEnumerator">True if this where clause is being used within an enumerator
		/// sequence, otherwise false. This is used to selectively ignore the filter members that
		/// normally wouldn't be expected to work properly within such scenario.</param>
		/// <param name="isMovingForward">Usually true, unless this where clause is being used in a query
		/// in an enumerator scenario in which the enumerator is trying to move backwards to its original
		/// position.</param>
		public override void AppendWhereClause(IDbCommand command, StringBuilder whereText, 
			EntitySortOrder filter, EntityDHO dho, bool isForEnumerator, bool isMovingForward)
		{
			// The length is captured before the base call, so the code can tell afterwards whether
			// the base appended anything.
			int length = whereText.Length;
			// Base whereClause: 
			base.AppendWhereClause(command, whereText, filter, dho, isForEnumerator, isMovingForward);

			// Did we append anything?
			bool whereTextWasEmpty = length == whereText.Length;
			SimplyEntityFilter simplyFilter = filter as SimplyEntityFilter;
			// With a plain filter, only the base criteria apply.
			if (simplyFilter == null)
			{
				return;
			}

			// Additional filter criteria
			string filterClause = simplyFilter.GetSQLWhereClause(command);
			// Filter criteria are joined to any base criteria with AND. If the base wrote nothing,
			// they are only separated by a space. For example, base text "WHERE a=1" plus filter
			// "b=2" gives "WHERE a=1 AND b=2".
			if (filterClause.Length > 0)
			{
				if (whereTextWasEmpty)
				{
					whereText.Append(" ");
				}
				else
				{
					whereText.Append(" AND ");
				}

				whereText.Append(filterClause);
			}
		}

		/// <summary>
		/// Appends a ORDER BY clause to a given command.
		/// </summary>
		/// <param name="command">Instance of <c>IDbCommand</c> corresponding to the SELECT
		/// statement into which the WHERE clause is supposed to be inserted.</param>
		/// <param name="orderByText"><c>System.Text.StringBuilder</c> containing the SQL
		/// script to which the WHERE clause is supposed to be appended.</param>
		/// <param name="filter">Filter used for query.</param>
		/// <param name="dho"><c>EntityDHO</c> to be used as a reference for SQL parameters..</param>
		/// <param name="isForEnumerator">True if this where clause is being used within an enumerator
		/// sequence, otherwise false. In case of Enumerator based SELECT queries, the sort order may be
		/// different from what is passed into the method because we may need to return data in the
		/// opposite of what's supposed to be expected. This parameter is used to selectively ignore
		/// the filter members that normally wouldn't be expected to work properly within such an
		/// enumerator based scenario.</param>
		/// <param name="isMovingForward">Usually true, unless this query is being used in an enumerator
		/// scenario in which the enumerator is trying to move backwards to its original position.</param>
		public override void AppendOrderByClause(IDbCommand command, StringBuilder orderByText,
			EntitySortOrder filter, EntityDHO dho, bool isForEnumerator, bool isMovingForward)
		{
			int length = orderByText.Length;
			// Deal with the standard ORDERBY setup of EntityDLO
			base.AppendOrderByClause(command, orderByText, filter, dho, isForEnumerator, isMovingForward);

			// Did we append anything?
			bool orderByClauseWasEmpty = length == orderByText.Length;

			SimplyEntityFilter simplyFilter = filter as SimplyEntityFilter;
			if (simplyFilter == null)
			{
				return;
			}

			// Additional filter criteria
			string filterclause = simplyFilter.GetSQLOrderByClause(command);
			// Extra sort columns follow the base columns after a comma, or after a space when the
			// base appended none.
			if (filterclause.Length > 0)
			{
				if (orderByClauseWasEmpty)
				{
					orderByText.Append(" ");
				}
				else
				{
					orderByText.Append(" , ");
				}
			}


			// When the filter clause is empty, this appends nothing, so no separator is needed.
			orderByText.Append(filterclause);
		}

		/// <summary>
		/// Deletes the records given by the keys in a collection.
		/// </summary>
		/// <param name="keyCollection">Collection of keys to delete.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public override void DeleteKeys(ICollection keyCollection, DbOperationContext dbOperation)
		{
			base.DeleteKeys(keyCollection, dbOperation);
			if (ConnectionManager.Instance.IsInSharedMode == true)
			{
				// In shared mode, the table's status timestamp is refreshed so that
				// IsStatusChanged on other connections sees the delete.
				Support.StatusUtil.Instance.UpdateStatus(this.TableName, dbOperation);
			}
		}

		/// <summary>
		/// Updates the status table.
		/// </summary>
		/// <param name="dbOperation">Instance of <c>DbOperationContext</c> containing the current ADO.NET connection.</param>
		public void UpdateStatus(DbOperationContext dbOperation)
		{
			if (ConnectionManager.Instance.IsInSharedMode == true)
			{
				// Set this dates of this table so we could determine later if the table is changed.
				Support.StatusUtil.Instance.UpdateStatus(this.TableName, dbOperation);
			}
		}

		/// <summary>
		/// Checks if the data in a given table were changed from another user.
		/// </summary>
		/// <param name="dbOperation">Instance of <c>DbOperationContext</c> containing the current ADO.NET connection.</param>
		/// <returns>True if the table data were change by another user, false if otherwise</returns>
		public bool IsStatusChanged(DbOperationContext dbOperation)
		{
			// The check short-circuits, so in single-user mode the status table is never queried
			// and the result is always false.
			return ConnectionManager.Instance.IsInSharedMode == true
				&& Support.StatusUtil.Instance.StatusChanged(this.TableName, dbOperation);
		}

		/// <summary>
		/// Locks <c>tNxtPIds</c> table.
		/// </summary>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which this method is supposed to execute.</param>
		/// <returns>The next PID</returns>
		public int LockNextPID(DbOperationContext dbOperation)
		{
			int nextPID = 0;

			try
			{
				// Get NextPID -s ClassID
				int tableID = SimplyDALInfo.GetTableID(this.TableName);

				// Get NextPID
				EntityDHO dummy; 
				bool retrieved = NextPIDDLO.Instance.Load(out dummy, 
					new KeyInfo<int>(tableID), 
					dbOperation);

				if (retrieved == true)
				{
					NextPIDDHO nextPIDDho = dummy as NextPIDDHO;

					// Get nextPID
					nextPID = nextPIDDho.NextId;

					// Now set the process to update nextPID. In next Save of dho this will be updated if the dho is added
					nextPIDDho.IsModified = true;
					dummy = nextPIDDho;
					NextPIDDLO.Instance.Save(ref dummy, dbOperation);
				}
				else
				{
					// When no counter row exists, the assertion fires. If it does not throw, 0 is
					// returned.
					SimplyAssert.IsTrue(false, "This entity is not controlled by tNxtPIds table, so cannot lock next PID");
				}
			}
			catch (Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while calling SimplyDLO.LockNextPID: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					// A null translation is swallowed, and the method returns the value it had,
					// which is 0 if the failure came before the read.
					throw translatedException;
				}
			}

			return nextPID;
		}

		/// <summary>
		/// Get the next pid from tNxtPIDs table
		/// </summary>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <returns>The next pid</returns>
		public int GetNextPID(DbOperationContext dbOperation)
		{
			int nextPID = 0;
			try
			{
				// Get NextPID -s ClassID
				int tableID = SimplyDALInfo.GetTableID(this.TableName);

				// Get NextPID
				EntityDHO dummy; 
				bool retrieved = NextPIDDLO.Instance.Load(out dummy, 
					new KeyInfo<int>(tableID), 
					dbOperation);

				if (retrieved == true)
				{
					NextPIDDHO nextPIDDho = dummy as NextPIDDHO;
					// Get nextPID
					nextPID = nextPIDDho.NextId;
				}
				else
				{
					SimplyAssert.IsTrue(false, "This entity is not controlled by tNxtPIds table, so cannot get next PID");
				}
			}
			catch (Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while calling SimplyDLO.LockNextPID: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					// Same handling as LockNextPID: a null translation leaves the result at 0.
					throw translatedException;
				}
			}
			return nextPID;
		}

		/// <summary>
		/// Set next pid for a dho
		/// </summary>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <param name="nextID">Next pid to set</param>
		public void SetNextPID(DbOperationContext dbOperation, int nextID)
		{
			try
			{
				// Get NextPID -s ClassID
				int tableID = SimplyDALInfo.GetTableID(this.TableName);

				// Get NextPID
				EntityDHO dummy; 
				NextPIDDLO.Instance.Load(out dummy, 
					new KeyInfo<int>(tableID), 
					dbOperation);

				NextPIDDHO nextPIDDho = dummy as NextPIDDHO;
				// Set nextPID;
				nextPIDDho.NextId = nextID;
				dummy = nextPIDDho;
				NextPIDDLO.Instance.Save(ref dummy, dbOperation);
			}
			catch (Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while calling SimplyDLO.SetNextPID: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					// A null translation is swallowed, and the counter is left as the database has
					// it.
					throw translatedException;
				}
			}
		}

		/// <summary>
		/// Deletes the entities that match the given entity filter.
		/// </summary>
		/// <param name="filter">Filter to be used for deletion.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public void Delete(EntityFilter filter,	DbOperationContext dbOperation)
		{
			SimplyEntityFilter simplyEntityFilter = filter as SimplyEntityFilter;
			// A filter that is not a SimplyEntityFilter deletes nothing and raises no error.
			if (simplyEntityFilter == null)
			{
				return;
			}

			// The using block disposes the command even when ExecuteNonQuery throws.
			using (IDbCommand sqlCmd = dbOperation.CreateCommand())
			{
				sqlCmd.CommandType = CommandType.Text;
				string query = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_ALL");
				query = String.Format(query, this.TableName);
				query = query + " WHERE " + simplyEntityFilter.GetSQLWhereClause(sqlCmd);
				sqlCmd.CommandText = query;
				sqlCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Counts the total number of entities in the database.
		/// </summary>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <returns>The total number of entities.</returns>
		public virtual long CountAll(DbOperationContext dbOperation)
		{
			string strSql = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLCOUNT_ALL");

			IDbCommand sqlCmd = dbOperation.CreateCommand();
			sqlCmd.CommandType = CommandType.Text;
			// The table name is wrapped in backticks so MySQL reads it as an identifier.
			sqlCmd.CommandText = String.Format(strSql, "`" + this.TableName + "`");

			long retVal = 0;

			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.General))
			{
				Log.DebugFormat(LogCategory.General, "Counting all {0}(s) in database",
					this.GetType().Name);
			}
			// returns the number of rows for the result set - return errors will exit function call
			try
			{
				// MySQL returns COUNT(*) as a 64-bit integer. The direct cast to long depends on
				// that boxed type.
				retVal = (long)sqlCmd.ExecuteScalar();
			}
			catch(Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while counting all records in a table: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					throw translatedException;
				}
			}
			finally
			{
				if (sqlCmd != null)
				{
					sqlCmd.Dispose();
					sqlCmd = null;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Delete all rows from this table
		/// </summary>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <returns>Number of rows affected by the delete.</returns>
		public virtual int DeleteAll(DbOperationContext dbOperation)
		{
			string strSqlScript = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_ALL");

			IDbCommand sqlCmd = dbOperation.CreateCommand();
			sqlCmd.CommandType = CommandType.Text;
			// The name is quoted with backticks as in CountAll. The format string comes from the
			// same resource key that Delete uses.
			sqlCmd.CommandText = String.Format(strSqlScript, "`" + this.TableName + "`");

			int rowsAffected = 0;

			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.General))
			{
				Log.DebugFormat(LogCategory.General, "Deleting all {0}(s) from database",
					this.GetType().Name);
			}
			// returns the number of rows for the result set - return errors will exit function call
			try
			{
				rowsAffected = sqlCmd.ExecuteNonQuery();
				// The status stamp is written only after the delete has succeeded. A failure in
				// either step goes through the same translation below.
				if (ConnectionManager.Instance.IsInSharedMode == true)
				{
					// Set this dates of this table so we could determine later if the table is changed.
					Support.StatusUtil.Instance.UpdateStatus(this.TableName, dbOperation);
				}
			}
			catch(Exception ex)
			{
				if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while deleting all records from a table: {0}", ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					throw translatedException;
				}
			}
			finally
			{
				if (sqlCmd != null)
				{
					sqlCmd.Dispose();
					sqlCmd = null;
				}
			}

			return rowsAffected;
		}


		/// <summary>
		/// Execute curstom Select SQL query against database
		/// </summary>
		/// <param name="query">user supplied select sql query.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public DataSet RunSelectQuery(string query, DbOperationContext dbOperation)
		{
			// The query text runs unmodified, so the caller is responsible for its contents.
			IDbCommand sqlCmd = dbOperation.CreateCommand(query);
			sqlCmd.CommandType = CommandType.Text;
			IDbDataAdapter odAdapter = dbOperation.CreateDataAdapter(sqlCmd);
			DataSet resultSet = new DataSet();

			try
			{
				odAdapter.Fill(resultSet);
			}
			catch(Exception ex)
			{
				if (ClassLogger.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					ClassLogger.ErrorFormat(LogCategory.DataAccess, "Exception caught while running SELECT query: "
						+ query, ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					// The result set may be partly filled when Fill throws. It is returned only if
					// no exception escapes.
					throw;
				}
				else if (translatedException != null)
				{
					throw translatedException;
				}
			}
			finally
			{
				if (sqlCmd != null)
				{
					sqlCmd.Dispose();
					sqlCmd = null;
				}
			}

			return resultSet;
		}

		/// <summary>
		/// Execute curstom Select SQL query that returns only one value against database
		/// </summary>
		/// <param name="query">user supplied select sql query that returns only one value.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public object RunScalerQuery(string query, DbOperationContext dbOperation)
		{
			IDbCommand sqlCmd = dbOperation.CreateCommand(query);
			sqlCmd.CommandType = CommandType.Text;
			object retVal = null;

			try
			{
				// ExecuteScalar returns the first column of the first row. An empty result gives
				// null.
				retVal = sqlCmd.ExecuteScalar();
				// Return null when DBNull are read
				if (retVal == DBNull.Value)
				{
					retVal = null;
				}
			}
			catch(Exception ex)
			{
				if (ClassLogger.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					ClassLogger.ErrorFormat(LogCategory.DataAccess, "Exception caught while running SELECT query: "
						+ query, ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					throw translatedException;
				}
			}
			finally
			{
				if (sqlCmd != null)
				{
					sqlCmd.Dispose();
					sqlCmd = null;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Execute custom SQL Non-Query against database
		/// </summary>
		/// <param name="query">any DML query, like update..</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <returns>Result of rows affected.</returns>
		public int RunNonQuery(string query, DbOperationContext dbOperation)
		{
			IDbCommand sqlCmd = dbOperation.CreateCommand(query);
			sqlCmd.CommandType = CommandType.Text;
			int retVal = 0;
			try
			{
				retVal = sqlCmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				if (ClassLogger.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					ClassLogger.ErrorFormat(LogCategory.DataAccess, "Exception caught while running non-query: "
						+ query, ex);
				}
				DbManager.Instance.AddDatabaseExceptionExtraInfo(ex, this);
				Exception translatedException = DbManager.Instance.TranslateDatabaseException(ex);
				if (object.ReferenceEquals(ex, translatedException) == true)
				{
					throw;
				}
				else if (translatedException != null)
				{
					throw translatedException;
				}
				else
				{
					// A null translation is reported as zero rows affected instead of an
					// exception.
					return 0;
				}
			}
			finally
			{
				if (sqlCmd != null)
				{
					sqlCmd.Dispose();
					sqlCmd = null;
				}
			}

			return retVal;
		}

		/// <summary>
		/// A convenience property that determines whether a SELECT query returned any results.
		/// </summary>
		/// <param name="query">user supplied select sql query.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public bool SelectQueryHasResults(string query, DbOperationContext dbOperation)
		{
			DataSet results = this.RunSelectQuery(query, dbOperation);
			bool hasResults = false;
			foreach (DataTable table in results.Tables)
			{
				// The result is true if any table in the set has at least one row. An empty
				// DataSet gives false.
				if (table.Rows.Count > 0)
				{
					hasResults = true;
				}
			}
			return hasResults;
		}

		public int NumberResultsOfSelectQuery(string query, DbOperationContext dbOpertaion)
		{
			int numberOfResults = 0;
			// The query always runs through GenericDLO on the dbOpertaion context supplied by the
			// caller.
			DataSet results = GenericDLO.Instance.RunSelectQuery(query, dbOpertaion);
			foreach (DataTable table in results.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					// Rows are counted across every table, and a row counts only when its first
					// column is not DBNull.
					if (row[0] != DBNull.Value)
					{
						numberOfResults++;
					}
				}
			}
			return numberOfResults;
		}

		/// <summary>
		/// Delete a records from a table given an ID and the value of a column.
		/// </summary>
		/// <param name="tableID">tableId.</param>
		/// <param name="keyName">column Name.</param>
		/// <param name="keyValue">column Value.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		public int DeleteByID(string tableID, string keyName, int keyValue, DbOperationContext dbOperation)
		{
			string tableName = DALResourceManager.GetSQLString("dbtable", tableID);
			// Both preconditions must hold before any SQL is built. An unknown tableID yields an
			// empty or null name from the resource lookup.
			SimplyAssert.Precondition(tableName != null && tableName.Length > 0, "The parameter tableID is not a valid table name ID.");
			SimplyAssert.Precondition(keyName != null && keyName.Length > 0, "The parameter keyName is not a valid key name.");
			string query = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_WITHID");
			// The resource string receives the table name, the key column and the key value as
			// placeholders 0, 1 and 2.
			query = String.Format(query, tableName, keyName, keyValue);

			return RunNonQuery(query, dbOperation);
		}

		/// <summary>
		/// Check whether or not a given table existed in DB.
		/// </summary>
		/// <param name="tableName">Table name</param>
		/// <returns>True if the table existed.</returns>
		public bool TableExist(string tableName, DbOperationContext dbOperation)
		{
			string query = DALResourceManager.GetSQLString("NET_sbl_sql", "SQLSELECT_TABLEEXIST");
			// Backslashes are doubled and single quotes are doubled before the name is placed
			// inside the SQL text. For example, O'Brien becomes O''Brien and a\b becomes a\\b. A
			// null name passes through as null.
			string safeTableName = tableName == null ? null : tableName.Replace("\\", "\\\\").Replace("'", "''");
			query = String.Format(query, safeTableName);

			// The unboxing cast requires the scalar to be a boxed long. A null result, which
			// RunScalerQuery returns for DBNull, would throw here.
			long count = (long)RunScalerQuery(query, dbOperation);
			return count > 0;
		}

		/// <summary>
		/// Performs the core load behaviour. Sub-classes can override this method if
		/// needed.
		/// </summary>
		/// <param name="dho">Data holder object where the retrieved data will be populated. Null if the
		/// corresponding record did not exist in the database. The underlying object will be an
		/// instance of the same type as is stored in this DLO internally.</param>
		/// <param name="keyInfo">The data layer key to use for looking up the record in the database.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		/// <returns>True if the load succeeded, or false otherwise.</returns>
		protected virtual bool LoadInternal(out EntityDHO dho, KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			dho = null;
			// A single key is loaded through the range loader with no extra filter.
			ICollection dhoCollection = this.LoadRangeInternal(new KeyInfoBase[] {keyInfo}, dbOperation, null);
			if (dhoCollection == null || dhoCollection.Count < 1)
			{
				if (Log.IsWarnEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
				{
					Log.WarnFormat(LogCategory.DataAccess, "{0} not found", 
						this.GetType().Name);
				}
				// A miss is logged as a warning and leaves dho null.
				return false;
			}
			// Only the first holder returned is kept, even if the range loader returned more.
			foreach (EntityDHO aDho in dhoCollection)
			{
				dho = aDho;
				break;
			}
			return true;
		}

		/// <summary>
		/// Performs the core save behaviour.
		/// </summary>
		/// <param name="groupNumber">Number of Command in the command collection.</param>
		/// <param name="dho">Data holder object containing the information about the
		/// record to be saved in the database.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		protected override void SaveInternal(int groupNumber, EntityDHO dho, DbOperationContext dbOperation)
		{
			if (dho.IsAdded == true)
			{
				NextPIDDHO nextPIDDho = null;
				bool needToInsertPID = false;

				// First, Lock NextPID if possible
				int tableID = SimplyDALInfo.GetTableID(this.TableName);
				// Tables without a counter skip the counter lookup entirely. AssignNextPID is only
				// reached for tables that have one.
				if (this.TableHasNxtPid(tableID))
				{
					EntityDHO dummy;
					needToInsertPID = NextPIDDLO.Instance.Load(out dummy, 
						new KeyInfo<int>(tableID), 
						dbOperation);
					// Load returns false when the table has no counter row. The record is then
					// saved without an assigned PID and the counter is left alone.
					if (needToInsertPID == true)
					{
						nextPIDDho = dummy as NextPIDDHO;

						// The base implementation does nothing. Only subclasses that write the PID
						// themselves consume this value.
						this.AssignNextPID(dho, nextPIDDho.NextId);
					}
				}

				// The insert runs after the counter value has been assigned to the record and
				// before the counter is advanced. If the insert throws, the counter row is never
				// incremented, so the same number is offered again next time.
				base.SaveInternal(groupNumber, dho, dbOperation);

				if (needToInsertPID == true)
				{
					// Only update if it's required.
					nextPIDDho.NextId ++;
					nextPIDDho.IsModified = true;
					EntityDHO resultDho = nextPIDDho;
					NextPIDDLO.Instance.Save(ref resultDho, dbOperation);
				}

				// The status stamp is only written for inserts. Updates of existing records go
				// through the else branch and never touch it.
				if (ConnectionManager.Instance.IsInSharedMode == true)
				{
					// Set this dates of this table so we could determine later if the table is changed.
					Support.StatusUtil.Instance.UpdateStatus(this.TableName, dbOperation);
				}
			}
			else
			{
				// Updates skip the counter entirely, because an existing record already has its
				// PID.
				base.SaveInternal (groupNumber, dho, dbOperation);
			}

		}

		/// <summary>
		/// Performs the core delete behaviour. Sub-classes can override this method if
		/// needed.
		/// </summary>
		/// <param name="keyInfo">The data layer key to use for looking up the record in the database.</param>
		/// <param name="dbOperation">ADO.NET Connection and Transaction context within which
		/// this method is supposed to execute.</param>
		protected override void DeleteInternal(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			base.DeleteInternal(keyInfo, dbOperation);
		}

		/// <summary>
		/// Assign the next PID to the dho. Sub-classes can override this method if needed. By default,
		/// this method does nothing so no assignment will be done. In other words, the PID column is 
		/// automatically generated in the database instead. 
		/// </summary>
		/// <param name="dho">The dho we want to assign the next PID to.</param>
		/// <param name="nextID">Next PID</param>
		/// <remarks>This method is only applicable if the table has tNxtPIds column. If not, nothing will be done.</remarks>
		protected virtual void AssignNextPID(EntityDHO dho, int nextID)
		{
		}

		/// <summary>
		/// Check to see this table has any tNxtPids column.
		/// </summary>
		/// <param name="tableID">TableID</param>
		/// <returns>True if there is tNxtPids column in the database</returns>
		private bool TableHasNxtPid(int tableID)
		{
			// Zero is treated as "no table ID found" and means no counter is used.
			if (tableID == 0)
			{
				return false;
			}
			// These two table IDs are always treated as having no counter, whatever the lookup
			// would say.
			if (tableID == 191 || tableID == 192)
			{
				return false;
			}
			
			return Support.NxtPidUtil.Instance.TableHasNxtPid(tableID);
		}

		/// <summary>Reads an audit stamp date column (null when the column is null).</summary>
		protected static DateTime? GetAuditStampDate(IDataRecord record, int column)
		{
			return GetNullableDateTime(record, column);
		}

		/// <summary>Reads an audit stamp time column (null when the column is null).</summary>
		protected static DateTime? GetAuditStampTime(IDataRecord record, int column)
		{
			return GetNullableDateTime(record, column);
		}

		/// <summary>Reads an audit stamp user id column (empty when the column is null).</summary>
		protected static string GetAuditStampUserId(IDataRecord record, int column)
		{
			return GetString(record, column, string.Empty);
		}

		/// <summary>Reads an audit stamp organization id column (empty when the column is null).</summary>
		protected static string GetAuditStampOrgId(IDataRecord record, int column)
		{
			return GetString(record, column, string.Empty);
		}
	}
}
