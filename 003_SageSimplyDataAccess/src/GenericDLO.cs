using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Data;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// This DLO doesn't relate to a table.
    /// </summary>
    public class GenericDLO : SimplyDLO
    {
        private static GenericDLO s_DLO;
        /// <summary>
        /// Singleton.
        /// </summary>
        public static GenericDLO Instance
        {
            get
            {
                // The instance is created lazily on first access with no locking, so two threads
                // reaching this check together can each build one.
                if (s_DLO == null)
                {
                    s_DLO = new GenericDLO();
                }
                return s_DLO;
            }
        }
        /// <summary>
        /// Override of the table name. Returns string.Empty
        /// </summary>
        public override string TableName
        {
            // An empty name marks this object as having no backing table; callers needing a real
            // table cannot use it.
            get { return string.Empty; }
        }
        /// <summary>
        /// Override of the primary key columns. Returns string.Empty
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Override of the revision columns. Returns string.Empty.
        /// </summary>
        public override string RevisionColumnNames
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Returns null;
        /// </summary>
        /// <returns>null</returns>
        public override EntityDHO CreateDHO()
        {
            // No records are built, so anything loading through this object gets null rather than
            // an entity.
            return null;
        }
        /// <summary>
        /// Returns null;
        /// </summary>
        /// <param name="reader">IDataRecord</param>
        /// <returns>null</returns>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Null means no key can be read from a row for this object.
            return null;
        }
        /// <summary>
        /// Returns null;
        /// </summary>
        /// <param name="key">KeyInfoBase</param>
        /// <returns>null</returns>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            // Null rather than an empty array, so callers must check before iterating.
            return null;
        }
    }
}
