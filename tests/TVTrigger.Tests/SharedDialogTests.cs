using System.Windows.Forms;
using JALNERO;
using Xunit;

namespace TVTrigger.Tests
{
    public class SharedDialogTests
    {
        [Fact]
        public void TriggerBoxReturnsTheResultOfTheClickedLabel()
        {
            DialogResult result = Ui.WhileModal(() => TriggerBox.Appear("Delete it?", "Confirmation", TriggerBoxButtons.YesNo),
                form => Ui.Click(Ui.Find(form, "No")));

            Assert.Equal(DialogResult.No, result);
        }

        [Fact]
        public void AnOpenTriggerBoxSwitchesItsButtonPage()
        {
            bool cancelShownFirst = false;
            DialogResult result = Ui.WhileModal(() => TriggerBox.Appear("Go on?", "Question", TriggerBoxButtons.OKCancel),
                form =>
                {
                    cancelShownFirst = Ui.Find(form, "Cancel") != null && Ui.Find(form, "Later") == null;
                    ((TriggerBox)form).SetChosenPage(TriggerBoxButtons.YesNoLater);
                    Ui.Click(Ui.Find(form, "Later"));
                });

            Assert.True(cancelShownFirst);
            Assert.Equal(DialogResult.Ignore, result);
        }

        [Fact]
        public void DefaultFormClosesOnlyAfterTheUserConfirms()
        {
            using (DefaultForm window = new DefaultForm())
            {
                int closeEvents = 0;
                window.CheckBeforeClose = true;
                window.OnClose += delegate { closeEvents++; };
                window.Show();
                Control close = Ui.Find(window, "x");

                Ui.WhileModal(() => { Ui.Click(close); return 0; }, box => Ui.Click(Ui.Find(box, "No")));
                Assert.False(Ui.Until(() => !window.Visible));
                Assert.Equal(0, closeEvents);

                Ui.WhileModal(() => { Ui.Click(close); return 0; }, box => Ui.Click(Ui.Find(box, "Yes")));
                Assert.Equal(1, closeEvents);
                Assert.True(Ui.Until(() => window.IsDisposed));
            }
        }
    }
}
