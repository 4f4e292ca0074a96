namespace Sage.Simply.Common
{
	/// <summary>
	/// A list item that is a node of a tree: its group (or level) and the items listed under it
	/// (report collapse groups, home-window shortcut groups).
	/// </summary>
	public class ListItemNodes : ListItemBase, IListItemTreeNode
	{
		private int m_groupID;
		private ListItemCollection m_childItems = new ListItemCollection();

		public ListItemNodes(string display, int id, int groupID)
			: base(display, id)
		{
			m_groupID = groupID;
		}

		/// <summary>The group (or tree level) the node belongs to.</summary>
		public int GroupID
		{
			get { return m_groupID; }
		}

		/// <summary>The nodes under this one.</summary>
		public ListItemCollection ChildItems
		{
			get { return m_childItems; }
		}

		public bool IsParent
		{
			get { return m_childItems.Count > 0; }
		}
	}
}
