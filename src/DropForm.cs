/*
 * Shows a small, topmost, half-transparent window at the top-right of the primary screen that
 * reads aloud any text dragged onto it, using the speech synthesizer owned by the main form it is
 * given. DragEnter stores the dragged text in strText, and DragDrop speaks it. DrawFormText paints
 * a string in the main form's colours through a Graphics created at load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace speechreader
{
    public class DropForm : System.Windows.Forms.Form
    {
        private Form1 mf;
        private System.Drawing.Graphics g;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Builds a region row by row, adding a one-pixel-tall rectangle for each horizontal run of
        /// pixels not equal to TransparentColor. For a row of width 4 coloured T,A,A,T, a run opens
        /// at X0 = 1 and closes at X0 = 3 with width 2. A fully transparent bitmap gives an empty
        /// region.
        /// </summary>
        private Region BmpRgn(Bitmap Picture, Color TransparentColor)
        {
            // get Image width and Height
            int picw = Picture.Width;
            int picy = Picture.Height;
            Region region = new Region();
            region.MakeEmpty();
            bool inRegion;
            Color pixel;   // Current color
            Rectangle re = new Rectangle();
            re.Height = 1;	// set Height of the rectangle

            int X0 = 0;
            // Record the current X to prevent another scan from being repeated in step process
            int j = 0;
            for (j = 0; j < picy; j++)
            {
                // Each row starts as if the pixel left of column 0 were transparent, so an opaque
                // pixel at column 0 opens a run.
                inRegion = true;
                X0 = 0;
                for (X0 = 0; X0 <= picw; X0++)
                {
                    // One transparent column past the row's end closes a run still open there.
                    pixel = X0 < picw ? Picture.GetPixel(X0, j) : TransparentColor;   // Get pixel color
                    if (pixel == TransparentColor)  // if show transparent color
                    {
                        if (inRegion == false)
                        {
                            re.Width = X0 - re.X;
                            region.Union(re);
                        }
                    }
                    else					// if real color
                    {
                        if (inRegion == true)
                        {
                            re.X = X0;
                            re.Y = j;
                        }
                    }
                    // Despite its name, inRegion is true after a transparent pixel; a change from
                    // true to false opens a run, and a change from false to true closes it.
                    inRegion = (pixel == TransparentColor);
                }
            }
            return region;
        }
        public string strText = "";
        public DropForm(Form1 f)
        {
            mf = f;
            InitializeComponent();
        }

        /// <summary>
        /// Only text drags get the Copy effect. The text is captured here, on entry, because
        /// DragDrop reads strText rather than the event data.
        /// </summary>
        private void DropForm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
            {
                e.Effect = DragDropEffects.Copy;
                this.strText = e.Data.GetData(DataFormats.Text).ToString();
            }
        }

        private void DropForm_DragDrop(object sender, DragEventArgs e)
        {

            if (strText != "")
            {
                mf.Flag = 1;
                // Removing before adding keeps a single subscription however many drops occur,
                // since removing a handler that is not attached does nothing.
                mf.synth.SpeakProgress -= new EventHandler<System.Speech.Synthesis.SpeakProgressEventArgs>(mf.synth_SpeakProgress);
                mf.synth.SpeakProgress += new EventHandler<System.Speech.Synthesis.SpeakProgressEventArgs>(mf.synth_SpeakProgress);
                mf.synth.Speak(strText);
            }

        }

        private void DropForm_Load(object sender, EventArgs e)
        {
            int xPos;
            int screenwidth= SystemInformation.PrimaryMonitorSize.Width;
            // Example: a 1920-pixel-wide screen and a 360-pixel-wide form give x = 1560, which
            // puts the form flush against the top-right corner.
            xPos = screenwidth - this.Width;
            this.Location = new Point(xPos, 0);
            // Kept for the form's lifetime; DrawFormText draws through it, so DrawFormText must
            // not run before Load, and Dispose releases it.
            g = this.CreateGraphics();
        }
        public void DrawFormText(String s1)
        {
            g.Clear(mf.formcolor);
            using (Font f = new Font(System.Drawing.FontFamily.GenericSansSerif, 10, System.Drawing.FontStyle.Regular))
            using (SolidBrush b = new SolidBrush(mf.speakTextColor))
            {
                g.DrawString(s1, f, b, 0, 0);
            }

        }

        private void DropForm_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (g != null))
            {
                g.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DropForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 82);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DropForm";
            this.Opacity = 0.5;
            this.ShowInTaskbar = false;
            this.Text = "【一拖即读】将文字拖到本窗口即朗读";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DropForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DropForm_Paint);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DropForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DropForm_DragEnter);
            this.ResumeLayout(false);

        }
    }
}
