using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// Maps one table to its data holder type. A subclass names the table, its key and revision
	/// columns and writes the column lists and parameters; this class builds and runs the SQL:
	/// load by key (one or many), insert, update checked against the revision read (an update
	/// that matches no row raises <see cref="ConcurrencyException"/>), delete, lock, existence
	/// checks, the keys and revisions of a filtered list, the children of a parent key, and
	/// first/next/previous/last navigation under a filter's sort order.
	/// 
	/// Only column group 0 (all fields) is used.
	/// </summary>
	public abstract class EntityDLO : DLOBase
	{
		/// <summary>Keys loaded per statement when many are loaded at once.</summary>
		private const int KeysPerStatement = 100;

		protected EntityDLO()
		{
		}

		#region Table description

		public abstract string TableName { get; }

		/// <summary>The key columns, comma separated, in the order GetKeyFromReader reads them.</summary>
		public abstract string PrimaryKeyColumnNames { get; }

		/// <summary>The revision columns, comma separated (empty when the table has none).</summary>
		public abstract string RevisionColumnNames { get; }

		public abstract EntityDHO CreateDHO();

		/// <summary>The key of the row, read from the key columns at ordinals 0..n.</summary>
		public abstract KeyInfoBase GetKeyFromReader(IDataRecord reader);

		/// <summary>The columns the given kind of key stands for, in the order of its values.</summary>
		protected abstract string[] LookupKeyColumnNames(KeyInfoBase key);

		/// <summary>The column of a property (a sort order's property); null if none.</summary>
		protected virtual string ColumnNameFromEnum(Enum value)
		{
			return null;
		}

		/// <summary>Adds to the command a parameter holding the DHO's value of the sort order's property.</summary>
		protected virtual IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			throw new NotSupportedException(string.Format("{0} cannot sort by {1}", GetType().Name, sortOrder.Property));
		}

		/// <summary>The revision stored in the revision columns starting at <paramref name="columnIndex"/>.</summary>
		public virtual Revision GetRevisionFromReader(IDataRecord reader, int columnIndex)
		{
			return null;
		}

		/// <summary>Sets the parent's key fields on a child that is about to be saved.</summary>
		public virtual void ResolveParentRelationships(EntityDHO parent, EntityDHO child)
		{
		}

		#endregion

		#region Column lists (built up by the subclasses)

		protected virtual string SelectFieldsForGroup(int groupNumber)
		{
			return string.Empty;
		}

		protected virtual void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
		}

		protected virtual void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
		}

		protected virtual void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		}

		protected virtual string GetUpdateColumnsForGroup(int groupNumber)
		{
			return string.Empty;
		}

		protected virtual void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		}

		protected virtual void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		}

		/// <summary>The WHERE of an update: the key and the revision read, with ?Wh... parameters.</summary>
		protected virtual string GetWhereClause()
		{
			return string.Empty;
		}

		private string[] KeyColumns
		{
			get
			{
				string[] columns = PrimaryKeyColumnNames.Split(',');
				for (int i = 0; i < columns.Length; i++)
					columns[i] = columns[i].Trim();
				return columns;
			}
		}

		#endregion

		#region SQL pieces

		protected void AppendSelectClauseForLoad(int groupNumber, StringBuilder text)
		{
			text.Append("SELECT ").Append(SelectFieldsForGroup(groupNumber)).Append(" FROM ").Append(TableName);
		}

		protected void AppendStartOfWhereClause(StringBuilder text, KeyInfoBase key)
		{
			text.Append(" WHERE (");
		}

		/// <summary>
		/// Appends "(col1 = ?p AND col2 = ?q)" for the key, after " OR " unless it is the first,
		/// and adds the key's values to the command.
		/// </summary>
		protected void AppendKeyToWhereClause(StringBuilder text, bool isReusingCmd, KeyInfoBase key, IDbCommand command, ref bool isFirst)
		{
			string[] columns = LookupKeyColumnNames(key);
			IDbDataParameter[] values = key.CreateDbParameters();
			if (columns == null || columns.Length != values.Length)
			{
				throw new ArgumentException(string.Format("Key {0} does not fit the key columns of {1}", key, TableName), "key");
			}
			if (!isFirst)
				text.Append(" OR ");
			text.Append("(");
			for (int i = 0; i < columns.Length; i++)
			{
				if (i > 0)
					text.Append(" AND ");
				string name = "?Key" + command.Parameters.Count.ToString();
				text.Append(columns[i].Trim()).Append(" = ").Append(name);
				AddParameter(command, isReusingCmd, name, values[i].DbType, values[i].Value);
			}
			text.Append(")");
			isFirst = false;
		}

		protected void AppendEndOfWhereClause(StringBuilder text, KeyInfoBase key)
		{
			text.Append(")");
		}

		/// <summary>
		/// The selection part of a WHERE (without the keyword). For an enumerator this is the
		/// rows after (or before) the given DHO in the sort order.
		/// </summary>
		public virtual void AppendWhereClause(IDbCommand command, StringBuilder whereText, EntitySortOrder filter, EntityDHO dho, bool isForEnumerator, bool isMovingForward)
		{
			if (!isForEnumerator || dho == null)
				return;

			// Rows after the current one in the order (sort columns, then key columns):
			// (c1 > v1) OR (c1 = v1 AND c2 > v2) OR ...; the comparisons flip for a descending
			// column and for moving backwards.
			List<string> columns = new List<string>();
			List<string> operators = new List<string>();
			List<string> names = new List<string>();
			if (filter != null)
			{
				for (int i = 0; i < filter.SortOrders.Count; i++)
				{
					PropertySortOrder sortOrder = filter.SortOrders[i];
					string column = ColumnNameFromEnum(sortOrder.Property);
					if (column == null)
						continue;
					string name = "?EnumSort" + i.ToString();
					AppendValueParameter(command, name, sortOrder, dho);
					bool ascending = (sortOrder.Direction == PropertySortDirection.Ascending) == isMovingForward;
					columns.Add(column);
					operators.Add(ascending ? ">" : "<");
					names.Add(name);
				}
			}
			string[] keyColumns = KeyColumns;
			IDbDataParameter[] keyValues = dho.Key.CreateDbParameters();
			if (keyValues.Length != keyColumns.Length)
			{
				throw new ArgumentException(string.Format("The key of {0} does not fit the key columns of {1}", dho.GetType().Name, TableName));
			}
			for (int i = 0; i < keyColumns.Length; i++)
			{
				string name = "?EnumKey" + i.ToString();
				AddParameter(command, false, name, keyValues[i].DbType, keyValues[i].Value);
				columns.Add(keyColumns[i]);
				operators.Add(isMovingForward ? ">" : "<");
				names.Add(name);
			}

			whereText.Append("(");
			for (int i = 0; i < columns.Count; i++)
			{
				if (i > 0)
					whereText.Append(" OR ");
				whereText.Append("(");
				for (int j = 0; j < i; j++)
				{
					whereText.Append(columns[j]).Append(" = ").Append(names[j]).Append(" AND ");
				}
				whereText.Append(columns[i]).Append(" ").Append(operators[i]).Append(" ").Append(names[i]).Append(")");
			}
			whereText.Append(")");
		}

		/// <summary>
		/// The ORDER BY columns of the filter's sort orders (without the keyword), reversed when
		/// moving backwards.
		/// </summary>
		public virtual void AppendOrderByClause(IDbCommand command, StringBuilder orderByText, EntitySortOrder filter, EntityDHO dho, bool isForEnumerator, bool isMovingForward)
		{
			if (filter == null)
				return;
			bool isFirst = true;
			foreach (PropertySortOrder sortOrder in filter.SortOrders)
			{
				string column = ColumnNameFromEnum(sortOrder.Property);
				if (column == null)
					continue;
				bool ascending = (sortOrder.Direction == PropertySortDirection.Ascending) == isMovingForward;
				if (!isFirst)
					orderByText.Append(", ");
				orderByText.Append(column).Append(ascending ? " ASC" : " DESC");
				isFirst = false;
			}
		}

		/// <summary>
		/// Appends WHERE (the filter's selection and the data source's parent key) and ORDER BY
		/// (the filter's order, then the key columns).
		/// </summary>
		private void AppendSelection(IDbCommand command, StringBuilder text, EntitySortOrder filter, DHODataSource source, EntityDHO dho, bool isForEnumerator, bool isMovingForward)
		{
			StringBuilder where = new StringBuilder();
			AppendWhereClause(command, where, filter, dho, isForEnumerator, isMovingForward);
			if (source != null && source.HasAParent)
			{
				source.AppendToWhereClause(command, where, where.ToString().Trim().Length == 0);
			}
			// A filter's clause may end with its own ORDER BY (ByIDListFilter: the rows in the
			// order of its column); that order comes first, before the filter's sort and the keys.
			string whereText = where.ToString();
			string clauseOrder = string.Empty;
			int orderAt = whereText.ToUpperInvariant().LastIndexOf("ORDER BY");
			if (orderAt >= 0)
			{
				clauseOrder = whereText.Substring(orderAt + "ORDER BY".Length).Trim();
				whereText = whereText.Substring(0, orderAt);
			}
			if (whereText.Trim().Length > 0)
			{
				text.Append(" WHERE ").Append(whereText);
			}

			StringBuilder orderBy = new StringBuilder();
			AppendOrderByClause(command, orderBy, filter, dho, isForEnumerator, isMovingForward);
			if (clauseOrder.Length > 0)
			{
				orderBy.Insert(0, orderBy.ToString().Trim().Length > 0 ? clauseOrder + ", " : clauseOrder);
			}
			string direction = isMovingForward ? " ASC" : " DESC";
			foreach (string column in KeyColumns)
			{
				if (column.Length == 0)
					continue;
				if (orderBy.ToString().Trim().Length > 0)
					orderBy.Append(", ");
				orderBy.Append(column).Append(direction);
			}
			if (orderBy.Length > 0)
			{
				text.Append(" ORDER BY ").Append(orderBy.ToString());
			}
		}

		private EntityDHO ReadDHO(IDataRecord record)
		{
			EntityDHO dho = CreateDHO();
			int currentColumn = 0;
			FillDHOFromReader(0, record, dho, ref currentColumn);
			dho.IsUnchanged = true;
			return dho;
		}

		private List<EntityDHO> ReadDHOs(IDbCommand command)
		{
			List<EntityDHO> dhos = new List<EntityDHO>();
			using (IDataReader reader = ExecuteReader(command))
			{
				while (reader.Read())
				{
					dhos.Add(ReadDHO(reader));
				}
			}
			return dhos;
		}

		#endregion

		#region Load

		/// <summary>
		/// The record with the given key, or null when there is none.
		/// </summary>
		public EntityDHO Load(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			try
			{
				return LoadInternal(keyInfo, dbOperation);
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "loading");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
				return null;
			}
		}

		protected virtual EntityDHO LoadInternal(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			foreach (EntityDHO dho in LoadRangeInternal(new KeyInfoBase[] { keyInfo }, dbOperation, null))
			{
				return dho;
			}
			return null;
		}

		/// <summary>
		/// The records with the given keys (keys with no record are left out), ordered by the
		/// filter when one is given.
		/// </summary>
		protected ICollection LoadRangeInternal(ICollection keys, DbOperationContext dbOperation, EntitySortOrder filter)
		{
			List<EntityDHO> dhos = new List<EntityDHO>();
			List<KeyInfoBase> batch = new List<KeyInfoBase>();
			foreach (KeyInfoBase key in keys)
			{
				batch.Add(key);
				if (batch.Count == KeysPerStatement)
				{
					dhos.AddRange(LoadBatch(batch, dbOperation, filter));
					batch.Clear();
				}
			}
			if (batch.Count > 0)
			{
				dhos.AddRange(LoadBatch(batch, dbOperation, filter));
			}
			return dhos;
		}

		private List<EntityDHO> LoadBatch(List<KeyInfoBase> keys, DbOperationContext dbOperation, EntitySortOrder filter)
		{
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				StringBuilder text = new StringBuilder();
				AppendSelectClauseForLoad(0, text);
				AppendStartOfWhereClause(text, keys[0]);
				bool isFirst = true;
				foreach (KeyInfoBase key in keys)
				{
					AppendKeyToWhereClause(text, false, key, command, ref isFirst);
				}
				AppendEndOfWhereClause(text, keys[0]);
				if (filter != null)
				{
					StringBuilder orderBy = new StringBuilder();
					AppendOrderByClause(command, orderBy, filter, null, false, true);
					if (orderBy.Length > 0)
						text.Append(" ORDER BY ").Append(orderBy.ToString());
				}
				command.CommandText = text.ToString();
				return ReadDHOs(command);
			}
		}

		/// <summary>Every record whose <paramref name="keyNames"/> columns hold the parent key's values.</summary>
		public IEnumerable LoadChildrenOf(KeyInfoBase parentKey, string[] keyNames, DbOperationContext dbOperation)
		{
			try
			{
				IDbDataParameter[] values = parentKey.CreateDbParameters();
				if (keyNames == null || keyNames.Length != values.Length)
					throw new ArgumentException(string.Format("Parent key {0} does not fit the columns given", parentKey), "keyNames");
				using (IDbCommand command = dbOperation.CreateCommand())
				{
					StringBuilder text = new StringBuilder();
					AppendSelectClauseForLoad(0, text);
					text.Append(" WHERE ");
					for (int i = 0; i < keyNames.Length; i++)
					{
						if (i > 0)
							text.Append(" AND ");
						string name = "?Parent" + i.ToString();
						text.Append(keyNames[i]).Append(" = ").Append(name);
						AddParameter(command, false, name, values[i].DbType, values[i].Value);
					}
					text.Append(" ORDER BY ").Append(PrimaryKeyColumnNames);
					command.CommandText = text.ToString();
					return ReadDHOs(command);
				}
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "loading children");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
				return new List<EntityDHO>();
			}
		}

		/// <summary>Every record the filter selects, in its order (then by key).</summary>
		public List<EntityDHO> LoadAll(EntitySortOrder filter, DbOperationContext dbOperation)
		{
			try
			{
				return LoadAllForSource(filter, null, dbOperation);
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "loading all records");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
				return new List<EntityDHO>();
			}
		}

		/// <summary>The records of a data source: its filter and parent key select, its filter orders.</summary>
		internal List<EntityDHO> LoadAllForSource(EntitySortOrder filter, DHODataSource source, DbOperationContext dbOperation)
		{
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				StringBuilder text = new StringBuilder();
				AppendSelectClauseForLoad(0, text);
				AppendSelection(command, text, filter, source, null, false, true);
				command.CommandText = text.ToString();
				return ReadDHOs(command);
			}
		}

		internal ICollection LoadRangeForSource(ICollection keys, DbOperationContext dbOperation)
		{
			return LoadRangeInternal(keys, dbOperation, null);
		}

		/// <summary>
		/// The keys a data source's filter and parent key select, in order, each with the
		/// revision stored with it (null when the table has no revision columns).
		/// </summary>
		internal KeyValuePairList LoadKeysAndRevisionsForSource(EntityFilter filter, DHODataSource source, DbOperationContext dbOperation)
		{
			KeyValuePairList result = new KeyValuePairList();
			bool hasRevision = RevisionColumnNames != null && RevisionColumnNames.Trim().Length > 0;
			int keyColumnCount = KeyColumns.Length;
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				StringBuilder text = new StringBuilder("SELECT ");
				text.Append(PrimaryKeyColumnNames);
				if (hasRevision)
					text.Append(", ").Append(RevisionColumnNames);
				text.Append(" FROM ").Append(TableName);
				AppendSelection(command, text, filter, source, null, false, true);
				command.CommandText = text.ToString();
				using (IDataReader reader = ExecuteReader(command))
				{
					while (reader.Read())
					{
						KeyInfoBase key = GetKeyFromReader(reader);
						Revision revision = hasRevision ? GetRevisionFromReader(reader, keyColumnCount) : null;
						result.Add(new KeyValuePair(key, revision));
					}
				}
			}
			return result;
		}

		#endregion

		#region Save and delete

		/// <summary>
		/// Inserts, updates or deletes the record as its state says; does nothing when it is unchanged.
		/// </summary>
		public void Save(ref EntityDHO dho, DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
			{
				Log.DebugFormat(LogCategory.DataAccess, "Saving {0} {1}", GetType().Name, dho.Key);
			}
			try
			{
				SaveInternal(0, dho, dbOperation);
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "saving");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
			}
		}

		protected virtual void SaveInternal(int groupNumber, EntityDHO dho, DbOperationContext dbOperation)
		{
			if (dho.IsAdded)
			{
				Insert(dho, dbOperation);
			}
			else if (dho.IsModified)
			{
				Update(groupNumber, dho, dbOperation);
			}
			else if (dho.IsDeleted)
			{
				DeleteInternal(dho.Key, dbOperation);
			}
		}

		private void Insert(EntityDHO dho, DbOperationContext dbOperation)
		{
			StringBuilder columnNames = new StringBuilder();
			StringBuilder paramStr = new StringBuilder();
			GetInsertColumns(columnNames, paramStr);
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", TableName, columnNames, paramStr);
				AddInsertCommandParametersForDHO(dho, command, dbOperation, false);
				ExecuteNonQuery(command);
			}
		}

		/// <summary>
		/// Updates the row; the WHERE holds the key and the revision read, so a row changed or
		/// deleted since then matches nothing and the update raises ConcurrencyException.
		/// </summary>
		private void Update(int groupNumber, EntityDHO dho, DbOperationContext dbOperation)
		{
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				StringBuilder text = new StringBuilder("UPDATE ");
				text.Append(TableName).Append(" SET ").Append(GetUpdateColumnsForGroup(groupNumber));
				AddUpdateCommandParametersForDHO(groupNumber, dho, command, dbOperation, false);
				string where = GetWhereClause();
				if (where != null && where.Trim().Length > 0)
				{
					text.Append(" WHERE ").Append(where);
					AddUpdateWhereParametersForDHO(groupNumber, dho, command, dbOperation, false);
				}
				else
				{
					AppendStartOfWhereClause(text, dho.Key);
					bool isFirst = true;
					AppendKeyToWhereClause(text, false, dho.Key, command, ref isFirst);
					AppendEndOfWhereClause(text, dho.Key);
				}
				command.CommandText = text.ToString();
				int rows = ExecuteNonQuery(command);
				if (rows == 0)
				{
					if (Log.IsWarnEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
					{
						Log.WarnFormat(LogCategory.DataAccess, "{0} {1} was changed by another user", GetType().Name, dho.Key);
					}
					throw new ConcurrencyException();
				}
			}
		}

		protected virtual void DeleteInternal(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				StringBuilder text = new StringBuilder("DELETE FROM ");
				text.Append(TableName);
				AppendStartOfWhereClause(text, keyInfo);
				bool isFirst = true;
				AppendKeyToWhereClause(text, false, keyInfo, command, ref isFirst);
				AppendEndOfWhereClause(text, keyInfo);
				command.CommandText = text.ToString();
				ExecuteNonQuery(command);
			}
		}

		/// <summary>Deletes the records with the given keys.</summary>
		public virtual void DeleteKeys(ICollection keyCollection, DbOperationContext dbOperation)
		{
			try
			{
				foreach (KeyInfoBase key in keyCollection)
				{
					DeleteInternal(key, dbOperation);
				}
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "deleting");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
			}
		}

		/// <summary>
		/// Locks the record's row until the transaction ends (SELECT ... FOR UPDATE).
		/// </summary>
		public virtual void Lock(EntityDHO dho, DbOperationContext dbOperation)
		{
			using (IDbCommand command = dbOperation.CreateCommand())
			{
				StringBuilder text = new StringBuilder();
				AppendSelectClauseForLoad(0, text);
				AppendStartOfWhereClause(text, dho.Key);
				bool isFirst = true;
				AppendKeyToWhereClause(text, false, dho.Key, command, ref isFirst);
				AppendEndOfWhereClause(text, dho.Key);
				command.CommandText = text.ToString() + " FOR UPDATE";
				ExecuteNonQuery(command);
			}
		}

		#endregion

		#region Existence

		/// <summary>True when the table holds any record.</summary>
		public bool DoesAnyExist(DbOperationContext dbOperation)
		{
			try
			{
				using (IDbCommand command = dbOperation.CreateCommand())
				{
					command.CommandText = "SELECT 1 FROM " + TableName + " LIMIT 1";
					using (IDataReader reader = ExecuteReader(command))
					{
						return reader.Read();
					}
				}
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "checking for records");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
				return false;
			}
		}

		/// <summary>True when a record with the key exists.</summary>
		public bool DoesKeyExist(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			try
			{
				using (IDbCommand command = dbOperation.CreateCommand())
				{
					StringBuilder text = new StringBuilder("SELECT 1 FROM ");
					text.Append(TableName);
					AppendStartOfWhereClause(text, keyInfo);
					bool isFirst = true;
					AppendKeyToWhereClause(text, false, keyInfo, command, ref isFirst);
					AppendEndOfWhereClause(text, keyInfo);
					text.Append(" LIMIT 1");
					command.CommandText = text.ToString();
					using (IDataReader reader = ExecuteReader(command))
					{
						return reader.Read();
					}
				}
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "checking for a record");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
				return false;
			}
		}

		#endregion

		#region Navigation

		public KeyInfoBase GetFirstKey(out bool isLastKey, EntityFilter filter, DbOperationContext dbOperation)
		{
			return ReadNeighbourKey(null, true, filter, dbOperation, out isLastKey);
		}

		public KeyInfoBase GetLastKey(out bool isFirstKey, EntityFilter filter, DbOperationContext dbOperation)
		{
			return ReadNeighbourKey(null, false, filter, dbOperation, out isFirstKey);
		}

		public KeyInfoBase GetNextKey(EntityDHO dho, out bool isLastKey, EntityFilter filter, DbOperationContext dbOperation)
		{
			return ReadNeighbourKey(dho, true, filter, dbOperation, out isLastKey);
		}

		public KeyInfoBase GetPreviousKey(EntityDHO dho, out bool isFirstKey, EntityFilter filter, DbOperationContext dbOperation)
		{
			return ReadNeighbourKey(dho, false, filter, dbOperation, out isFirstKey);
		}

		/// <summary>
		/// The key of the first record after <paramref name="dho"/> (or of the very first record
		/// when it is null) in the filter's order, or in the reverse order; <paramref name="isEnd"/>
		/// tells that no record follows it.
		/// </summary>
		private KeyInfoBase ReadNeighbourKey(EntityDHO dho, bool isMovingForward, EntityFilter filter, DbOperationContext dbOperation, out bool isEnd)
		{
			isEnd = false;
			try
			{
				using (IDbCommand command = dbOperation.CreateCommand())
				{
					StringBuilder text = new StringBuilder("SELECT ");
					text.Append(PrimaryKeyColumnNames).Append(" FROM ").Append(TableName);
					AppendSelection(command, text, filter, null, dho, true, isMovingForward);
					text.Append(" LIMIT 2");
					command.CommandText = text.ToString();
					using (IDataReader reader = ExecuteReader(command))
					{
						if (!reader.Read())
							return null;
						KeyInfoBase key = GetKeyFromReader(reader);
						isEnd = !reader.Read();
						return key;
					}
				}
			}
			catch (Exception ex)
			{
				Exception translated = TranslateException(ex, "reading a neighbour key");
				if (object.ReferenceEquals(ex, translated))
					throw;
				if (translated != null)
					throw translated;
				return null;
			}
		}

		#endregion
	}
}
