using System.IO;
using System.Windows.Forms;
using IXTEVIK;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class HelpPageTests
    {
        [Fact]
        public void TheFaqPageListsTheQuestionsOfFaqsXmlAndAClickOpensAnAnswer()
        {
            using (PageHost host = new PageHost())
            using (Form form = new Form())
            {
                host.engine.settings.enableAnimation = false;
                File.WriteAllText(Path.Combine(host.engine.dataPath, "FAQs.xml"),
                    "<FAQs><FAQ><Question>What is TVTrigger?</Question><Answer>A TV show tracker.</Answer></FAQ>" +
                    "<FAQ><Question>Is it free?</Question><Answer>Yes.</Answer></FAQ></FAQs>");
                FAQPageControl page = new FAQPageControl();
                form.Controls.Add(page);
                form.Show();
                page.SetMainForm(host);

                Control panel = (Control)page.GetFieldValue("flowLayoutPanel1");
                FAQPageInnerControl second = (FAQPageInnerControl)panel.Controls[1];
                int closedHeight = second.Height;
                Ui.Click(Ui.Find(second, "Is it free?"));

                Assert.Equal(2, panel.Controls.Count);
                Assert.True(Ui.Until(() => second.done));
                Assert.True(second.Expanded);
                Assert.True(second.Height > closedHeight);
            }
        }
    }
}
