using System;
using System.Drawing;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// One group of a TriggerTree: a header that opens and closes the list of its entries with a
    /// short slide. A click on an entry is passed on with the entry's text as sender.
    /// </summary>
    public partial class TriggerTreeItem : UserControl
    {
        public bool Expanded;
        public bool ToBeExpanded;
        public event EventHandler Header_Click;
        public event EventHandler Item_Click;

        public TriggerTreeItem(string header, int index)
        {
            InitializeComponent();
            this.headerLabel.Text = header;
            this.Height = this.headerLabel.Height;
        }

        public void AddSubItem(string text)
        {
            listBox1.Items.Add(text);
            if (Expanded)
            {
                this.Height = ExpandedHeight();
            }
        }

        public void RemoveSubItem(string text)
        {
            listBox1.Items.Remove(text);
            if (Expanded)
            {
                this.Height = ExpandedHeight();
            }
        }

        /// <summary>
        /// Opens a closed item and closes an open one, then clears ToBeExpanded.
        /// </summary>
        public void RunAnimation()
        {
            Expanded = !Expanded;
            ToBeExpanded = false;
            this.headerLabel.Image = Expanded ? CALMENO.Properties.Resources.UpArrowLeave : CALMENO.Properties.Resources.DownArrowLeave;
            animationTimer.Start();
        }

        private int ExpandedHeight()
        {
            return this.headerLabel.Height + listBox1.ItemHeight * listBox1.Items.Count + 4;
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            int target = Expanded ? ExpandedHeight() : this.headerLabel.Height;
            int step = (target - this.Height) / 3;
            this.Height = step == 0 ? target : this.Height + step;
            if (this.Height == target)
            {
                animationTimer.Stop();
            }
        }

        private void headerLabel_Click(object sender, EventArgs e)
        {
            ToBeExpanded = true;
            if (Header_Click != null)
            {
                Header_Click(this, e);
            }
        }

        private void listBox1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItem != null && Item_Click != null)
            {
                Item_Click(listBox1.SelectedItem, e);
            }
        }

        private void headerLabel_MouseEnter(object sender, EventArgs e)
        {
            this.headerLabel.ForeColor = Color.White;
        }

        private void headerLabel_MouseLeave(object sender, EventArgs e)
        {
            this.headerLabel.ForeColor = Color.Silver;
        }
    }
}
