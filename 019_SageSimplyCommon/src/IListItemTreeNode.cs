namespace Sage.Simply.Common
{
    /// <summary>
    /// A list item shown as a node of a tree: a parent node holds the items listed under it.
    /// </summary>
    public interface IListItemTreeNode
    {
        /// <summary>
        /// Gets whether the node is a parent of other nodes.
        /// </summary>
        bool IsParent { get; }
    }
}
