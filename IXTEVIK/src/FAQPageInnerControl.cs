/*
 * A collapsible FAQ entry: a painted question header above a read-only answer box whose height is
 * measured from its text. Clicks on the header are only forwarded through Label_Click; a
 * subscriber calls Expand, which flips Expanded and starts a timer. Each tick moves the control's
 * height by a step toward either the header height or header plus answer height. The Resize
 * handler is the only place AnswerHeight is set, so a resize must run before Expand has an answer
 * height to reach.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelbeRix;

namespace IXTEVIK
{
    public class FAQPageInnerControl : UserControl
    {
        /// <summary>
        /// Pixels added or removed per timer tick; set by Expand and overridden in the tick when
        /// animation is off.
        /// </summary>
        private int ratio;
        public bool Expanded;
        /// <summary>
        /// False while the timer is still changing the height, true once the target height is
        /// reached.
        /// </summary>
        public bool done;
        /// <summary>
        /// Raised for clicks on the question label or its header panel, with the label as sender in
        /// both cases.
        /// </summary>
        public event EventHandler Label_Click;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label QuestionLabel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox AnswerLabel;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Measured answer text height plus panel2's vertical padding, computed only in the Resize
        /// handler.
        /// </summary>
        private int AnswerHeight;
        /// <summary>
        /// Read by reflection in the timer tick for its "engine" field, which supplies the
        /// animation setting.
        /// </summary>
        private object mainForm;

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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AnswerLabel = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.QuestionLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 1;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(485, 98);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.panel2.Controls.Add(this.AnswerLabel);
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.panel2.Size = new System.Drawing.Size(485, 73);
            this.panel2.TabIndex = 2;
            // 
            // AnswerLabel
            // 
            this.AnswerLabel.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.AnswerLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AnswerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AnswerLabel.Font = new System.Drawing.Font("Calibri", 12.48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AnswerLabel.ForeColor = System.Drawing.Color.White;
            this.AnswerLabel.Location = new System.Drawing.Point(5, 5);
            this.AnswerLabel.Name = "AnswerLabel";
            this.AnswerLabel.ReadOnly = true;
            this.AnswerLabel.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.AnswerLabel.Size = new System.Drawing.Size(475, 68);
            this.AnswerLabel.TabIndex = 0;
            this.AnswerLabel.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.QuestionLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(485, 25);
            this.panel3.TabIndex = 1;
            this.panel3.MouseLeave += new System.EventHandler(this.QuestionLabel_MouseLeave);
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            this.panel3.MouseEnter += new System.EventHandler(this.QuestionLabel_MouseEnter);
            // 
            // QuestionLabel
            // 
            this.QuestionLabel.BackColor = System.Drawing.Color.Transparent;
            this.QuestionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuestionLabel.Font = new System.Drawing.Font("Calibri", 14.4F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.QuestionLabel.ForeColor = System.Drawing.Color.Silver;
            this.QuestionLabel.Location = new System.Drawing.Point(0, 0);
            this.QuestionLabel.Name = "QuestionLabel";
            this.QuestionLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.QuestionLabel.Size = new System.Drawing.Size(485, 25);
            this.QuestionLabel.TabIndex = 0;
            this.QuestionLabel.Text = "What is Mininova?";
            this.QuestionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.QuestionLabel.MouseLeave += new System.EventHandler(this.QuestionLabel_MouseLeave);
            this.QuestionLabel.Click += new System.EventHandler(this.QuestionLabel_Click);
            this.QuestionLabel.MouseEnter += new System.EventHandler(this.QuestionLabel_MouseEnter);
            // 
            // FAQPageInnerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.Controls.Add(this.panel1);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "FAQPageInnerControl";
            this.Size = new System.Drawing.Size(485, 98);
            this.Resize += new System.EventHandler(this.FAQPageInnerControl_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FAQPageInnerControl()
        {
            this.InitializeComponent();

            // Starts collapsed, showing only the header row, which is 25 px high in the designer
            // layout.
            this.Height = this.QuestionLabel.Height;

            this.Expanded = false;
            this.done = true;
        }

        /// <summary>
        /// Returning the current position means focusing a child control does not scroll this
        /// control.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        public FAQPageInnerControl(string q, string a, object m)
        {
            this.InitializeComponent();

            // Texts are set before the height change because that change raises Resize, which
            // measures the answer text.
            this.SetQuestion(q);
            this.SetAnswer(a);

            this.Height = this.QuestionLabel.Height;

            this.Expanded = false;
            this.done = true;

            this.mainForm = m;
        }

        public void SetQuestion(string s)
        {
            this.QuestionLabel.Text = s;
        }

        public void SetAnswer(string s)
        {
            this.AnswerLabel.Text = s;
        }

        /// <summary>
        /// Toggles rather than only opening: the header colour is chosen from the state before the
        /// flip, blue when opening.
        /// </summary>
        public void Expand()
        {
            if (!Expanded)
            {
                this.QuestionLabel.ForeColor = System.Drawing.Color.FromArgb(13, 139, 228);
            }
            else
            {
                this.QuestionLabel.ForeColor = System.Drawing.Color.Silver;
            }

            Expanded = !Expanded;
            // Integer division, so an answer of 73 px gives steps of 9 px; answers under 8 px give
            // a step of 0.
            ratio = AnswerHeight / 8;
            done = false;
            this.timer1.Start();
        }

        /// <summary>
        /// Snaps to header height with no animation and leaves Expanded unchanged.
        /// </summary>
        public void Collapse()
        {
            this.QuestionLabel.ForeColor = System.Drawing.Color.Silver;
            this.Height = this.QuestionLabel.Height;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With animation off the step is the whole answer height, so a single tick reaches the
            // target.
            if (!((Engine)ReflectionEdit.GetFieldValue(mainForm, "engine")).settings.enableAnimation)
            {
                ratio = AnswerHeight;
            }

            if (!Expanded)
            {
                // Example with header 25, height 98 and step 9: eight ticks bring the height to
                // 26; the remaining 1 px is below the step, so it snaps to 25 and stops.
                if (this.Height - this.QuestionLabel.Height >= ratio)
                {
                    this.Height -= ratio;
                }
                else
                {
                    this.Height -= this.Height - this.QuestionLabel.Height;
                    this.timer1.Stop();
                    done = true;
                }
            }
            else
            {
                // Mirror of the shrinking case, growing until header plus answer height is reached
                // exactly.
                if (AnswerHeight + this.QuestionLabel.Height - this.Height >= ratio)
                {
                    this.Height += ratio;
                }
                else
                {
                    this.Height += AnswerHeight + this.QuestionLabel.Height - this.Height;
                    this.timer1.Stop();
                    done = true;
                }
            }
        }

        private void QuestionLabel_Click(object sender, EventArgs e)
        {
            this.Label_Click(sender, e);
        }

        /// <summary>
        /// Hover colours apply only while collapsed, so an open entry keeps its blue header.
        /// </summary>
        private void QuestionLabel_MouseEnter(object sender, EventArgs e)
        {
            if (!Expanded)
            {
                this.QuestionLabel.ForeColor = System.Drawing.Color.White;
            }
        }

        private void QuestionLabel_MouseLeave(object sender, EventArgs e)
        {
            if (!Expanded)
            {
                this.QuestionLabel.ForeColor = System.Drawing.Color.Silver;
            }
        }

        private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Fills the back colour, then the vertical gradient; each corner then gets an 8×8
            // back-colour square covered by a gradient quarter pie and a dark arc, giving corners
            // with an 8 px radius.
            var gbrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0), new Point(0, ((Panel)sender).Height), System.Drawing.Color.FromArgb(120, 120, 120), System.Drawing.Color.FromArgb(80, 80, 80));
            var backColor = System.Drawing.Color.FromArgb(27, 27, 27);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), new Rectangle(0, 0, panel3.Width, panel3.Height));
            e.Graphics.FillRectangle(gbrush, new Rectangle(0, 0, panel3.Width, panel3.Height - 1));

            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), -1, -1, 8, 8);
            e.Graphics.FillPie(gbrush, 0, 0, 16, 16, 180, 90);
            e.Graphics.DrawArc(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), 0, 0, 16, 16, 180, 90);

            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), panel3.Width - 1, 0, panel3.Width - 1, panel3.Height);

            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), panel3.Width - 7, -1, 8, 8);
            e.Graphics.FillPie(gbrush, panel3.Width - 17, 0, 16, 16, 270, 90);
            e.Graphics.DrawArc(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), panel3.Width - 17, 0, 16, 16, 270, 90);
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), 8, 0, panel3.Width - 8, 0);

            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), panel3.Width - 7, panel3.Height - 8, 8, 8);
            e.Graphics.FillPie(gbrush, panel3.Width - 17, panel3.Height - 17, 16, 16, 0, 90);
            e.Graphics.DrawArc(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), panel3.Width - 17, panel3.Height - 17, 16, 16, 0, 90);

            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), -1, panel3.Height - 8, 8, 8);
            e.Graphics.FillPie(gbrush, 0, panel3.Height - 17, 16, 16, 90, 90);
            e.Graphics.DrawArc(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), 0, panel3.Height - 17, 16, 16, 90, 90);
            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(20, 20, 20), 1), 8, panel3.Height - 1, panel3.Width - 8, panel3.Height - 1);
        }

        private void panel3_Click(object sender, EventArgs e)
        {
            // Header panel clicks are routed as if the label was clicked.
            this.QuestionLabel_Click(this.QuestionLabel, e);
        }

        private void FAQPageInnerControl_Resize(object sender, EventArgs e)
        {
            // panel2's width is set before measuring because the answer box fills panel2, so its
            // width then matches the new width.
            this.panel2.Width = this.Width;
            AnswerHeight = StringEdit.GetStringHeight(AnswerLabel.Text, AnswerLabel.Font, AnswerLabel.Width, this.Handle) + panel2.Padding.Vertical;
            this.panel2.Height = AnswerHeight;

            // An open entry follows the new answer height at once; a collapsed one keeps its
            // header height.
            if (this.Expanded)
            {
                this.Height = AnswerHeight + this.QuestionLabel.Height;
            }
        }
    }
}
