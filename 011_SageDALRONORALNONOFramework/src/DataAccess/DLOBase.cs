using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// What every data layer object shares: reading typed column values from a row (NULL gives
	/// the default), adding command parameters, running commands with logging, and turning
	/// provider errors into the program's own.
	/// </summary>
	public abstract class DLOBase
	{
		[NonSerialized]
		private static Logger S_Log;

		protected DLOBase()
		{
		}

		#region Logging

		protected virtual Logger Log
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return ClassLogger; }
		}

		protected static Logger ClassLogger
		{
			get
			{
				if (S_Log == null)
					S_Log = new Logger(typeof(DLOBase));
				return S_Log;
			}
		}

		#endregion

		#region Column readers

		public static int GetInt32(IDataRecord record, int index)
		{
			return GetInt32(record, index, 0);
		}

		public static int GetInt32(IDataRecord record, int index, int defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToInt32(record.GetValue(index));
		}

		public static short GetInt16(IDataRecord record, int index)
		{
			return GetInt16(record, index, 0);
		}

		public static short GetInt16(IDataRecord record, int index, short defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToInt16(record.GetValue(index));
		}

		public static ushort GetUInt16(IDataRecord record, int index)
		{
			return GetUInt16(record, index, 0);
		}

		public static ushort GetUInt16(IDataRecord record, int index, ushort defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToUInt16(record.GetValue(index));
		}

		public static byte GetByte(IDataRecord record, int index)
		{
			return GetByte(record, index, 0);
		}

		public static byte GetByte(IDataRecord record, int index, byte defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToByte(record.GetValue(index));
		}

		public static double GetDouble(IDataRecord record, int index)
		{
			return GetDouble(record, index, 0);
		}

		public static double GetDouble(IDataRecord record, int index, double defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToDouble(record.GetValue(index));
		}

		public static string GetString(IDataRecord record, int index)
		{
			return GetString(record, index, string.Empty);
		}

		public static string GetString(IDataRecord record, int index, string defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToString(record.GetValue(index));
		}

		/// <summary>A tinyint flag: any value but 0 is true.</summary>
		public static bool GetBooleanByte(IDataRecord record, int index)
		{
			return GetBooleanByte(record, index, false);
		}

		public static bool GetBooleanByte(IDataRecord record, int index, bool defaultValue)
		{
			return record.IsDBNull(index) ? defaultValue : Convert.ToInt64(record.GetValue(index)) != 0;
		}

		public static DateTime? GetNullableDateTime(IDataRecord record, int index)
		{
			return GetDateTime(record, index, null);
		}

		/// <summary>
		/// A date, date-time or time column. A time of day (which the provider gives as a
		/// TimeSpan) is put on today's date, as the database itself does when it compares a
		/// time with a date-time. A value that is no valid date (e.g. a zero date) gives the default.
		/// </summary>
		public static DateTime? GetDateTime(IDataRecord record, int index, DateTime? defaultValue)
		{
			if (record.IsDBNull(index))
				return defaultValue;
			object value;
			try
			{
				value = record.GetValue(index);
			}
			catch (Exception)
			{
				return defaultValue;
			}
			if (value is DateTime)
				return (DateTime)value;
			if (value is TimeSpan)
				return DateTime.Today.Add((TimeSpan)value);
			DateTime parsed;
			if (value != null && DateTime.TryParse(value.ToString(), out parsed))
				return parsed;
			return defaultValue;
		}

		#endregion

		#region Parameters and commands

		/// <summary>
		/// Adds a parameter to the command, or, when the command is being reused, sets the value
		/// of the parameter it already has. Null is sent as SQL NULL.
		/// </summary>
		public static void AddParameter(IDbCommand command, bool isReusingCmd, string name, DbType type, object value)
		{
			object dbValue = value ?? DBNull.Value;
			if (isReusingCmd && command.Parameters.Contains(name))
			{
				((IDataParameter)command.Parameters[name]).Value = dbValue;
				return;
			}
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = type;
			parameter.Value = dbValue;
			command.Parameters.Add(parameter);
		}

		protected int ExecuteNonQuery(IDbCommand command)
		{
			LogCommand(command);
			return command.ExecuteNonQuery();
		}

		protected IDataReader ExecuteReader(IDbCommand command)
		{
			LogCommand(command);
			return command.ExecuteReader();
		}

		private void LogCommand(IDbCommand command)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SQL))
			{
				Log.Debug(LogCategory.SQL, Helpers.DumpCommandAndParameters(command));
			}
		}

		/// <summary>
		/// Logs a failure and turns it into the program's exception: the same instance (rethrow
		/// it), another one (throw it), or null (the error means nothing was found).
		/// </summary>
		protected Exception TranslateException(Exception ex, string action)
		{
			if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.DataAccess))
			{
				Log.ErrorFormat(LogCategory.DataAccess, "Exception caught while {0} in {1}: {2}", action, GetType().Name, ex);
			}
			DbManager manager = DbManager.Instance;
			if (manager == null)
				return ex;
			manager.AddDatabaseExceptionExtraInfo(ex, this);
			return manager.TranslateDatabaseException(ex);
		}

		#endregion
	}
}
