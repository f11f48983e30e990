/*
 * Runs a MonoTorrent ClientEngine inside a WinForms user control. It lists each torrent with its
 * transfer figures and keeps the list across runs in an encrypted XML file, plus fast-resume and
 * DHT node files. SetMainForm reads the saved list into three name-keyed maps and builds the
 * engine and torrent settings. StartEngine then restores the .torrent files in the torrent folder
 * whose names appear in those maps. New torrents come in through one of three add methods, which
 * register a manager, append it to torrents, add a DownloadsList row, start it and rewrite the
 * saved list. A 500 ms timer refreshes rows by matching the name in column 0 against torrents,
 * while index tracks the selected torrent for the detail tabs, buttons and menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using MonoTorrent;
using MonoTorrent.BEncoding;
using MonoTorrent.Client;
using System.IO;
using MonoTorrent.Common;
using System.Net;
using System.Diagnostics;
using System.Media;
using System.Xml;
using PelbeRix;
using JALNERO;
using MonoTorrent.Client.Tracker;
using MonoTorrent.Client.Encryption;
using ListView = CALMENO.ListViewFF;
using TaskbarNotifier = CALMENO.TaskbarNotifier;
using MonoTorrent.Dht;
using MonoTorrent.Dht.Listeners;

namespace TDPC
{
    /// <summary>
    /// A torrent's name is its identity across the saved list, the priority map and row matching,
    /// so two torrents with the same name cannot both be tracked by name.
    /// </summary>
    public class TorrentDownloaderPageControl : UserControl
    {
        /// <summary>
        /// Owns the timer and both context menus, so Dispose releases them along with the control.
        /// </summary>
        private IContainer components;

        #region Designer Controls

        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label WarningLabel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label URLLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStop1;
        private System.Windows.Forms.ToolStripButton toolPause;
        private System.Windows.Forms.ToolStripButton toolPauseAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pauseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCompletedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader DownSpeedColumn;
        private System.Windows.Forms.ColumnHeader UpSpeedColumn;
        private System.Windows.Forms.ColumnHeader LeechsColumn;
        private System.Windows.Forms.ColumnHeader ETAColumn;
        /// <summary>
        /// This column is shown after Tracker Status because of DisplayIndex, but its text stays in
        /// subitem 8 and the tracker text in subitem 9.
        /// </summary>
        private System.Windows.Forms.ColumnHeader RemainingColumn;
        private System.Windows.Forms.ColumnHeader SeedsColumn;
        private System.Windows.Forms.ColumnHeader TrackerStatusColumn;
        private System.Windows.Forms.ColumnHeader StatusColumn;
        private System.Windows.Forms.ColumnHeader ProgressColumn;
        private System.Windows.Forms.ColumnHeader SizeColumn;
        /// <summary>
        /// Rows hold eleven subitems in column order: name, size, progress, status, seeds, leechs,
        /// down speed, up speed, remaining, tracker status and ETA, at indexes 0 to 10. Handlers
        /// write to these indexes directly.
        /// </summary>
        public CALMENO.ListViewFF DownloadsList;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.ToolStripMenuItem startAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newDownloadToolStripMenuItem1;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private CALMENO.FlatTabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Each row is one file of the selected torrent. Subitem 4 holds percent complete and
        /// subitem 5 the priority text, and the row order follows Torrent.Files.
        /// </summary>
        public CALMENO.ListViewFF TorrentFilesList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label RemoveCompleted;
        private System.Windows.Forms.Label Remove;
        private System.Windows.Forms.Label Stop;
        private System.Windows.Forms.Label Start;
        private System.Windows.Forms.Label StopAll;
        private System.Windows.Forms.Label StartAll;
        private System.Windows.Forms.FlowLayoutPanel panel2;
        private System.Windows.Forms.ContextMenuStrip FileContextMenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip TorrentsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem torrentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torrentDataToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label PieceXSizeLabel;
        private System.Windows.Forms.Label InfosLabel;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.Label FolderLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Ticks every 500 ms to refresh both lists. Its Enabled flag also tells the peer handlers
        /// whether updates may run.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem setPriorityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem doNotDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showInExplorerToolStripMenuItem;

        #endregion

        #region Listed Item Index

        /// <summary>
        /// -1 means no selection. Otherwise this is a position in torrents, not a row number in
        /// DownloadsList.
        /// </summary>
        private int index = -1;

        #endregion

        #region Variables

        /// <summary>
        /// Shown as the ETA when the speed is zero and for states without an estimate.
        /// </summary>
        string infinty = "" + '∞';

        #region Paths

        /// <summary>
        /// Built in LoadEngineSettings from the configured torrent folder. StartEngine reads it for
        /// known DHT nodes and shutdown writes the node list back to it.
        /// </summary>
        public string dhtNodeFile;
        public string basePath;
        /// <summary>
        /// The default save folder, taken from settings. AddTorrent uses it when no dialog changes
        /// the folder, and the favorites paths fall back to it.
        /// </summary>
        public string downloadsPath;
        /// <summary>
        /// Bencoded resume data keyed by info hash in hex. StartEngine also uses its existence to
        /// decide whether a saved "Stopped" state is honoured.
        /// </summary>
        public string fastResumeFile;
        /// <summary>
        /// StartEngine scans this folder for .torrent files and may replace it with a folder under
        /// dataPath when the configured one is missing.
        /// </summary>
        public string torrentsPath;

        #endregion

        #region Engine

        /// <summary>
        /// Created in StartEngine, so any add, start-all or remove path needs StartEngine to have
        /// run first.
        /// </summary>
        public ClientEngine engine;
        /// <summary>
        /// A position in this list is what index and GetTorrentIndex return. After the user sorts
        /// DownloadsList, row order and list order can differ.
        /// </summary>
        public List<TorrentManager> torrents = new List<TorrentManager>();
        /// <summary>
        /// Receives log lines from the piece-hash, state-change and announce handlers. Those
        /// handlers also lock on it before writing.
        /// </summary>
        private Top10Listener listener;
        /// <summary>
        /// The listen port for both the engine endpoint and the DHT listener, set in
        /// LoadEngineSettings or LoadDefaults.
        /// </summary>
        private int port;
        private EngineSettings engineSettings;
        /// <summary>
        /// Passed to every TorrentManager created here, so changing it affects only managers built
        /// afterwards.
        /// </summary>
        public TorrentSettings torrentDefaults;
        /// <summary>
        /// Kept as a plain object and reached only through ReflectionEdit, by the member names
        /// "engine", "notifyIcon1", "AddNotifier" and "FindAndKillProcess".
        /// </summary>
        private object mainForm;
        /// <summary>
        /// Supplies dataPath and the settings object. Its settings are also written back when the
        /// info dialog's "do not show" choice changes.
        /// </summary>
        private PelbeRix.Engine tvtEngine;

        #endregion

        #region FastResume, Torrent & BEncodedDictionary

        /// <summary>
        /// Decoded from fastResumeFile in StartEngine and keyed by info hash in hex. Shutdown and
        /// SaveFastResume replace it with a fresh dictionary before rebuilding it.
        /// </summary>
        private BEncodedDictionary fastResume;
        /// <summary>
        /// Scratch value for the StartEngine restore loop. Each file in the folder overwrites it.
        /// </summary>
        private Torrent torrent;

        #endregion

        /// <summary>
        /// Sorts DownloadsList by column with the sorter types given in the constructor.
        /// </summary>
        private ListViewSortManager sortManager;

        /// <summary>
        /// These maps are filled from the saved list by LoadXML and are keyed by torrent name.
        /// </summary>
        private Dictionary<string, string> torrentNameToPath;
        /// <summary>
        /// Values are TorrentState member names as text, compared against "Stopped" in StartEngine.
        /// </summary>
        private Dictionary<string, string> torrentNameToState;
        /// <summary>
        /// The inner map goes from a file's path inside the torrent to the priority restored for
        /// it.
        /// </summary>
        private Dictionary<string, Dictionary<string, Priority>> torrentNameToFilesPriorities;

        /// <summary>
        /// Set from outside. The next timer tick stops the timer and calls shutdown().
        /// </summary>
        public bool IsShutdown;

        #endregion

        /// <summary>
        /// Releases the designer container, which holds the timer and context menus, before the
        /// base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. Handler names here must match the methods
        /// below, and the menu texts set here are the strings the click handlers switch on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorrentDownloaderPageControl));
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            pauseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            startAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            panel1 = new System.Windows.Forms.Panel();
            DownloadsList = new CALMENO.ListViewFF();
            NameColumn = new System.Windows.Forms.ColumnHeader();
            SizeColumn = new System.Windows.Forms.ColumnHeader();
            ProgressColumn = new System.Windows.Forms.ColumnHeader();
            StatusColumn = new System.Windows.Forms.ColumnHeader();
            SeedsColumn = new System.Windows.Forms.ColumnHeader();
            LeechsColumn = new System.Windows.Forms.ColumnHeader();
            DownSpeedColumn = new System.Windows.Forms.ColumnHeader();
            UpSpeedColumn = new System.Windows.Forms.ColumnHeader();
            RemainingColumn = new System.Windows.Forms.ColumnHeader();
            TrackerStatusColumn = new System.Windows.Forms.ColumnHeader();
            ETAColumn = new System.Windows.Forms.ColumnHeader();
            TorrentsContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            showInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            torrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            torrentDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            panel2 = new System.Windows.Forms.FlowLayoutPanel();
            Start = new System.Windows.Forms.Label();
            StartAll = new System.Windows.Forms.Label();
            Stop = new System.Windows.Forms.Label();
            StopAll = new System.Windows.Forms.Label();
            Remove = new System.Windows.Forms.Label();
            RemoveCompleted = new System.Windows.Forms.Label();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newDownloadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStart = new System.Windows.Forms.ToolStripButton();
            toolStop1 = new System.Windows.Forms.ToolStripButton();
            toolPause = new System.Windows.Forms.ToolStripButton();
            toolPauseAll = new System.Windows.Forms.ToolStripButton();
            toolRemove = new System.Windows.Forms.ToolStripButton();
            FileContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            setPriorityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            doNotDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            timer1 = new System.Windows.Forms.Timer(components);
            tabControl1 = new CALMENO.FlatTabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            groupBox1 = new System.Windows.Forms.GroupBox();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            label10 = new System.Windows.Forms.Label();
            WarningLabel = new System.Windows.Forms.Label();
            StatusLabel = new System.Windows.Forms.Label();
            URLLabel = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            TorrentFilesList = new CALMENO.ListViewFF();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            columnHeader4 = new System.Windows.Forms.ColumnHeader();
            columnHeader5 = new System.Windows.Forms.ColumnHeader();
            columnHeader7 = new System.Windows.Forms.ColumnHeader();
            tabPage3 = new System.Windows.Forms.TabPage();
            groupBox2 = new System.Windows.Forms.GroupBox();
            PieceXSizeLabel = new System.Windows.Forms.Label();
            InfosLabel = new System.Windows.Forms.Label();
            DateLabel = new System.Windows.Forms.Label();
            SizeLabel = new System.Windows.Forms.Label();
            FolderLabel = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            TorrentsContextMenu.SuspendLayout();
            panel2.SuspendLayout();
            FileContextMenu.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage2.SuspendLayout();
            tabPage3.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            aboutToolStripMenuItem.Text = "About...";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(113, 6);
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                toolStripSeparator10,
                aboutToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "Help";
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            optionsToolStripMenuItem.Text = "Options...";
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(206, 6);
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(232, 6);
            // 
            // exitToolStripMenuItem1
            // 
            exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            exitToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
            exitToolStripMenuItem1.Text = "Exit";
            // 
            // pauseAllToolStripMenuItem
            // 
            pauseAllToolStripMenuItem.Name = "pauseAllToolStripMenuItem";
            pauseAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            pauseAllToolStripMenuItem.Text = "Pause All";
            // 
            // removeCompletedToolStripMenuItem
            // 
            removeCompletedToolStripMenuItem.Name = "removeCompletedToolStripMenuItem";
            removeCompletedToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete;
            removeCompletedToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            removeCompletedToolStripMenuItem.Text = "Remove Completed";
            // 
            // editToolStripMenuItem
            // 
            editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                removeToolStripMenuItem,
                removeCompletedToolStripMenuItem,
                toolStripSeparator6,
                optionsToolStripMenuItem});
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            editToolStripMenuItem.Text = "Edit";
            // 
            // removeToolStripMenuItem
            // 
            removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            removeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            removeToolStripMenuItem.Size = new System.Drawing.Size(235, 22);
            removeToolStripMenuItem.Text = "Remove";
            removeToolStripMenuItem.Click += new System.EventHandler(removeToolStripMenuItem_Click);
            // 
            // startAllToolStripMenuItem
            // 
            startAllToolStripMenuItem.Name = "startAllToolStripMenuItem";
            startAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            startAllToolStripMenuItem.Text = "Start All";
            startAllToolStripMenuItem.Click += new System.EventHandler(startAllToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                startAllToolStripMenuItem,
                pauseAllToolStripMenuItem});
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            exitToolStripMenuItem.Text = "Transfers";
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(206, 6);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            panel1.Controls.Add(DownloadsList);
            panel1.Controls.Add(panel2);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(766, 287);
            panel1.TabIndex = 16;
            // 
            // DownloadsList
            // 
            DownloadsList.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            DownloadsList.AllowColumnReorder = true;
            DownloadsList.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            DownloadsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            DownloadsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                NameColumn,
                SizeColumn,
                ProgressColumn,
                StatusColumn,
                SeedsColumn,
                LeechsColumn,
                DownSpeedColumn,
                UpSpeedColumn,
                RemainingColumn,
                TrackerStatusColumn,
                ETAColumn});
            DownloadsList.ContextMenuStrip = TorrentsContextMenu;
            DownloadsList.Dock = System.Windows.Forms.DockStyle.Bottom;
            DownloadsList.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            DownloadsList.ForeColor = System.Drawing.Color.White;
            DownloadsList.FullRowSelect = true;
            DownloadsList.HideSelection = false;
            DownloadsList.Location = new System.Drawing.Point(0, 38);
            DownloadsList.MultiSelect = false;
            DownloadsList.Name = "DownloadsList";
            DownloadsList.OwnerDraw = true;
            DownloadsList.Size = new System.Drawing.Size(766, 249);
            DownloadsList.TabIndex = 0;
            DownloadsList.UseCompatibleStateImageBehavior = false;
            DownloadsList.View = System.Windows.Forms.View.Details;
            DownloadsList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(ListView_DrawColumnHeader);
            DownloadsList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(ListView_DrawItem);
            DownloadsList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(ListView_DrawSubItem);
            DownloadsList.ItemActivate += new System.EventHandler(DownloadsList_ItemActivate);
            DownloadsList.SelectedIndexChanged += new System.EventHandler(DownloadsList_SelectedIndexChanged);
            DownloadsList.MouseClick += new System.Windows.Forms.MouseEventHandler(DownloadsList_MouseClick);
            // 
            // NameColumn
            // 
            NameColumn.Text = "Name";
            NameColumn.Width = 200;
            // 
            // SizeColumn
            // 
            SizeColumn.Text = "Size";
            // 
            // ProgressColumn
            // 
            ProgressColumn.Text = "Progress";
            ProgressColumn.Width = 85;
            // 
            // StatusColumn
            // 
            StatusColumn.Text = "Status";
            StatusColumn.Width = 100;
            // 
            // SeedsColumn
            // 
            SeedsColumn.Text = "Seeds";
            // 
            // LeechsColumn
            // 
            LeechsColumn.Text = "Leechs";
            // 
            // DownSpeedColumn
            // 
            DownSpeedColumn.Text = "Download Speed";
            DownSpeedColumn.Width = 100;
            // 
            // UpSpeedColumn
            // 
            UpSpeedColumn.Text = "Upload Speed";
            UpSpeedColumn.Width = 100;
            // 
            // RemainingColumn
            // 
            RemainingColumn.DisplayIndex = 9;
            RemainingColumn.Text = "Remaining";
            // 
            // TrackerStatusColumn
            // 
            TrackerStatusColumn.DisplayIndex = 8;
            TrackerStatusColumn.Text = "Tracker Status";
            TrackerStatusColumn.Width = 82;
            // 
            // ETAColumn
            // 
            ETAColumn.Text = "ETA";
            ETAColumn.Width = 31;
            // 
            // TorrentsContextMenu
            // 
            TorrentsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                openToolStripMenuItem1,
                showInExplorerToolStripMenuItem,
                toolStripMenuItem2,
                startToolStripMenuItem,
                stopToolStripMenuItem,
                toolStripMenuItem1,
                removeToolStripMenuItem1});
            TorrentsContextMenu.Name = "TorrentsContextMenu";
            TorrentsContextMenu.Size = new System.Drawing.Size(162, 148);
            TorrentsContextMenu.Opened += new System.EventHandler(TorrentsContextMenu_Opened);
            TorrentsContextMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(TorrentsContextMenu_ItemClicked);
            // 
            // openToolStripMenuItem1
            // 
            openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            openToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            openToolStripMenuItem1.Text = "Open";
            // 
            // showInExplorerToolStripMenuItem
            // 
            showInExplorerToolStripMenuItem.Name = "showInExplorerToolStripMenuItem";
            showInExplorerToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            showInExplorerToolStripMenuItem.Text = "Show In Explorer";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
            // 
            // startToolStripMenuItem
            // 
            startToolStripMenuItem.Name = "startToolStripMenuItem";
            startToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            startToolStripMenuItem.Text = "Start";
            // 
            // stopToolStripMenuItem
            // 
            stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            stopToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            stopToolStripMenuItem.Text = "Stop";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(158, 6);
            // 
            // removeToolStripMenuItem1
            // 
            removeToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                torrentToolStripMenuItem,
                torrentDataToolStripMenuItem});
            removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            removeToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            removeToolStripMenuItem1.Text = "Remove";
            // 
            // torrentToolStripMenuItem
            // 
            torrentToolStripMenuItem.Name = "torrentToolStripMenuItem";
            torrentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            torrentToolStripMenuItem.Text = "Torrent";
            torrentToolStripMenuItem.Click += new System.EventHandler(torrentToolStripMenuItem_Click);
            // 
            // torrentDataToolStripMenuItem
            // 
            torrentDataToolStripMenuItem.Name = "torrentDataToolStripMenuItem";
            torrentDataToolStripMenuItem.ShowShortcutKeys = false;
            torrentDataToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            torrentDataToolStripMenuItem.Text = "Torrent + Data";
            torrentDataToolStripMenuItem.Visible = false;
            torrentDataToolStripMenuItem.Click += new System.EventHandler(torrentDataToolStripMenuItem_Click);
            // 
            // panel2
            // 
            panel2.AutoSize = true;
            panel2.Controls.Add(Start);
            panel2.Controls.Add(StartAll);
            panel2.Controls.Add(Stop);
            panel2.Controls.Add(StopAll);
            panel2.Controls.Add(Remove);
            panel2.Controls.Add(RemoveCompleted);
            panel2.Location = new System.Drawing.Point(173, 2);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(5);
            panel2.Size = new System.Drawing.Size(420, 42);
            panel2.TabIndex = 21;
            // 
            // Start
            // 
            Start.Cursor = System.Windows.Forms.Cursors.Hand;
            Start.Enabled = false;
            Start.ForeColor = System.Drawing.Color.White;
            Start.Image = global::TDPC.Properties.Resources.Play;
            Start.Location = new System.Drawing.Point(8, 5);
            Start.Margin = new System.Windows.Forms.Padding(3, 0, 33, 0);
            Start.Name = "Start";
            Start.Size = new System.Drawing.Size(24, 24);
            Start.TabIndex = 13;
            Start.Tag = "";
            Start.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Start.Click += new System.EventHandler(Start_Click);
            // 
            // StartAll
            // 
            StartAll.Cursor = System.Windows.Forms.Cursors.Hand;
            StartAll.Enabled = false;
            StartAll.ForeColor = System.Drawing.Color.White;
            StartAll.Image = ((System.Drawing.Image)(resources.GetObject("StartAll.Image")));
            StartAll.Location = new System.Drawing.Point(68, 5);
            StartAll.Margin = new System.Windows.Forms.Padding(3, 0, 33, 0);
            StartAll.Name = "StartAll";
            StartAll.Size = new System.Drawing.Size(24, 24);
            StartAll.TabIndex = 19;
            StartAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            StartAll.Click += new System.EventHandler(StartAll_Click);
            // 
            // Stop
            // 
            Stop.Cursor = System.Windows.Forms.Cursors.Hand;
            Stop.Enabled = false;
            Stop.ForeColor = System.Drawing.Color.White;
            Stop.Image = global::TDPC.Properties.Resources.Stop;
            Stop.Location = new System.Drawing.Point(128, 5);
            Stop.Margin = new System.Windows.Forms.Padding(3, 0, 33, 0);
            Stop.Name = "Stop";
            Stop.Size = new System.Drawing.Size(24, 24);
            Stop.TabIndex = 14;
            Stop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Stop.Click += new System.EventHandler(Stop_Click);
            // 
            // StopAll
            // 
            StopAll.Cursor = System.Windows.Forms.Cursors.Hand;
            StopAll.ForeColor = System.Drawing.Color.White;
            StopAll.Image = global::TDPC.Properties.Resources.Stop_All;
            StopAll.Location = new System.Drawing.Point(188, 5);
            StopAll.Margin = new System.Windows.Forms.Padding(3, 0, 33, 0);
            StopAll.Name = "StopAll";
            StopAll.Size = new System.Drawing.Size(24, 24);
            StopAll.TabIndex = 20;
            StopAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            StopAll.Click += new System.EventHandler(StopAll_Click);
            // 
            // Remove
            // 
            Remove.Cursor = System.Windows.Forms.Cursors.Hand;
            Remove.Enabled = false;
            Remove.ForeColor = System.Drawing.Color.White;
            Remove.Image = global::TDPC.Properties.Resources.Remove;
            Remove.Location = new System.Drawing.Point(248, 5);
            Remove.Margin = new System.Windows.Forms.Padding(3, 0, 33, 0);
            Remove.Name = "Remove";
            Remove.Size = new System.Drawing.Size(24, 24);
            Remove.TabIndex = 17;
            Remove.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Remove.Click += new System.EventHandler(Remove_Click);
            // 
            // RemoveCompleted
            // 
            RemoveCompleted.Cursor = System.Windows.Forms.Cursors.Hand;
            RemoveCompleted.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            RemoveCompleted.ForeColor = System.Drawing.Color.White;
            RemoveCompleted.Location = new System.Drawing.Point(308, 5);
            RemoveCompleted.Name = "RemoveCompleted";
            RemoveCompleted.Size = new System.Drawing.Size(104, 25);
            RemoveCompleted.TabIndex = 18;
            RemoveCompleted.Text = "Clear Completed";
            RemoveCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            RemoveCompleted.Click += new System.EventHandler(RemoveCompleted_Click);
            RemoveCompleted.MouseEnter += new System.EventHandler(RemoveCompleted_MouseEnter);
            RemoveCompleted.MouseLeave += new System.EventHandler(RemoveCompleted_MouseLeave);
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                newDownloadToolStripMenuItem1,
                toolStripSeparator8,
                exitToolStripMenuItem,
                toolStripSeparator3,
                exitToolStripMenuItem1});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // newDownloadToolStripMenuItem1
            // 
            newDownloadToolStripMenuItem1.Name = "newDownloadToolStripMenuItem1";
            newDownloadToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N;
            newDownloadToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
            newDownloadToolStripMenuItem1.Text = "Open Torrent File";
            // 
            // toolStart
            // 
            toolStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStart.Image")));
            toolStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStart.Name = "toolStart";
            toolStart.Size = new System.Drawing.Size(23, 21);
            toolStart.Text = "Start";
            // 
            // toolStop1
            // 
            toolStop1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStop1.Image = global::TDPC.Properties.Resources.Stop;
            toolStop1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStop1.Name = "toolStop1";
            toolStop1.Size = new System.Drawing.Size(23, 21);
            toolStop1.Text = "toolStripButton1";
            // 
            // toolPause
            // 
            toolPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolPause.Image = ((System.Drawing.Image)(resources.GetObject("toolPause.Image")));
            toolPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolPause.Name = "toolPause";
            toolPause.Size = new System.Drawing.Size(23, 21);
            toolPause.Text = "Pause";
            // 
            // toolPauseAll
            // 
            toolPauseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolPauseAll.Image = ((System.Drawing.Image)(resources.GetObject("toolPauseAll.Image")));
            toolPauseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolPauseAll.Name = "toolPauseAll";
            toolPauseAll.Size = new System.Drawing.Size(23, 21);
            toolPauseAll.Text = "Pause All";
            // 
            // toolRemove
            // 
            toolRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolRemove.Image = ((System.Drawing.Image)(resources.GetObject("toolRemove.Image")));
            toolRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolRemove.Name = "toolRemove";
            toolRemove.Size = new System.Drawing.Size(23, 21);
            toolRemove.Text = "Remove";
            // 
            // FileContextMenu
            // 
            FileContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                openToolStripMenuItem,
                openDToolStripMenuItem,
                toolStripSeparator5,
                setPriorityToolStripMenuItem});
            FileContextMenu.Name = "FileContextMenu";
            FileContextMenu.Size = new System.Drawing.Size(155, 76);
            FileContextMenu.Opened += new System.EventHandler(FileContextMenu_Opened);
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Enabled = false;
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            openToolStripMenuItem.Text = "Open";
            openToolStripMenuItem.Click += new System.EventHandler(openToolStripMenuItem_Click);
            // 
            // openDToolStripMenuItem
            // 
            openDToolStripMenuItem.Name = "openDToolStripMenuItem";
            openDToolStripMenuItem.ShowShortcutKeys = false;
            openDToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            openDToolStripMenuItem.Text = "Show In Explorer";
            openDToolStripMenuItem.Click += new System.EventHandler(openDToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(151, 6);
            // 
            // setPriorityToolStripMenuItem
            // 
            setPriorityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                highToolStripMenuItem,
                normalToolStripMenuItem,
                lowToolStripMenuItem,
                doNotDownloadToolStripMenuItem});
            setPriorityToolStripMenuItem.Name = "setPriorityToolStripMenuItem";
            setPriorityToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            setPriorityToolStripMenuItem.Text = "Set Priority";
            setPriorityToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(setPriorityToolStripMenuItem_DropDownItemClicked);
            // 
            // highToolStripMenuItem
            // 
            highToolStripMenuItem.Name = "highToolStripMenuItem";
            highToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            highToolStripMenuItem.Text = "High";
            // 
            // normalToolStripMenuItem
            // 
            normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            normalToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            normalToolStripMenuItem.Text = "Normal";
            // 
            // lowToolStripMenuItem
            // 
            lowToolStripMenuItem.Name = "lowToolStripMenuItem";
            lowToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            lowToolStripMenuItem.Text = "Low";
            // 
            // doNotDownloadToolStripMenuItem
            // 
            doNotDownloadToolStripMenuItem.Name = "doNotDownloadToolStripMenuItem";
            doNotDownloadToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            doNotDownloadToolStripMenuItem.Text = "Do not download";
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            tabControl1.Location = new System.Drawing.Point(0, 300);
            tabControl1.myBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(766, 205);
            tabControl1.TabIndex = 15;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            tabPage1.Controls.Add(groupBox1);
            tabPage1.ForeColor = System.Drawing.Color.White;
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(758, 176);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Tracker";
            // 
            // groupBox1
            // 
            groupBox1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            groupBox1.Controls.Add(richTextBox1);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(WarningLabel);
            groupBox1.Controls.Add(StatusLabel);
            groupBox1.Controls.Add(URLLabel);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            groupBox1.ForeColor = System.Drawing.Color.White;
            groupBox1.Location = new System.Drawing.Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(752, 170);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Tracker Info";
            groupBox1.Resize += new System.EventHandler(groupBox1_Resize);
            // 
            // richTextBox1
            // 
            richTextBox1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            richTextBox1.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            richTextBox1.ForeColor = System.Drawing.Color.FromArgb(13, 139, 228);
            richTextBox1.Location = new System.Drawing.Point(68, 100);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.ShortcutsEnabled = false;
            richTextBox1.Size = new System.Drawing.Size(660, 45);
            richTextBox1.TabIndex = 7;
            richTextBox1.Text = "";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label10.Location = new System.Drawing.Point(9, 100);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(53, 13);
            label10.TabIndex = 6;
            label10.Text = "Message:";
            // 
            // WarningLabel
            // 
            WarningLabel.AutoEllipsis = true;
            WarningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            WarningLabel.Location = new System.Drawing.Point(65, 75);
            WarningLabel.Name = "WarningLabel";
            WarningLabel.Size = new System.Drawing.Size(660, 22);
            WarningLabel.TabIndex = 5;
            WarningLabel.Text = "-";
            // 
            // StatusLabel
            // 
            StatusLabel.AutoEllipsis = true;
            StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            StatusLabel.Location = new System.Drawing.Point(65, 50);
            StatusLabel.Name = "StatusLabel";
            StatusLabel.Size = new System.Drawing.Size(660, 22);
            StatusLabel.TabIndex = 4;
            StatusLabel.Text = "-";
            // 
            // URLLabel
            // 
            URLLabel.AutoEllipsis = true;
            URLLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            URLLabel.Location = new System.Drawing.Point(65, 25);
            URLLabel.Name = "URLLabel";
            URLLabel.Size = new System.Drawing.Size(660, 22);
            URLLabel.TabIndex = 3;
            URLLabel.Text = "-";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label3.Location = new System.Drawing.Point(9, 75);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(50, 13);
            label3.TabIndex = 2;
            label3.Text = "Warning:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label2.Location = new System.Drawing.Point(9, 50);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(40, 13);
            label2.TabIndex = 1;
            label2.Text = "Status:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label1.Location = new System.Drawing.Point(9, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(32, 13);
            label1.TabIndex = 0;
            label1.Text = "URL:";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            tabPage2.Controls.Add(TorrentFilesList);
            tabPage2.ForeColor = System.Drawing.Color.White;
            tabPage2.Location = new System.Drawing.Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(192, 71);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Files";
            // 
            // TorrentFilesList
            // 
            TorrentFilesList.AllowColumnReorder = true;
            TorrentFilesList.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            TorrentFilesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TorrentFilesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                columnHeader1,
                columnHeader2,
                columnHeader3,
                columnHeader4,
                columnHeader5,
                columnHeader7});
            TorrentFilesList.ContextMenuStrip = FileContextMenu;
            TorrentFilesList.Dock = System.Windows.Forms.DockStyle.Fill;
            TorrentFilesList.Font = new System.Drawing.Font("Calibri", 11.84F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            TorrentFilesList.ForeColor = System.Drawing.Color.White;
            TorrentFilesList.FullRowSelect = true;
            TorrentFilesList.Location = new System.Drawing.Point(3, 3);
            TorrentFilesList.MultiSelect = false;
            TorrentFilesList.Name = "TorrentFilesList";
            TorrentFilesList.OwnerDraw = true;
            TorrentFilesList.Size = new System.Drawing.Size(186, 65);
            TorrentFilesList.TabIndex = 1;
            TorrentFilesList.UseCompatibleStateImageBehavior = false;
            TorrentFilesList.View = System.Windows.Forms.View.Details;
            TorrentFilesList.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(ListView_DrawColumnHeader);
            TorrentFilesList.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(ListView_DrawItem);
            TorrentFilesList.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(ListView_DrawSubItem);
            TorrentFilesList.ItemActivate += new System.EventHandler(TorrentFilesList_ItemActivate);
            TorrentFilesList.MouseClick += new System.Windows.Forms.MouseEventHandler(TorrentFilesList_MouseClick);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Name";
            columnHeader1.Width = 380;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Size";
            columnHeader2.Width = 89;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "First Piece #";
            columnHeader3.Width = 85;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "# of Pieces";
            columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Percent Completed";
            columnHeader5.Width = 102;
            // 
            // columnHeader7
            // 
            columnHeader7.Text = "Priority";
            columnHeader7.Width = 48;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            tabPage3.Controls.Add(groupBox2);
            tabPage3.ForeColor = System.Drawing.Color.White;
            tabPage3.Location = new System.Drawing.Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Padding = new System.Windows.Forms.Padding(3);
            tabPage3.Size = new System.Drawing.Size(192, 71);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Info";
            // 
            // groupBox2
            // 
            groupBox2.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            groupBox2.Controls.Add(PieceXSizeLabel);
            groupBox2.Controls.Add(InfosLabel);
            groupBox2.Controls.Add(DateLabel);
            groupBox2.Controls.Add(SizeLabel);
            groupBox2.Controls.Add(FolderLabel);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(label9);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(label6);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            groupBox2.ForeColor = System.Drawing.Color.White;
            groupBox2.Location = new System.Drawing.Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(186, 65);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "General Info";
            groupBox2.Resize += new System.EventHandler(groupBox2_Resize);
            // 
            // PieceXSizeLabel
            // 
            PieceXSizeLabel.AutoEllipsis = true;
            PieceXSizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            PieceXSizeLabel.Location = new System.Drawing.Point(81, 125);
            PieceXSizeLabel.Name = "PieceXSizeLabel";
            PieceXSizeLabel.Size = new System.Drawing.Size(660, 22);
            PieceXSizeLabel.TabIndex = 11;
            PieceXSizeLabel.Text = "-";
            // 
            // InfosLabel
            // 
            InfosLabel.AutoEllipsis = true;
            InfosLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            InfosLabel.Location = new System.Drawing.Point(81, 100);
            InfosLabel.Name = "InfosLabel";
            InfosLabel.Size = new System.Drawing.Size(660, 22);
            InfosLabel.TabIndex = 10;
            InfosLabel.Text = "-";
            // 
            // DateLabel
            // 
            DateLabel.AutoEllipsis = true;
            DateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            DateLabel.Location = new System.Drawing.Point(81, 75);
            DateLabel.Name = "DateLabel";
            DateLabel.Size = new System.Drawing.Size(660, 22);
            DateLabel.TabIndex = 6;
            DateLabel.Text = "-";
            // 
            // SizeLabel
            // 
            SizeLabel.AutoEllipsis = true;
            SizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            SizeLabel.Location = new System.Drawing.Point(81, 50);
            SizeLabel.Name = "SizeLabel";
            SizeLabel.Size = new System.Drawing.Size(660, 22);
            SizeLabel.TabIndex = 9;
            SizeLabel.Text = "-";
            // 
            // FolderLabel
            // 
            FolderLabel.AutoEllipsis = true;
            FolderLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            FolderLabel.Location = new System.Drawing.Point(81, 25);
            FolderLabel.Name = "FolderLabel";
            FolderLabel.Size = new System.Drawing.Size(660, 22);
            FolderLabel.TabIndex = 6;
            FolderLabel.Text = "-";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label8.Location = new System.Drawing.Point(9, 125);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(66, 13);
            label8.TabIndex = 7;
            label8.Text = "Piece x size:";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label9.Location = new System.Drawing.Point(9, 100);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(33, 13);
            label9.TabIndex = 6;
            label9.Text = "Infos:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label4.Location = new System.Drawing.Point(9, 75);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(33, 13);
            label4.TabIndex = 5;
            label4.Text = "Date:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label5.Location = new System.Drawing.Point(9, 50);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(30, 13);
            label5.TabIndex = 4;
            label5.Text = "Size:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.56F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            label6.Location = new System.Drawing.Point(9, 25);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(39, 13);
            label6.TabIndex = 3;
            label6.Text = "Folder:";
            // 
            // TorrentDownloaderPageControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            Controls.Add(panel1);
            Controls.Add(tabControl1);
            Name = "TorrentDownloaderPageControl";
            Size = new System.Drawing.Size(766, 505);
            Resize += new System.EventHandler(TorrentDownloader_Resize);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            TorrentsContextMenu.ResumeLayout(false);
            panel2.ResumeLayout(false);
            FileContextMenu.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
        }

        protected override System.Drawing.Point ScrollToControl(Control activeControl)
        {
            // Returning the current position stops the control from scrolling a child into view
            // when it takes focus.
            return AutoScrollPosition;
        }

        /// <summary>
        /// Builds the controls and empty state only. No engine exists until SetMainForm runs, so
        /// the control is not usable for torrents before that call.
        /// </summary>
        public TorrentDownloaderPageControl()
        {
            InitializeComponent();
            torrents = new List<TorrentManager>();
            // The listener is created here because the event handlers attached later lock on it
            // and write to it.
            listener = new Top10Listener(10);

            // The maps start empty. Until LoadXML fills them, StartEngine finds no names and
            // restores nothing.
            torrentNameToPath = new Dictionary<string, string>();
            torrentNameToState = new Dictionary<string, string>();
            torrentNameToFilesPriorities = new Dictionary<string, Dictionary<string, Priority>>();

            AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e)
            {
                // Any unhandled exception ends with shutdown(), which saves state and finally asks
                // the main form to kill the process.
                Console.WriteLine(e);
                shutdown();
            };

            // Thread.GetDomain() returns the same AppDomain as CurrentDomain, so both handlers run
            // for one unhandled exception.
            Thread.GetDomain().UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e)
            {
                Console.WriteLine(e);
                shutdown();
            };

            // There is one sorter per DownloadsList column, in column order, so the count must
            // stay at eleven. Leechs sorts as text because its cell reads like "3 (12)", not as a
            // plain number.
            sortManager = new ListViewSortManager(DownloadsList, new Type[] 
            {
				typeof (ListViewTextSort),
				typeof (ListViewSizeSort),
				typeof (ListViewPercentSort),
                typeof (ListViewTextSort),
				typeof (ListViewInt32Sort),
				typeof (ListViewTextSort),
				typeof (ListViewSizeSort),
                typeof (ListViewSizeSort),
                typeof (ListViewSizeSort),
				typeof (ListViewTextSort),
				typeof (ListViewETASort)
			});
        }

        /// <summary>
        /// The main form must expose a field named "engine" of type PelbeRix.Engine. The order
        /// matters: the saved list is read first, then paths and settings are built, and only then
        /// does StartEngine use all of them.
        /// </summary>
        public void SetMainForm(object mainform)
        {
            // Stored first because LoadXML and the later steps reach the main form through this
            // field.
            mainForm = mainform;

            // This cast sits outside the try below, so a missing or mistyped field reaches the
            // caller instead of the message box.
            tvtEngine = (Engine)ReflectionEdit.GetFieldValue(mainform, "engine");

            // Only SystemException is caught. A step that throws skips the ones after it, so a
            // failure in LoadEngineSettings leaves engine null because StartEngine never runs.
            try
            {
                LoadXML();
                LoadEngineSettings();
                StartEngine();
            }
            catch (SystemException ex)
            {
                // The exception text is shown and SetMainForm returns normally, with whatever
                // state the failed step left.
                TriggerBox.Appear(ex.Message, "System Exception");
            }
        }

        /// <summary>
        /// Builds the folder paths, the resume and node file paths, engine settings and per-torrent
        /// defaults from the settings held by tvtEngine. StartEngine reads all of these.
        /// </summary>
        public void LoadEngineSettings()
        {
            try
            {
                // The configured port is replaced with whatever the helper returns and written
                // back into the settings. If the helper throws, the configured port stays.
                tvtEngine.settings.listenPort = myPorts.GetAvailablePort(tvtEngine.dataPath + "\\tmp.tvt", tvtEngine.settings.listenPort);
            }
            catch (SystemException ex)
            {
                TriggerBox.Appear(ex.Message, "System Exception");
            }

            // Read after the port update above, so the engine endpoint and the DHT listener both
            // use the chosen port.
            port = tvtEngine.settings.listenPort;

            // The folders are copied as they stand. StartEngine may still replace torrentsPath
            // when that folder does not exist.
            torrentsPath = tvtEngine.settings.torrentDirectory;
            downloadsPath = tvtEngine.settings.downloadDirectory;

            try
            {
                // If Path.Combine throws, for example on a null folder, both file paths stay null.
                fastResumeFile = Path.Combine(torrentsPath, "fastresume.data");
                dhtNodeFile = Path.Combine(torrentsPath, "DhtNodes");
            }
            catch
            {
                TriggerBox.Appear("fastResumeFile exception!", "File Exception");
            }

            //preferences
            engineSettings = new EngineSettings(downloadsPath, port);
            // Settings are scaled by 1024. For example, 100 becomes 102,400 bytes per second for
            // the engine, and 0 stays 0.
            engineSettings.GlobalMaxDownloadSpeed = tvtEngine.settings.globalDnSpeed * 1024;
            engineSettings.GlobalMaxUploadSpeed = tvtEngine.settings.globalUpSpeed * 1024;
            // The connection limit is passed through unscaled, unlike the two speeds above.
            engineSettings.GlobalMaxConnections = tvtEngine.settings.globalConnections;
            // Encryption is allowed in every form but not preferred, so plain connections are
            // tried as well.
            engineSettings.PreferEncryption = false;
            engineSettings.AllowedEncryption = EncryptionTypes.All;

            //default settings
            torrentDefaults = new TorrentSettings(4, tvtEngine.settings.connsPerTorrent, 0, 0);
        }

        /// <summary>
        /// Reads the saved download list. Each child of the root must hold Name, Path and State as
        /// children 0 to 2, and TorrentFiles as child 3. All three maps are keyed by torrent name,
        /// so a repeated name keeps the last entry.
        /// </summary>
        public void LoadXML()
        {
            // The saved list lives under dataPath. When it is missing, the maps stay empty and no
            // torrent is restored.
            if (File.Exists(tvtEngine.dataPath + "\\CurrentDownloads.tvt"))
            {
                try
                {
                    string xmlStr;
                    // The file is read back through Encryption.DecryptXML into one XML string.
                    // SaveXML writes it with the matching EncryptXML.
                    xmlStr = Encryption.DecryptXML(tvtEngine.dataPath + "\\CurrentDownloads.tvt");

                    // An empty decrypted result leaves all three maps empty, so StartEngine
                    // restores no torrents.
                    if (xmlStr == "")
                        return;

                    // Reading from a string reader means the XML is parsed from memory, with no
                    // second file access.
                    XmlTextReader reader = new XmlTextReader(new StringReader(xmlStr));
                    // With no resolver, external DTDs and entities named in the document are not
                    // fetched.
                    reader.XmlResolver = null;

                    // The document is fully loaded before the reader is closed, so the loop below
                    // works only on the in-memory tree.
                    XmlDocument doc = new XmlDocument();
                    doc.Load(reader);
                    reader.Close();

                    // Every child of the root is read as a torrent entry, whatever its element
                    // name, because entries are read by position, not by name.
                    for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
                    {
                        // The Name text in child 0 is the key and the Path text in child 1 is the
                        // value. A later entry with the same name overwrites an earlier one.
                        torrentNameToPath[doc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText]
                            = doc.DocumentElement.ChildNodes[i].ChildNodes[1].InnerText;
                        // State is stored as the text SaveXML wrote, such as "Downloading" or
                        // "Stopped", with no conversion to the enum.
                        torrentNameToState[doc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText]
                            = doc.DocumentElement.ChildNodes[i].ChildNodes[2].InnerText;

                        // A Torrent node without a fourth child throws here. It keeps its path and
                        // state but gets no priority map.
                        try
                        {
                            // A new map per entry keeps one torrent's file priorities apart from
                            // another's.
                            Dictionary<string, Priority> filesPriority = new Dictionary<string, Priority>();
                            // Each child of TorrentFiles is one file. Its element name carries the
                            // priority and its text carries the file path.
                            for (int j = 0; j < doc.DocumentElement.ChildNodes[i].ChildNodes[3].ChildNodes.Count; j++)
                            {
                                // Element names are matched exactly. Any other name is skipped and
                                // that file keeps the priority from the torrent itself.
                                switch (doc.DocumentElement.ChildNodes[i].ChildNodes[3].ChildNodes[j].Name)
                                {
                                    case "Immediate":
                                        filesPriority[doc.DocumentElement.ChildNodes[i].ChildNodes[3].ChildNodes[j].InnerText] = Priority.Immediate;
                                        break;
                                    case "Normal":
                                        filesPriority[doc.DocumentElement.ChildNodes[i].ChildNodes[3].ChildNodes[j].InnerText] = Priority.Normal;
                                        break;
                                    case "Low":
                                        filesPriority[doc.DocumentElement.ChildNodes[i].ChildNodes[3].ChildNodes[j].InnerText] = Priority.Low;
                                        break;
                                    case "DoNotDownload":
                                        filesPriority[doc.DocumentElement.ChildNodes[i].ChildNodes[3].ChildNodes[j].InnerText] = Priority.DoNotDownload;
                                        break;
                                }
                            }
                            // The map is stored only after every file is read. A throw inside the
                            // loop leaves this torrent with no map at all.
                            torrentNameToFilesPriorities[doc.DocumentElement.ChildNodes[i].ChildNodes[0].InnerText] = filesPriority;
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                    // Any failure in the outer block deletes the saved list. Entries read before
                    // the failure stay in the maps for this run.
                    TriggerBox.Appear("An exception has occurred that caused the torrents in progress to cancel. The data downloaded is still available though.", "Downloader Exception");
                    // Deleting the list means the next start restores no torrents, although their
                    // .torrent files and data stay on disk.
                    File.Delete(tvtEngine.dataPath + "\\CurrentDownloads.tvt");
                }
            }
        }

        /// <summary>
        /// Writes one Torrent element per manager, in list order, in the layout LoadXML expects. It
        /// runs after every add, remove and completion, and on shutdown.
        /// </summary>
        public void SaveXML()
        {
            // The whole list is rebuilt from torrents on each call rather than edited in place.
            XmlDocument doc = new XmlDocument();

            // The XML declaration comes first, then the single root element.
            XmlNode docNode = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            doc.AppendChild(docNode);

            XmlText text;

            // LoadXML reads the root's children by position and ignores the root name. The element
            // order inside each Torrent is what matters.
            XmlElement mainRoot = doc.CreateElement("", "CurrentDownloads", "");
            doc.AppendChild(mainRoot);

            try
            {
                // Managers are written in list order, which is the order StartEngine then meets
                // them in the maps, not the row order shown.
                for (int i = 0; i < torrents.Count; i++)
                {
                    XmlElement root, rootR;
                    root = doc.CreateElement("", "Torrent", "");

                    // Name must be the first child because LoadXML reads it as child 0 and uses it
                    // as the key.
                    rootR = doc.CreateElement("", "Name", "");
                    text = doc.CreateTextNode(torrents[i].Torrent.Name);
                    rootR.AppendChild(text);
                    root.AppendChild(rootR);

                    rootR = doc.CreateElement("", "Path", "");
                    // SavePath holds the folder plus the torrent name. For example,
                    // "D:\Downloads\Show" with name "Show" is stored as "D:\Downloads". Every
                    // occurrence of "\Show" in the path is removed, not just the last one.
                    text = doc.CreateTextNode(torrents[i].SavePath.Replace("\\" + torrents[i].Torrent.Name, ""));
                    rootR.AppendChild(text);
                    root.AppendChild(rootR);

                    rootR = doc.CreateElement("", "State", "");
                    // The state is stored as the enum member name. StartEngine compares it with
                    // the literal "Stopped".
                    text = doc.CreateTextNode("" + torrents[i].State);
                    rootR.AppendChild(text);
                    root.AppendChild(rootR);

                    // A failure while writing files only shows a message box. The TorrentFiles
                    // element is then not appended, so LoadXML later finds no child 3 and restores
                    // no priorities for this torrent.
                    try
                    {
                        rootR = doc.CreateElement("", "TorrentFiles", "");
                        for (int j = 0; j < torrents[i].Torrent.Files.Length; j++)
                        {
                            XmlElement rootRR;
                            // Each file element is named after its Priority member. LoadXML only
                            // reads back Immediate, Normal, Low and DoNotDownload, so files saved
                            // under any other name get no entry on load.
                            rootRR = doc.CreateElement("", torrents[i].Torrent.Files[j].Priority + "", "");
                            // A null file path is written as empty text so the element still
                            // exists and keeps its position.
                            text = doc.CreateTextNode(torrents[i].Torrent.Files[j].Path == null ? "" : torrents[i].Torrent.Files[j].Path);
                            rootRR.AppendChild(text);
                            rootR.AppendChild(rootRR);
                        }
                        root.AppendChild(rootR);
                    }
                    catch (Exception e1)
                    {
                        MessageBox.Show(e1.Message + ": " + e1.StackTrace);
                    }

                    // The Torrent element is appended even when its files block failed, so the
                    // name, path and state still reach the saved list.
                    mainRoot.AppendChild(root);
                }

                // If encrypting or writing fails, the outer catch drops it and the previous file
                // stays as it was.
                Encryption.EncryptXML(tvtEngine.dataPath + "\\CurrentDownloads.tvt", doc);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Swaps in fixed settings with port 666 and the downloads folder already set. It only
        /// takes effect if it runs before StartEngine, which reads port and engineSettings.
        /// </summary>
        public void LoadDefaults()
        {
            port = 666;
            engineSettings = new EngineSettings(downloadsPath, port);
            // These defaults give four upload slots, 50 connections and 0 for both per-torrent
            // speed values. Paths are left as they are.
            torrentDefaults = new TorrentSettings(4, 50, 0, 0);
        }

        #region Mouse Handling

        /// <summary>
        /// Paints one header cell with a dark gradient, a border and grey text. Both lists use it,
        /// since they share these draw handlers.
        /// </summary>
        private void ListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            Pen linePen = new Pen(Brushes.Gray);
            Rectangle r;
            StringFormat f = new StringFormat();
            // The border pen uses the control's background colour, so the lines read as gaps
            // between header cells.
            Pen p = new Pen(Color.FromArgb(27, 27, 27));
            // The finally block runs even when drawing throws, so the string format is released
            // either way.
            try
            {
                //set the formatting for the header text
                switch (e.Header.TextAlign)
                {
                    // Left alignment has no case and keeps the default near alignment of a new
                    // StringFormat.
                    case HorizontalAlignment.Center:
                        f.Alignment = StringAlignment.Center;
                        break;

                    case HorizontalAlignment.Right:
                        f.Alignment = StringAlignment.Far;
                        break;
                }

                //set some flags for wrapping and trimming
                f.Trimming = StringTrimming.EllipsisCharacter;
                // NoWrap keeps the header on one line, and the ellipsis trimming above shortens
                // text that does not fit.
                f.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                
                //draw the background and the line on top of the header
                using (LinearGradientBrush brhs = new LinearGradientBrush(e.Bounds,
                    Color.Black, Color.FromArgb(40, 40, 40), LinearGradientMode.Vertical))
                {
                    // For the last column, the gradient also fills the empty header strip to the
                    // control's right edge, less 4 px.
                    if (e.ColumnIndex == ((ListView)sender).Columns.Count - 1)
                    {
                        r = new Rectangle(e.Bounds.Right, e.Bounds.Top,
                            this.Bounds.Right - e.Bounds.Right - 4, e.Bounds.Height);
                        e.Graphics.FillRectangle(brhs, r);
                    }
                    // Every cell's own bounds are filled after the optional strip to its right.
                    e.Graphics.FillRectangle(brhs, e.Bounds);
                }

                //get the rectangle for the line at the bottom of the header
                r = e.Bounds;
                // DrawRectangle covers width + 1 pixels, so shrinking by one keeps the outline
                // inside the cell. For example, a 100 px cell gets an outline from x to x + 99.
                r.Width -= 1;
                r.Height -= 1;

                // The outline is drawn in the background colour over the gradient edge.
                e.Graphics.DrawRectangle(p, r);

                // A second shrink moves the four lines below one pixel inward from the outline.
                r.Width -= 1;
                r.Height -= 1;

                //draw a line at the bottom
                e.Graphics.DrawLine(p, r.X, r.Y, r.Right, r.Y);
                // The left and top edges start at the corner, and the bottom and right lines start
                // one pixel in so the corners are not drawn twice.
                e.Graphics.DrawLine(p, r.X, r.Y, r.X, r.Bottom);
                e.Graphics.DrawLine(p, r.X + 1, r.Bottom, r.Right, r.Bottom);
                e.Graphics.DrawLine(p, r.Right, r.Y + 1, r.Right, r.Bottom);
                
                //draw the text over the header
                r = new Rectangle(e.Bounds.X + 3, e.Bounds.Y + 5, e.Bounds.Width, e.Bounds.Height);
                // The text sits 3 px in from the left and 5 px down. The brush is created for each
                // paint.
                e.Graphics.DrawString(
                        e.Header.Text,
                        e.Font,
                        new SolidBrush(Color.FromArgb(160, 160, 160)),
                        r,
                        f);
            }
            finally
            {
                // Only the StringFormat is disposed here. The gradient brush is disposed by its
                // using block.
                f.Dispose();
            }
        }

        private void ListView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Owner drawing is on for the custom headers. Rows and cells use default painting.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Cells take default painting for the same reason rows do.
        /// </summary>
        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        #endregion

        /// <summary>
        /// Restores every torrent that has a .torrent file in torrentsPath and an entry in the
        /// saved list, registers them with the engine, lists them and starts the refresh timer.
        /// </summary>
        public void StartEngine()
        {
            // Create the fast resume datastructure from it's saved location
            try
            {
                // A missing, unreadable or non-dictionary file leaves an empty dictionary, so
                // every torrent then loads without resume data.
                fastResume = (BEncodedDictionary)BEncodedValue.Decode(File.ReadAllBytes(fastResumeFile));
            }
            catch
            {
                // An empty dictionary means ContainsKey finds nothing below, so each manager is
                // built without resume data.
                fastResume = new BEncodedDictionary();
            }

            //Create our torrents
            engine = new ClientEngine(engineSettings);
            // The engine listens on all local addresses at the chosen port.
            engine.ChangeListenEndpoint(new IPEndPoint(IPAddress.Any, port));

            // Engine-level failures are routed to a message box instead of ending the process.
            engine.CriticalException += new EventHandler<CriticalExceptionEventArgs>(Critical_Exception);

            //Check if savepath directory exists if not then create it..
            if (!Directory.Exists(engine.Settings.SavePath))
                Directory.CreateDirectory(engine.Settings.SavePath);

            // Only the torrent folder gets a fallback. The save folder above is created where
            // configured.
            if (!Directory.Exists(torrentsPath))
            {
                // This falls back to a folder under dataPath when the configured torrent folder is
                // missing. fastResumeFile and dhtNodeFile were built from the configured folder in
                // LoadEngineSettings and are not rebuilt here.
                torrentsPath = tvtEngine.dataPath + "/Torrents";

                // The fallback folder is created when missing, so the scan below always has a
                // folder to read.
                if (!Directory.Exists(torrentsPath))
                    Directory.CreateDirectory(torrentsPath);
            }

            // A first run has no node file yet, and DHT then starts with no known nodes. An
            // unreadable file skips DHT setup entirely.
            byte[] nodes = null;
            try
            {
                // A missing node file leaves nodes null, and DHT starts with no known nodes.
                if (File.Exists(dhtNodeFile))
                    nodes = File.ReadAllBytes(dhtNodeFile);
                // The DHT listener takes the same port number as the engine.
                DhtListener listener = new DhtListener(new IPEndPoint(IPAddress.Any, port));
                DhtEngine dht = new DhtEngine(listener);
                // The DHT engine is registered with the client engine before either is started, so
                // engine.DhtEngine refers to it on the next line.
                engine.RegisterDht(dht);
                listener.Start();
                // The saved node bytes, or null, seed the DHT routing table.
                engine.DhtEngine.Start(nodes);
            }
            catch
            {
                Console.WriteLine("No existing dht nodes could be loaded");
            }

            // Only the top level of the folder is scanned, and only names ending in ".torrent" are
            // used. The check is case-sensitive, so ".TORRENT" is skipped.
            foreach (string file in Directory.GetFiles(torrentsPath))
            {
                if (file.EndsWith(".torrent"))
                {
                    try
                    {
                        // Loading fills the shared torrent field that the rest of this iteration
                        // reads.
                        torrent = Torrent.Load(file);
                    }
                    catch (Exception e)
                    {
                        // A file that fails to decode is logged and skipped. The rest of the
                        // folder is still processed.
                        Console.Write("Couldn't decode {0}: ", file);
                        Console.WriteLine(e.Message);
                        continue;
                    }

                    // Only torrents with a saved path in our mappings are restored; without fast resume data
                    // they use the default savepath
                    if (torrentNameToPath != null && torrentNameToPath.ContainsKey(torrent.Name))
                    {
                        // The saved Path has the torrent name stripped (see SaveXML). The engine
                        // is given the parent folder and joins the name itself for multi-file
                        // torrents.
                        TorrentManager manager = new TorrentManager(torrent, torrentNameToPath[torrent.Name], torrentDefaults);
                        // Fast-resume data is keyed by the info hash in hex. Without it the
                        // manager is rebuilt on the saved Path too.
                        if (fastResume.ContainsKey(torrent.InfoHash.ToHex()))
                            manager.LoadFastResume(new FastResume((BEncodedDictionary)fastResume[torrent.InfoHash.ToHex()]));
                        else
                            manager = new TorrentManager(torrent, torrentNameToPath[torrent.Name], torrentDefaults);

                        // The three peer handlers refresh the seeds and leechs cells while the
                        // timer is running.
                        manager.PeersFound += new EventHandler<PeersAddedEventArgs>(manager_PeersFound);
                        manager.PeerConnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerConnected);
                        manager.PeerDisconnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerDisconnected);

                        // Apply the correct file priorities
                        try
                        {
                            // If the saved list lacks this torrent or one of its file paths, the
                            // lookup throws and the catch ends the loop. Files before the missing
                            // one keep the restored priority and later files keep the default.
                            Dictionary<string, Priority> filesPriority = torrentNameToFilesPriorities[torrent.Name];

                            // Priorities are applied by file position, looked up by each file's
                            // path in the restored map.
                            for (int j = 0; j < torrent.Files.Length; j++)
                            {
                                // The priority is set on manager.Torrent, which is the same
                                // Torrent object loaded above.
                                manager.Torrent.Files[j].Priority = filesPriority[torrent.Files[j].Path];
                            }
                        }
                        catch (Exception)
                        {
                        }

                        try
                        {
                            // Register comes before Add, so a manager the engine refuses never
                            // enters torrents.
                            engine.Register(manager);
                            torrents.Add(manager);
                            // A torrent is started unless a fast-resume file exists and its saved
                            // State is exactly "Stopped". A saved "Paused" therefore starts again.
                            // If the saved list has no State for this name, the lookup throws and
                            // the catch leaves the manager registered and listed but not started.
                            if (!File.Exists(fastResumeFile) || torrentNameToState[torrent.Name] != "Stopped")
                                manager.Start();
                        }
                        catch
                        {

                        }
                    }
                }
            }

            // Every time a tracker's status is changed, this is fired
            if (torrents.Count > 0)
            {
                // k follows the position in torrents because AddTorrentToList reads torrents[k].
                // Rows are therefore added in the same order as the managers.
                int k = 0;
                // The logging and tracker handlers are attached only after every manager is in the
                // list, in a second pass.
                foreach (TorrentManager manager in torrents)
                {
                    // Piece hash results go to the log as the piece index followed by "Pass" or
                    // "Fail".
                    manager.PieceHashed += delegate(object o, PieceHashedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine(string.Format("Piece Hashed: {0} - {1}", e.PieceIndex, e.HashPassed ? "Pass" : "Fail"));
                    };
                    // Each state change is logged as the old and new states by name.
                    manager.TorrentStateChanged += delegate(object o, TorrentStateChangedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine("OldState: " + e.OldState.ToString() + " NewState: " + e.NewState.ToString());
                    };
                    // Every tracker in every tier gets its own announce handler.
                    foreach (TrackerTier tier in manager.TrackerManager.TrackerTiers)
                    {
                        foreach (Tracker tracker in tier.GetTrackers())
                        {
                            tracker.AnnounceComplete += delegate(object sender, AnnounceResponseEventArgs args)
                            {
                                // The announce line records whether the announce succeeded and
                                // which tracker it was.
                                listener.WriteLine(string.Format("{0}: {1}", args.Successful, args.Tracker));
                            };
                        }
                    }
                    // Each restored torrent gets its row here, in the same order as torrents.
                    AddTorrentToList(k);
                    k++;
                }
                // The timer only starts here when something was restored. AddTorrentToList also
                // starts it later.
                timer1.Start();
            }

            // With no selection yet, this leaves Start, Stop and Remove disabled and sets StartAll
            // and StopAll from the restored states.
            UpdateButtons();
        }

        /// <summary>
        /// Shows the message of an exception raised inside the engine in a box with OK and Cancel
        /// buttons and no sound.
        /// </summary>
        void Critical_Exception(object sender, CriticalExceptionEventArgs e)
        {
            TriggerBox.Appear(e.Exception.Message, "Critical Exception", TriggerBoxButtons.OKCancel, (SystemSound)null);
        }

        #region Utilities

        /// <summary>
        /// Raised by a manager when a peer disconnects. It rewrites the seeds and leechs cells of
        /// that torrent's row.
        /// </summary>
        private void manager_PeerDisconnected(object sender, PeerConnectionEventArgs e)
        {
            // A stopped timer doubles as a gate. Removal code turns it off, so these handlers skip
            // updates while rows and managers may be out of step.
            if (timer1.Enabled)
            {
                string seeds = "-";
                string ave = "-";
                // The counts are read when the event fires, so the cells show the figures right
                // after the disconnect.
                seeds = e.TorrentManager.Peers.Seeds.ToString();
                // Leechs and available peers share column 5. For example, 3 leechs and 12
                // available give "3 (12)".
                ave = String.Concat(e.TorrentManager.Peers.Leechs.ToString() + " (", e.TorrentManager.Peers.Available, ")");

                // Every row is scanned, so a manager listed at several positions would update each
                // matching row.
                for (int i = 0; i < DownloadsList.Items.Count; i++)
                {
                    // Row i is assumed to show torrents[i], and the loop relies on torrents having
                    // at least as many entries as there are rows.
                    if (torrents[i].Equals(e.TorrentManager))
                    {
                        try
                        {
                            // Cells are written through InvokeResources, and any failure is
                            // ignored so the event returns normally.
                            InvokeResources.SetListViewSubItemText(DownloadsList, i, 4, seeds);
                            InvokeResources.SetListViewSubItemText(DownloadsList, i, 5, ave);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The connect counterpart of manager_PeerDisconnected, with the same gate, counts and
        /// cells.
        /// </summary>
        private void manager_PeerConnected(object sender, PeerConnectionEventArgs e)
        {
            if (timer1.Enabled)
            {
                string seeds = "-";
                string ave = "-";
                seeds = e.TorrentManager.Peers.Seeds.ToString();
                ave = String.Concat(e.TorrentManager.Peers.Leechs.ToString() + " (", e.TorrentManager.Peers.Available, ")");

                for (int i = 0; i < DownloadsList.Items.Count; i++)
                {
                    if (torrents[i].Equals(e.TorrentManager))
                    {
                        try
                        {
                            InvokeResources.SetListViewSubItemText(DownloadsList, i, 4, seeds);
                            InvokeResources.SetListViewSubItemText(DownloadsList, i, 5, ave);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when new peers are found and refreshes the same two cells, so the available count
        /// in brackets rises as peers arrive.
        /// </summary>
        private void manager_PeersFound(object sender, PeersAddedEventArgs e)
        {
            if (timer1.Enabled)
            {
                string seeds = "-";
                string ave = "-";
                seeds = e.TorrentManager.Peers.Seeds.ToString();
                ave = String.Concat(e.TorrentManager.Peers.Leechs.ToString() + " (", e.TorrentManager.Peers.Available, ")");

                for (int i = 0; i < DownloadsList.Items.Count; i++)
                {
                    if (torrents[i].Equals(e.TorrentManager))
                    {
                        try
                        {
                            InvokeResources.SetListViewSubItemText(DownloadsList, i, 4, seeds);
                            InvokeResources.SetListViewSubItemText(DownloadsList, i, 5, ave);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This writes straight to the control, so it must run on the UI thread.
        /// </summary>
        public void SetSubItemText(System.Windows.Forms.ListView listview, int itemIndex, int subitemIndex, string text)
        {
            // Writes one cell directly by row and column index, with no range check.
            listview.Items[itemIndex].SubItems[subitemIndex].Text = text;
        }

        /// <summary>
        /// Loads a .torrent file, optionally lets the user pick a folder and files, refuses a name
        /// already listed, then registers, lists, starts and saves the new torrent and shows a
        /// notification.
        /// </summary>
        public void AddTorrent(string file)
        {
            // Stays empty if loading fails. The duplicate message below is shown only when a name
            // was read.
            string name = "";
            Torrent torrent = null;
            // Starts at the downloads folder. The info dialog can replace it.
            string path = downloadsPath;
            // Filled only when the dialog returns OK. Without the dialog, every file keeps the
            // priority it has in the torrent.
            IDictionary<string, bool> filesSelection = new Dictionary<string, bool>();

            try
            {
                torrent = Torrent.Load(file);
                name = torrent.Name;
            }
            catch (Exception e)
            {
                // The load error is shown through the main form's AddNotifier method, and no
                // torrent is added.
                ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier("Downloader Exception!", e.Message));
                return;
            }

            // The dialog is shown only while this setting is on. Its own checkbox can turn it off
            // for later adds.
            if (tvtEngine.settings.ShowTorrentInfoDialog)
            {
                TorrentInfoForm info = new TorrentInfoForm(torrent, path);
                info.ShowDialog();

                // The folder is read even on cancel, but it is used only when the dialog returns
                // OK.
                path = info.DnPath;

                // Zero selected files counts as a cancel. Each file path must be a key in the
                // selection, or the lookup throws.
                if ((info.Result == DialogResult.OK) && info.filesCount > 0)
                {
                    filesSelection = info.FileSelection;

                    // The "do not show" choice is saved and reloaded at once, so the next add sees
                    // it.
                    tvtEngine.settings.ShowTorrentInfoDialog = !info.DoNotShow;
                    tvtEngine.settings.SaveSettings();
                    tvtEngine.settings.LoadSettings();

                    for (int j = 0; j < torrent.Files.Length; j++)
                    {
                        // Unchecked files get DoNotDownload, and checked files keep their priority
                        // from the torrent.
                        if (!filesSelection[torrent.Files[j].Path])
                        {
                            torrent.Files[j].Priority = Priority.DoNotDownload;
                        }
                    }
                }
                else
                {
                    // On cancel, the .torrent file is deleted so it is not restored from the
                    // torrent folder on the next start. The "do not show" choice is saved either
                    // way.
                    if (File.Exists(file))
                        File.Delete(file);

                    tvtEngine.settings.ShowTorrentInfoDialog = !info.DoNotShow;
                    tvtEngine.settings.SaveSettings();
                    tvtEngine.settings.LoadSettings();

                    return;
                }
            }

            // Names are the identity throughout, since the saved list, the priorities and the row
            // matching are all keyed by name. A second torrent with an existing name is refused
            // here.
            if (torrent != null && !TorrentExists(torrent.Name))
            {
                // The manager saves to path, which is the dialog's folder or the downloads folder.
                TorrentManager manager = new TorrentManager(torrent, path, torrentDefaults);

                // If the fast resume data is present, we need to supply it to TorrentManager so it
                // will correctly start where the torrent was left off.
                if (fastResume != null && fastResume.ContainsKey(torrent.InfoHash.ToHex()))
                    manager.LoadFastResume(new FastResume((BEncodedDictionary)fastResume[torrent.InfoHash.ToHex()]));

                // The peer handlers are attached before the existence check, so they are in place
                // by the time the manager starts.
                manager.PeersFound += new EventHandler<PeersAddedEventArgs>(manager_PeersFound);
                manager.PeerConnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerConnected);
                manager.PeerDisconnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerDisconnected);

                // Equals is used to test against the managers already in the list before
                // registering.
                if (!ManagerExists(manager))
                {
                    // Register before Add, as in StartEngine, so torrents holds only managers the
                    // engine accepted.
                    engine.Register(manager);
                    torrents.Add(manager);

                    // The same logging handlers StartEngine attaches are attached here to the
                    // newest manager.
                    torrents[torrents.Count - 1].PieceHashed += delegate(object o, PieceHashedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine(string.Format("Piece Hashed: {0} - {1}", e.PieceIndex, e.HashPassed ? "Pass" : "Fail"));
                    };
                    torrents[torrents.Count - 1].TorrentStateChanged += delegate(object o, TorrentStateChangedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine("OldState: " + e.OldState.ToString() + " NewState: " + e.NewState.ToString());
                    };

                    // Every time a tracker's status is changed, this is fired
                    {
                        // Every tracker in every tier of the new manager gets an announce logger.
                        foreach (TrackerTier tier in torrents[torrents.Count - 1].TrackerManager.TrackerTiers)
                        {
                            foreach (Tracker tracker in tier.GetTrackers())
                            {
                                tracker.AnnounceComplete += delegate(object sender, AnnounceResponseEventArgs args)
                                {
                                    listener.WriteLine(string.Format("{0}: {1}", args.Successful, args.Tracker));
                                };
                            }
                        }
                    }

                    // The row is added only after the manager is in torrents, because
                    // AddTorrentToList reads torrents at that position.
                    AddTorrentToList(torrents.Count - 1);

                    // Start is called after the row exists, so the first timer tick already finds
                    // this torrent by name.
                    torrents[torrents.Count - 1].Start();

                    // Saving after Start means the list records the new torrent with its running
                    // state.
                    SaveXML();

                    // The success notification carries the torrent's name.
                    ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier(name, TaskbarNotifier.NotificationType.Notification));
                }
            }
            else
            {
                // Failed loads return earlier, so reaching here with a name means the name is
                // already listed.
                if (name != "")
                    ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier("Torrent Already Exists!", name));
            }

            // Refreshes StartAll and StopAll, since a new torrent may change them.
            UpdateButtons();
        }

        /// <summary>
        /// Compares names exactly and case-sensitively, so "Show" and "show" count as different
        /// torrents.
        /// </summary>
        public bool TorrentExists(string name)
        {
            for (int i = 0; i < torrents.Count; i++)
            {
                if (torrents[i].Torrent.Name == name)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Adds without a dialog and without the duplicate-name check used in AddTorrent. On a load
        /// failure it only shows the notifier.
        /// </summary>
        public void AddFavoritesTorrent(string file, FavdShowSettings showSettings)
        {
            Torrent torrent = null;

            try
            {
                torrent = Torrent.Load(file);
            }
            catch (Exception e)
            {
                // There is no return here. torrent stays null and the block below is skipped.
                ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier("Downloader Exception!", e.Message));
            }

            if (torrent != null)
            {
                string path = "";

                // The show's own folder is used only if it exists on disk. Otherwise the downloads
                // folder is used.
                if (Directory.Exists(showSettings.DownDirectory))
                {
                    path = showSettings.DownDirectory;
                }
                else
                {
                    path = downloadsPath;
                }

                // No file selection happens here, so all files keep the priorities stored in the
                // torrent.
                TorrentManager manager = new TorrentManager(torrent, path, torrentDefaults);

                // fastResume is set in StartEngine, so this must not run before the engine has
                // started.
                if (fastResume.ContainsKey(torrent.InfoHash.ToHex()))
                    manager.LoadFastResume(new FastResume((BEncodedDictionary)fastResume[torrent.InfoHash.ToHex()]));

                // Handlers are attached as in AddTorrent, before the existence check.
                manager.PeersFound += new EventHandler<PeersAddedEventArgs>(manager_PeersFound);
                manager.PeerConnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerConnected);
                manager.PeerDisconnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerDisconnected);

                // Only Equals against the current managers is checked, not the name.
                if (!ManagerExists(manager))
                {
                    engine.Register(manager);
                    torrents.Add(manager);

                    torrents[torrents.Count - 1].PieceHashed += delegate(object o, PieceHashedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine(string.Format("Piece Hashed: {0} - {1}", e.PieceIndex, e.HashPassed ? "Pass" : "Fail"));
                    };
                    torrents[torrents.Count - 1].TorrentStateChanged += delegate(object o, TorrentStateChangedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine("OldState: " + e.OldState.ToString() + " NewState: " + e.NewState.ToString());
                    };

                    // Every time a tracker's status is changed, this is fired
                    {
                        foreach (TrackerTier tier in torrents[torrents.Count - 1].TrackerManager.TrackerTiers)
                        {
                            foreach (Tracker tracker in tier.GetTrackers())
                            {
                                tracker.AnnounceComplete += delegate(object sender, AnnounceResponseEventArgs args)
                                {
                                    listener.WriteLine(string.Format("{0}: {1}", args.Successful, args.Tracker));
                                };
                            }
                        }
                    }

                    // The row is added before Start, as in AddTorrent.
                    AddTorrentToList(torrents.Count - 1);

                    torrents[torrents.Count - 1].Start();

                    // The list is saved after Start, but unlike AddTorrent no success notification
                    // is shown.
                    SaveXML();
                }
            }

            UpdateButtons();
        }

        /// <summary>
        /// Like AddTorrent, but the dialog opens on the show's folder when one is set. With the
        /// dialog off, the show's folder is used if it exists.
        /// </summary>
        public void AddFavoritesTorrentFromSearch(string file, FavdShowSettings showSettings)
        {
            // Filled only after a successful load and a confirmed or skipped dialog.
            string name = "";
            Torrent torrent = null;
            // The folder chosen in the info dialog, or "" when the dialog is not shown.
            string path = "";
            // Filled only by the dialog's selection on OK.
            IDictionary<string, bool> filesSelection = new Dictionary<string, bool>();

            try
            {
                torrent = Torrent.Load(file);
            }
            catch (Exception e)
            {
                ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier("Downloader Exception!", e.Message));
                return;
            }

            // The info dialog is shown only while the setting is on, as in AddTorrent.
            if (tvtEngine.settings.ShowTorrentInfoDialog)
            {
                path = downloadsPath;
                // "-" means no folder is set for the show, and the dialog then opens on
                // downloadsPath.
                if (showSettings.DownDirectory != "-")
                {
                    path = showSettings.DownDirectory;
                }

                TorrentInfoForm info = new TorrentInfoForm(torrent, path);
                info.ShowDialog();

                // With the dialog shown, path becomes the dialog's folder and the show-folder
                // fallback below is skipped unless that folder is empty.
                path = info.DnPath;

                // OK with at least one selected file proceeds. Anything else counts as a cancel.
                if ((info.Result == DialogResult.OK) && info.filesCount > 0)
                {
                    filesSelection = info.FileSelection;

                    tvtEngine.settings.ShowTorrentInfoDialog = !info.DoNotShow;
                    tvtEngine.settings.SaveSettings();
                    tvtEngine.settings.LoadSettings();

                    for (int j = 0; j < torrent.Files.Length; j++)
                    {
                        if (!filesSelection[torrent.Files[j].Path])
                        {
                            torrent.Files[j].Priority = Priority.DoNotDownload;
                        }
                    }
                }
                else
                {
                    // On cancel the .torrent file is deleted, so it is not picked up later from
                    // the torrent folder.
                    if (File.Exists(file))
                        File.Delete(file);

                    tvtEngine.settings.ShowTorrentInfoDialog = !info.DoNotShow;
                    tvtEngine.settings.SaveSettings();
                    tvtEngine.settings.LoadSettings();

                    return;
                }
            }

            if (torrent != null)
            {
                // The name is read only here, for the notification after the add.
                name = torrent.Name;

                // Without a folder from the dialog, it comes from the show settings, falling
                // back to downloadsPath when it does not exist.
                if (path == "")
                {
                    // Used only when no folder came from the dialog. The show's folder must exist,
                    // or the downloads folder is used.
                    if (Directory.Exists(showSettings.DownDirectory))
                    {
                        path = showSettings.DownDirectory;
                    }
                    else
                    {
                        path = downloadsPath;
                    }
                }

                // The manager saves to the resolved path.
                TorrentManager manager = new TorrentManager(torrent, path, torrentDefaults);

                // Resume data for this info hash is applied when StartEngine loaded any.
                if (fastResume.ContainsKey(torrent.InfoHash.ToHex()))
                    manager.LoadFastResume(new FastResume((BEncodedDictionary)fastResume[torrent.InfoHash.ToHex()]));

                // Same peer handlers as in the other add paths.
                manager.PeersFound += new EventHandler<PeersAddedEventArgs>(manager_PeersFound);
                manager.PeerConnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerConnected);
                manager.PeerDisconnected += new EventHandler<PeerConnectionEventArgs>(manager_PeerDisconnected);

                // Only an equal manager already in the list blocks the add here.
                if (!ManagerExists(manager))
                {
                    engine.Register(manager);
                    torrents.Add(manager);

                    torrents[torrents.Count - 1].PieceHashed += delegate(object o, PieceHashedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine(string.Format("Piece Hashed: {0} - {1}", e.PieceIndex, e.HashPassed ? "Pass" : "Fail"));
                    };
                    torrents[torrents.Count - 1].TorrentStateChanged += delegate(object o, TorrentStateChangedEventArgs e)
                    {
                        lock (listener)
                            listener.WriteLine("OldState: " + e.OldState.ToString() + " NewState: " + e.NewState.ToString());
                    };

                    // Every time a tracker's status is changed, this is fired
                    {
                        foreach (TrackerTier tier in torrents[torrents.Count - 1].TrackerManager.TrackerTiers)
                        {
                            foreach (Tracker tracker in tier.GetTrackers())
                            {
                                tracker.AnnounceComplete += delegate(object sender, AnnounceResponseEventArgs args)
                                {
                                    listener.WriteLine(string.Format("{0}: {1}", args.Successful, args.Tracker));
                                };
                            }
                        }
                    }

                    // The row goes in before Start, as in the other add paths.
                    AddTorrentToList(torrents.Count - 1);

                    // Starts the torrent at once, with no wait for the user.
                    torrents[torrents.Count - 1].Start();

                    // Saves after Start, so the list records the running state.
                    SaveXML();

                    // Shows the torrent's name as a notification, as AddTorrent does.
                    ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier(name, TaskbarNotifier.NotificationType.Notification));
                }
            }
            else
            {
                if (name != "")
                    ReflectionEdit.LoadMethod(mainForm, "AddNotifier", new TaskbarNotifier("Torrent Already Exists!", name));
            }

            UpdateButtons();
        }

        /// <summary>
        /// Returns true if any listed manager is Equal to the one given. The scan is linear over
        /// torrents.
        /// </summary>
        public bool ManagerExists(TorrentManager manager)
        {
            for (int i = 0; i < torrents.Count; i++)
            {
                if (torrents[i].Equals(manager))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the row for torrents[index]. The subitem order must match the DownloadsList
        /// columns and the sorter list in the constructor.
        /// </summary>
        public void AddTorrentToList(int index)
        {
            // Every cell starts as "-" so an unset value shows a dash.
            string name = "-";
            string size = "-";
            string dn = "-";
            string up = "-";
            string seeds = "-";
            string aves = "-";
            string state = "-";
            string progress = "-";
            string remaining = "-";
            // Tracker status stays "-" here. UpdateList fills it on the next tick.
            string tracker = "-";
            // The ETA stays ∞ for every state other than Seeding and Downloading.
            string eta = infinty;

            name = torrents[index].Torrent.Name;
            size = GetFileSizeAsString(torrents[index].Torrent.Size);
            dn = GetFileSizeAsString(torrents[index].Monitor.DownloadSpeed);
            up = GetFileSizeAsString(torrents[index].Monitor.UploadSpeed);
            // Seeds and leechs show bare counts here. The peer handlers later add the available
            // count to column 5.
            seeds = torrents[index].Peers.Seeds.ToString();
            aves = torrents[index].Peers.Leechs.ToString();
            // The state is turned into its member name text so it can be compared with the strings
            // below.
            state = torrents[index].State + "";
            progress = GetProgressAsString(torrents[index].Progress);
            // Progress is a percentage. For example, a size of 1,000,000 at 25 gives 750,000 bytes
            // left. At 50,000 bytes per second the ETA is 15 s, and at zero speed it shows ∞.
            remaining = GetFileSizeAsString(torrents[index].Torrent.Size - torrents[index].Torrent.Size * torrents[index].Progress / 100);
            // tak is the bytes left and tar the download speed. Their ratio is the ETA in seconds.
            double tak = torrents[index].Torrent.Size - torrents[index].Torrent.Size * torrents[index].Progress / 100;
            double tar = torrents[index].Monitor.DownloadSpeed;

            // Seeding shows "Done" as its ETA. Any state other than Seeding and Downloading keeps
            // ∞.
            if (state == "Seeding")
            {
                eta = "Done";
            }
            else if (state == "Downloading")
            {
                eta = GetETAString(tak / tar);
            }

            // Eleven strings, in the column order the sorters and UpdateList rely on.
            ListViewItem item = new ListViewItem(new[] { name, size, progress, state, seeds, aves, dn, up, remaining, tracker, eta });
            try
            {
                // A failure to add the row is ignored, and the manager stays in torrents without a
                // row.
                InvokeResources.AddListViewItem(DownloadsList, item);
            }
            catch
            {
            }

            // Restarts the refresh timer if UpdateList had stopped it on an empty list.
            if (!timer1.Enabled)
                timer1.Start();
        }

        /// <summary>
        /// Appends one row per file of torrents[index] and does not clear the list first.
        /// UpdateInfo clears it before calling.
        /// </summary>
        public void AddTorrentFiles(int index)
        {
            for (int i = 0; i < torrents[index].Torrent.Files.Length; i++)
            {
                // The file length is shown in the same binary units as torrent sizes.
                string size = GetFileSizeAsString(torrents[index].Torrent.Files[i].Length);
                // Each file's BitField reports how much of that file's pieces are done.
                BitField bitField = torrents[index].Torrent.Files[i].BitField;
                string progress = GetProgressAsString(bitField.PercentComplete);
                // The priority text is the Priority member name, except that Immediate is shown as
                // High below.
                string priority = "" + torrents[index].Torrent.Files[i].Priority;
                // Immediate is shown as "High" to match the "High" item in the priority menu,
                // which sets Immediate.
                if (torrents[index].Torrent.Files[i].Priority == Priority.Immediate)
                    priority = "High";

                // The piece count includes both ends. For example, first piece 10 and last piece
                // 14 give 5.
                ListViewItem item = new ListViewItem(new[] 
                { 
                    torrents[index].Torrent.Files[i].Path, 
                    size, 
                    "" + torrents[index].Torrent.Files[i].StartPieceIndex,
                    "" + (torrents[index].Torrent.Files[i].EndPieceIndex - torrents[index].Torrent.Files[i].StartPieceIndex + 1),
                    progress,
                    priority
                });

                // Rows are added in file order, so a row's index is also its index in
                // Torrent.Files. The priority menu relies on this.
                TorrentFilesList.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns the first manager with this name, or -1 when there is none.
        /// </summary>
        public int GetTorrentIndex(string name)
        {
            // A linear scan in list order, so the first manager with a matching name is returned.
            for (int i = 0; i < torrents.Count; i++)
            {
                if (torrents[i].Torrent.Name == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Matches on the path in the first column and returns -1 when no row has it.
        /// </summary>
        public int GetFileListItemIndex(string name)
        {
            // The text compared is the file path shown in column 0.
            for (int i = 0; i < TorrentFilesList.Items.Count; i++)
            {
                if (TorrentFilesList.Items[i].SubItems[0].Text == name)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Refreshes every row from its manager each tick, counts seeding and downloading rows for
        /// the tray text, and stops the timer when the list is empty.
        /// </summary>
        public void UpdateList()
        {
            // These counters feed the tray text after the loop.
            int s = 0; //seeding
            int d = 0; //downloading
            double downSpeed = 0;
            double uploadSpeed = 0;
            string dn = "-";
            string up = "-";
            string progress = "-";
            string state = "-";
            string remainings = "-";
            string tracker = "-";
            // Starts as ∞ and is replaced per state below.
            string eta = infinty;
            int tIndex = -1;

            // Rows are walked in display order, which after sorting differs from the order of
            // torrents.
            for (int i = 0; i < DownloadsList.Items.Count; i++)
            {
                // The row is read once and then changed in place.
                ListViewItem itemInList = DownloadsList.Items[i];

                // Rows are matched to managers by the name in column 0, not by position, so this
                // keeps working after the user sorts the list.
                tIndex = GetTorrentIndex(itemInList.SubItems[0].Text);

                // A row whose name matches no manager is left as it is.
                if (tIndex != -1)
                {
                    // The state is read once so that the branch chosen and the text shown come
                    // from the same snapshot.
                    TorrentState previousState = torrents[tIndex].State;

                    if (itemInList == null)
                        return;

                    // These values are computed for every state, though each state branch uses
                    // only some of them.
                    progress = GetProgressAsString(torrents[tIndex].Progress);
                    state = torrents[tIndex].State + "";
                    dn = GetFileSizeAsString(torrents[tIndex].Monitor.DownloadSpeed);
                    up = GetFileSizeAsString(torrents[tIndex].Monitor.UploadSpeed);
                    remainings = GetFileSizeAsString(torrents[tIndex].Torrent.Size - torrents[tIndex].Torrent.Size * torrents[tIndex].Progress / 100);

                    // Tracker status text is taken only when a current tracker exists.
                    if (torrents[tIndex].TrackerManager.CurrentTracker != null)
                    {
                        tracker = "" + torrents[tIndex].TrackerManager.CurrentTracker.Status;
                    }

                    // While hashing, only progress and status change. Speed, remaining, tracker
                    // and ETA keep their last values.
                    if (previousState == TorrentState.Hashing)
                    {
                        // Silver text marks a hashing row.
                        itemInList.ForeColor = Color.Silver;
                        itemInList.SubItems[2].Text = progress;
                        itemInList.SubItems[3].Text = "Hashing";
                    }
                    else if (previousState == TorrentState.Downloading)
                    {
                        // White is the normal colour. The error branch below may change it to red
                        // in the same tick.
                        itemInList.ForeColor = Color.White;
                        // The ETA is bytes left over current speed, so a zero speed gives positive
                        // infinity and shows ∞.
                        double tak = torrents[tIndex].Torrent.Size - torrents[tIndex].Torrent.Size * torrents[tIndex].Progress / 100;
                        double tar = torrents[tIndex].Monitor.DownloadSpeed;
                        eta = GetETAString((tak) / (tar));
                        itemInList.SubItems[2].Text = progress;
                        // The red error state needs a tracker failure message and no download
                        // speed at once. The notifier fires only when the status text is not yet
                        // the error text, so it fires once per episode rather than once per tick.
                        if (torrents[tIndex].TrackerManager.CurrentTracker != null && torrents[tIndex].TrackerManager.CurrentTracker.FailureMessage != "" && tar <= 0)
                        {
                            // Dark red marks a row stalled on a tracker failure.
                            itemInList.ForeColor = Color.FromArgb(190, 15, 25);
                            if (itemInList.SubItems[3].Text != "Error: See tracker Message !")
                            {
                                itemInList.SubItems[3].Text = "Error: See tracker Message !";
                                ReflectionEdit.LoadMethod(mainForm, "AddNotifier",
                                    new TaskbarNotifier("Downloader Error!", torrents[tIndex].TrackerManager.CurrentTracker.FailureMessage));
                            }
                        }
                        else
                        {
                            // Without the error case, the status cell shows the plain state name.
                            itemInList.SubItems[3].Text = state;
                        }
                        // All four figures and the ETA are refreshed for a downloading row.
                        itemInList.SubItems[6].Text = dn;
                        itemInList.SubItems[7].Text = up;
                        itemInList.SubItems[8].Text = remainings;
                        itemInList.SubItems[9].Text = tracker;
                        itemInList.SubItems[10].Text = eta;
                    }
                    else if (previousState == TorrentState.Seeding)
                    {
                        // The seeding colour is the same blue as the hover highlight on the clear
                        // button.
                        itemInList.ForeColor = Color.FromArgb(13, 139, 228);
                        eta = "Done";
                        // On first sight of a Seeding torrent, the row still shows the last
                        // progress from downloading, such as "99.87%". The text change marks
                        // completion, so the notifier, the restart and the save happen once. A
                        // torrent that was already seeding when it was listed shows the same text
                        // and raises nothing.
                        if (itemInList.SubItems[2].Text != progress)
                        {
                            ReflectionEdit.LoadMethod(mainForm, "AddNotifier",
                                new TaskbarNotifier(itemInList.SubItems[0].Text,
                                    TaskbarNotifier.NotificationType.Undefined));
                            itemInList.SubItems[2].Text = progress;
                            // The lookup repeats by name because the row position and the position
                            // in torrents can differ after sorting.
                            torrents[GetTorrentIndex(itemInList.SubItems[0].Text)].Stop();
                            // Stop and then Start restarts the completed torrent, which then seeds
                            // from its finished data.
                            torrents[GetTorrentIndex(itemInList.SubItems[0].Text)].Start();
                            // The restart may change what Start and Stop allow, so the buttons are
                            // refreshed.
                            UpdateButtons();
                            // Saving here records the finished torrent in the list at once, rather
                            // than waiting for shutdown.
                            SaveXML();
                        }
                        itemInList.SubItems[3].Text = state;
                        itemInList.SubItems[6].Text = dn;
                        itemInList.SubItems[7].Text = up;
                        itemInList.SubItems[8].Text = remainings;
                        itemInList.SubItems[9].Text = tracker;
                        itemInList.SubItems[10].Text = eta;
                    }
                    else if (previousState == TorrentState.Paused)
                    {
                        // A paused row shows an empty ETA and an empty tracker cell.
                        itemInList.ForeColor = Color.White;
                        eta = "";
                        itemInList.SubItems[2].Text = progress;
                        itemInList.SubItems[3].Text = state;
                        // A paused torrent shows "0 bytes" for both speeds whatever the monitor
                        // still reports.
                        itemInList.SubItems[6].Text = "0 bytes";
                        itemInList.SubItems[7].Text = "0 bytes";
                        itemInList.SubItems[8].Text = remainings;
                        itemInList.SubItems[9].Text = "";
                        itemInList.SubItems[10].Text = eta;
                    }
                    else if (previousState == TorrentState.Stopped)
                    {
                        // A stopped row keeps the monitor's speeds and the tracker status but
                        // shows no ETA.
                        itemInList.ForeColor = Color.White;
                        eta = "";
                        itemInList.SubItems[2].Text = progress;
                        itemInList.SubItems[3].Text = state;
                        itemInList.SubItems[6].Text = dn;
                        itemInList.SubItems[7].Text = up;
                        itemInList.SubItems[8].Text = remainings;
                        itemInList.SubItems[9].Text = tracker;
                        itemInList.SubItems[10].Text = eta;
                    }
                    else
                    {
                        // Any other state gets the same treatment as Stopped.
                        itemInList.ForeColor = Color.White;
                        eta = "";
                        itemInList.SubItems[2].Text = progress;
                        itemInList.SubItems[3].Text = state;
                        itemInList.SubItems[6].Text = dn;
                        itemInList.SubItems[7].Text = up;
                        itemInList.SubItems[8].Text = remainings;
                        itemInList.SubItems[9].Text = tracker;
                        itemInList.SubItems[10].Text = eta;
                    }
                }

                // The counts compare the state text set in this pass, so each Downloading or
                // Seeding row adds one.
                if (state == "Downloading")
                {
                    d++;
                }
                else if (state == "Seeding")
                {
                    s++;
                }
            }
            // Totals come from the engine rather than from summing the rows.
            downSpeed = engine.TotalDownloadSpeed;
            uploadSpeed = engine.TotalUploadSpeed;

            // The tray text falls back to the plain title when nothing is seeding or downloading.
            // Otherwise it reads, for example, "2 seeding, 1 downloading,\nDn: 1.5 KB, Up: 0
            // bytes".
            if (s == 0 && d == 0)
                ((NotifyIcon)ReflectionEdit.GetFieldValue(mainForm, "notifyIcon1")).Text = "TVTrigger";
            else
                ((NotifyIcon)ReflectionEdit.GetFieldValue(mainForm, "notifyIcon1")).Text =
                    s + " seeding, " + d + " downloading," + "\nDn: " + GetFileSizeAsString(downSpeed) + ", Up: " + GetFileSizeAsString(uploadSpeed);

            // The timer stops once the list is empty. AddTorrentToList starts it again.
            if (DownloadsList.Items.Count == 0)
                timer1.Stop();
        }

        /// <summary>
        /// Rewrites only the percent cell of each file row for the selected torrent. The rows
        /// themselves are built by UpdateInfo.
        /// </summary>
        public void UpdateFilesList()
        {
            for (int i = 0; i < TorrentFilesList.Items.Count; i++)
            {
                // This needs a selected torrent. Whenever index goes back to -1, ClearInfo empties
                // this list, so the loop does not run without a selection.
                BitField bitField = torrents[index].Torrent.Files[i].BitField;
                // Progress is formatted by GetProgressAsString, so a finished file reads "100%".
                string progress = GetProgressAsString(bitField.PercentComplete);
                // Progress goes into column 4, the "Percent Completed" column.
                TorrentFilesList.Items[GetFileListItemIndex(torrents[index].Torrent.Files[i].Path)].SubItems[4].Text = progress;
            }
        }

        /// <summary>
        /// Fills the tracker and info tabs for torrents[index] and rebuilds the file rows. It needs
        /// a valid index.
        /// </summary>
        public void UpdateInfo()
        {
            string pieceXsize = "";

            if (torrents[index].TrackerManager.CurrentTracker != null)
            {
                // When the tracker has no Uri, the tracker object's own text is shown.
                if (torrents[index].TrackerManager.CurrentTracker.Uri != null)
                {
                    URLLabel.Text = torrents[index].TrackerManager.CurrentTracker.Uri + "";
                }
                else
                {
                    URLLabel.Text = torrents[index].TrackerManager.CurrentTracker + "";
                }
                // Status, warning and failure texts come from the current tracker. With no current
                // tracker, the labels keep their previous text.
                StatusLabel.Text = torrents[index].TrackerManager.CurrentTracker.Status + "";
                WarningLabel.Text = torrents[index].TrackerManager.CurrentTracker.WarningMessage;
                richTextBox1.Text = torrents[index].TrackerManager.CurrentTracker.FailureMessage;
            }

            // The save folder is shown as the manager holds it.
            FolderLabel.Text = torrents[index].SavePath;
            SizeLabel.Text = GetFileSizeAsString(torrents[index].Torrent.Size);
            // The creation date is shown in the current culture's short date format.
            DateLabel.Text = torrents[index].Torrent.CreationDate.ToShortDateString();
            InfosLabel.Text = torrents[index].Torrent.Comment;
            // Shows piece count times piece size. For example, 1200 pieces of 262,144 bytes read
            // "1200 x 256 KB".
            pieceXsize = GetFileSizeAsString(torrents[index].Torrent.PieceLength);
            PieceXSizeLabel.Text = torrents[index].Torrent.Pieces.Count + " x " + pieceXsize;

            // The file rows are rebuilt on every selection change, so they always belong to
            // torrents[index].
            TorrentFilesList.Items.Clear();

            // The rows are rebuilt for the newly selected torrent.
            AddTorrentFiles(index);
        }

        /// <summary>
        /// Start and Stop follow the selected torrent's state. StartAll and StopAll are enabled if
        /// any torrent can be started or stopped, and Remove only works with a selection.
        /// </summary>
        private void UpdateButtons()
        {
            // Both "all" buttons start disabled and are enabled only if some torrent qualifies.
            InvokeResources.ChangeControlEnabledState(StartAll, false);
            InvokeResources.ChangeControlEnabledState(StopAll, false);
            // Remove is enabled here and turned off again in the no-selection branch.
            InvokeResources.ChangeControlEnabledState(Remove, true);

            // Selected-torrent buttons depend on both a valid index and a selected row.
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                // Hashing, Downloading and Seeding allow Stop only. Stopped and Paused allow Start
                // only.
                if (torrents[index].State == TorrentState.Hashing)
                {
                    InvokeResources.ChangeControlEnabledState(Start, false);
                    InvokeResources.ChangeControlEnabledState(Stop, true);
                }
                else if (torrents[index].State == TorrentState.Downloading)
                {
                    InvokeResources.ChangeControlEnabledState(Start, false);
                    InvokeResources.ChangeControlEnabledState(Stop, true);
                }
                else if (torrents[index].State == TorrentState.Stopped)
                {
                    InvokeResources.ChangeControlEnabledState(Start, true);
                    InvokeResources.ChangeControlEnabledState(Stop, false);
                }
                else if (torrents[index].State == TorrentState.Paused)
                {
                    InvokeResources.ChangeControlEnabledState(Start, true);
                    InvokeResources.ChangeControlEnabledState(Stop, false);
                }
                else if (torrents[index].State == TorrentState.Seeding)
                {
                    InvokeResources.ChangeControlEnabledState(Start, false);
                    InvokeResources.ChangeControlEnabledState(Stop, true);
                }

                // The same scan over all torrents as in the no-selection branch, but with the
                // selected torrent's buttons already set.
                for (int i = 0; i < torrents.Count; i++)
                {
                    if (torrents[i].State == TorrentState.Downloading || 
                        torrents[i].State == TorrentState.Seeding || 
                        torrents[i].State == TorrentState.Hashing)
                    {
                        InvokeResources.ChangeControlEnabledState(StopAll, true);
                    }
                    
                    if (torrents[i].State == TorrentState.Stopped || torrents[i].State == TorrentState.Paused)
                    {
                        InvokeResources.ChangeControlEnabledState(StartAll, true);
                    }

                    // Once both buttons are on, no later torrent can change them.
                    if (StopAll.Enabled && StartAll.Enabled)
                        break;
                }
            }
            else
            {
                // With no selection, only the "all" buttons depend on the states.
                for (int i = 0; i < torrents.Count; i++)
                {
                    if (torrents[i].State == TorrentState.Downloading ||
                        torrents[i].State == TorrentState.Seeding ||
                        torrents[i].State == TorrentState.Hashing)
                    {
                        InvokeResources.ChangeControlEnabledState(StopAll, true);
                    }

                    if (torrents[i].State == TorrentState.Stopped || torrents[i].State == TorrentState.Paused)
                    {
                        InvokeResources.ChangeControlEnabledState(StartAll, true);
                    }

                    if (StopAll.Enabled && StartAll.Enabled)
                        break;
                }

                // With no selection, the single-torrent buttons are all disabled.
                InvokeResources.ChangeControlEnabledState(Start, false);
                InvokeResources.ChangeControlEnabledState(Stop, false);
                InvokeResources.ChangeControlEnabledState(Remove, false);
            }
        }

        /// <summary>
        /// Resets the detail tabs to the "-" text set by the designer and empties the file rows.
        /// </summary>
        public void ClearInfo()
        {
            URLLabel.Text = "-";
            StatusLabel.Text = "-";
            WarningLabel.Text = "-";
            FolderLabel.Text = "-";
            SizeLabel.Text = "-";
            DateLabel.Text = "-";
            InfosLabel.Text = "-";
            PieceXSizeLabel.Text = "-";
            richTextBox1.Text = "";
            TorrentFilesList.Items.Clear();
        }

        /// <summary>
        /// Turns a byte count into binary units with up to two decimals.
        /// </summary>
        public string GetFileSizeAsString(long size)
        {
            double tmp = size;
            // The unit index rises by one for each division by 1024.
            string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB", "{0} ZB", "{0} YB" };
            // Values under 1024 stay in bytes with i at 0. For example, 512 gives "512 bytes".
            int i = 0;
            while (i < sizes.Length - 1 && tmp >= 1024)
            {
                // Multiplying by 100 and then dividing by 100 cancels out, so each step divides by
                // 1024. For example, 1536 gives 1.5 and "1.5 KB", and 5,242,880 gives 5 and "5
                // MB". The loop stops at YB, so larger values stay in YB.
                tmp = tmp * 100 / 1024 / 100;
                i++;
            }
            // The format groups thousands and keeps up to two decimals, so 1023.456 bytes shows as
            // "1,023.46 bytes".
            return string.Format(sizes[i], tmp.ToString("###,###,##0.##"));
        }

        /// <summary>
        /// Turns a number of seconds into a short text with at most two units.
        /// </summary>
        public string GetETAString(double seconds)
        {
            string str = "";
            // The unit starts at seconds and moves up as the value is divided.
            TimeValue co = TimeValue.Seconds;
            // Input is rounded to whole seconds first, so a value under a minute always lands in
            // the whole-number branch. For example, 45.4 gives "45 s".
            seconds = Math.Round(seconds, 0);
            // This matches the text a double gives for positive infinity. That is what remaining
            // bytes divided by a zero speed produces, and it shows as ∞.
            if (seconds.ToString() == "Infinity")
            {
                // The infinite case uses the ∞ field shared with the list cells.
                str = infinty;
            }
            else
            {
                // Units step through 60 s, 60 min, 24 h, 30 days and 12 months. Months are a flat
                // 30 days.
                if (seconds >= 60)
                {
                    // Each nested step divides and moves up one unit only when the value reaches
                    // that unit's limit.
                    seconds = seconds / 60;
                    co = TimeValue.Minutes;
                    if (seconds >= 60)
                    {
                        seconds = seconds / 60;
                        co = TimeValue.Hours;
                        if (seconds >= 24)
                        {
                            seconds = seconds / 24;
                            co = TimeValue.Days;
                            if (seconds >= 30)
                            {
                                seconds = seconds / 30;
                                co = TimeValue.Months;
                                if (seconds >= 12)
                                {
                                    seconds = seconds / 12;
                                    co = TimeValue.Years;
                                }
                            }
                        }
                    }
                }
            }
            // sect holds the fraction of the main unit expressed in the next smaller unit.
            double sect = -1;
            // Worked example: 3725 s is 62.08 min, which is 1.0347 h, so the fraction .0347 × 60
            // gives "1 h 2 m". Likewise 90061 s is 1.0424 d, which shows as "1 d 1 h".
            if ((seconds % 1) != 0)
            {
                // Only a fractional value gives two parts. A whole value drops to the else branch.
                if (co == TimeValue.Minutes)
                {
                    // Seconds are the fraction of a minute times 60, rounded. For example, 2.5 min
                    // gives "2 m 30 s".
                    sect = ((seconds % 1) * 60);
                    str = (seconds - (seconds % 1)) + " m " + Math.Round(sect, 0) + " s";
                }
                else if (co == TimeValue.Hours)
                {
                    sect = ((seconds % 1) * 60);
                    str = (seconds - (seconds % 1)) + " h " + Math.Round(sect, 0) + " m";
                }
                else if (co == TimeValue.Days)
                {
                    // Hours are the fraction of a day times 24.
                    sect = ((seconds % 1) * 24);
                    str = (seconds - (seconds % 1)) + " d " + Math.Round(sect, 0) + " h";
                }
                else if (co == TimeValue.Months)
                {
                    sect = ((seconds % 1) * 30);
                    // Months and minutes both print as "m", so "2 m 5 d" means months and "2 m 5
                    // s" means minutes.
                    str = (seconds - (seconds % 1)) + " m " + Math.Round(sect, 0) + " d";
                }
                else if (co == TimeValue.Years)
                {
                    // Months are the fraction of a year times 12.
                    sect = ((seconds % 1) * 12);
                    str = (seconds - (seconds % 1)) + " y " + Math.Round(sect, 0) + " m";
                }
            }
            else
            {
                // A whole value prints with the lowercase first letter of the unit name. For
                // example, 120 s gives "2 m" and 2 days gives "2 d".
                string name = co.ToString()[0] + "";
                // The unit letter is lowercased, so Hours becomes "h".
                name = name.ToLower();
                str = seconds + " " + name;
            }
            return str;
        }

        /// <summary>
        /// The double version of the byte formatter, used for speeds and remaining bytes. It has
        /// the same units and format as the long version.
        /// </summary>
        public string GetFileSizeAsString(double size)
        {
            double tmp = size;
            string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB", "{0} ZB", "{0} YB" };
            int i = 0;
            while (i < sizes.Length - 1 && tmp >= 1024)
            {
                tmp = tmp * 100 / 1024 / 100;
                i++;
            }
            return string.Format(sizes[i], tmp.ToString("###,###,##0.##"));
        }

        public string GetProgressAsString(double size)
        {
            double tmp = size;
            string[] sizes = { "{0}%" };
            // There is only one format here, so the loop never runs and the value prints as a
            // percentage with up to two decimals. For example, 99.876 gives "99.88%" and 100 gives
            // "100%". The file menu compares against "100%".
            int i = 0;
            while (i < sizes.Length - 1 && tmp >= 1024)
            {
                tmp = tmp * 100 / 1024 / 100;
                i++;
            }
            return string.Format(sizes[i], tmp.ToString("###,###,##0.##"));
        }

        /// <summary>
        /// The long version of the percentage formatter, with the same single format.
        /// </summary>
        public string GetProgressAsString(long size)
        {
            double tmp = size;
            string[] sizes = { "{0}%" };
            int i = 0;
            while (i < sizes.Length - 1 && tmp >= 1024)
            {
                tmp = tmp * 100 / 1024 / 100;
                i++;
            }
            return string.Format(sizes[i], tmp.ToString("###,###,##0.##"));
        }

        /// <summary>
        /// Writes the list, stops and disposes every manager, writes resume data and DHT nodes,
        /// disposes the engine, flushes debug listeners and finally asks the main form to end the
        /// process.
        /// </summary>
        public void shutdown()
        {
            // State must be written before the loop below stops every manager. Once stopped, each
            // State would read "Stopped", and StartEngine would then leave every torrent idle on
            // the next run.
            SaveXML();

            // A fresh dictionary means resume data from torrents that are not listed now is
            // dropped from the file.
            fastResume = new BEncodedDictionary();
            // Each manager has its own try, so one failure does not stop the rest from being
            // stopped.
            for (int i = 0; i < torrents.Count; i++)
            {
                try
                {
                    // Stop and Dispose still run for a hashing torrent. Only its resume data is
                    // left out.
                    if (torrents[i].State == TorrentState.Hashing)  //Don't update the fastresume file for a torrent that is hashing
                    {
                        torrents[i].Stop();
                        torrents[i].Dispose();
                    }
                    else
                    {
                        // Resume data is taken after Stop, so the saved state reflects the stopped
                        // torrent.
                        torrents[i].Stop();
                        torrents[i].Dispose();
                        fastResume.Add(torrents[i].Torrent.InfoHash.ToHex(), torrents[i].SaveFastResume().Encode());
                    }
                }
                catch (Exception e)
                {
                    // The error is only written to the console, and that torrent has no resume
                    // entry.
                    Console.WriteLine(e.Message);
                }
            }

            // DHT nodes and resume data are written before the engine is disposed. The kill
            // request to the main form comes last.
            File.WriteAllBytes(dhtNodeFile, engine.DhtEngine.SaveNodes());
            File.WriteAllBytes(fastResumeFile, fastResume.Encode());
            engine.Dispose();

            // Debug listeners are flushed and closed before the process is ended, so buffered
            // output is written.
            foreach (TraceListener list in Debug.Listeners)
            {
                list.Flush();
                list.Close();
            }

            // The main form's FindAndKillProcess method is called with "TVTrigger" as its
            // argument.
            ReflectionEdit.LoadMethod(mainForm, "FindAndKillProcess", new object[] { "TVTrigger" });
        }

        /// <summary>
        /// Writes resume data for every listed torrent without stopping any of them.
        /// </summary>
        public void SaveFastResume()
        {
            // The dictionary is rebuilt rather than merged, so the file then holds only the
            // current torrents.
            fastResume = new BEncodedDictionary();
            for (int i = 0; i < torrents.Count; i++)
            {
                try
                {
                    // A failure for one torrent is logged and the loop goes on.
                    fastResume.Add(torrents[i].Torrent.InfoHash.ToHex(), torrents[i].SaveFastResume().Encode());
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
            // The file is overwritten with entries for every torrent whose resume data could be
            // taken. Torrents that fail are left out of the file.
            File.WriteAllBytes(fastResumeFile, fastResume.Encode());
        }

        #endregion

        #region Menus

        /// <summary>
        /// engine.StartAll starts the managers registered with the engine, then the buttons are
        /// refreshed.
        /// </summary>
        private void startAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            engine.StartAll();
            UpdateButtons();
        }

        /// <summary>
        /// This pauses rather than stops, so Start All later resumes these torrents.
        /// </summary>
        private void stopAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            engine.PauseAll();
            UpdateButtons();
        }

        /// <summary>
        /// The Delete-key menu item removes only the selected torrent, not its data.
        /// </summary>
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveTorrent();
            UpdateButtons();
        }

        #endregion

        #region Controls

        /// <summary>
        /// Splits the control between the list panel and the tab control. For example, a height of
        /// 505 gives a 295 px panel and a 253 px list.
        /// </summary>
        private void TorrentDownloader_Resize(object sender, EventArgs e)
        {
            // The remaining 210 px go to the tab control below. The list fills the panel under the
            // 42 px button strip.
            panel1.Height = (this.Height - 210);
            
            // Center Buttons
            panel2.Location = new Point(Width / 2 - panel2.Width / 2, panel2.Location.Y);

            // The list fills the panel below the 42 px strip of buttons.
            DownloadsList.Height = (panel1.Height - 42);
        }
        /// <summary>
        /// Starts or resumes the selected torrent. It does nothing without a selection.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                torrents[index].Start();
                UpdateButtons();
            }
        }

        /// <summary>
        /// Any exception from the engine is ignored and the buttons are left as they were.
        /// </summary>
        private void StartAll_Click(object sender, EventArgs e)
        {
            try
            {
                engine.StartAll();
                UpdateButtons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The Stop button pauses the torrent, so Start then resumes it.
        /// </summary>
        private void Stop_Click(object sender, EventArgs e)
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                try
                {
                    torrents[index].Pause();
                    UpdateButtons();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Pauses every torrent, not stops, matching the single Stop button.
        /// </summary>
        private void StopAll_Click(object sender, EventArgs e)
        {
            try
            {
                engine.PauseAll();
                UpdateButtons();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the selected torrent from the list and engine but keeps its data.
        /// </summary>
        private void Remove_Click(object sender, EventArgs e)
        {
            RemoveTorrent();
            UpdateButtons();
        }

        /// <summary>
        /// Removes completed torrents and then refreshes index and the detail tabs.
        /// </summary>
        private void RemoveCompleted_Click(object sender, EventArgs e)
        {
            RemoveCompletedTorrents();
            // The rows left move up, so index follows the selection as a click sets it.
            DownloadsList_SelectedIndexChanged(DownloadsList, e);
        }

        /// <summary>
        /// Hover turns the text blue.
        /// </summary>
        private void RemoveCompleted_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.FromArgb(13, 139, 228);
        }

        /// <summary>
        /// Leaving the label restores the white text.
        /// </summary>
        private void RemoveCompleted_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.White;
        }

        #region TorrentFilesList

        /// <summary>
        /// A right click enables Open only for a finished file and Show In Explorer only when its
        /// folder or file exists, then shows the file menu at the cursor.
        /// </summary>
        private void TorrentFilesList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A new, parentless control is created to anchor the menu, and the cursor's screen
                // position is passed to it.
                Control control = new Control();
                control.CreateControl();
                Point x = Cursor.Position;
                Point positionInPanel = new Point(x.X, Cursor.Position.Y);
                // A right click is expected to have selected a row, so SelectedItems[0] exists.
                int indexInFilesList = GetFileListItemIndex(TorrentFilesList.SelectedItems[0].Text);
                if (indexInFilesList != -1)
                {
                    // The file is read from the selected torrent at that row index.
                    BitField bitField = torrents[index].Torrent.Files[indexInFilesList].BitField;
                    string progress = GetProgressAsString(bitField.PercentComplete);

                    // Open is offered only when the file reads exactly "100%", in the format from
                    // GetProgressAsString.
                    if (progress == "100%")
                    {
                        openToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        openToolStripMenuItem.Enabled = false;
                    }

                    // folder is the multi-file layout under SavePath. folder1 is the file placed
                    // directly in SavePath.
                    string folder = torrents[index].SavePath + "\\" + torrents[index].Torrent.Name;
                    string folder1 = torrents[index].SavePath + "\\" + torrents[index].Torrent.Files[indexInFilesList].Path;
                    // The first path covers a multi-file torrent inside its own folder. The second
                    // covers a file placed directly in SavePath.
                    if (System.IO.Directory.Exists(folder) || System.IO.File.Exists(folder1))
                    {
                        openDToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        openDToolStripMenuItem.Enabled = false;
                    }

                    // The menu opens only when the clicked row was found.
                    FileContextMenu.Show(control, positionInPanel);
                }
            }
        }

        /// <summary>
        /// Sets the clicked priority on the file at the selected row's index and writes the
        /// matching text into its priority cell.
        /// </summary>
        private void setPriorityToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The cases must match the menu item texts set in InitializeComponent.
            switch (e.ClickedItem.Text)
            {
                case "High":
                    // Priority.Immediate is stored, but the cell shows "High", as AddTorrentFiles
                    // does.
                    torrents[index].Torrent.Files[TorrentFilesList.SelectedItems[0].Index].Priority = Priority.Immediate;
                    TorrentFilesList.SelectedItems[0].SubItems[5].Text = Priority.High + "";
                    break;

                case "Normal":
                    // For Normal and Low, the cell shows the Priority member name, as
                    // AddTorrentFiles does.
                    torrents[index].Torrent.Files[TorrentFilesList.SelectedItems[0].Index].Priority = Priority.Normal;
                    TorrentFilesList.SelectedItems[0].SubItems[5].Text = Priority.Normal + "";
                    break;

                case "Low":
                    torrents[index].Torrent.Files[TorrentFilesList.SelectedItems[0].Index].Priority = Priority.Low;
                    TorrentFilesList.SelectedItems[0].SubItems[5].Text = Priority.Low + "";
                    break;

                case "Do not download":
                    // The cell text is the menu's own wording rather than the member name
                    // DoNotDownload.
                    torrents[index].Torrent.Files[TorrentFilesList.SelectedItems[0].Index].Priority = Priority.DoNotDownload;
                    TorrentFilesList.SelectedItems[0].SubItems[5].Text = "Do not download";
                    break;
            }
        }

        /// <summary>
        /// Opening a file row runs the file with its associated program, using the same path rules
        /// as the Open menu item.
        /// </summary>
        private void TorrentFilesList_ItemActivate(object sender, EventArgs e)
        {
            string ofile;
            // The file is found by the path shown in the selected row.
            int indexInFilesList = GetFileListItemIndex(TorrentFilesList.SelectedItems[0].Text);
            if (indexInFilesList != -1)
            {
                // A folder named after the torrent means a multi-file layout. Otherwise the file
                // lies directly in SavePath.
                if (Directory.Exists(torrents[index].SavePath + "\\" + torrents[index].Torrent.Name))
                {
                    ofile = torrents[index].SavePath + "\\" + torrents[index].Torrent.Name + "\\" + torrents[index].Torrent.Files[indexInFilesList].Path;
                }
                else
                {
                    ofile = torrents[index].SavePath + "\\" + torrents[index].Torrent.Files[indexInFilesList].Path;
                }
                try
                {
                    // Process.Start opens the file with its associated program, and any failure is
                    // shown to the user.
                    Process.Start(ofile);
                }
                catch (Exception ea)
                {
                    TriggerBox.Appear(ea.Message + "\n" + ofile, "File Exception");
                }
            }
        }

        #endregion

        #region DownloadsList

        /// <summary>
        /// A right click with a selection sets the context menu items from the folder's existence
        /// and the torrent's state, then shows the menu at the cursor.
        /// </summary>
        private void DownloadsList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Without a selection, no menu is shown from this handler.
                if (index != -1 && DownloadsList.SelectedItems.Count > 0)
                {
                    Control control = new Control();
                    control.CreateControl();
                    Point x = Cursor.Position;
                    Point positionInPanel = new Point(x.X, Cursor.Position.Y);

                    // Show In Explorer needs the save folder to exist.
                    if (Directory.Exists(torrents[index].SavePath))
                    {
                        showInExplorerToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        showInExplorerToolStripMenuItem.Enabled = false;
                    }

                    // For Stopped or any other state, both items keep the enabled state from the
                    // last time the menu opened.
                    if (torrents[index].State == TorrentState.Downloading)
                    {
                        startToolStripMenuItem.Enabled = false;
                        stopToolStripMenuItem.Enabled = true;
                    }
                    else if (torrents[index].State == TorrentState.Paused)
                    {
                        startToolStripMenuItem.Enabled = true;
                        stopToolStripMenuItem.Enabled = false;
                    }
                    else if (torrents[index].State == TorrentState.Seeding)
                    {
                        startToolStripMenuItem.Enabled = false;
                        stopToolStripMenuItem.Enabled = true;
                    }
                    else if (torrents[index].State == TorrentState.Hashing)
                    {
                        startToolStripMenuItem.Enabled = false;
                        stopToolStripMenuItem.Enabled = false;
                    }

                    // Shown at the cursor's screen position, anchored to a new control as in the
                    // file list.
                    TorrentsContextMenu.Show(control, positionInPanel);
                }
            }
        }

        /// <summary>
        /// Opens the torrent's folder, or its single file, through Process.Start. It needs index to
        /// point at a listed torrent.
        /// </summary>
        public void DownloadsList_ItemActivate(object sender, EventArgs e)
        {
            string ofile = torrents[index].SavePath;
            // The name is added only when SavePath does not already contain "\Name", so it is
            // never doubled.
            if (!ofile.Contains("\\" + torrents[index].Torrent.Name))
            {
                ofile = ofile + "\\" + torrents[index].Torrent.Name;
            }

            try
            {
                // Failures are shown with the path that was tried.
                Process.Start(ofile);
            }
            catch (Exception ea)
            {
                TriggerBox.Appear(ea.Message + ": " + ofile, "File Exception");
            }
        }

        #endregion

        #region TorrentsContextMenu (DownloadsList)

        /// <summary>
        /// Handles Open, Show In Explorer, Start and Stop by their text. The Remove item is handled
        /// by its dropdown entries instead.
        /// </summary>
        private void TorrentsContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                // The cases are matched by item text and must stay in step with the designer
                // labels. "Stop" pauses rather than stops.
                switch (e.ClickedItem.Text)
                {
                    case "Open":
                        // Open reuses the activate handler, so it has the same path rules.
                        DownloadsList_ItemActivate(sender, e);
                        break;

                    case "Show In Explorer":
                        if (Directory.Exists(torrents[index].SavePath))
                        {
                            try
                            {
                                // The save folder itself is opened, not the torrent's subfolder.
                                Process.Start(torrents[index].SavePath);
                            }
                            catch (Exception ea)
                            {
                                TriggerBox.Appear(ea.Message + "\n" + torrents[index].SavePath, "File Exception");
                            }
                        }
                        break;

                    case "Start":
                        // Start resumes a paused torrent or starts a stopped one, then refreshes
                        // the buttons.
                        torrents[index].Start();
                        UpdateButtons();
                        break;

                    case "Stop":
                        torrents[index].Pause();
                        UpdateButtons();
                        break;
                }
            }
        }

        /// <summary>
        /// Removes the torrent only. Its data stays on disk.
        /// </summary>
        private void torrentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveTorrent();
            UpdateButtons();
        }

        /// <summary>
        /// Removes the torrent and its data after confirmation.
        /// </summary>
        private void torrentDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveTorrentAndData();
            UpdateButtons();
        }

        #endregion

        #region FileContextMenu (TorrentFilesList)

        /// <summary>
        /// Opens the selected file from the file menu, using the same path rules as activating the
        /// file row.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                string ofile;
                int indexInFilesList = GetFileListItemIndex(TorrentFilesList.SelectedItems[0].Text);
                if (indexInFilesList != -1)
                {
                    if (Directory.Exists(torrents[index].SavePath + "\\" + torrents[index].Torrent.Name))
                    {
                        ofile = torrents[index].SavePath + "\\" + torrents[index].Torrent.Name + "\\" + torrents[index].Torrent.Files[indexInFilesList].Path;
                    }
                    else
                    {
                        ofile = torrents[index].SavePath + "\\" + torrents[index].Torrent.Files[indexInFilesList].Path;
                    }
                    try
                    {
                        Process.Start(ofile);
                    }
                    catch (Exception ea)
                    {
                        TriggerBox.Appear(ea.Message + "\n" + ofile, "File Exception");
                    }
                }
            }
        }

        /// <summary>
        /// Opens the torrent's own folder when it exists, otherwise the save folder.
        /// </summary>
        private void openDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                string ofile;
                if (Directory.Exists(torrents[index].SavePath + "\\" + torrents[index].Torrent.Name + "\\"))
                {
                    ofile = torrents[index].SavePath + "\\" + torrents[index].Torrent.Name + "\\";
                }
                else
                {
                    ofile = torrents[index].SavePath + "\\";
                }

                try
                {
                    Process.Start(ofile);
                }
                catch (Exception ea)
                {
                    TriggerBox.Appear(ea.Message + "\n" + ofile, "File Exception");
                }
            }
        }

        #endregion

        #region SelectedIndexChanged

        /// <summary>
        /// Keeps index in step with the selected row and refreshes the detail tabs and buttons.
        /// </summary>
        private void DownloadsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DownloadsList.SelectedItems.Count > 0)
            {
                // The index comes from the row's name, because the row order can differ from the
                // order of torrents after sorting.
                index = GetTorrentIndex(DownloadsList.Items[DownloadsList.SelectedItems[0].Index].Text);
                // A new selection rebuilds the tracker, info and files tabs.
                UpdateInfo();
            }
            else
            {
                // Without a selection, index is reset and the tabs are cleared, so UpdateFilesList
                // has no rows to walk.
                index = -1;
                ClearInfo();
            }
            // Buttons follow every selection change.
            UpdateButtons();
        }

        #endregion

        #region Opened

        /// <summary>
        /// The whole menu is disabled when no torrent row is selected.
        /// </summary>
        private void TorrentsContextMenu_Opened(object sender, EventArgs e)
        {
            if (DownloadsList.SelectedItems.Count > 0)
            {
                TorrentsContextMenu.Enabled = true;
            }
            else
            {
                TorrentsContextMenu.Enabled = false;
            }
        }

        /// <summary>
        /// The file menu is disabled when no file row is selected.
        /// </summary>
        private void FileContextMenu_Opened(object sender, EventArgs e)
        {
            if (TorrentFilesList.SelectedItems.Count > 0)
            {
                FileContextMenu.Enabled = true;
            }
            else
            {
                FileContextMenu.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Each tick refreshes both lists, or carries out shutdown once it is requested.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shutdown is requested through IsShutdown and carried out here on the timer's UI
            // thread, after the timer stops.
            if (!IsShutdown)
            {
                try
                {
                    // The download rows are refreshed before the file percentages. A
                    // TorrentException from either is ignored, and other exceptions are not caught
                    // here.
                    UpdateList();
                    UpdateFilesList();
                }
                catch (TorrentException)
                {

                }
            }
            else
            {
                // Stopping the timer first keeps another tick from starting a second shutdown.
                timer1.Stop();
                shutdown();
            }
        }

        /// <summary>
        /// Stops, unregisters and unlists the selected torrent, deletes its .torrent file and saves
        /// the list. The data files stay.
        /// </summary>
        public void RemoveTorrent()
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                // Taken before removal, while the manager is still reachable through index.
                string filepath = torrents[index].Torrent.TorrentPath;

                // Only a torrent the engine knows is removed.
                if (engine.Contains(torrents[index]))
                {
                    // A torrent that is hashing is left in place. The save below still runs.
                    if (torrents[index].State != TorrentState.Hashing)
                    {
                        torrents[index].Stop();
                        // The timer is turned off while the lists change so that UpdateList and
                        // the peer handlers skip this window.
                        timer1.Enabled = false;
                        try
                        {
                            // Out of the engine too, so Start All leaves it and it can be added
                            // again.
                            engine.Unregister(torrents[index]);
                            // Removes by list position, which is what index holds.
                            torrents.RemoveAt(index);

                            // The row is removed by its own position, which can differ from index
                            // after sorting.
                            InvokeResources.RemoveListViewItemByIndex(DownloadsList, DownloadsList.SelectedItems[0].Index);
                        }
                        catch
                        {
                        }

                        // The .torrent file is deleted so the torrent is not restored from the
                        // torrent folder, and SaveXML drops it from the saved list.
                        if (File.Exists(filepath))
                            File.Delete(filepath);

                        // The removed torrent's details are cleared and the selection index reset.
                        ClearInfo();
                        index = -1;
                    }
                }

                // The timer is turned back on whether or not anything was removed.
                timer1.Enabled = true;
                // The saved list then drops the removed torrent.
                SaveXML();
            }
        }

        /// <summary>
        /// Like RemoveTorrent but also deletes the downloaded data, after a confirmation and only
        /// for a stopped torrent.
        /// </summary>
        public void RemoveTorrentAndData()
        {
            if (index != -1 && DownloadsList.SelectedItems.Count > 0)
            {
                string filepath = torrents[index].Torrent.TorrentPath;
                // The data path starts as the save folder and gets the torrent name added below.
                string datapath = torrents[index].SavePath;

                // For example, SavePath "D:\Downloads" with name "Show" becomes
                // "D:\Downloads\Show". A path that already contains "\Show" is kept.
                if (!datapath.Contains("\\" + torrents[index].Torrent.Name))
                {
                    datapath = datapath + "\\" + torrents[index].Torrent.Name;
                }

                // The path that will be deleted is shown in the question, and only Yes continues.
                if (TriggerBox.Appear("Torrent data \"" + datapath + "\" will be permanently removed. Are you sure you want to continue?", "Torrent Delete!", TriggerBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Data removal requires the Stopped state. Paused does not count, and the
                    // check comes after the confirmation.
                    if (torrents[index].State != TorrentState.Stopped)
                    {
                        TriggerBox.Appear("Please make sure that the torrent is stopped first before removing.", "Removing Active Torrent Exception");
                        return;
                    }

                    // Only a torrent the engine knows is taken out.
                    if (engine.Contains(torrents[index]))
                    {
                        if (torrents[index].State != TorrentState.Hashing)
                        {
                            torrents[index].Stop();
                            timer1.Enabled = false;
                            try
                            {
                                //Added to engine? Unregister it
                                engine.Unregister(torrents[index]);
                                // Removed by list position, with the row removed by its own
                                // position next.
                                torrents.RemoveAt(index);

                                InvokeResources.RemoveListViewItemByIndex(DownloadsList, DownloadsList.SelectedItems[0].Index);
                            }
                            catch
                            {
                            }

                            if (File.Exists(filepath))
                                File.Delete(filepath);

                            // A single-file torrent is one file. A multi-file torrent is a folder
                            // and is deleted with everything in it.
                            if (File.Exists(datapath))
                                File.Delete(datapath);
                            else if (Directory.Exists(datapath))
                                Directory.Delete(datapath, true);
                        }
                    }

                    // Cleared even if nothing was removed, so the selection is dropped after a
                    // confirmed delete.
                    ClearInfo();
                    index = -1;

                    // The timer is turned back on and the list is saved once the lists are
                    // consistent again.
                    timer1.Enabled = true;
                    SaveXML();
                }
            }
        }

        /// <summary>
        /// Stops every complete torrent, takes it and its row out and deletes its .torrent file.
        /// </summary>
        public void RemoveCompletedTorrents()
        {
            // The timer is off for the whole pass, so neither UpdateList nor the peer handlers run
            // while rows and managers are removed.
            timer1.Enabled = false;

            string filepath = "";
            int tIndex = -1;

            for (int i = 0; i < DownloadsList.Items.Count; i++)
            {
                // Each row is matched to its manager by name, since row order can differ from list
                // order.
                tIndex = GetTorrentIndex(DownloadsList.Items[i].SubItems[0].Text);

                if (tIndex != -1)
                {
                    // Only torrents reporting Complete are removed, whatever their state.
                    if (torrents[tIndex].Complete)
                    {
                        filepath = torrents[tIndex].Torrent.TorrentPath;
                        // Stop comes before Unregister so the manager is idle when it leaves the
                        // engine.
                        torrents[tIndex].Stop();
                        // Out of the engine and the list, as RemoveTorrent takes one out.
                        engine.Unregister(torrents[tIndex]);
                        torrents.RemoveAt(tIndex);

                        try
                        {
                            // The row is removed by its display position i, not by the list
                            // position.
                            InvokeResources.RemoveListViewItemByIndex(DownloadsList, i);
                        }
                        catch
                        {

                        }

                        if (File.Exists(filepath))
                            File.Delete(filepath);
                        // Removing a row shifts the later rows up, so the same position is checked
                        // again.
                        i--;
                    }
                }
            }

            // The timer comes back on once all rows are processed.
            timer1.Enabled = true;

            // One save at the end records every removal.
            SaveXML();
        }
        #endregion

        /// <summary>
        /// Stretches each value label with the group. For example, a width of 752 with a label at x
        /// 81 gives 660 px.
        /// </summary>
        private void groupBox2_Resize(object sender, EventArgs e)
        {
            // Each value label stretches to the group's right edge, less an 11 px margin.
            DateLabel.Width = groupBox2.Width - (DateLabel.Location.X + 11);
            InfosLabel.Width = groupBox2.Width - (InfosLabel.Location.X + 11);
            FolderLabel.Width = groupBox2.Width - (FolderLabel.Location.X + 11);
            SizeLabel.Width = groupBox2.Width - (SizeLabel.Location.X + 11);
            PieceXSizeLabel.Width = groupBox2.Width - (PieceXSizeLabel.Location.X + 11);
        }

        /// <summary>
        /// Keeps the tracker labels and message box to the group's width. For example, 752 with a
        /// label at x 65 gives 660 px.
        /// </summary>
        private void groupBox1_Resize(object sender, EventArgs e)
        {
            // The margin here is 27 px for the labels and 22 px for the message box.
            StatusLabel.Width = groupBox1.Width - (StatusLabel.Location.X + 27);
            WarningLabel.Width = groupBox1.Width - (WarningLabel.Location.X + 27);
            URLLabel.Width = groupBox1.Width - (URLLabel.Location.X + 27);
            richTextBox1.Width = groupBox1.Width - (richTextBox1.Location.X + 22);
        }
    }
}
