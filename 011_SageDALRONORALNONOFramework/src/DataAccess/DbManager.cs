using System;
using System.Collections.Generic;
using System.Data;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// Where to connect: server, database and the account to log in with.
	/// </summary>
	[Serializable]
	public class ConnectionParameters
	{
		private string m_server;
		private string m_database;
		private string m_user;
		private string m_password;
		private string m_connectionString;

		public ConnectionParameters()
		{
		}

		public ConnectionParameters(string server, string database, string user, string password)
		{
			m_server = server;
			m_database = database;
			m_user = user;
			m_password = password;
		}

		public string Server
		{
			get { return m_server; }
			set { m_server = value; }
		}

		public string Database
		{
			get { return m_database; }
			set { m_database = value; }
		}

		public string User
		{
			get { return m_user; }
			set { m_user = value; }
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}

		/// <summary>The provider's connection string, built by the DbManager.</summary>
		public string ConnectionString
		{
			get { return m_connectionString; }
			set { m_connectionString = value; }
		}
	}

	/// <summary>
	/// The database provider the data layer runs on (one per program): makes connections,
	/// parameters and adapters, and turns provider errors into the program's own.
	/// </summary>
	[Serializable]
	public abstract class DbManager
	{
		private static DbManager s_instance;

		private string m_defaultConnectionString;
		private readonly IDictionary<string, ConnectionParameters> m_connectionData = new Dictionary<string, ConnectionParameters>();

		protected DbManager()
		{
		}

		public static DbManager Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return s_instance; }
		}

		protected static void SetSingleton(DbManager instance)
		{
			s_instance = instance;
		}

		public static void ClearSingleton()
		{
			s_instance = null;
		}

		/// <summary>The connection string of the database set by SetDefaultDatabase.</summary>
		protected string DefaultConnectionString
		{
			get { return m_defaultConnectionString; }
			set { m_defaultConnectionString = value; }
		}

		/// <summary>The connection parameters given so far, by database name.</summary>
		protected IDictionary<string, ConnectionParameters> ConnectionData
		{
			get { return m_connectionData; }
		}

		/// <summary>
		/// Makes <paramref name="parameters"/> the database that GetOperationContext(bool) connects to.
		/// </summary>
		public void SetDefaultDatabase(ConnectionParameters parameters)
		{
			if (parameters == null)
				throw new ArgumentNullException("parameters");
			BuildConnectionString(parameters);
			m_defaultConnectionString = parameters.ConnectionString;
			m_connectionData[parameters.Database ?? string.Empty] = parameters;
		}

		public abstract DbOperationContext GetOperationContext(bool openConnection);
		public abstract DbOperationContext GetOperationContext(bool openConnection, ConnectionParameters parameters);
		protected abstract void BuildConnectionString(ConnectionParameters parameters);
		public abstract IDbDataAdapter CreateDataAdapter(IDbCommand selectCommand);
		public abstract void FillDataAdapter(IDbDataAdapter adapter, DataSet dataSet);

		/// <summary>
		/// The program's exception for a provider exception: the same instance to rethrow as it
		/// is, another exception to throw instead, or null when the error means "nothing found".
		/// </summary>
		public abstract Exception TranslateDatabaseException(Exception e);

		/// <summary>Adds what the data layer object knows (e.g. its table) to the exception's data.</summary>
		public abstract void AddDatabaseExceptionExtraInfo(Exception e, object dlo);

		public abstract IDbDataParameter CreateParameter();
		public abstract IDbDataParameter CreateParameter(string parameterName, object value, DbType type, ParameterDirection direction);
		public abstract IDbDataParameter CreateParameter(string parameterName, object value, DbType type, ParameterDirection direction, int size);

		public IDbDataParameter CreateParameter(string parameterName, object value, DbType type)
		{
			return CreateParameter(parameterName, value, type, ParameterDirection.Input);
		}
	}

	/// <summary>
	/// The program's helper for building parameters (one per program).
	/// </summary>
	public abstract class DbParamsHelper
	{
		private static DbParamsHelper s_instance;

		public static DbParamsHelper Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return s_instance; }
		}

		protected static void SetSingleton(DbParamsHelper instance)
		{
			s_instance = instance;
		}

		public static void ClearSingleton()
		{
			s_instance = null;
		}
	}
}
