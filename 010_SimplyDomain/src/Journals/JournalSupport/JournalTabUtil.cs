using System;
using System.Collections.Generic;

using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Journals.JournalSupport
{
    //
    // Summary: Base class for Journal Tab, used to keep track of static Simply Tab group for sorting
    // =================================================================================================
    public class TabCtrlGroup
    {
        /// <summary>
        /// Identifies the group. ModTabGrp and GetTabGrpById match on this value, and the
        /// constructor with an id sets it.
        /// </summary>
        private int m_groupId;
        private String m_desc;
        /// <summary>
        /// Position of the group in the default layout. It breaks ties in sorting and anchors where
        /// unplaced groups are inserted.
        /// </summary>
        private int m_initOrder;
        /// <summary>
        /// Current tab position. -1 means the group has not been placed yet and is fitted in by
        /// OrganizeTabSequence.
        /// </summary>
        private int m_order;
        private bool m_selected;
        private bool m_gridField = false;
        private List<int> m_lstCtrlItems;

        public TabCtrlGroup()
        {
            Init();
        }
        
        public TabCtrlGroup(int id)
        {
            Init();
            m_groupId = id;
        }

        public int Count
        {
            get { return m_lstCtrlItems.Count; }
        }

        public int Order
        {
            get { return m_order; }
            set { m_order = value; }
        }
        
        public int InitOrder
        {
            get { return m_initOrder; }
            set { m_initOrder = value; }
        }

        public int GroupId
        {
            get { return m_groupId; }
            set { m_groupId = value; }
        }

        public string Description
        {
            get { return m_desc; }
            set { m_desc = value; }
        }

        public bool Selected
        {
            get { return m_selected; }
            set { m_selected = value; }
        }

        public bool GridField
        {
            get { return m_gridField; }
            set { m_gridField = value; }
        }

        public void AddControl(int  ctrlId)
        {
            m_lstCtrlItems.Add(ctrlId);
        }

        /// <summary>
        /// Restores every field, including an empty control list, so calling Init on a reused
        /// instance discards any controls added earlier.
        /// </summary>
        public void Init()
        {
            m_groupId = 0;
            m_desc = "";
            // Starts unplaced (-1), so a group created without an explicit order counts as new
            // during layout.
            m_order = -1;
            m_initOrder = 0;
            m_selected = true;
            m_gridField = false;
            m_lstCtrlItems = new List<int>();
        }
    }

    // ==================================================================================================
    // Base class for system journal 
    //
    public abstract class JournalTabUtil
    {
        /// <summary>
        /// Sorts by Order, then by InitOrder. Unplaced groups (-1) sort ahead of every placed
        /// group, and equal orders keep their default sequence.
        /// </summary>
        class TabCtrlGrpComparer : IComparer<TabCtrlGroup>
        {
            public int Compare(TabCtrlGroup x, TabCtrlGroup y)
            {
                if (x.Order < y.Order) return -1;
                if (x.Order > y.Order) return 1;

                if (x.InitOrder < y.InitOrder) return -1;
                if (x.InitOrder > y.InitOrder) return 1;

                return 0;
            }         
        }

        private int m_compId;
        private int m_jourId;
        private bool m_default;

        private List<TabCtrlGroup> m_lstCtrlGrps;

        /// <summary>
        /// The company id is read from Company.Instance at construction, so one object belongs to
        /// the company that was open when it was created.
        /// </summary>
        public JournalTabUtil()
        {
            Init();
            m_compId = Company.Instance.Id;
        }

        public JournalTabUtil(int jourId)
        {
            Init();
            m_compId = Company.Instance.Id;
            m_jourId = jourId;
            m_default = true;
            m_lstCtrlGrps.Clear();
        }

        public int JournalId
        {
            get { return m_jourId; }
            set { m_jourId = value; }
        }

        public bool UseDefault
        {
            get { return m_default; }
            set { m_default = value; }
        }

        public int GroupCount
        {
            get { return m_lstCtrlGrps.Count; }
        }

        /// <summary>
        /// Returns the first group with a matching id, or null if none matches.
        /// </summary>
        public TabCtrlGroup GetTabGrpById(int grpId)
        {
            foreach (TabCtrlGroup grp in m_lstCtrlGrps)
            {
                if (grp.GroupId == grpId) return grp;
            }

            return null;
        }
              
        /// <summary>
        /// Returns the first group with a matching order. Because every unplaced group has Order
        /// -1, looking up -1 returns only one of them.
        /// </summary>
        public TabCtrlGroup GetTabGrpByOrder(int order)
        {
            foreach (TabCtrlGroup grp in m_lstCtrlGrps)
            {
                if (grp.Order == order) return grp;
            }

            return null;
        }
        
        /// <summary>
        /// Changes only the first group with a matching id. An unknown id is ignored silently.
        /// </summary>
        public void ModTabGrp(int groupId, int order, bool selected)
        {
            foreach (TabCtrlGroup grp in m_lstCtrlGrps)
            {
                if (grp.GroupId == groupId)
                {
                    grp.Order = order;
                    grp.Selected = selected;
                    break;
                }
            }
        }

        public int GetTotalTabGrpSelected()
        {
            int count = 0;
            foreach (TabCtrlGroup grp in m_lstCtrlGrps)
            {
                if (grp.Selected) count++;
            }
            
            return count;
        }

        public void DoSort()
        {
            TabCtrlGrpComparer compare = new TabCtrlGrpComparer();
            m_lstCtrlGrps.Sort(compare);
        }

        //
        // Summary: Organize the Tab Stop order depending on the group order
        public void OrganizeTabSequence(bool loadFromDB)
        {
            int newOrder = 0;
            int tabOrder = 0;
            bool hasNew = false;
            
            DoSort();

            if (loadFromDB == false)
            {
                //---> Assdue the Tab order is OK, don't really need to recalc
                foreach (TabCtrlGroup grp in m_lstCtrlGrps)
                {
                    grp.Order = newOrder++;
                }
                return;
            }

            //---> Here is the logic to figure out the new group order and fit them in the grp list
            //     based on their original order, so the order relative to the fixed order group is 
            //     well ordered.
            //
            //     Example:
            //         Order  Group         Original grp
            //            0   Account       Account
            //            1   Post Date      Post Date
            //            2   Cust/Cash      Cust/Cash 
            //           -1   Misc Chg      Misc Chg      (seletected)
            //           -1   SalesMan      SalesMan      (seletected)
            //           -1   Freight       Freight       (seletected)
            //            3   Item ID       Item ID       (seletected)
            //
            //     The S > F > I items is the addition, now they are being inserted in the list you want
            //
            TabCtrlGroup ctrlGrp;
            List<TabCtrlGroup> lstTmp = new List<TabCtrlGroup>(m_lstCtrlGrps);

            //---> Build a new list with only the non-negative order number
            m_lstCtrlGrps.Clear();
            foreach (TabCtrlGroup grp in lstTmp)
            {
                if (grp.Order != -1) m_lstCtrlGrps.Add(grp);
            }

            // Each unplaced group is fitted in after the nearest selected group that comes before
            // it in the default layout.
            foreach (TabCtrlGroup grp in lstTmp)
            {
                newOrder = 0;

                if (grp.Order == -1)
                {
                    hasNew = true;

                    //SGCsC62169 Move the Freight or add-on fields to the left of the Account field if the
                    //           Other - data tabs are NOT available in lookup and create screens and if
                    //           the freight and add-ons are selected to show on the standard layout.
                    if (grp.InitOrder == 0)
                    {
                        m_lstCtrlGrps.Insert(0, grp);
                        continue;
                    }

                    // Steps back through the default layout, one InitOrder at a time, until it
                    // reaches a selected group. Going past InitOrder 0 places the new group at the
                    // very first tab stop.
                    do
                    {
                        newOrder++;

                        if (grp.InitOrder - newOrder >= 0)
                        {
                            // The control group Order
                            tabOrder = GetTabGrpIdxByInitOrder(grp.InitOrder - newOrder);
                        }
                        else
                        {
                            tabOrder = 0; //---> New fields are showing on the very first tab stop
                            break;
                        }

                    } while (tabOrder != -1 && m_lstCtrlGrps[tabOrder].Selected == false);

                    // GetTabGrpIdxByInitOrder can return -1, in which case the group is not
                    // inserted.
                    if (tabOrder != -1)
                    {
                        if (grp.InitOrder - newOrder >= 0)
                        {
                            // Moves one position past the anchor so the new group follows it.
                            tabOrder++;
                        }

                        // An index at or past the end is appended, because Insert throws beyond
                        // Count.
                        if (tabOrder >= m_lstCtrlGrps.Count)
                        {
                            m_lstCtrlGrps.Add(grp);
                        }
                        else
                        {
                            m_lstCtrlGrps.Insert(tabOrder, grp);
                        }
                    }
                }
            }

            // Renumbering happens only if something was inserted. Otherwise the loaded orders are
            // left as they are.
            if (hasNew == false) return;

            //---> Stuffing the new list with new order number;
            newOrder = 0;
            foreach (TabCtrlGroup grp in m_lstCtrlGrps)
            {
                grp.Order = newOrder++;
            }

        }
   
        private void Init()
        {
            m_compId = 0;
            m_jourId = 0;
            m_default = true;
            m_lstCtrlGrps = new List<TabCtrlGroup>();
            m_lstCtrlGrps.Clear();
        }

        /// <summary>
        /// Returns one less than the index of the first group whose InitOrder matches, or Count - 1
        /// if none matches. For example, a match at index 3 returns 2, and a match at index 0
        /// returns -1.
        /// </summary>
        private int GetTabGrpIdxByInitOrder(int initOrder)
        {
            int idx = -1;
            foreach (TabCtrlGroup grp in m_lstCtrlGrps)
            {
                if (grp.InitOrder == initOrder) break;
                idx++;
            }
            return idx;
        }

        //=== Vritual methods; ===================================================
        public abstract void InitDefault();
    }
}
