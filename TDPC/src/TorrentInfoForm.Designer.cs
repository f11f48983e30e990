using System.ComponentModel;
using System.Windows.Forms;
using CALMENO;

namespace TDPC
{
    public partial class TorrentInfoForm
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private System.Windows.Forms.Label captionLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private TextBox PathTextBox;
        private CheckedListBox FilesListBox;
        private CheckBox DoNotShowCheckBox;
        private TriggerLabel triggerLabel1;
        private TriggerLabel triggerLabel2;
        private TriggerLabel triggerLabel3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.captionLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PathTextBox = new System.Windows.Forms.TextBox();
            this.FilesListBox = new System.Windows.Forms.CheckedListBox();
            this.DoNotShowCheckBox = new System.Windows.Forms.CheckBox();
            this.triggerLabel1 = new CALMENO.TriggerLabel();
            this.triggerLabel2 = new CALMENO.TriggerLabel();
            this.triggerLabel3 = new CALMENO.TriggerLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = global::CALMENO.Properties.Resources.tv_15x18;
            this.pictureBox1.Location = new System.Drawing.Point(27, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 18);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // captionLabel
            // 
            this.captionLabel.AutoEllipsis = true;
            this.captionLabel.BackColor = System.Drawing.Color.Black;
            this.captionLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.captionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(139)))), ((int)(((byte)(228)))));
            this.captionLabel.Location = new System.Drawing.Point(44, 26);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(363, 23);
            this.captionLabel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Save to:";
            // 
            // PathTextBox
            // 
            this.PathTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.PathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PathTextBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.PathTextBox.ForeColor = System.Drawing.Color.Silver;
            this.PathTextBox.Location = new System.Drawing.Point(27, 79);
            this.PathTextBox.Name = "PathTextBox";
            this.PathTextBox.Size = new System.Drawing.Size(280, 23);
            this.PathTextBox.TabIndex = 3;
            // 
            // triggerLabel3
            // 
            this.triggerLabel3.BackColor = System.Drawing.Color.Black;
            this.triggerLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel3.CurveDirection = CALMENO.Curve.Both;
            this.triggerLabel3.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel3.ForeColor = System.Drawing.Color.Silver;
            this.triggerLabel3.Location = new System.Drawing.Point(317, 79);
            this.triggerLabel3.Name = "triggerLabel3";
            this.triggerLabel3.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel3.TabIndex = 4;
            this.triggerLabel3.Text = "Browse";
            this.triggerLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel3.Click += new System.EventHandler(this.Button_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "Files:";
            // 
            // FilesListBox
            // 
            this.FilesListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.FilesListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FilesListBox.CheckOnClick = true;
            this.FilesListBox.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FilesListBox.ForeColor = System.Drawing.Color.Silver;
            this.FilesListBox.HorizontalScrollbar = true;
            this.FilesListBox.Location = new System.Drawing.Point(27, 133);
            this.FilesListBox.Name = "FilesListBox";
            this.FilesListBox.Size = new System.Drawing.Size(380, 130);
            this.FilesListBox.TabIndex = 6;
            // 
            // DoNotShowCheckBox
            // 
            this.DoNotShowCheckBox.BackColor = System.Drawing.Color.Black;
            this.DoNotShowCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoNotShowCheckBox.Font = new System.Drawing.Font("Calibri", 11.52F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.DoNotShowCheckBox.ForeColor = System.Drawing.Color.Silver;
            this.DoNotShowCheckBox.Location = new System.Drawing.Point(30, 273);
            this.DoNotShowCheckBox.Name = "DoNotShowCheckBox";
            this.DoNotShowCheckBox.Size = new System.Drawing.Size(377, 17);
            this.DoNotShowCheckBox.TabIndex = 7;
            this.DoNotShowCheckBox.Text = "Do not show me this dialog again.";
            this.DoNotShowCheckBox.UseVisualStyleBackColor = false;
            // 
            // triggerLabel1
            // 
            this.triggerLabel1.BackColor = System.Drawing.Color.Black;
            this.triggerLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel1.CurveDirection = CALMENO.Curve.Both;
            this.triggerLabel1.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel1.ForeColor = System.Drawing.Color.Silver;
            this.triggerLabel1.Location = new System.Drawing.Point(27, 303);
            this.triggerLabel1.Name = "triggerLabel1";
            this.triggerLabel1.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel1.TabIndex = 8;
            this.triggerLabel1.Text = "OK";
            this.triggerLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel1.Click += new System.EventHandler(this.Button_Click);
            // 
            // triggerLabel2
            // 
            this.triggerLabel2.BackColor = System.Drawing.Color.Black;
            this.triggerLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.triggerLabel2.CurveDirection = CALMENO.Curve.Both;
            this.triggerLabel2.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.triggerLabel2.ForeColor = System.Drawing.Color.Silver;
            this.triggerLabel2.Location = new System.Drawing.Point(317, 303);
            this.triggerLabel2.Name = "triggerLabel2";
            this.triggerLabel2.Size = new System.Drawing.Size(90, 23);
            this.triggerLabel2.TabIndex = 9;
            this.triggerLabel2.Text = "Cancel";
            this.triggerLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.triggerLabel2.Click += new System.EventHandler(this.Button_Click);
            // 
            // TorrentInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(434, 345);
            this.Controls.Add(this.triggerLabel2);
            this.Controls.Add(this.triggerLabel1);
            this.Controls.Add(this.DoNotShowCheckBox);
            this.Controls.Add(this.FilesListBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.triggerLabel3);
            this.Controls.Add(this.PathTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.captionLabel);
            this.Name = "TorrentInfoForm";
            this.ShowIcon = false;
            this.Text = "Torrent Info";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
