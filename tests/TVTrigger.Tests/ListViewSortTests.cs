using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelbeRix;
using Xunit;

namespace TVTrigger.Tests
{
    public class ListViewSortTests
    {
        static ListView Fill(params string[] texts)
        {
            ListView list = new ListView();
            list.Columns.Add("Value");
            foreach (string text in texts)
                list.Items.Add(text);
            // The list sorts through its window, as it does on screen.
            IntPtr handle = list.Handle;
            return list;
        }

        static List<string> Texts(ListView list)
        {
            List<string> texts = new List<string>();
            foreach (ListViewItem item in list.Items)
                texts.Add(item.Text);
            return texts;
        }

        [Fact]
        public void AHeaderClickSortsByThatColumnAndASecondClickReverses()
        {
            ListView list = Fill("700 MB", "1.5 KB", "2 GB", "1,023.46 bytes", "-");
            new ListViewSortManager(list, new Type[] { typeof(ListViewSizeSort) });

            list.LoadMethod("OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "-", "1,023.46 bytes", "1.5 KB", "700 MB", "2 GB" }, Texts(list));
            list.LoadMethod("OnColumnClick", new ColumnClickEventArgs(0));
            Assert.Equal(new[] { "2 GB", "700 MB", "1.5 KB", "1,023.46 bytes", "-" }, Texts(list));
        }

        [Fact]
        public void TimesLeftSortByDurationWithMonthsTellingFromMinutes()
        {
            ListView list = Fill();
            new ListViewSortManager(list, new Type[] { typeof(ListViewETASort) }, 0, SortOrder.Ascending);

            foreach (string text in new[] { "\u221e", "2 m 5 d", "1 h 2 m", "Done", "2 m 5 s", "45 s", "1 y 2 m" })
                list.Items.Add(text);

            Assert.Equal(new[] { "Done", "45 s", "2 m 5 s", "1 h 2 m", "2 m 5 d", "1 y 2 m", "\u221e" }, Texts(list));
        }
    }
}
