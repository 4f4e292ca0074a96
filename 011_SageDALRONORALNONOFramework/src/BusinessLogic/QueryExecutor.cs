using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
	/// <summary>
	/// The settings of a query; each kind of query derives its own.
	/// </summary>
	[Serializable]
	public abstract class QuerySettings
	{
		protected QuerySettings()
		{
		}
	}

	/// <summary>
	/// Runs a query's settings on the given operation and returns the rows.
	/// </summary>
	[Serializable]
	public abstract class QueryExecutor
	{
		protected QueryExecutor()
		{
		}

		public abstract DataSet Execute(QuerySettings settings, DbOperationContext dbOperation);
	}
}
