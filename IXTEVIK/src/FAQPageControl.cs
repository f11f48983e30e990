/*
 * Reads question and answer pairs from an XML file in the engine's data folder and shows each pair
 * as a collapsible item in a scrolling flow panel. SetMainForm takes the engine from the host form
 * and calls UpdateFAQs. UpdateFAQs has LoadFAQs refill the Questions and Answers lists, then
 * rebuilds one FAQPageInnerControl per pair and subscribes to its Label_Click. The click handler
 * keeps currIndex between clicks and expands a clicked item only when the item clicked before it
 * reports done. Resizing the panel sets every item's width again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using PelbeRix;

namespace IXTEVIK
{
    /// <summary>
    /// The FAQ page. It builds one collapsible item per question read from FAQs.xml in the engine's
    /// data folder.
    /// </summary>
    public class FAQPageControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Index in flowLayoutPanel1.Controls of the item clicked last. The click handler reads
        /// that item's done flag before it accepts another click.
        /// </summary>
        private int currIndex;
        /// <summary>
        /// Filled by LoadFAQs and read together with Answers by index in UpdateFAQs.
        /// </summary>
        private List<string> Questions;
        private List<string> Answers;
        /// <summary>
        /// Held as a plain object. It is passed into each item and searched by name for its engine.
        /// </summary>
        private object mainForm;
        private Engine engine;

        /// <summary>
        /// Releases components only on an explicit Dispose and not from a finalizer, then lets the
        /// base class release the rest.
        /// </summary>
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
            this.TitleLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleLabel.Font = new System.Drawing.Font("Calibri", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.Silver;
            this.TitleLabel.Location = new System.Drawing.Point(0, 0);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.TitleLabel.Size = new System.Drawing.Size(600, 53);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.Text = "FAQ";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 53);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(600, 407);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // FAQPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16.64F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.TitleLabel);
            this.Name = "FAQPageControl";
            this.Size = new System.Drawing.Size(600, 460);
            this.ResumeLayout(false);
        }

        public FAQPageControl()
        {
            this.InitializeComponent();

            // The lists stay empty until SetMainForm or UpdateFAQs loads the file.
            this.Questions = new List<string>();
            this.Answers = new List<string>();
        }

        /// <summary>
        /// Returning the current position means a child that gains focus does not make the panel
        /// jump to it.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }

        /// <summary>
        /// This must run before UpdateFAQs, because it supplies the engine whose dataPath LoadFAQs
        /// reads.
        /// </summary>
        public void SetMainForm(object m)
        {
            mainForm = m;
            // The value found under the name engine is cast to Engine, and a value of any other
            // type throws InvalidCastException here.
            engine = (Engine)ReflectionEdit.GetFieldValue(mainForm, "engine");

            this.UpdateFAQs();
        }

        public void UpdateFAQs()
        {
            this.LoadFAQs();

            // Old items are removed, so the new ones take indexes from 0 upward, which currIndex
            // and the click handler rely on.
            this.flowLayoutPanel1.Controls.Clear();
            // Questions and answers are paired by position: the nth Question goes with the nth
            // Answer.
            for (int i = 0; i < Questions.Count; ++i)
            {
                // The item just added is the last control, so Count - 1 reaches it to hook up its
                // Label_Click.
                this.flowLayoutPanel1.Controls.Add(new FAQPageInnerControl(this.Questions[i], this.Answers[i], mainForm));
                ((FAQPageInnerControl)this.flowLayoutPanel1.Controls[this.flowLayoutPanel1.Controls.Count - 1]).Label_Click += new EventHandler(this.FAQPageInnerControl_Label_Click);
            }
        }

        public void LoadFAQs()
        {
            // The lists are cleared even when the file is absent, so a missing file gives an empty
            // page.
            this.Questions.Clear();
            this.Answers.Clear();

            if (File.Exists(engine.dataPath + "/FAQs.xml"))
            {
                XmlTextReader reader = new XmlTextReader(engine.dataPath + "/FAQs.xml");
                // With null resolvers, no external DTDs or entities are fetched while the file
                // loads.
                reader.XmlResolver = null;
                XmlDocument FAQsFile = new XmlDocument();
                FAQsFile.XmlResolver = null;

                try
                {
                    // Any exception is passed, with ", FAQs Load" appended, to
                    // JALNERO.TriggerBox.Appear, and the lists keep whatever was added before it.
                    FAQsFile.Load(reader);

                    // The expected shape is root, then entries, then Question and Answer children.
                    // Other names are skipped, and matching is case-sensitive.
                    for (int i = 0; i < FAQsFile.DocumentElement.ChildNodes.Count; ++i)
                    {
                        for (int j = 0; j < FAQsFile.DocumentElement.ChildNodes[i].ChildNodes.Count; ++j)
                        {
                            // For example,
                            // <FAQs><Item><Question>Q</Question><Answer>A</Answer></Item></FAQs>
                            // gives Questions ["Q"] and Answers ["A"]. An entry with two Question
                            // children adds both, which shifts the pairing for later entries.
                            switch (FAQsFile.DocumentElement.ChildNodes[i].ChildNodes[j].Name)
                            {
                                case "Question":
                                    Questions.Add(FAQsFile.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                    break;

                                case "Answer":
                                    Answers.Add(FAQsFile.DocumentElement.ChildNodes[i].ChildNodes[j].InnerText);
                                    break;
                            }
                        }
                    }

                    reader.Close();
                }
                catch (Exception e)
                {
                    JALNERO.TriggerBox.Appear(e.Message + ", FAQs Load");
                }
            }
        }

        private void FAQPageInnerControl_Label_Click(object sender, EventArgs e)
        {
            // Clicks are ignored until the last clicked item finishes its motion. currIndex starts
            // at 0, which points to the first item, and that item starts done.
            if (((FAQPageInnerControl)this.flowLayoutPanel1.Controls[currIndex]).done)
            {
                // The type must match Label exactly, and any other sender is cast to Panel.
                if (typeof(System.Windows.Forms.Label) == sender.GetType())
                {
                    // A Label sits three levels below its item (label, bar panel, fill panel). A
                    // Panel sits two levels below.
                    currIndex = this.flowLayoutPanel1.Controls.IndexOf(((System.Windows.Forms.Label)sender).Parent.Parent.Parent);
                    ((FAQPageInnerControl)((System.Windows.Forms.Label)sender).Parent.Parent.Parent).Expand();
                }
                else
                {
                    currIndex = this.flowLayoutPanel1.Controls.IndexOf(((System.Windows.Forms.Panel)sender).Parent.Parent);
                    ((FAQPageInnerControl)((System.Windows.Forms.Panel)sender).Parent.Parent).Expand();
                }
            }
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            // For example, a panel 600 pixels wide gives items 555 pixels wide.
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; ++i)
            {
                ((FAQPageInnerControl)flowLayoutPanel1.Controls[i]).Width = flowLayoutPanel1.Width - 45;
            }
            // Turning AutoScroll off and on again makes the panel recompute its scroll range after
            // the widths change.
            flowLayoutPanel1.AutoScroll = false;
            flowLayoutPanel1.AutoScroll = true;
        }
    }
}
