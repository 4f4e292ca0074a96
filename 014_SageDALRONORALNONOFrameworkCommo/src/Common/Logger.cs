using System;
using System.Diagnostics;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Writes the framework's log messages to the trace listeners, each line tagged with its
	/// level, category and the type that logs it. Messages below <see cref="Level"/> are dropped.
	/// </summary>
	[Serializable]
	public class Logger
	{
		/// <summary>Levels, lowest first.</summary>
		public enum LogLevel
		{
			Debug,
			Info,
			Warn,
			Error,
			Off
		}

		private static LogLevel s_level = LogLevel.Warn;
		private static Logger s_globalLog;

		private readonly string m_name;

		public Logger(Type type)
		{
			m_name = (type == null) ? "Global" : type.Name;
		}

		#region Static

		/// <summary>
		/// The lowest level that is written.
		/// </summary>
		public static LogLevel Level
		{
			get { return s_level; }
			set { s_level = value; }
		}

		/// <summary>
		/// The logger for code that has no type of its own.
		/// </summary>
		public static Logger GlobalLog
		{
			get
			{
				if (s_globalLog == null)
				{
					s_globalLog = new Logger(null);
				}
				return s_globalLog;
			}
		}

		public static Logger Instance
		{
			get { return GlobalLog; }
		}

		/// <summary>Every category is written.</summary>
		public static bool IsCategoryEnabled(LogCategory category)
		{
			return true;
		}

		#endregion

		#region Levels

		public bool IsDebugEnabled
		{
			get { return s_level <= LogLevel.Debug; }
		}

		public bool IsInfoEnabled
		{
			get { return s_level <= LogLevel.Info; }
		}

		public bool IsWarnEnabled
		{
			get { return s_level <= LogLevel.Warn; }
		}

		public bool IsErrorEnabled
		{
			get { return s_level <= LogLevel.Error; }
		}

		#endregion

		#region Writing

		public void Debug(LogCategory category, string message)
		{
			Write(LogLevel.Debug, category, message);
		}

		public void DebugFormat(LogCategory category, string format, params object[] args)
		{
			Write(LogLevel.Debug, category, SafeFormat(format, args));
		}

		public void Info(LogCategory category, string message)
		{
			Write(LogLevel.Info, category, message);
		}

		public void InfoFormat(LogCategory category, string format, params object[] args)
		{
			Write(LogLevel.Info, category, SafeFormat(format, args));
		}

		public void Warn(LogCategory category, string message)
		{
			Write(LogLevel.Warn, category, message);
		}

		public void WarnFormat(LogCategory category, string format, params object[] args)
		{
			Write(LogLevel.Warn, category, SafeFormat(format, args));
		}

		public void Error(LogCategory category, string message)
		{
			Write(LogLevel.Error, category, message);
		}

		public void ErrorFormat(LogCategory category, string format, params object[] args)
		{
			Write(LogLevel.Error, category, SafeFormat(format, args));
		}

		private void Write(LogLevel level, LogCategory category, string message)
		{
			if (level < s_level)
			{
				return;
			}
			Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}: {4}",
				DateTime.Now, level.ToString().ToUpperInvariant(), category, m_name, message));
		}

		/// <summary>
		/// Some callers pass more or fewer arguments than the format names; the message is still
		/// written, with the arguments appended.
		/// </summary>
		private static string SafeFormat(string format, object[] args)
		{
			if (format == null)
			{
				return string.Empty;
			}
			try
			{
				return string.Format(format, args);
			}
			catch (FormatException)
			{
				return format + " " + string.Join(" ", Array.ConvertAll(args ?? new object[0], a => a == null ? "null" : a.ToString()));
			}
		}

		#endregion

		/// <summary>
		/// An error from domain code that names its feature area and method instead of a category.
		/// </summary>
		public void Error(string area, string method, string message)
		{
			if (LogLevel.Error < s_level)
			{
				return;
			}
			Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ERROR [{1}] {2}.{3}: {4}",
				DateTime.Now, area, m_name, method, message));
		}
	}
}
