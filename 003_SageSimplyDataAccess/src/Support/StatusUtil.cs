using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Support
{
    /// <summary>
    /// StatuUtil is a helper class that last known status for the specified tables
    /// </summary>
    class StatusUtil
    {
        /// <summary>
        /// Last status read for each tracked table, keyed by table ID. Only tables whose status row
        /// loaded in InitStatus appear here, and only those are handled by UpdateStatus and
        /// StatusChanged.
        /// </summary>
        private Dictionary<int, StatusDHO> m_statuses;
        /// <summary>
        /// IDs of the tables listed in tablesNameNotAllow, filled by InitStatus.
        /// </summary>
        private List<int> m_notAutoStatus;
        private static StatusUtil m_instance;

        /// <summary>
        /// Initialize a new instace of the StatusUtil class
        /// </summary>
        protected StatusUtil()
        {
            m_statuses = new Dictionary<int, StatusDHO>();
            m_notAutoStatus = new List<int>();
        }

        /// <summary>
        /// Gets the singleton instance of the StatusUtil
        /// </summary>
        public static StatusUtil Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new StatusUtil();
                }

                return m_instance;
            }
        }

        /// <summary>
        /// Initialize the status from values in the db
        /// </summary>
        public void InitStatus()
        {
            String[] tablesToTrack = 
            { 
                "tAccount",
				"tVendor",
				"tCustomr",
				"tInvent",
				"tProject",
				"tShipper",
				"tPurOrdr",
				"tSalOrdr",
				"tVenTr",
				"tVenMemo",
				"tCusTr",
				"tCusMemo",
				"tRCGen",
				"tRCPur",
				"tRCSal",
				"tRCTrf",
				"tRCAdj",
				"tRCPay",
				"tUserLog",
				"tTask",
				"tBRSum",
				"tEmpUS",
				"tEmp",
				"tEmpMmoU",
				"tEmpMemo",
				"tRCPrlU",
				"tRCPrl"
            };


            // NOTE: Any table in this list MUST ALSO be in the normal list above
            String[] tablesNameNotAllow =
            {
                "tAccount",
                "tVendor",
                "tCustomr",
                "tInvent",
                "tProject",
				"tEmpUS",
				"tEmp"
            };
            
            // Cleared so that a reconnect starts from the statuses of the newly opened database.
            m_statuses.Clear();
            
            foreach (String tableName in tablesToTrack)
            {
                Int32 tableID = SimplyDALInfo.GetTableID(tableName);
                EntityDHO dho;
                // A table with no status row stays out of the cache, so UpdateStatus ignores it
                // later.
                if (StatusDLO.Instance.Load(out dho, new KeyInfo<int>(tableID), ConnectionManager.Instance.GlobalOperation))
                {
                    StatusDHO status = dho as StatusDHO;
                    m_statuses.Add(status.ID, status);
                }
            }
            
            foreach (String tableName in tablesNameNotAllow)
            {
                Int32 tableID = SimplyDALInfo.GetTableID(tableName);
                m_notAutoStatus.Add(tableID);
            }
        }

        /// <summary>
        /// Update the status for the specied table name
        /// </summary>
        /// <param name="tableName">The name of the table to update</param>
        /// <param name="dbOperation">The operation context to use</param>
        public void UpdateStatus(String tableName, DbOperationContext dbOperation)
        {
            // Exit early if this table does not have status tracking 
            if (!DataWithStatusCached(tableName))
            {
                return;
            }

            Int32 tableID = SimplyDALInfo.GetTableID(tableName);
            StatusDHO statusCurrent = ReadStatus(tableName, dbOperation);

            StatusDHO stausOld = m_statuses[tableID];
            // Compares the row now in the database with the one cached at the last read.
            bool changed = !statusCurrent.Equals(stausOld);

            // Save then update the cache
            EntityDHO dho = statusCurrent;
            // The row read from the database is written back through the caller's operation whether
            // or not it differed from the cache.
            StatusDLO.Instance.Save(ref dho, dbOperation);

            if (changed)
            {
                // The cache is replaced only when the database row differed from the cached one.
                statusCurrent.IsModified = true;
                m_statuses[tableID] = statusCurrent;
            }
        }

        /// <summary>
        /// Determines if the status for the specified dataset has changed since it
        /// has been last read
        /// </summary>
        /// <param name="tableName">The name of the table to check</param>
        /// <param name="dbOperation">The operation context to use</param>
        /// <returns>True if the status has changed, false otherwise</returns>
        public bool StatusChanged(String tableName, DbOperationContext dbOperation)
        {
            if (!DataWithStatusCached(tableName))
            {
                // Callers must pass only tracked tables. If the assert returns, indexing
                // m_statuses with an uncached ID throws KeyNotFoundException.
                SimplyAssert.IsTrue(false, "You're trying to check status of an Entity which is NOT tracked by the tTBStat table. ");
            }

            Int32 tableID = SimplyDALInfo.GetTableID(tableName);
            StatusDHO statusCurrent = ReadStatus(tableName, dbOperation);

            StatusDHO statusOld = m_statuses[tableID];
            bool changed = !statusCurrent.Equals(statusOld);

            if (changed)
            {
                // The cache moves to the new status, so a second call with no database change in
                // between returns false.
                m_statuses[tableID] = statusCurrent;
            }
            return changed;
        }

        /// <summary>
        /// True only for tables whose status row loaded during the last InitStatus.
        /// </summary>
        private bool DataWithStatusCached(String tableName)
        {
            Int32 tableID = SimplyDALInfo.GetTableID(tableName);
            return m_statuses.ContainsKey(tableID);
        }

        /// <summary>
        /// Read the status for the specified dataset
        /// </summary>
        /// <param name="tableName">The name of the table to fetch the status from</param>
        /// <param name="dbOperation">The operation context to use</param>
        /// <returns>The status for the specified dataset</returns>
        private StatusDHO ReadStatus(String tableName, DbOperationContext dbOperation)
        {
            Int32 tableID = SimplyDALInfo.GetTableID(tableName);
            EntityDHO dho = StatusDLO.Instance.Load(new KeyInfo<int>(tableID), dbOperation);
            return dho as StatusDHO;
        }
    }
}
