/*
 * Creates the main form, shows a LogoForm modally with it, and only after that dialog closes runs
 * the main message loop.
 */
using System;
using System.Windows.Forms;

namespace speechreader
{
    static class Program
    {
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
            Form1 mainform = new Form1();
            LogoForm lf = new LogoForm(mainform);
            lf.ShowDialog();
			Application.Run(mainform);
		}


    }
}
