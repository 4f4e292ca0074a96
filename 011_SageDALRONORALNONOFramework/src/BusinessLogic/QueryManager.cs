using System;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    [Serializable]
    public abstract class QueryManager
    {
        /// <summary>
        /// Initialize the base class, called on the instance
        /// @ose.provider:base.02 Implementation of query manager
        /// </summary>
        /// <param name="settings">Query manager settings</param>
        protected QueryManager(QuerySettings settings)
        {
            m_settings = settings;
        }
        /// <summary>
        /// Holders for settings for the query instance
        /// </summary>
        protected QuerySettings m_settings;

        /// <summary>
        /// Gets/sets the query manager settings
        /// </summary>
        public QuerySettings Settings
        {
            get { return m_settings; }
            set { m_settings = value; }
        }

        /// <summary>
        /// Execute the query in the scope of this instance
        /// </summary>
        /// <returns>A dataset containing the results of the query</returns>
        public virtual DataSet Execute()
        {
            // A null context is passed on, leaving the executor to decide how to run without an
            // outer operation.
            return Execute(null);
        }
        /// <summary>
        /// Execute the query in the scope of this instance
        /// </summary>
        /// <param name="dbOperation">The database operation in which the query executes</param>
        /// <returns>A dataset containing the results of the query</returns>
        public virtual DataSet Execute(DbOperationContext dbOperation)
        {
            // Settings are read at call time, so a change to Settings applies to the next Execute.
            return Executor.Execute(m_settings, dbOperation);
        }

        /// <summary>
        /// Gets the query executor for executing queries
        /// </summary>
        protected abstract QueryExecutor Executor { get; }
    }
}
