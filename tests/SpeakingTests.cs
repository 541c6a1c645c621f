/*
 * Checks speech on the main window and its side forms: reading a page aloud with pause and stop,
 * colouring the row spoken, the limit of three runs, speaking dropped text, showing typed text,
 * and saving speech as a wave file and then mp3. Progress is observed through handlers added to
 * mf.synth.SpeakProgress that record each CharacterPosition. The end of a run is taken as the
 * moment 下翻页 is enabled again, since it is disabled while speaking. Message boxes are caught by
 * arming CloseMessageBox before the click that raises them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using Xunit;

namespace speechreader.Tests
{
    public class SpeakingTests : ProgramTest
    {
        /// <summary>
        /// Loads a book of 200 identical four-character rows and records every progress position
        /// into the caller's list, so tests can wait until speech has really started.
        /// </summary>
        private Form1 OpenBook(List<int> positions)
        {
            Form1 mf = Start();
            mf.readmark(0, WriteText("book.txt", string.Join("\r\n", Enumerable.Repeat("天地玄黄", 200))));
            mf.synth.SpeakProgress += (s, e) => positions.Add(e.CharacterPosition);
            return mf;
        }

        /// <summary>
        /// Rows start below the menu strip and tool strip and are one font height tall: with a
        /// 24-pixel menu, a 25-pixel tool strip and a 16-pixel font, row 1 spans y 65 to 81.
        /// </summary>
        private static Rectangle Row(Form1 mf, int i)
        {
            int top = Field<MenuStrip>(mf, "menuStrip1").Height + Field<ToolStrip>(mf, "toolStrip1").Height;
            return new Rectangle(0, top + i * mf.font.Height, mf.ClientSize.Width, mf.font.Height);
        }

        /// <summary>
        /// 下翻页 is disabled while speaking, as asserted below, so its return to enabled marks the
        /// end of a run.
        /// </summary>
        private static void WaitForCompletion(Form1 mf)
        {
            PumpUntil(() => Field<ToolStripMenuItem>(mf, "下翻页ToolStripMenuItem").Enabled);
        }

        [Fact]
        public void SpeakingThePageCanBeStoppedAndPagingComesBack()
        {
            List<int> positions = new List<int>();
            Form1 mf = OpenBook(positions);
            Click(mf, "开始朗读ToolStripMenuItem");
            PumpUntil(() => positions.Count >= 5);
            // Positions 0 to 4 arriving in order show speech runs one character at a time from the
            // start of the page.
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, positions.Take(5));
            Assert.Equal("正在朗读", Field<StatusStrip>(mf, "statusStrip1").Items[0].Text);
            Assert.False(Field<ToolStripMenuItem>(mf, "下翻页ToolStripMenuItem").Enabled);
            Assert.True(Pixels(mf, Row(mf, 0), mf.speakTextColor) > 0);

            Click(mf, "暂停朗读ToolStripMenuItem");
            Click(mf, "停止朗读ToolStripMenuItem");
            WaitForCompletion(mf);
            // A full page of four-character rows would report about 4 * strText.Length positions,
            // so fewer shows the stop cut the page short.
            Assert.True(positions.Count < 4 * mf.strText.Length);
            Assert.True(Field<ToolStripMenuItem>(mf, "开始朗读ToolStripMenuItem").Enabled);
            Assert.Equal("准备阅读", Field<StatusStrip>(mf, "statusStrip1").Items[0].Text);
            // npage must grow after a press near the bottom, so paging works again after the stop.
            int position = Field<int>(mf, "npage");
            Raise(mf, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, mf.Height - 10, 0));
            Assert.True(Field<int>(mf, "npage") > position);
            // Speech paused before the stop is not paused on the next start.
            positions.Clear();
            Click(mf, "开始朗读ToolStripMenuItem");
            PumpUntil(() => positions.Count > 0);
            Click(mf, "停止朗读ToolStripMenuItem");
            WaitForCompletion(mf);
        }

        [Fact]
        public void TheRowHoldingTheWordSpokenIsColoured()
        {
            Form1 mf = Start();
            mf.readmark(0, WriteText("rows.txt", "abc\r\ndefg\r\n"));
            // The handler is called directly with position 3, which lies past the three characters
            // of the first row, so only the second row may be coloured; no real speech is needed.
            mf.synth_SpeakProgress(null, new SpeakProgressEventArgs(3));
            Assert.Equal(0, Pixels(mf, Row(mf, 0), mf.speakTextColor));
            Assert.True(Pixels(mf, Row(mf, 1), mf.speakTextColor) > 0);
        }

        [Fact]
        public void AnUnregisteredCopySpeaksThreeTimesARun()
        {
            List<int> positions = new List<int>();
            Form1 mf = OpenBook(positions);
            // Three start and stop runs use up the allowance; the fourth start must show a message
            // naming the limit and produce no speech.
            for (int i = 0; i < 3; i++)
            {
                positions.Clear();
                Click(mf, "开始朗读ToolStripMenuItem");
                PumpUntil(() => positions.Count > 0);
                Click(mf, "停止朗读ToolStripMenuItem");
                WaitForCompletion(mf);
            }
            positions.Clear();
            Func<string> message = CloseMessageBox();
            Click(mf, "开始朗读ToolStripMenuItem");
            Assert.Contains("只能朗读3次", message());
            // The pause and pump give any speech that slipped through time to report before
            // positions is checked empty.
            System.Threading.Thread.Sleep(300);
            Pump();
            Assert.Empty(positions);
            // A refused start must not add a SpeakCompleted handler, so exactly one stays on
            // synth.
            Assert.Single(Field<Delegate>(mf.synth, "SpeakCompleted").GetInvocationList());
        }

        [Fact]
        public void TextDroppedOnTheDropWindowIsSpokenAndShown()
        {
            Form1 mf = Start();
            List<int> positions = new List<int>();
            mf.synth.SpeakProgress += (s, e) => positions.Add(e.CharacterPosition);
            // Opening, closing and reopening the drop window checks that a closed df is replaced
            // by a working one.
            Click(mf, "一拖即读ToolStripMenuItem");
            Field<DropForm>(mf, "df").Close();
            Click(mf, "一拖即读ToolStripMenuItem");
            // What is drawn before the window is on screen is lost.
            System.Threading.Thread.Sleep(500);
            Pump();
            DropForm df = Field<DropForm>(mf, "df");
            DataObject data = new DataObject(DataFormats.Text, "你好");
            // Each drop of the two-character 你好 reports positions 0 and 1, so the expected 0, 1,
            // 0, 1 shows each of the two drops speaks exactly once.
            for (int i = 0; i < 2; i++)
            {
                Raise(df, "OnDragEnter", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));
                Raise(df, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            }
            Assert.Equal(new[] { 0, 1, 0, 1 }, positions);
            // Reopening and repeated drops must not stack handlers: exactly one SpeakProgress
            // handler has mf as its target.
            Assert.Single(Field<Delegate>(mf.synth, "SpeakProgress").GetInvocationList(), d => d.Target == mf);
            Assert.True(Pixels(df, df.ClientRectangle, mf.speakTextColor) > 0);
        }

        [Fact]
        public void TypedTextIsShownAsAPageEachTime()
        {
            Form1 mf = Start();
            foreach (string text in new[] { "第一段文字", "第二段" })
            {
                // WhenShown must be set before the click that opens the inputForm; each pass
                // checks the new text becomes the first row, replacing the earlier text.
                WhenShown(f => f is inputForm, f =>
                {
                    Field<TextBox>(f, "textBox1").Text = text;
                    Field<Button>(f, "okbutton").PerformClick();
                });
                Click(mf, "输入ToolStripMenuItem");
                Assert.Equal(text, mf.strText[0]);
            }
        }

        [Fact]
        public void SavedSpeechConvertsToMp3()
        {
            Form1 mf = Start();
            inputForm input = new inputForm(mf);
            input.Show(mf);
            // The text is one character longer than the 100 the message names, so saving is
            // refused.
            Field<TextBox>(input, "textBox1").Text = new string('字', 101);
            Func<string> message = CloseMessageBox();
            Click(input, "SaveWaveBtn");
            Assert.Contains("100字", message());

            string wav = Path.Combine(Profile, "speech.wav");
            string mp3 = Path.Combine(Profile, "speech.mp3");
            // The wave file comes straight from synth, and output is set back to the audio device
            // afterwards so later speech in the run plays normally.
            mf.synth.SetOutputToWaveFile(wav);
            mf.synth.Speak("你好");
            mf.synth.SetOutputToDefaultAudioDevice();
            string lame = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "\\lame\\lame.exe";
            // WavToMP3 returns an empty string when the encoder succeeds, and the mp3 must hold
            // more than 1000 bytes.
            Assert.Equal("", input.WavToMP3(lame, wav, mp3, true));
            Assert.True(new FileInfo(mp3).Length > 1000);

            // The test host has no encoder beside it: the failure is shown.
            Field<TextBox>(input, "textBox1").Text = "你好";
            // Two WhenShown handlers answer the save dialog with again.wav and then the 询问 prompt
            // with OK; CloseMessageBox is armed inside the second so the failure message that
            // follows is caught.
            WhenShown(f => f.Controls.OfType<Button>().Any(b => b.Text == "Save"), f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = Path.Combine(Profile, "again.wav");
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            WhenShown(f => f.Text == "询问", f =>
            {
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                message = CloseMessageBox();
            });
            Click(input, "SaveWaveBtn");
            Assert.Contains("lame.exe", message());
        }
    }
}
