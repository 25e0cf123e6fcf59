/*
 * Subclasses ListView, adding only an empty constructor.
 */
using System.Windows.Forms;

namespace Dashboard
{
    public class CustomListView : ListView
    {
        public CustomListView()
        {
        }
    }
}
