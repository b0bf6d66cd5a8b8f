/*
 * Event handler type passing the sender and a tree-list Node.
 */
using Gipmis.Client.Controls.TreeList;

namespace HouseClientHelper
{
    public delegate void NodeEventHandler(object sender, Node node);
}
