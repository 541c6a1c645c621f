using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace speechreader.Tests
{
    // Each test runs on a profile of its own: the application data folder (XDG_CONFIG_HOME under
    // Mono) is a new temporary folder, which LogoForm fills as on a first start.
    public abstract class ProgramTest : IDisposable
    {
        private static Exception uiError;
        protected readonly string Profile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        static ProgramTest()
        {
            Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
        }

        protected ProgramTest()
        {
            Directory.CreateDirectory(Profile);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Profile);
            uiError = null;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            Directory.Delete(Profile, true);
        }

        protected string Yyjl(string name)
        {
            return Path.Combine(Profile, "yyjl", name);
        }

        // Shows the main form on the default settings, which LogoForm copies from beside the exe
        // on a first start; in the test host, the exe's folder is the test's.
        protected Form1 Start()
        {
            Directory.CreateDirectory(Path.Combine(Profile, "yyjl"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.xml"), Yyjl("config.xml"), true);
            return Restart(null);
        }

        // Ends a run as closing the window does, where the end of the process releases the file
        // it read, and shows the main form of the next run on the same profile.
        protected static Form1 Restart(Form1 before)
        {
            if (before != null)
            {
                before.Close();
                Field<FileStream>(before, "afile")?.Close();
            }
            Form1 mf = new Form1();
            mf.Show();
            // The window manager maximizes the window a moment later; pages are read at its height.
            PumpUntil(() => mf.Height >= Screen.PrimaryScreen.WorkingArea.Height);
            return mf;
        }

        // The item under 继续阅读 that names the file saved at the last close.
        protected static ToolStripMenuItem ResumeItem(Form1 mf)
        {
            ToolStripMenuItem resume = (ToolStripMenuItem)Field<MenuStrip>(mf, "menuStrip1").Items.Find("ww", false)[0];
            Assert.Equal("继续阅读", resume.Text);
            return (ToolStripMenuItem)resume.DropDownItems[0];
        }

        // A text file in the system code page (GBK), as the program reads it.
        protected string WriteText(string name, string text)
        {
            string path = Path.Combine(Profile, name);
            File.WriteAllText(path, text, Encoding.Default);
            return path;
        }

        protected static string[] Lines(int from, int count)
        {
            return Enumerable.Range(from, count).Select(i => "第" + i + "行").ToArray();
        }

        protected static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        protected static void Click(object form, string name)
        {
            object c = Field<object>(form, name);
            if (c is ToolStripItem)
            {
                ((ToolStripItem)c).PerformClick();
            }
            else
            {
                ((Button)c).PerformClick();
            }
            Pump();
        }

        protected static void Raise(object c, string method, EventArgs e)
        {
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
            Pump();
        }

        // Runs the queued events of this thread, as the program's message loop does, and
        // rethrows what a handler threw.
        protected static void Pump()
        {
            Application.DoEvents();
            if (uiError != null)
            {
                throw new Exception("UI handler failed", uiError);
            }
        }

        protected static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(10);
                Pump();
            }
        }

        // Acts on the next open form that matches, modal dialogs included, from inside their loop.
        protected static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f != null)
                {
                    timer.Dispose();
                    act(f);
                }
            };
            timer.Start();
        }

        // Closes the next dialog of Windows Forms' own, a message box or a file dialog; the result
        // gives a message box's text once it was shown.
        protected static Func<string> CloseMessageBox()
        {
            string text = null;
            WhenShown(f => f.GetType().Assembly == typeof(Form).Assembly, f =>
            {
                text = f.GetType().Name == "MessageBoxForm" ? Field<string>(f, "msgbox_text") : f.Text;
                f.Close();
            });
            return () => text;
        }

        // Counts the pixels close to colour c in a part of a window's client area, as on screen.
        protected static int Pixels(Control window, Rectangle part, Color c)
        {
            using (Bitmap shot = new Bitmap(part.Width, part.Height))
            {
                using (Graphics g = Graphics.FromImage(shot))
                {
                    g.CopyFromScreen(window.PointToScreen(part.Location), Point.Empty, part.Size);
                }
                int n = 0;
                for (int x = 0; x < part.Width; x++)
                {
                    for (int y = 0; y < part.Height; y++)
                    {
                        Color p = shot.GetPixel(x, y);
                        if (Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 90)
                        {
                            n++;
                        }
                    }
                }
                return n;
            }
        }
    }
}
