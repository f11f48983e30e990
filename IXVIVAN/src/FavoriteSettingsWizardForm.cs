/*
 * Shows a per-show favorites wizard and turns the user's answers into a PelbeRix.FavdShowSettings
 * object that the caller reads after the dialog closes. The constructor builds the controls, keeps
 * the show, and creates ShowSettings from the show's name and ShareTVURL. LoadDefaultShowSettings
 * then picks starting answers based on whether the show's Status marks it as ended. While the
 * dialog is open, the CheckedChanged handlers on radBtnYes and radBtnYesOpenDir enable or disable
 * the dependent questions and clear their paths. Save checks the open-directory path, copies every
 * answer into ShowSettings through UpdateShowSettings, and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALNERO;
using CALMENO;
using System.IO;
namespace IXVIVAN
{
    /// <summary>
    /// This form show a wizard to help for someone to do the favorite settings.
    /// </summary>
    public class FavoriteSettingsWizardForm : DefaultForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label22;
        private CALMENO.TriggerLabel triggerLabel1;
        /// <summary>
        /// Read-only, so the user can only fill it through the Browse button handled by
        /// triggerLabel1_Click.
        /// </summary>
        public System.Windows.Forms.TextBox txtBxDnPath;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblMonitorNo;
        private System.Windows.Forms.Label lblMonitorYes;
        private System.Windows.Forms.RadioButton radBtnYes;
        private System.Windows.Forms.RadioButton radBtnNo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblJustDownload;
        private System.Windows.Forms.Label lblAsk;
        private System.Windows.Forms.RadioButton radBtnAskMe;
        private System.Windows.Forms.RadioButton radBtnDownload;
        private System.Windows.Forms.CheckBox chBxShowDialog;
        private CALMENO.TriggerLabel btnSave;
        private System.Windows.Forms.Label lblDownAndNotify;
        private System.Windows.Forms.RadioButton radBtnDnAndNotify;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblOpenDownloadDir;
        private System.Windows.Forms.RadioButton radBtnOpenDirectory;
        private System.Windows.Forms.Label lblShowInfo;
        private System.Windows.Forms.RadioButton radBtnShowInfo;
        /// <summary>
        /// Read-only like txtBxDnPath; it is filled by triggerLabel2_Click, or by
        /// triggerLabel1_Click when it is still empty.
        /// </summary>
        public System.Windows.Forms.TextBox txtBxOpenDirectoryPath;
        private CALMENO.TriggerLabel triggerLabel2;
        private System.Windows.Forms.Label lblShowName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private CALMENO.MainFormCurvePanel mainFormCurvePanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblOpenDirNo;
        private System.Windows.Forms.Label lblOpenDirYes;
        private System.Windows.Forms.RadioButton radBtnYesOpenDir;
        private System.Windows.Forms.RadioButton radBtnNoOpenDir;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Created in the constructor, but its answer fields are only written when Save succeeds;
        /// after a close without Save the caller sees only what the Browse handlers stored.
        /// </summary>
        public PelbeRix.FavdShowSettings ShowSettings;
        public bool DoNotShowDialog=false;
        private PelbeRix.Engine engine;
        private PelbeRix.Show currentShow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXVIVAN.FavoriteSettingsWizardForm));
            this.btnSave = new CALMENO.TriggerLabel();
            this.chBxShowDialog = new System.Windows.Forms.CheckBox();
            this.lblShowName = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.label6 = new System.Windows.Forms.Label();
            this.mainFormCurvePanel1 = new CALMENO.MainFormCurvePanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOpenDirNo = new System.Windows.Forms.Label();
            this.lblOpenDirYes = new System.Windows.Forms.Label();
            this.radBtnYesOpenDir = new System.Windows.Forms.RadioButton();
            this.radBtnNoOpenDir = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.triggerLabel2 = new CALMENO.TriggerLabel();
            this.txtBxOpenDirectoryPath = new System.Windows.Forms.TextBox();
            this.triggerLabel1 = new CALMENO.TriggerLabel();
            this.txtBxDnPath = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblOpenDownloadDir = new System.Windows.Forms.Label();
            this.radBtnOpenDirectory = new System.Windows.Forms.RadioButton();
            this.lblShowInfo = new System.Windows.Forms.Label();
            this.radBtnShowInfo = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radBtnDownload = new System.Windows.Forms.RadioButton();
            this.lblDownAndNotify = new System.Windows.Forms.Label();
            this.radBtnDnAndNotify = new System.Windows.Forms.RadioButton();
            this.lblJustDownload = new System.Windows.Forms.Label();
            this.lblAsk = new System.Windows.Forms.Label();
            this.radBtnAskMe = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblMonitorNo = new System.Windows.Forms.Label();
            this.lblMonitorYes = new System.Windows.Forms.Label();
            this.radBtnYes = new System.Windows.Forms.RadioButton();
            this.radBtnNo = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.mainFormCurvePanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.BackColor = System.Drawing.Color.Black;
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.CurveDirection = CALMENO.Curve.RighttoLeft;
            this.btnSave.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(438, 472);
            this.btnSave.MaximumSize = new System.Drawing.Size(90, 23);
            this.btnSave.MinimumSize = new System.Drawing.Size(90, 23);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 269;
            this.btnSave.Text = "Save";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // chBxShowDialog
            // 
            this.chBxShowDialog.BackColor = System.Drawing.Color.Black;
            this.chBxShowDialog.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chBxShowDialog.ForeColor = System.Drawing.Color.Silver;
            this.chBxShowDialog.Location = new System.Drawing.Point(30, 477);
            this.chBxShowDialog.Name = "chBxShowDialog";
            this.chBxShowDialog.Size = new System.Drawing.Size(182, 17);
            this.chBxShowDialog.TabIndex = 270;
            this.chBxShowDialog.Text = "Do not show this wizard again";
            this.chBxShowDialog.UseVisualStyleBackColor = false;
            this.chBxShowDialog.CheckedChanged += new System.EventHandler(this.chBxShowDialog_CheckedChanged);
            // 
            // lblShowName
            // 
            this.lblShowName.AutoEllipsis = true;
            this.lblShowName.BackColor = System.Drawing.Color.Black;
            this.lblShowName.Font = new System.Drawing.Font("Calibri", 18.24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblShowName.ForeColor = System.Drawing.Color.Silver;
            this.lblShowName.Location = new System.Drawing.Point(152, 57);
            this.lblShowName.Name = "lblShowName";
            this.lblShowName.Size = new System.Drawing.Size(376, 25);
            this.lblShowName.TabIndex = 271;
            this.lblShowName.Text = "It\'s Always Sunny In Philadelphia";
            this.lblShowName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoEllipsis = true;
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Black;
            this.label18.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.label18.Location = new System.Drawing.Point(153, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(195, 15);
            this.label18.TabIndex = 272;
            this.label18.Text = "Favorite show settings wizard for...";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Silver;
            this.label6.Location = new System.Drawing.Point(30, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(498, 46);
            this.label6.TabIndex = 274;
            this.label6.Text = "Please  answer the following questions to customize the settings for this show. T" +
                "hese settings can be changed anytime from the Settings page under “Favorites” se" +
                "ction.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mainFormCurvePanel1
            // 
            this.mainFormCurvePanel1.Controls.Add(this.panel4);
            this.mainFormCurvePanel1.Controls.Add(this.label13);
            this.mainFormCurvePanel1.Controls.Add(this.triggerLabel2);
            this.mainFormCurvePanel1.Controls.Add(this.txtBxOpenDirectoryPath);
            this.mainFormCurvePanel1.Controls.Add(this.triggerLabel1);
            this.mainFormCurvePanel1.Controls.Add(this.txtBxDnPath);
            this.mainFormCurvePanel1.Controls.Add(this.label7);
            this.mainFormCurvePanel1.Controls.Add(this.panel2);
            this.mainFormCurvePanel1.Controls.Add(this.label22);
            this.mainFormCurvePanel1.Controls.Add(this.panel1);
            this.mainFormCurvePanel1.Controls.Add(this.label5);
            this.mainFormCurvePanel1.Controls.Add(this.panel3);
            this.mainFormCurvePanel1.Controls.Add(this.label9);
            this.mainFormCurvePanel1.Controls.Add(this.label8);
            this.mainFormCurvePanel1.Location = new System.Drawing.Point(28, 134);
            this.mainFormCurvePanel1.Name = "mainFormCurvePanel1";
            this.mainFormCurvePanel1.Size = new System.Drawing.Size(500, 325);
            this.mainFormCurvePanel1.TabIndex = 273;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.lblOpenDirNo);
            this.panel4.Controls.Add(this.lblOpenDirYes);
            this.panel4.Controls.Add(this.radBtnYesOpenDir);
            this.panel4.Controls.Add(this.radBtnNoOpenDir);
            this.panel4.Location = new System.Drawing.Point(14, 193);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(155, 22);
            this.panel4.TabIndex = 273;
            // 
            // lblOpenDirNo
            // 
            this.lblOpenDirNo.AutoSize = true;
            this.lblOpenDirNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenDirNo.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblOpenDirNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblOpenDirNo.Location = new System.Drawing.Point(123, 4);
            this.lblOpenDirNo.Name = "lblOpenDirNo";
            this.lblOpenDirNo.Size = new System.Drawing.Size(21, 14);
            this.lblOpenDirNo.TabIndex = 214;
            this.lblOpenDirNo.Text = "No";
            this.lblOpenDirNo.Click += new System.EventHandler(this.lblOpenDirNo_Click);
            this.lblOpenDirNo.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblOpenDirNo.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblOpenDirYes
            // 
            this.lblOpenDirYes.AutoSize = true;
            this.lblOpenDirYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenDirYes.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblOpenDirYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblOpenDirYes.Location = new System.Drawing.Point(25, 4);
            this.lblOpenDirYes.Name = "lblOpenDirYes";
            this.lblOpenDirYes.Size = new System.Drawing.Size(23, 14);
            this.lblOpenDirYes.TabIndex = 213;
            this.lblOpenDirYes.Text = "Yes";
            this.lblOpenDirYes.Click += new System.EventHandler(this.lblOpenDirYes_Click);
            this.lblOpenDirYes.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblOpenDirYes.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // radBtnYesOpenDir
            // 
            this.radBtnYesOpenDir.AutoSize = true;
            this.radBtnYesOpenDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnYesOpenDir.ForeColor = System.Drawing.Color.White;
            this.radBtnYesOpenDir.Location = new System.Drawing.Point(5, 4);
            this.radBtnYesOpenDir.Name = "radBtnYesOpenDir";
            this.radBtnYesOpenDir.Size = new System.Drawing.Size(14, 13);
            this.radBtnYesOpenDir.TabIndex = 211;
            this.radBtnYesOpenDir.TabStop = true;
            this.radBtnYesOpenDir.UseVisualStyleBackColor = true;
            this.radBtnYesOpenDir.CheckedChanged += new System.EventHandler(this.radBtnYesOpenDir_CheckedChanged);
            // 
            // radBtnNoOpenDir
            // 
            this.radBtnNoOpenDir.AutoSize = true;
            this.radBtnNoOpenDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnNoOpenDir.ForeColor = System.Drawing.Color.White;
            this.radBtnNoOpenDir.Location = new System.Drawing.Point(105, 4);
            this.radBtnNoOpenDir.Name = "radBtnNoOpenDir";
            this.radBtnNoOpenDir.Size = new System.Drawing.Size(14, 13);
            this.radBtnNoOpenDir.TabIndex = 212;
            this.radBtnNoOpenDir.TabStop = true;
            this.radBtnNoOpenDir.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(11, 218);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(453, 28);
            this.label13.TabIndex = 272;
            this.label13.Text = "Please specify the directory that you would like to open from the favorties page:" +
                "";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // triggerLabel2
            // 
            this.triggerLabel2.AutoSize = true;
            this.triggerLabel2.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel2.CurveDirection = CALMENO.Curve.RighttoLeft;
            this.triggerLabel2.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel2.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel2.Image")));
            this.triggerLabel2.Location = new System.Drawing.Point(393, 246);
            this.triggerLabel2.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.triggerLabel2.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel2.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel2.Name = "triggerLabel2";
            this.triggerLabel2.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel2.TabIndex = 264;
            this.triggerLabel2.Text = "Browse";
            this.triggerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel2.Click += new System.EventHandler(this.triggerLabel2_Click);
            // 
            // txtBxOpenDirectoryPath
            // 
            this.txtBxOpenDirectoryPath.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtBxOpenDirectoryPath.ForeColor = System.Drawing.Color.Black;
            this.txtBxOpenDirectoryPath.Location = new System.Drawing.Point(14, 246);
            this.txtBxOpenDirectoryPath.Margin = new System.Windows.Forms.Padding(0);
            this.txtBxOpenDirectoryPath.Name = "txtBxOpenDirectoryPath";
            this.txtBxOpenDirectoryPath.ReadOnly = true;
            this.txtBxOpenDirectoryPath.Size = new System.Drawing.Size(368, 22);
            this.txtBxOpenDirectoryPath.TabIndex = 260;
            // 
            // triggerLabel1
            // 
            this.triggerLabel1.AutoSize = true;
            this.triggerLabel1.BackColor = System.Drawing.Color.Transparent;
            this.triggerLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel1.CurveDirection = CALMENO.Curve.RighttoLeft;
            this.triggerLabel1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.triggerLabel1.Image = ((System.Drawing.Image)(resources.GetObject("triggerLabel1.Image")));
            this.triggerLabel1.Location = new System.Drawing.Point(393, 84);
            this.triggerLabel1.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.triggerLabel1.MaximumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel1.MinimumSize = new System.Drawing.Size(90, 23);
            this.triggerLabel1.Name = "triggerLabel1";
            this.triggerLabel1.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel1.TabIndex = 264;
            this.triggerLabel1.Text = "Browse";
            this.triggerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel1.Click += new System.EventHandler(this.triggerLabel1_Click);
            // 
            // txtBxDnPath
            // 
            this.txtBxDnPath.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.txtBxDnPath.ForeColor = System.Drawing.Color.Black;
            this.txtBxDnPath.Location = new System.Drawing.Point(14, 84);
            this.txtBxDnPath.Margin = new System.Windows.Forms.Padding(0);
            this.txtBxDnPath.Name = "txtBxDnPath";
            this.txtBxDnPath.ReadOnly = true;
            this.txtBxDnPath.Size = new System.Drawing.Size(368, 22);
            this.txtBxDnPath.TabIndex = 260;
            // 
            // label7
            // 
            this.label7.AutoEllipsis = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(11, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(342, 19);
            this.label7.TabIndex = 268;
            this.label7.Text = "Would you like to enable automatic downloads for this show?";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lblOpenDownloadDir);
            this.panel2.Controls.Add(this.radBtnOpenDirectory);
            this.panel2.Controls.Add(this.lblShowInfo);
            this.panel2.Controls.Add(this.radBtnShowInfo);
            this.panel2.Location = new System.Drawing.Point(14, 299);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(271, 22);
            this.panel2.TabIndex = 271;
            // 
            // lblOpenDownloadDir
            // 
            this.lblOpenDownloadDir.AutoSize = true;
            this.lblOpenDownloadDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenDownloadDir.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblOpenDownloadDir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblOpenDownloadDir.Location = new System.Drawing.Point(128, 4);
            this.lblOpenDownloadDir.Name = "lblOpenDownloadDir";
            this.lblOpenDownloadDir.Size = new System.Drawing.Size(112, 14);
            this.lblOpenDownloadDir.TabIndex = 216;
            this.lblOpenDownloadDir.Text = "Open Show Directory";
            this.lblOpenDownloadDir.Click += new System.EventHandler(this.lblOpenDownloadDir_Click);
            this.lblOpenDownloadDir.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblOpenDownloadDir.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // radBtnOpenDirectory
            // 
            this.radBtnOpenDirectory.AutoSize = true;
            this.radBtnOpenDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnOpenDirectory.ForeColor = System.Drawing.Color.White;
            this.radBtnOpenDirectory.Location = new System.Drawing.Point(110, 4);
            this.radBtnOpenDirectory.Name = "radBtnOpenDirectory";
            this.radBtnOpenDirectory.Size = new System.Drawing.Size(14, 13);
            this.radBtnOpenDirectory.TabIndex = 215;
            this.radBtnOpenDirectory.TabStop = true;
            this.radBtnOpenDirectory.UseVisualStyleBackColor = true;
            // 
            // lblShowInfo
            // 
            this.lblShowInfo.AutoSize = true;
            this.lblShowInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowInfo.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblShowInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblShowInfo.Location = new System.Drawing.Point(25, 4);
            this.lblShowInfo.Name = "lblShowInfo";
            this.lblShowInfo.Size = new System.Drawing.Size(56, 14);
            this.lblShowInfo.TabIndex = 213;
            this.lblShowInfo.Text = "Show Info";
            this.lblShowInfo.Click += new System.EventHandler(this.lblShowInfo_Click);
            this.lblShowInfo.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblShowInfo.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // radBtnShowInfo
            // 
            this.radBtnShowInfo.AutoSize = true;
            this.radBtnShowInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnShowInfo.ForeColor = System.Drawing.Color.White;
            this.radBtnShowInfo.Location = new System.Drawing.Point(5, 4);
            this.radBtnShowInfo.Name = "radBtnShowInfo";
            this.radBtnShowInfo.Size = new System.Drawing.Size(14, 13);
            this.radBtnShowInfo.TabIndex = 211;
            this.radBtnShowInfo.TabStop = true;
            this.radBtnShowInfo.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoEllipsis = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(11, 271);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(406, 25);
            this.label22.TabIndex = 230;
            this.label22.Text = "What should happen when you double-click the show in favorites page?";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radBtnDownload);
            this.panel1.Controls.Add(this.lblDownAndNotify);
            this.panel1.Controls.Add(this.radBtnDnAndNotify);
            this.panel1.Controls.Add(this.lblJustDownload);
            this.panel1.Controls.Add(this.lblAsk);
            this.panel1.Controls.Add(this.radBtnAskMe);
            this.panel1.Location = new System.Drawing.Point(14, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(373, 22);
            this.panel1.TabIndex = 270;
            // 
            // radBtnDownload
            // 
            this.radBtnDownload.AutoSize = true;
            this.radBtnDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnDownload.ForeColor = System.Drawing.Color.White;
            this.radBtnDownload.Location = new System.Drawing.Point(270, 4);
            this.radBtnDownload.Name = "radBtnDownload";
            this.radBtnDownload.Size = new System.Drawing.Size(14, 13);
            this.radBtnDownload.TabIndex = 212;
            this.radBtnDownload.TabStop = true;
            this.radBtnDownload.UseVisualStyleBackColor = true;
            // 
            // lblDownAndNotify
            // 
            this.lblDownAndNotify.AutoSize = true;
            this.lblDownAndNotify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownAndNotify.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblDownAndNotify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblDownAndNotify.Location = new System.Drawing.Point(118, 4);
            this.lblDownAndNotify.Name = "lblDownAndNotify";
            this.lblDownAndNotify.Size = new System.Drawing.Size(129, 14);
            this.lblDownAndNotify.TabIndex = 216;
            this.lblDownAndNotify.Text = "Download and notify me";
            this.lblDownAndNotify.Click += new System.EventHandler(this.lblDownAndNotify_Click);
            this.lblDownAndNotify.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblDownAndNotify.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // radBtnDnAndNotify
            // 
            this.radBtnDnAndNotify.AutoSize = true;
            this.radBtnDnAndNotify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnDnAndNotify.ForeColor = System.Drawing.Color.White;
            this.radBtnDnAndNotify.Location = new System.Drawing.Point(100, 4);
            this.radBtnDnAndNotify.Name = "radBtnDnAndNotify";
            this.radBtnDnAndNotify.Size = new System.Drawing.Size(14, 13);
            this.radBtnDnAndNotify.TabIndex = 215;
            this.radBtnDnAndNotify.TabStop = true;
            this.radBtnDnAndNotify.UseVisualStyleBackColor = true;
            // 
            // lblJustDownload
            // 
            this.lblJustDownload.AutoSize = true;
            this.lblJustDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblJustDownload.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblJustDownload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblJustDownload.Location = new System.Drawing.Point(290, 4);
            this.lblJustDownload.Name = "lblJustDownload";
            this.lblJustDownload.Size = new System.Drawing.Size(79, 14);
            this.lblJustDownload.TabIndex = 214;
            this.lblJustDownload.Text = "Just Download";
            this.lblJustDownload.Click += new System.EventHandler(this.lblJustDownload_Click);
            this.lblJustDownload.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblJustDownload.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblAsk
            // 
            this.lblAsk.AutoSize = true;
            this.lblAsk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAsk.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblAsk.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblAsk.Location = new System.Drawing.Point(25, 4);
            this.lblAsk.Name = "lblAsk";
            this.lblAsk.Size = new System.Drawing.Size(44, 14);
            this.lblAsk.TabIndex = 213;
            this.lblAsk.Text = "Ask me";
            this.lblAsk.Click += new System.EventHandler(this.lblAsk_Click);
            this.lblAsk.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblAsk.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // radBtnAskMe
            // 
            this.radBtnAskMe.AutoSize = true;
            this.radBtnAskMe.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnAskMe.ForeColor = System.Drawing.Color.White;
            this.radBtnAskMe.Location = new System.Drawing.Point(5, 5);
            this.radBtnAskMe.Name = "radBtnAskMe";
            this.radBtnAskMe.Size = new System.Drawing.Size(14, 13);
            this.radBtnAskMe.TabIndex = 211;
            this.radBtnAskMe.TabStop = true;
            this.radBtnAskMe.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(11, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(390, 28);
            this.label5.TabIndex = 181;
            this.label5.Text = "Would you like to enable “Open Directory” button in favorites page?";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.lblMonitorNo);
            this.panel3.Controls.Add(this.lblMonitorYes);
            this.panel3.Controls.Add(this.radBtnYes);
            this.panel3.Controls.Add(this.radBtnNo);
            this.panel3.Location = new System.Drawing.Point(14, 31);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(155, 22);
            this.panel3.TabIndex = 267;
            // 
            // lblMonitorNo
            // 
            this.lblMonitorNo.AutoSize = true;
            this.lblMonitorNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMonitorNo.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblMonitorNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblMonitorNo.Location = new System.Drawing.Point(123, 4);
            this.lblMonitorNo.Name = "lblMonitorNo";
            this.lblMonitorNo.Size = new System.Drawing.Size(21, 14);
            this.lblMonitorNo.TabIndex = 214;
            this.lblMonitorNo.Text = "No";
            this.lblMonitorNo.Click += new System.EventHandler(this.lblMonitorNo_Click);
            this.lblMonitorNo.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblMonitorNo.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // lblMonitorYes
            // 
            this.lblMonitorYes.AutoSize = true;
            this.lblMonitorYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMonitorYes.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblMonitorYes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblMonitorYes.Location = new System.Drawing.Point(25, 4);
            this.lblMonitorYes.Name = "lblMonitorYes";
            this.lblMonitorYes.Size = new System.Drawing.Size(23, 14);
            this.lblMonitorYes.TabIndex = 213;
            this.lblMonitorYes.Text = "Yes";
            this.lblMonitorYes.Click += new System.EventHandler(this.lblMonitorYes_Click);
            this.lblMonitorYes.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblMonitorYes.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // radBtnYes
            // 
            this.radBtnYes.AutoSize = true;
            this.radBtnYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnYes.ForeColor = System.Drawing.Color.White;
            this.radBtnYes.Location = new System.Drawing.Point(5, 4);
            this.radBtnYes.Name = "radBtnYes";
            this.radBtnYes.Size = new System.Drawing.Size(14, 13);
            this.radBtnYes.TabIndex = 211;
            this.radBtnYes.TabStop = true;
            this.radBtnYes.UseVisualStyleBackColor = true;
            this.radBtnYes.CheckedChanged += new System.EventHandler(this.radBtnYes_CheckedChanged);
            // 
            // radBtnNo
            // 
            this.radBtnNo.AutoSize = true;
            this.radBtnNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radBtnNo.ForeColor = System.Drawing.Color.White;
            this.radBtnNo.Location = new System.Drawing.Point(105, 4);
            this.radBtnNo.Name = "radBtnNo";
            this.radBtnNo.Size = new System.Drawing.Size(14, 13);
            this.radBtnNo.TabIndex = 212;
            this.radBtnNo.TabStop = true;
            this.radBtnNo.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(11, 106);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(287, 28);
            this.label9.TabIndex = 183;
            this.label9.Text = "What should TVTrigger do when it finds a torrent?";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(11, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(463, 25);
            this.label8.TabIndex = 269;
            this.label8.Text = "Where would you like TVTrigger to automatically download episodes for this show?" +
                "";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FavoriteSettingsWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(189)))));
            this.ClientSize = new System.Drawing.Size(560, 510);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mainFormCurvePanel1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lblShowName);
            this.Controls.Add(this.chBxShowDialog);
            this.Controls.Add(this.btnSave);
            this.IsMainWindow = true;
            this.Name = "FavoriteSettingsWizardForm";
            this.Text = "Favorite Settings Wizard";
            this.TopMost = true;
            this.WithLogo = true;
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.chBxShowDialog, 0);
            this.Controls.SetChildIndex(this.lblShowName, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.mainFormCurvePanel1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.mainFormCurvePanel1.ResumeLayout(false);
            this.mainFormCurvePanel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The show's name and ShareTVURL are used to create ShowSettings; the caller reads
        /// ShowSettings and DoNotShowDialog after the dialog returns.
        /// </summary>
        public FavoriteSettingsWizardForm(PelbeRix.Show show, PelbeRix.Engine e)
        {
            // Must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            // White background for the question area; set here after InitializeComponent so it
            // replaces the designer value.
            mainFormCurvePanel1.defaultColor = Color.White;
            this.engine = e;
            currentShow = show;
            lblShowName.Text = currentShow.Name;
            // Built before LoadDefaultShowSettings runs, so ShowSettings exists even if the user
            // closes the dialog without saving.
            ShowSettings = new PelbeRix.FavdShowSettings(currentShow.Name, currentShow.ShareTVURL);
            // Starts out matching the checkbox, which is unchecked by default, so DoNotShowDialog
            // is false unless the user ticks it.
            DoNotShowDialog = chBxShowDialog.Checked;
            // Runs last because it reads currentShow, and the radio buttons it checks raise
            // CheckedChanged handlers that touch the controls created above.
            LoadDefaultShowSettings();
        }

        /// <summary>
        /// Load the show settings default setting, base on the show's information.
        /// </summary>
        private void LoadDefaultShowSettings()
        {
            Boolean isEnd;
            // Exact, case-sensitive string match, so any other Status value, including null,
            // counts as a show that has not ended.
            if (currentShow.Status != "Canceled/Ended")
            {
                isEnd = false;
            }
            else
            {
                isEnd = true;
            }
            if (!isEnd)
            {
                // radBtnYes starts unchecked, so this raises radBtnYes_CheckedChanged, which
                // enables the download questions.
                radBtnYes.Checked = true;
                txtBxDnPath.Text = "";
                radBtnAskMe.Checked = true;
                radBtnShowInfo.Checked = true;

                // The shortcut starts off, so its path, Browse button and the "Open Show
                // Directory" double-click choice stay disabled until "Yes" is chosen.
                radBtnNoOpenDir.Checked = true;
                // These controls are disabled by hand because radBtnYesOpenDir starts unchecked.
                // Checking radBtnNoOpenDir therefore never changes it, and
                // radBtnYesOpenDir_CheckedChanged does not run.
                label13.Enabled = false;
                txtBxOpenDirectoryPath.Enabled = false;
                triggerLabel2.Enabled = false;
                radBtnOpenDirectory.Enabled = false;
                lblOpenDownloadDir.Enabled = false;
            }
            else
            {
                // radBtnYes is already unchecked, so its handler does not fire here; the lines
                // below disable the download questions directly instead.
                radBtnNo.Checked = true;
                label7.Enabled = false;
                radBtnYes.Enabled = false;
                radBtnNo.Enabled = false;
                lblMonitorYes.Enabled = false;
                lblMonitorNo.Enabled = false;
                label8.Enabled = false;
                txtBxDnPath.Enabled = false;
                triggerLabel1.Enabled = false;
                label9.Enabled = false;
                lblAsk.Enabled = false;
                lblDownAndNotify.Enabled = false;
                lblJustDownload.Enabled = false;
                // Still gives the torrent question an answer so UpdateShowSettings sets
                // torrentFound even for an ended show.
                radBtnAskMe.Checked = true;
                radBtnAskMe.Enabled = false;
                radBtnDnAndNotify.Enabled = false;
                radBtnDownload.Enabled = false;
                label13.Enabled = false;
                txtBxOpenDirectoryPath.Enabled = false;
                triggerLabel2.Enabled = false;
                // Same as the running-show branch: the open-directory questions stay off and
                // double-click shows info.
                radBtnNoOpenDir.Checked = true;
                radBtnShowInfo.Checked = true;
            }
        }

        /// <summary>
        /// Update the show settings from the user's selection settings.
        /// </summary>
        private void UpdateShowSettings()
        {
            // Set only when the open-directory path both is enabled and exists; the double-click
            // choice reads it at the end.
            Boolean hasOpenDir = false;
            //monitored
            if (radBtnYes.Checked)
            {
                ShowSettings.monitored = true;
            }
            else
            {
                ShowSettings.monitored = false;
            }

            //DnDirectory
            if (txtBxDnPath.Text != "" && Directory.Exists(txtBxDnPath.Text))
            {
                ShowSettings.isDefaultDnDirectory = false;
                ShowSettings.DownDirectory = txtBxDnPath.Text;
            }
            else
            {
                ShowSettings.isDefaultDnDirectory = true;
            }
            // torrentFound
            if (radBtnAskMe.Checked)
            {
                ShowSettings.torrentFound = PelbeRix.Notification.Ask;
            }
            else if (radBtnDnAndNotify.Checked)
            {
                ShowSettings.torrentFound = PelbeRix.Notification.NotifyAndDownload;
            }
            else if (radBtnDownload.Checked)
            {
                ShowSettings.torrentFound = PelbeRix.Notification.Download;
            }
            // The folder shortcut is turned on only when its path exists on disk; otherwise
            // enableShowDir is false and hasOpenDir stays false for the double-click choice below.
            if (radBtnYesOpenDir.Checked)
            {
                // When radBtnYesOpenDir is not checked, neither enableShowDir nor showDir is
                // assigned by this method.
                if (txtBxOpenDirectoryPath.Text != "" && Directory.Exists(txtBxOpenDirectoryPath.Text))
                {
                    ShowSettings.enableShowDir = true;
                    ShowSettings.showDir = txtBxOpenDirectoryPath.Text;
                    hasOpenDir = true;
                }
                else
                {
                    ShowSettings.enableShowDir = false;
                    hasOpenDir = false;
                }
            }
            if (radBtnShowInfo.Checked)
            {
                ShowSettings.doubleClick = PelbeRix.FavdDoubleClick.Info;
            }
            else if (radBtnOpenDirectory.Checked)
            {
                // Example: Yes is chosen with a path that no longer exists. Save lets a non-empty
                // path through, hasOpenDir stays false, and doubleClick is not assigned.
                if (hasOpenDir)
                {
                    ShowSettings.doubleClick = PelbeRix.FavdDoubleClick.Directory;
                }
                
            }
        }

        /// <summary>
        /// Download path browser button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void triggerLabel1_Click(object sender, EventArgs e)
        {

            // folderBrowserDialog1 is shared with triggerLabel2_Click, so it opens at whichever
            // folder was chosen last.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtBxDnPath.Text = folderBrowserDialog1.SelectedPath;
                // Stored at once, but UpdateShowSettings still decides whether this path is used,
                // through isDefaultDnDirectory.
                ShowSettings.DownDirectory = txtBxDnPath.Text;
                // Copies the download folder into the open-directory path only when that path is
                // empty, even while its controls are disabled. Turning the open-directory question
                // off clears it again.
                if (txtBxOpenDirectoryPath.Text == "")
                {
                    txtBxOpenDirectoryPath.Text = folderBrowserDialog1.SelectedPath;
                }
            }
            
        }

        /// <summary>
        /// Open Directory folder browser button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void triggerLabel2_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtBxOpenDirectoryPath.Text = folderBrowserDialog1.SelectedPath;
                // Writes picPath, not showDir. showDir is only assigned from the text box inside
                // UpdateShowSettings.
                ShowSettings.picPath = txtBxOpenDirectoryPath.Text;
            }
        }

        /// <summary>
        /// Hide this window check box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chBxShowDialog_CheckedChanged(object sender, EventArgs e)
        {
            // Kept in sync on every change, so the caller sees the last checkbox state even if
            // Save is never pressed.
            DoNotShowDialog = chBxShowDialog.Checked;
        }

        /// <summary>
        /// Save button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Rejects only an empty path; a non-empty path that does not exist passes here and is
            // handled by UpdateShowSettings.
            if (radBtnYesOpenDir.Checked && txtBxOpenDirectoryPath.Text == "")
            {
                TriggerBox.Appear("The directory for \"Open Directory\" button cannot be empty!", "Invalid Directory Exception", TriggerBoxButtons.OK);
                return;
            }
            // ShowSettings is filled before the form closes, so it is complete by the time the
            // caller regains control.
            this.UpdateShowSettings();
            this.Close();
            // The DialogResult tells the caller that Save was pressed, not some other close.
            this.DialogResult = DialogResult.OK;
            
        }

        /// <summary>
        /// The font color of label change when mouse enter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseEnter(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.FromArgb(13, 139, 228);
        }

        /// <summary>
        /// The font color of the label change when mouse leave.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_MouseLeave(object sender, EventArgs e)
        {
            ((Label)sender).ForeColor = Color.FromArgb(60, 60, 60);
        }

        /// <summary>
        /// Clicking the text label next to a radio button selects that button; the same applies to
        /// each label handler below.
        /// </summary>
        private void lblMonitorYes_Click(object sender, EventArgs e)
        {
            // Raises radBtnYes_CheckedChanged when radBtnYes was not already checked.
            radBtnYes.Checked = true;
        }

        private void lblMonitorNo_Click(object sender, EventArgs e)
        {
            // radBtnYes and radBtnNo share panel3, so checking No unchecks Yes and runs
            // radBtnYes_CheckedChanged with Checked false.
            radBtnNo.Checked = true;
        }

        private void lblAsk_Click(object sender, EventArgs e)
        {
            radBtnAskMe.Checked = true;
        }

        private void lblDownAndNotify_Click(object sender, EventArgs e)
        {
            radBtnDnAndNotify.Checked = true;
        }

        private void lblJustDownload_Click(object sender, EventArgs e)
        {
            radBtnDownload.Checked = true;
        }

        private void lblOpenDirYes_Click(object sender, EventArgs e)
        {
            // Raises radBtnYesOpenDir_CheckedChanged, which enables the path box, its Browse
            // button and the "Open Show Directory" choice.
            radBtnYesOpenDir.Checked = true;
        }

        private void lblOpenDirNo_Click(object sender, EventArgs e)
        {
            // Unchecks radBtnYesOpenDir, since both buttons share panel4, and that handler then
            // clears the open-directory path.
            radBtnNoOpenDir.Checked = true;
        }

        private void lblShowInfo_Click(object sender, EventArgs e)
        {
            radBtnShowInfo.Checked = true;
        }

        private void lblOpenDownloadDir_Click(object sender, EventArgs e)
        {
            // Has no effect while the label and button are disabled, because disabled controls do
            // not raise Click.
            radBtnOpenDirectory.Checked = true;
        }

        /// <summary>
        /// Turning the shortcut off clears its path and falls back to "Show Info", because opening
        /// the folder on double-click needs a folder.
        /// </summary>
        private void radBtnYesOpenDir_CheckedChanged(object sender, EventArgs e)
        {
            // Only radBtnYesOpenDir is wired to this handler. Because panel4 groups the two
            // buttons, choosing No still raises it with Checked false.
            if (radBtnYesOpenDir.Checked)
            {
                label13.Enabled = true;
                txtBxOpenDirectoryPath.Enabled = true;
                triggerLabel2.Enabled = true;
                radBtnOpenDirectory.Enabled = true;
                lblOpenDownloadDir.Enabled = true;
            }
            else
            {
                label13.Enabled = false;
                // Clearing the path also undoes any copy triggerLabel1_Click placed here.
                txtBxOpenDirectoryPath.Text = "";
                txtBxOpenDirectoryPath.Enabled = false;
                triggerLabel2.Enabled = false;
                radBtnOpenDirectory.Enabled = false;
                lblOpenDownloadDir.Enabled = false;
                // Moves double-click off the choice that was just disabled, so the user cannot be
                // left with a selection they can no longer change.
                radBtnShowInfo.Checked = true;
            }
        }

        /// <summary>
        /// Turning downloads off clears the download path, so UpdateShowSettings falls back to the
        /// default directory.
        /// </summary>
        private void radBtnYes_CheckedChanged(object sender, EventArgs e)
        {
            // Like the open-directory handler, this is wired only to radBtnYes and also runs when
            // radBtnNo takes the selection in panel3.
            if (radBtnYes.Checked)
            {
                label8.Enabled = true;
                txtBxDnPath.Enabled = true;
                triggerLabel1.Enabled = true;
                label9.Enabled = true;
                radBtnAskMe.Enabled = true;
                radBtnDnAndNotify.Enabled = true;
                radBtnDownload.Enabled = true;
                lblAsk.Enabled = true;
                lblDownAndNotify.Enabled = true;
                lblJustDownload.Enabled = true;
            }
            else
            {
                label8.Enabled = false;
                txtBxDnPath.Text = "";
                txtBxDnPath.Enabled = false;
                triggerLabel1.Enabled = false;
                label9.Enabled = false;
                // The selected torrent answer stays checked while disabled, so UpdateShowSettings
                // still writes torrentFound when downloads are off.
                radBtnAskMe.Enabled = false;
                radBtnDnAndNotify.Enabled = false;
                radBtnDownload.Enabled = false;
                lblAsk.Enabled = false;
                lblDownAndNotify.Enabled = false;
                lblJustDownload.Enabled = false;
            }
        }
        
    }
}
