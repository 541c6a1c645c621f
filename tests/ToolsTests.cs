/*
 * Covers the appearance dialog, the tray icon, the help file and the registration dialog. The
 * appearance test sets setDisplayForm's labels directly, applies them with okbutton, and checks
 * the painted page, the config.xml read back through a DataSet, and a restarted Form1.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace speechreader.Tests
{
    public class ToolsTests : ProgramTest
    {
        [Fact]
        public void AppearanceReachesThePageShownAndTheNextStart()
        {
            Form1 mf = Start();
            Click(mf, "外观设置ToolStripMenuItem");
            setDisplayForm set = Application.OpenForms.OfType<setDisplayForm>().Single();
            Field<Label>(set, "formcolorlabel").BackColor = Color.Navy;
            Field<Label>(set, "fontcolorlabel").BackColor = Color.Yellow;
            Field<Label>(set, "speakcolorlabel").BackColor = Color.Lime;
            Field<Label>(set, "fontlabel").Font = new Font(FontFamily.GenericSerif, 20);
            Click(set, "okbutton");
            // Navy pixels in this square show the new form colour was painted at once, without a
            // restart.
            Assert.True(Pixels(mf, new Rectangle(0, 80, 40, 40), Color.Navy) > 0);

            DataSet ds = new DataSet();
            ds.ReadXml(Yyjl("config.xml"));
            Assert.Equal("Navy", ds.Tables[0].Rows[0]["FormColor"]);
            // Saving appearance with no book read leaves file_history empty.
            Assert.Equal("", ds.Tables[0].Rows[0]["file_history"].ToString());
            Form1 next = Restart(mf);
            Assert.Equal(Color.Navy, next.formcolor);
            Assert.Equal(Color.Yellow, next.FontColor);
            Assert.Equal(Color.Lime, next.speakTextColor);
            Assert.Equal(FontFamily.GenericSerif.Name, next.font.Name);
            Assert.Equal(20, next.font.SizeInPoints);
        }

        [Fact]
        public void ATrayIconClickShowsTheMinimizedMainWindow()
        {
            Form1 mf = Start();
            mf.WindowState = FormWindowState.Minimized;
            PumpUntil(() => mf.WindowState == FormWindowState.Minimized);
            // The NotifyIcon's click is raised directly; the window must leave the minimized state
            // and reach the working area's height.
            Raise(Field<NotifyIcon>(mf, "notifyIcon1"), "OnClick", EventArgs.Empty);
            // Mono reads a maximized window's state as Normal: it is back, at the size of the screen.
            PumpUntil(() => mf.WindowState != FormWindowState.Minimized);
            Assert.True(mf.Height >= Screen.PrimaryScreen.WorkingArea.Height);
        }

        [Fact]
        public void HelpIsBuiltBesideTheExe()
        {
            byte[] chm = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help.chm"));
            // ITSF is the signature that opens a compiled HTML Help file, so this shows help.chm
            // beside the exe is a real CHM.
            Assert.Equal("ITSF", Encoding.ASCII.GetString(chm, 0, 4));
        }

        [Fact]
        public void RegistrationShowsTheSameMachineCodeEachTime()
        {
            Form1 mf = Start();
            string[] codes = new string[2];
            for (int i = 0; i < 2; i++)
            {
                WhenShown(f => f is GetRegCodeForm, f =>
                {
                    // The lambda captures the loop variable i, so it must run during the click
                    // below, while i still holds this pass's value.
                    codes[i] = Field<TextBox>(f, "codeTextBox").Text;
                    f.Close();
                });
                Click(mf, "软件注册ToolStripMenuItem");
            }
            Assert.NotEmpty(codes[0]);
            // The same non-empty code on a second opening shows the machine code does not change
            // between dialogs.
            Assert.Equal(codes[0], codes[1]);
        }
    }
}
