/*
 * Drives the reader's main window through reading: a first start as a separate process, paging a
 * loaded file in both directions, resuming the last book after a restart, and reopening a
 * bookmarked page. Each test gets a Form1 from the ProgramTest helpers over Profile, so settings
 * and history written by one Form1 are what the next one reads. Pages are checked against the row
 * count the window reports after a first load, so the expected pages follow the window's own page
 * height.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace speechreader.Tests
{
    public class ReadingTests : ProgramTest
    {
        [Fact]
        public void StartShowsTheLogoAndLoadsTheSettingsItCreated()
        {
            // The exe runs under mono as its own process with XDG_CONFIG_HOME set to Profile, so
            // its first start writes its settings there; the wait below passes once
            // Yyjl("config.xml") exists.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "speechreader.exe") + "\"");
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Profile;
            using (Process program = Process.Start(psi))
            {
                PumpUntil(() => File.Exists(Yyjl("config.xml")));
                // The process must still be alive seconds after writing the config, so the
                // start-up stage must not exit or fail; it is then killed, since only start-up is
                // under test.
                Thread.Sleep(4000);
                Assert.False(program.HasExited);
                program.Kill();
            }
            // Restart(null) reads the config the separate process created, and the four values
            // asserted are the defaults that process wrote.
            Form1 mf = Restart(null);
            Assert.Equal(Color.White, mf.formcolor);
            Assert.Equal(Color.Black, mf.FontColor);
            Assert.Equal(Color.Red, mf.speakTextColor);
            Assert.Equal(12, mf.font.SizeInPoints);
            // A later start keeps the settings there.
            File.WriteAllText(Yyjl("config.xml"), File.ReadAllText(Yyjl("config.xml")).Replace("White", "Blue"));
            // Creating and disposing a LogoForm goes through start-up again, and the edited Blue
            // must still be in the file, so a start must not overwrite an existing config with
            // defaults.
            new LogoForm(mf).Dispose();
            Assert.Contains("Blue", File.ReadAllText(Yyjl("config.xml")));
        }

        [Fact]
        public void PagesShowTheRowsOfTheFileBothWays()
        {
            Form1 mf = Start();
            // Loading a one-character probe first makes strText one page long, so rows is the page
            // height in lines.
            mf.readmark(0, WriteText("probe.txt", "x"));
            int rows = mf.strText.Length;
            string[] lines = new[] { "甲乙丙", "line two", "line three", "", "line five" }.Concat(Lines(6, rows)).ToArray();
            // Endings mix \r\n and bare \n and include an empty fifth row; each ending must split
            // into exactly one row for lines to match.
            string text = "甲乙丙\r\nline two\nline three\n\nline five\r\n" + string.Join("\n", lines.Skip(5)) + "\n";
            mf.readmark(0, WriteText("book.txt", text));
            string[] page1 = lines.Take(rows).ToArray();
            // The last page is padded with empty strings to a full page: if rows is 20 and lines
            // has 25 entries, page2 is entries 20 to 24 followed by 15 empty strings.
            string[] page2 = lines.Skip(rows).Concat(Enumerable.Repeat("", rows)).Take(rows).ToArray();
            Assert.Equal(page1, mf.strText);

            Click(mf, "下翻页ToolStripMenuItem");
            Assert.Equal(page2, mf.strText);
            // CloseMessageBox is armed before the click that turns past the last page, so the
            // message raised there is caught and its text polled until it appears.
            Func<string> message = CloseMessageBox();
            Click(mf, "下翻页ToolStripMenuItem");
            PumpUntil(() => message() != null);
            Assert.Equal("本书已经结束", message());

            // A left press near the top turns back a page and one near the bottom turns forward;
            // HistoryByte is back at 0 on the first page.
            Raise(mf, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, 10, 0));
            Assert.Equal(page1, mf.strText);
            Assert.Equal(0, mf.HistoryByte);
            Raise(mf, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, mf.Height - 10, 0));
            Assert.Equal(page2, mf.strText);
            Click(mf, "上翻页ToolStripMenuItem");
            Assert.Equal(page1, mf.strText);
            Assert.Equal(0, mf.HistoryByte);

            // A file that another program has open for reading, ending in a lone lead byte.
            string cut = Path.Combine(Profile, "cut.txt");
            File.WriteAllBytes(cut, new byte[] { (byte)'a', (byte)'b', 0xB0 });
            using (File.OpenRead(cut))
            {
                // The test holds the file open while readmark reads it, and the final byte cannot
                // complete a character; the read must still succeed and keep the leading ab.
                mf.readmark(0, cut);
            }
            Assert.StartsWith("ab", mf.strText[0]);
        }

        [Fact]
        public void CloseKeepsThePageThatResumeOpensAfterOtherFiles()
        {
            Form1 mf = Start();
            string book = WriteText("book.txt", string.Join("\r\n", Lines(0, 300)));
            mf.readmark(0, book);
            int rows = mf.strText.Length;
            // One turn leaves book on its second page when the window is restarted.
            Click(mf, "下翻页ToolStripMenuItem");
            Form1 next = Restart(mf);
            // Reading and paging another file after the restart must not change the resume entry,
            // which still names book.
            next.readmark(0, WriteText("other.txt", string.Join("\r\n", Lines(1000, 300))));
            Click(next, "下翻页ToolStripMenuItem");
            Click(next, "下翻页ToolStripMenuItem");
            Assert.Equal(book, ResumeItem(next).Text);
            ResumeItem(next).PerformClick();
            Pump();
            // Resuming opens the page left at close, lines rows to 2*rows-1, and paging continues
            // from there.
            Assert.Equal(Lines(rows, rows), next.strText);
            Click(next, "下翻页ToolStripMenuItem");
            Assert.Equal(Lines(2 * rows, rows), next.strText);
        }

        [Fact]
        public void BookmarkOpensItsPageAfterOtherPagesWereTurned()
        {
            Form1 mf = Start();
            // With no book loaded, addbtn only raises a message and adds nothing to marklist.
            Func<string> message = CloseMessageBox();
            Click(mf, "书签ToolStripMenuItem");
            SaveMarkForm marks = Application.OpenForms.OfType<SaveMarkForm>().Single();
            Click(marks, "addbtn");
            Assert.NotNull(message());
            Assert.Empty(Field<ListBox>(marks, "marklist").Items);
            marks.Close();

            // The book is resumed through 继续阅读, and the bookmark still names it.
            string book = WriteText("book.txt", string.Join("\r\n", Lines(0, 300)));
            mf.readmark(0, book);
            int rows = mf.strText.Length;
            // After the restart the book is reached only through ResumeItem, so the mark added two
            // turns later is taken on a resumed book.
            mf = Restart(mf);
            ResumeItem(mf).PerformClick();
            Click(mf, "下翻页ToolStripMenuItem");
            Click(mf, "下翻页ToolStripMenuItem");
            Click(mf, "书签ToolStripMenuItem");
            Click(Application.OpenForms.OfType<SaveMarkForm>().Single(), "addbtn");
            Application.OpenForms.OfType<SaveMarkForm>().Single().Close();
            Click(mf, "下翻页ToolStripMenuItem");
            Click(mf, "下翻页ToolStripMenuItem");

            Click(mf, "书签ToolStripMenuItem");
            marks = Application.OpenForms.OfType<SaveMarkForm>().Single();
            Field<ListBox>(marks, "marklist").SelectedIndex = 0;
            Click(marks, "openbtn");
            Assert.Equal(Lines(2 * rows, rows), mf.strText);
            Click(mf, "下翻页ToolStripMenuItem");
            Assert.Equal(Lines(3 * rows, rows), mf.strText);
        }
    }
}
