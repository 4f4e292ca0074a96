namespace Simply.Domain.LedgersUtil
{
    using System.Collections.Generic;

    using Sage.Simply.DataAccess.Custom;
    using Sage.Simply.Domain.Entities;

    /// <summary>
    /// Filers InventoryItems that are Serialized.
    /// </summary>
    public class SerializedInvFilter : Simply.Domain.LedgersUtil.InventListRecFilter
    {
        /// <summary>
        /// Ids for Serialized Inventory items.
        /// </summary>
        private List<int> m_seriaizedIDs;

        /// <summary>
        /// Constructer for the class
        /// </summary>
        /// <param name="includeInactive">The Inventory includes the ones that are Inactive.</param>
        public SerializedInvFilter(bool includeInactive)
            : base(includeInactive, false, 1)
        {
            // The serialized IDs are loaded once, when the filter is created. Items serialized
            // later are not picked up by this instance.
            m_seriaizedIDs = Sage.Simply.DataAccess.Custom.InventListRecDataService.GetSerializedInvtIDs(includeInactive);
        }

        /// <summary>
        /// Determines if the given item is valid to be filled.
        /// </summary>
        /// <param name="listRec">The item that needs to be determined.</param>
        /// <returns>True or False</returns>
        public override bool IsValidListRecToFill(ListRec listRec)
        {
            // The base rules, such as the inactive check, apply first. Only items that pass them
            // are tested against the serialized-ID list.
            if (!base.IsValidListRecToFill(listRec))
            {
                return false;
            }

            return m_seriaizedIDs.Contains(listRec.ID);
        }
    }
}
