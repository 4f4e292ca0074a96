using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Base class for creating entity filters for use with EntityCollection.Load()
    /// It contains two helper methods that must be implemented to allow for filtering
    /// by any supported DBMS.
    /// </summary>
    public abstract class SimplyEntityFilter : EntityFilter
    {
        // Pass in a command object (which can be used in a prepared fashion),
        // and files with an SQL where clause have their data fetched from
        // the database.
        // An empty string is returned if there is no filtering required.
        internal virtual string GetSQLWhereClause( IDbCommand command )
        {
            // Empty means no WHERE clause. Subclasses that filter override this and may add their
            // parameters to command.
            return "";
        }

        // Pass in a command object (which can be used in a prepared fashion),
        // and files with an SQL "order by" clause have their data fetched from
        // the database.
        // An empty string is returned if there is no filtering required.
        internal virtual string GetSQLOrderByClause( IDbCommand command )
        {
            // Empty means no ORDER BY clause.
            return "";
        }

        protected SimplyEntityFilter() : base()
        {
        }
    }
}
