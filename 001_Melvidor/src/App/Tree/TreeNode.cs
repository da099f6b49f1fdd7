/*
 * Tree node that holds a data item and a parent link, and starts with an empty Children list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace App.Tree
{
    public partial class TreeNode
    {
        public eYCDdJJXcUIiDGaC0mt.D5PgTFJEsgmrWKPKh1g Data;
        public TreeNode Parent;
 

        public TreeNode()
        {
            Children = new List<TreeNode>();                
        }


    }
}
