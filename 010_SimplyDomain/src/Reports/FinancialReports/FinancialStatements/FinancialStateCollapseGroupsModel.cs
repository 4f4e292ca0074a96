using System.Collections.Generic;

using Simply.Domain.Data;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
  /// <summary>
  /// Handles everything for the account collapse filter
  /// </summary>
  public abstract class FinancialStateCollapseGroupsModel : CollapseGroupsModel
  {
    #region Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public FinancialStateCollapseGroupsModel(ReportOptionsModel options)
      : base(options)
    {
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Return a list of AccountIDs that are selected to collapse
    /// </summary>
    /// <returns>List of account IDs to collapse</returns>
    public List<int> GetCollapseAccountIDs()
    {
      // IDs are added in tree order, depth first; a node is added before its descendants.
      List<int> collapseIDs = new List<int>();
      GetCollapseIDs(AllGroupings, collapseIDs);

      return collapseIDs;
    }

    #endregion

    #region Protected members

    /// <summary>
    /// These levels give each node's depth in the collapse tree, from account category down to
    /// subgroup account.
    /// </summary>
    public static readonly int AcctCategoryLevel = 0;
    public static readonly int GroupHeaderLevel = 1;
    public static readonly int GroupLevel = 2;
    public static readonly int SubgroupHeaderLevel = 3;
    public static readonly int SubgroupLevel = 4;

    // Used to filter the accounts
    protected abstract AcctEnterListFilter AcctFilter
    {
      get;
    }

    // Used to add the root node level account category
    protected abstract void AddRootNodes(ListItemCollection acctList);

    // Used to add account category (5000, 6000, etc) to the appropriate account node
    // Since these are seperate accounts in an account list,
    // and they are needed in the "collapse accounts by group" report options.
    protected abstract void AddToRootNodes(AcctNum acctNum, ListItemNodes nodeToAdd);

    #endregion

    #region Private methods
    /// <summary>
    /// Gets a list of group perspective IDs that are selected to collapse by sub account
    /// </summary>
    /// <param name="nodes">The groups to search</param>
    /// <param name="collapseIDs">List of collapsed groups</param>
    private void GetCollapseIDs(ListItemCollection nodes, List<int> collapseIDs)
    {
      // Go through all the nodes and add any that is selected to the group collapse list.
      foreach (ListItemNodes node in nodes.ListCollection)
      {
        //if the node is selected, all children below it are selected as well.
        if (OptionsModel.CollapseGroupsModel.SelectedGroupsToCollapse.Contains(node.ID))
        {
          // Once a node is selected, every descendant is added whether or not it was selected
          // itself.
          collapseIDs.Add(node.ID);

          // Continue to go through any possible subgroups under the collapse node.
          GetCollapseIDsHelper(node.ChildItems, collapseIDs);
        }
        else // Column is not selected
        {
          // Continue to go through the child items
          GetCollapseIDs(node.ChildItems, collapseIDs);
        }
      }
    }

    private void GetCollapseIDsHelper(ListItemCollection nodes, List<int> collapseIDs)
    {
      foreach (ListItemNodes node in nodes.ListCollection)
      {
        //if the node is selected, all children below it are selected as well.
        collapseIDs.Add(node.ID);
        // A null ChildItems is skipped here, but GetCollapseIDs reads ChildItems on every node
        // without checking.
        if (node.ChildItems != null && node.ChildItems.Count > 0)
        {
          GetCollapseIDsHelper(node.ChildItems, collapseIDs);
        }
      }
    }
    #endregion
    #region Overrides for CollapseGroupsModel
    /// <summary>
    /// Populate the collection of selectable items.
    /// </summary>
    public override void Initialize()
    {
      // The loop assumes accounts come in ledger order: a header before its groups, and
      // subaccounts before their subtotal.
      try
      {
        AcctEnterListFilter filter = AcctFilter;
        // include the inactive account categories properly
        filter.IncludeInactive = true;
        ListItemCollection lstAccounts = new AccountListModel(filter);

        AddRootNodes(lstAccounts);

        ListItemNodes node1 = null;
        ListItemNodes node2 = null;
        ListItemNodes node3 = null;
        ListItemNodes node4 = null;
        bool needSubgroupEmptyNode = false;
        string checkString;

        foreach (AccountListRec acctRec in lstAccounts.ListCollection)
        {
          if (acctRec.AccountType.IsGroupHeader())
          {
            // ex: current Assets || Is the node to expand and possibly collapse.
            node1 = new ListItemNodes(acctRec.AcctNameString, acctRec.ID, GroupHeaderLevel);
          }
          else if (acctRec.AccountType.IsGroupAccount() || acctRec.AccountType.IsCurrentEarningAccount())
          {
            //ex: Cash || is the node to be displayed.
            node2 = new ListItemNodes(acctRec.AcctNameString, acctRec.ID, GroupLevel);
            // If a group comes before any header, node1 is null and the NullReferenceException
            // handler below runs.
            node1.ChildItems.AddOneItem(node2);
          }
          else if (acctRec.AccountType.IsTotal())
          {
            //ex: total current Assets
            node2 = new ListItemNodes(acctRec.AcctNameString, acctRec.ID, GroupHeaderLevel);
            node1.ChildItems.AddOneItem(node2);

            // Swap the totals group so that:
            // parent equals Total Cash, Current.
            checkString = node1.DisplayString;
            // After the swap, the parent shows the total's name and the child shows the header's
            // name.
            node1.DisplayString = node2.DisplayString;
            node2.DisplayString = checkString;

            // Add a total into the correct Account category ex: 1000 || (Assets) root node.
            AddToRootNodes(acctRec.AcctNum, node1);
          }
          else if (acctRec.AccountType.IsSubAccount())
          {
            // The first subaccount after a subtotal opens a placeholder node with ID 0, and later
            // subaccounts go into it.
            if (!needSubgroupEmptyNode)
            {
              // ex: Needed node so you can search for alot of different, but not required sub-totals.
              // Ex: (Cash ||) Payroll Checking, Bank acct 2, etc...
              node3 = new ListItemNodes(CollapseGroupsModel.EmptyNodeString, 0, SubgroupHeaderLevel);
              node1.ChildItems.AddOneItem(node3);
              needSubgroupEmptyNode = true;
            }

            node4 = new ListItemNodes(acctRec.AcctNameString, acctRec.ID, SubgroupLevel);
            node3.ChildItems.AddOneItem(node4);
          }
          else if (acctRec.AccountType.IsSubTotal())
          {
            node4 = new ListItemNodes(acctRec.AcctNameString, acctRec.ID, SubgroupHeaderLevel);
            node3.ChildItems.AddOneItem(node4);

            // The placeholder takes the subtotal's name and ID, so collapsing it means collapsing
            // that subtotal.
            node3.DisplayString = node4.DisplayString;
            node3.ID = node4.ID;

            // This resets the flag so the next subaccount run starts a new placeholder.
            needSubgroupEmptyNode = false;
          }
        }
      }
      catch (System.NullReferenceException)
      {
        // The accounts are not ordered the way we expect
        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.IDS_INFO_ACRPT_ORDER, "Accounts are not in logical order!"));
        // An out-of-order chart clears the whole tree instead of leaving it half built.
        AllGroupings.ListCollection.Clear();
      }
    }
    #endregion
  }
}
