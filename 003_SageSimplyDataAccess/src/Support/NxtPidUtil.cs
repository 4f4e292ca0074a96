/*
 * Caches the ids of the records NextPIDDLO loads, so callers can check whether a table id is among
 * them. ResetNxtPidLookup fills the cache and must run before TableHasNxtPid can return true;
 * until then the list is empty.
 */
using System;
using System.Collections.Generic;

namespace Sage.Simply.DataAccess.Support
{
    class NxtPidUtil
    {
        private List<int> m_tableLookup;
        private static NxtPidUtil m_instance;

        protected NxtPidUtil()
        {
            m_tableLookup = new List<int>();
        }

        public static NxtPidUtil Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new NxtPidUtil();
                }
                return m_instance;
            }
        }

        public void ResetNxtPidLookup()
        {
            // The list is replaced rather than appended to, so ids from an earlier reset don't
            // linger.
            m_tableLookup = new List<int>();            
            List<Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO> record = NextPIDDLO.Instance.LoadAll(null, ConnectionManager.Instance.GlobalOperation);
            foreach (NextPIDDHO dho in record) 
            {
                m_tableLookup.Add(dho.Id);
            }
        }

        public bool TableHasNxtPid(int tableID)
        {
            if (m_tableLookup == null)
            {
                return false;
            }
            // Contains is a linear scan of the loaded ids.
            return m_tableLookup.Contains(tableID);
        }
    }
}
