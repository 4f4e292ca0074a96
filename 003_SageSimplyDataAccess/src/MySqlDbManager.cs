/*
 * Supplies the MySQL side of DbManager: it opens connections, builds connection strings, creates
 * parameters and adapters, and maps driver exceptions through MySqlExceptionMapper. A single
 * instance is set through SetSingletonInstance and read back through Instance. Both
 * GetOperationContext overloads share one failure rule: a rethrow, a null context, or a mapped
 * exception.
 */
using System;
using System.Data;

using MySql.Data.MySqlClient;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// This is a MySQL specific implementation of <see cref="DbManager"/>
	/// </summary>
	[Serializable]
	public sealed class MySqlDbManager : DbManager
	{
		#region Constructors/Initialization

		// Prevent direct instantiation by the outside world.
		private MySqlDbManager()
		{}

		#region Constants

		public const string DEFAULT_GLOBAL = "DEFAULT_GLOBAL";

		public const string DEFAULT_SYSTEM = "DEFAULT_SYSTEM";

		#endregion

		#endregion
  
		#region DbManager members
		/// <summary>
		/// Uses DefaultConnectionString, and opens the connection only when openConnection is true.
		/// </summary>
		public override DbOperationContext GetOperationContext( bool openConnection )
		{
			MySqlConnection con = new MySqlConnection(DefaultConnectionString);
			if ( openConnection )
			{
				try
				{
					con.Open();
				}
				catch( Exception ex )
				{
					// If the mapper hands back the same object, the bare throw keeps the original
					// stack trace. A null result yields a null context rather than an exception.
					// Any other result is thrown in its place.
					Exception translatedException = TranslateDatabaseException( ex ); 
					if ( Object.ReferenceEquals( ex, translatedException ) )
					{
						throw;
					}

					if ( translatedException == null )
					{
						return null;
					}

					throw translatedException;
				}
			}
			DbOperationContext def = new DbOperationContext(con);
			return def;
		}
      
		public override DbOperationContext GetOperationContext( bool openConnection, ConnectionParameters parameters )
		{
			// The as cast gives null for any other ConnectionParameters type, and that null goes
			// to the first check.
			MySQLConnectionParameters mySqlParams = parameters as MySQLConnectionParameters;
			Helpers.CheckForNullReference(mySqlParams, "parameters");
			Helpers.CheckForNullReference(mySqlParams.Database, "parameters.Database");
			Helpers.CheckForNullReference(mySqlParams.User, "parameters.User");
			Helpers.CheckForNullReference(mySqlParams.Password, "parameters.Password");

			// This must run before the next line, because it writes the ConnectionString that the
			// next line reads.
			BuildConnectionString( parameters );

			MySqlConnection con = new MySqlConnection( mySqlParams.ConnectionString );
			if ( openConnection )
			{
				try
				{
					con.Open();
				}
				catch( Exception ex )
				{
					Exception translatedException = TranslateDatabaseException( ex ); 
					if ( Object.ReferenceEquals( ex, translatedException ) )
					{
						throw;
					}

					if ( translatedException == null )
					{
						return null;
					}

					throw translatedException;
				}
			}

			return new DbOperationContext(con);
		}

		/// <summary>
		/// pooling=false is always appended. For example, Port "3307" gives
		/// "...;pwd=...;port=3307;pooling=false", while a null or empty Port leaves out the port
		/// segment.
		/// </summary>
		protected override void BuildConnectionString( ConnectionParameters parameters )
		{
			MySQLConnectionParameters mySqlParms = parameters as MySQLConnectionParameters;

			if ( mySqlParms != null )
			{
				if( mySqlParms.Port != null && mySqlParms.Port.Length > 0 )
					parameters.ConnectionString = string.Format( "server={0};database={1};uid={2};pwd={3};port={4};pooling=false",
						mySqlParms.Server, mySqlParms.Database, mySqlParms.User, mySqlParms.Password, mySqlParms.Port );
				else 
					parameters.ConnectionString = string.Format( "server={0};database={1};uid={2};pwd={3};pooling=false",
						mySqlParms.Server, mySqlParms.Database, mySqlParms.User, mySqlParms.Password );
			}
			else
			{
				// Plain ConnectionParameters have no Port, so the port segment is never written
				// here.
				parameters.ConnectionString = string.Format( "server={0};database={1};uid={2};pwd={3};pooling=false",
					parameters.Server, parameters.Database, parameters.User, parameters.Password );
			}
		}
      
		public override IDbDataAdapter CreateDataAdapter(IDbCommand selectCmd)
		{
			// Any other IDbCommand type makes this cast throw InvalidCastException.
			MySqlCommand mySqlSelectCmd = (MySqlCommand)selectCmd;
			return new MySqlDataAdapter(mySqlSelectCmd);
		}

		public override void FillDataAdapter( IDbDataAdapter theAdatper, DataSet theDataSet )
		{
		}

		public override Exception TranslateDatabaseException( Exception e )
		{
			return MySqlExceptionMapper.MapException( e );
		}

		public override void AddDatabaseExceptionExtraInfo(Exception e, object o)
		{
			SimplyDLO mySqlDLO = o as SimplyDLO;
			if ( mySqlDLO != null )
			{
				// Exception.Data.Add throws on a key that is already there, so an existing entry
				// is overwritten instead. Objects that are not SimplyDLO leave the exception
				// unchanged.
				if( e.Data.Contains( SimplyDALInfo.TableNameKey ) )
				{
					e.Data[ SimplyDALInfo.TableNameKey ] = mySqlDLO.TableName;
				}
				else
				{
					e.Data.Add( SimplyDALInfo.TableNameKey, mySqlDLO.TableName );
				}
			}
		}

		public override IDbDataParameter CreateParameter( )
		{
			return new MySqlParameter();
		}

		public override IDbDataParameter CreateParameter( string parameterName, 
			object value, DbType type, ParameterDirection direction )
		{
			MySqlParameter parameter = new MySqlParameter();
			parameter.ParameterName = parameterName;
			parameter.DbType = type;
			// ADO.NET treats a null Value as unset, so null is sent as DBNull.Value.
			parameter.Value = value == null? DBNull.Value : value;
			parameter.Direction = direction;
			return parameter;
		}

		public override IDbDataParameter CreateParameter( string parameterName, 
			object value, DbType type, ParameterDirection direction, int size)
		{
			// Builds the parameter through the four-argument overload, so null values get the same
			// DBNull handling before Size is set.
			IDbDataParameter parameter = CreateParameter( parameterName, value, type, direction );

			parameter.Size = size;

			return parameter;
		}

		public MySQLConnectionParameters GetCachedConnectionParameters(string dbToken)
		{
			// Returns null for an unknown token. A cached entry of any other ConnectionParameters
			// type makes the cast throw.
			if (ConnectionData.ContainsKey(dbToken))
			{
				return (MySQLConnectionParameters) ConnectionData[dbToken];
			}
			return null;
		}
      
		#endregion
      
		#region Public Static Instance
		
		/// <summary>
		/// Gets the singleton instance.
		/// </summary>
		public static MySqlDbManager Instance
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Gives null both before any singleton is set and when the singleton is some other
				// DbManager type.
				return DbManager.Instance as MySqlDbManager;
			}
		}
		
		/// <summary>
		/// Call this once from a module initialization point.  The typical Sage pattern is
		/// to call this from the Main method and specify <c>[STAThread]</c>.
		/// This method is intended to be used with NUnit tests as well.
		/// <c>[SetUpFixture]</c>
		/// </summary>
		public static void SetSingletonInstance()
		{
			// A second call is ignored once a MySqlDbManager is already installed.
			if ( MySqlDbManager.Instance == null )
			{
				DbManager.SetSingleton( new MySqlDbManager() );
			}
		}
		#endregion
	}
}
