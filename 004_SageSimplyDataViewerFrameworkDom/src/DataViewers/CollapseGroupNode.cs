/*
 * Tree node that groups report rows so they can be collapsed and expanded. Collapse hides every
 * row of this node and of all nested nodes, except that this node's CollapsedRow is switched to
 * its collapsed form. Expand shows this node's rows again and walks down the tree, stopping at
 * child nodes still marked collapsed, which only get their CollapsedRow shown.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	[DebuggerDisplay("{Name}")]
	public class CollapseGroupNode
	{
		private string m_name = string.Empty;
		private bool m_isCollapsed;
		private List<CollapseGroupNode> m_childNodes;
		private RowInfo m_collapsedRow;
		private List<RowInfo> m_rowInfos;
		private int m_dataID;
		private int m_groupLevel;


		public CollapseGroupNode(string name, int groupLevel)
		{
			m_name = name;
			m_groupLevel = groupLevel;
			m_childNodes = new List<CollapseGroupNode>();
			m_rowInfos = new List<RowInfo>();
		}

		public string Name
		{
			get { return m_name; }
		}

		public int GroupLevel
		{
			get { return m_groupLevel; }
			set { m_groupLevel = value; }
		}

		public bool IsCollapsed
		{
			get { return m_isCollapsed; }
			set { m_isCollapsed = value; }
		}

		public List<CollapseGroupNode> ChildNodes
		{
			get { return m_childNodes; }
		}

		public RowInfo CollapsedRow
		{
			get { return m_collapsedRow; }
			set { m_collapsedRow = value; }
		}

		public RowInfo HeaderRow
		{
			// The first row added serves as the header; this is null while the node has no rows.
			get { if (RowInfos.Count > 0) return RowInfos[0]; return null; }
		}

		public List<RowInfo> RowInfos
		{
			get { return m_rowInfos; }
		}

		public int DataID
		{
			get { return m_dataID; }
			set { m_dataID = value; }
		}

		public void Collapse()
		{
			IsCollapsed = true;

			List<CollapseGroupNode> temp = new List<CollapseGroupNode>(1);
			temp.Add(this);
			Collapse(temp);
		}

		public void Expand()
		{
			IsCollapsed = false;

			List<CollapseGroupNode> temp = new List<CollapseGroupNode>(1);
			temp.Add(this);
			Expand(temp);
		}

		private void Expand(List<CollapseGroupNode> list)
		{
			foreach (CollapseGroupNode node in list)
			{
				// A child that is still collapsed stays folded: only its CollapsedRow is unhidden,
				// so that row must be set, and its subtree is not visited.
				if (node.IsCollapsed)
					node.CollapsedRow.IsHidden = false;
				else
				{
					if (!node.IsCollapsed)
					{
						foreach (RowInfo rowInfo in node.RowInfos)
						{
							if (rowInfo == CollapsedRow)
							{
								CollapsedRow.CollapseToThisRow(false);
							}
							rowInfo.IsHidden = false;
						}
					}

					Expand(node.ChildNodes);
				}
			}
		}

		private void Collapse(List<CollapseGroupNode> list)
		{
			foreach (CollapseGroupNode node in list)
			{
				// this will hide everything in the node
				// to be hidden
				foreach (RowInfo rowInfo in node.RowInfos)
				{
					// CollapsedRow here belongs to the node that Collapse or Expand was called on,
					// even while nested nodes are being visited.
					if (rowInfo == CollapsedRow)
					{
						CollapsedRow.CollapseToThisRow(true);
					}
					else
                    {
						rowInfo.IsHidden = true;
					}
				}

				Collapse(node.ChildNodes);
			}
		}
	}
}
