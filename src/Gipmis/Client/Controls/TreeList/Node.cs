/*
 * Declares an empty node type for the tree list, with no members.
 */
namespace Gipmis.Client.Controls.TreeList
{
    public class Node
    {
    }
}
