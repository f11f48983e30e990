/*
 * A list of strings that also carries a name, set by its constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelbeRix
{
    public class GroupList : List<string>
    {
        public string name = "";
        public GroupList(string ListName)
        {
            name = ListName;
        }
    }
}
