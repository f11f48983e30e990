/*
 * A vertical list of TriggerTreeItem sections stacked in a flow panel, each kept 8 pixels narrower
 * than the panel, also when the control is resized. AddItem builds each section from a header and
 * its sub-item strings and subscribes to its header and item clicks. A header click walks all
 * sections, and a sub-item click is re-raised through Item_Click before selections are cleared in
 * sections whose Expanded is false.
 */
using JALNERO;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALMENO
{
    public partial class TriggerTree : UserControl
    {
        #region Fields
        public List<TriggerTreeItem> Items;
        public event EventHandler Item_Click;
        #endregion
        #region Constructor
        public TriggerTree()
        {
            Items = new List<TriggerTreeItem>();
            InitializeComponent();
        }
        #endregion
        #region Methods
        public void AddItem(string header, List<string> subItems)
        {
            // The index argument is evaluated before the add, so the first item gets -1, the
            // second 0.
            Items.Add(new TriggerTreeItem(header, Items.Count - 1));
            for (int i = 0; i < subItems.Count; i++)
            {
                Items[Items.Count - 1].AddSubItem(subItems[i]);
            }
            Items[Items.Count - 1].Header_Click += new EventHandler(triggerTreeItem_Header_Click);
            Items[Items.Count - 1].Item_Click += new EventHandler(triggerTreeItem_Item_Click);
            // The 8-pixel margin keeps each item narrower than the flow panel; TriggerTree_Resize
            // reapplies it.
            Items[Items.Count - 1].Width = flowLayoutPanel1.Width - 8;
            flowLayoutPanel1.Controls.Add(Items[Items.Count-1]);
        }
        #endregion
        #region On Event
        
        private void TriggerTree_Resize(object sender, EventArgs e)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Width = flowLayoutPanel1.Width - 8;
            }
        }
        private void triggerTreeItem_Header_Click(object sender, EventArgs e)
        {
            // Every item, including the clicked one, gets RunAnimation; those whose ToBeExpanded
            // is false first have Expanded set to true.
            for (int i = 0; i < Items.Count; i++)
            {
                if (!Items[i].ToBeExpanded)
                {
                    Items[i].Expanded = true;
                }
                Items[i].RunAnimation();
            }
        }
        private void triggerTreeItem_Item_Click(object sender, EventArgs e)
        {
            // Any exception thrown here, including one from an Item_Click subscriber, is shown
            // with TriggerBox.Appear instead of propagating, and the clearing loop is then
            // skipped.
            try
            {
                Item_Click(sender, e);
                for (int i = 0; i < Items.Count; i++)
                {
                    if (!Items[i].Expanded)
                    {
                        Items[i].listBox1.SelectedItems.Clear();
                    }
                }
            }
            catch (Exception exc)
            {
                TriggerBox.Appear(exc.Message);
            }
        }
        #endregion
    }
}
