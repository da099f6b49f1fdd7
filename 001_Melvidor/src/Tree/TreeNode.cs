/*
 * A tree node whose children list starts empty and whose parent starts null.
 */
using System.Collections.Generic;

namespace Tree
{
	public class TreeNode
	{
		public Nesting.Parts.Polygon2 Value;

		public TreeNode Parent;

		public List<TreeNode> Children;
public TreeNode()
{
this.Children = new List<TreeNode>();
}
	}
}
