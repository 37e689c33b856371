/*
 * Header cell showing a new GroupHeaderView created for each instance.
 */
using Xamarin.Forms;

namespace IxvaVia.Cell
{
    public class GroupHeader : ViewCell
    {
        public GroupHeader()
        {
            View = new GroupHeaderView();
        }
    }
}
