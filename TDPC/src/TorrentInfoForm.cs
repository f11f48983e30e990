using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JALNERO;
using MonoTorrent.Common;

namespace TDPC
{
    /// <summary>
    /// Asked before a torrent is added: where to save it and which of its files to download.
    /// </summary>
    public partial class TorrentInfoForm : DefaultForm
    {
        public DialogResult Result = DialogResult.Cancel;
        public IDictionary<string, bool> FileSelection = new Dictionary<string, bool>();
        public int filesCount;
        public string DnPath;
        public bool DoNotShow;

        public TorrentInfoForm(Torrent torrent, string path)
        {
            InitializeComponent();
            DnPath = path;
            captionLabel.Text = torrent.Name;
            PathTextBox.Text = path;
            for (int i = 0; i < torrent.Files.Length; i++)
            {
                FilesListBox.Items.Add(torrent.Files[i].Path, true);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            DoNotShow = DoNotShowCheckBox.Checked;

            switch (((Label)sender).Text)
            {
                case "Browse":
                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    folderDialog.SelectedPath = PathTextBox.Text;
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                        PathTextBox.Text = folderDialog.SelectedPath;
                    break;
                case "OK":
                    DnPath = PathTextBox.Text;
                    filesCount = FilesListBox.CheckedItems.Count;
                    for (int i = 0; i < FilesListBox.Items.Count; i++)
                    {
                        FileSelection[(string)FilesListBox.Items[i]] = FilesListBox.GetItemChecked(i);
                    }
                    Result = DialogResult.OK;
                    this.DialogResult = DialogResult.OK;
                    break;
                case "Cancel":
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }
    }
}
