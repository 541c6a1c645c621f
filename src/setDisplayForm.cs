using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace speechreader
{
    public class setDisplayForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label formcolortext;
        private Label fontcolortext;
        private Label speakcolortext;
        private Label fonttext;
        private Label formcolorlabel;
        private Label fontcolorlabel;
        private Label speakcolorlabel;
        private Label fontlabel;
        private Button formcolorbtn;
        private Button fontcolorbtn;
        private Button speakcolorbtn;
        private Button fontbtn;
        private Button okbutton;
        private Button cancelbtn;
        private ColorDialog colorDialog1;
        private FontDialog fontDialog1;
        private Form1 mf;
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
            this.formcolortext = new System.Windows.Forms.Label();
            this.fontcolortext = new System.Windows.Forms.Label();
            this.speakcolortext = new System.Windows.Forms.Label();
            this.fonttext = new System.Windows.Forms.Label();
            this.formcolorlabel = new System.Windows.Forms.Label();
            this.fontcolorlabel = new System.Windows.Forms.Label();
            this.speakcolorlabel = new System.Windows.Forms.Label();
            this.fontlabel = new System.Windows.Forms.Label();
            this.formcolorbtn = new System.Windows.Forms.Button();
            this.fontcolorbtn = new System.Windows.Forms.Button();
            this.speakcolorbtn = new System.Windows.Forms.Button();
            this.fontbtn = new System.Windows.Forms.Button();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // formcolortext
            // 
            this.formcolortext.Location = new System.Drawing.Point(12, 20);
            this.formcolortext.Size = new System.Drawing.Size(70, 20);
            this.formcolortext.Text = "背景颜色";
            // 
            // fontcolortext
            // 
            this.fontcolortext.Location = new System.Drawing.Point(12, 55);
            this.fontcolortext.Size = new System.Drawing.Size(70, 20);
            this.fontcolortext.Text = "文字颜色";
            // 
            // speakcolortext
            // 
            this.speakcolortext.Location = new System.Drawing.Point(12, 90);
            this.speakcolortext.Size = new System.Drawing.Size(70, 20);
            this.speakcolortext.Text = "朗读颜色";
            // 
            // fonttext
            // 
            this.fonttext.Location = new System.Drawing.Point(12, 125);
            this.fonttext.Size = new System.Drawing.Size(70, 20);
            this.fonttext.Text = "字体";
            // 
            // formcolorlabel
            // 
            this.formcolorlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.formcolorlabel.Location = new System.Drawing.Point(90, 17);
            this.formcolorlabel.Name = "formcolorlabel";
            this.formcolorlabel.Size = new System.Drawing.Size(150, 25);
            // 
            // fontcolorlabel
            // 
            this.fontcolorlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fontcolorlabel.Location = new System.Drawing.Point(90, 52);
            this.fontcolorlabel.Name = "fontcolorlabel";
            this.fontcolorlabel.Size = new System.Drawing.Size(150, 25);
            // 
            // speakcolorlabel
            // 
            this.speakcolorlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.speakcolorlabel.Location = new System.Drawing.Point(90, 87);
            this.speakcolorlabel.Name = "speakcolorlabel";
            this.speakcolorlabel.Size = new System.Drawing.Size(150, 25);
            // 
            // fontlabel
            // 
            this.fontlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fontlabel.Location = new System.Drawing.Point(90, 122);
            this.fontlabel.Name = "fontlabel";
            this.fontlabel.Size = new System.Drawing.Size(150, 25);
            // 
            // formcolorbtn
            // 
            this.formcolorbtn.Location = new System.Drawing.Point(255, 17);
            this.formcolorbtn.Name = "formcolorbtn";
            this.formcolorbtn.Size = new System.Drawing.Size(60, 25);
            this.formcolorbtn.Text = "选择";
            this.formcolorbtn.UseVisualStyleBackColor = true;
            this.formcolorbtn.Click += new System.EventHandler(this.colorbtn_Click);
            // 
            // fontcolorbtn
            // 
            this.fontcolorbtn.Location = new System.Drawing.Point(255, 52);
            this.fontcolorbtn.Name = "fontcolorbtn";
            this.fontcolorbtn.Size = new System.Drawing.Size(60, 25);
            this.fontcolorbtn.Text = "选择";
            this.fontcolorbtn.UseVisualStyleBackColor = true;
            this.fontcolorbtn.Click += new System.EventHandler(this.colorbtn_Click);
            // 
            // speakcolorbtn
            // 
            this.speakcolorbtn.Location = new System.Drawing.Point(255, 87);
            this.speakcolorbtn.Name = "speakcolorbtn";
            this.speakcolorbtn.Size = new System.Drawing.Size(60, 25);
            this.speakcolorbtn.Text = "选择";
            this.speakcolorbtn.UseVisualStyleBackColor = true;
            this.speakcolorbtn.Click += new System.EventHandler(this.colorbtn_Click);
            // 
            // fontbtn
            // 
            this.fontbtn.Location = new System.Drawing.Point(255, 122);
            this.fontbtn.Name = "fontbtn";
            this.fontbtn.Size = new System.Drawing.Size(60, 25);
            this.fontbtn.Text = "选择";
            this.fontbtn.UseVisualStyleBackColor = true;
            this.fontbtn.Click += new System.EventHandler(this.fontbtn_Click);
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(160, 170);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(70, 25);
            this.okbutton.Text = "确定";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(245, 170);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(70, 25);
            this.cancelbtn.Text = "取消";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // setDisplayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 210);
            this.Controls.Add(this.formcolortext);
            this.Controls.Add(this.fontcolortext);
            this.Controls.Add(this.speakcolortext);
            this.Controls.Add(this.fonttext);
            this.Controls.Add(this.formcolorlabel);
            this.Controls.Add(this.fontcolorlabel);
            this.Controls.Add(this.speakcolorlabel);
            this.Controls.Add(this.fontlabel);
            this.Controls.Add(this.formcolorbtn);
            this.Controls.Add(this.fontcolorbtn);
            this.Controls.Add(this.speakcolorbtn);
            this.Controls.Add(this.fontbtn);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cancelbtn);
            this.Name = "setDisplayForm";
            this.Text = "外观设置";
            this.ResumeLayout(false);

        }
        public setDisplayForm(Form1 f)
        {
            mf = f;
            InitializeComponent();
            // The swatches and the font label hold the values chosen until OK.
            formcolorlabel.BackColor = mf.formcolor;
            fontcolorlabel.BackColor = mf.FontColor;
            speakcolorlabel.BackColor = mf.speakTextColor;
            fontlabel.Font = mf.font;
            fontlabel.Text = mf.font.Name + " " + mf.font.SizeInPoints + "pt";
        }

        private void colorbtn_Click(object sender, EventArgs e)
        {
            Label swatch = speakcolorlabel;
            if (sender == formcolorbtn)
            {
                swatch = formcolorlabel;
            }
            else if (sender == fontcolorbtn)
            {
                swatch = fontcolorlabel;
            }
            colorDialog1.Color = swatch.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                swatch.BackColor = colorDialog1.Color;
            }
        }

        private void fontbtn_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = fontlabel.Font;
            if (fontDialog1.ShowDialog(this) == DialogResult.OK)
            {
                fontlabel.Font = fontDialog1.Font;
                fontlabel.Text = fontDialog1.Font.Name + " " + fontDialog1.Font.SizeInPoints + "pt";
            }
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            mf.formcolor = formcolorlabel.BackColor;
            mf.FontColor = fontcolorlabel.BackColor;
            mf.speakTextColor = speakcolorlabel.BackColor;
            mf.font = fontlabel.Font;
            // A repaint redraws the page shown in the new colours and font.
            mf.Refresh();
            // Written as the strings Form1_Load converts back; the other fields are kept.
            String path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\yyjl";
            ColorConverter cc = new ColorConverter();
            DataSet ds = new DataSet();
            ds.ReadXml(path + "\\config.xml");
            ds.Tables[0].Rows[0]["FormColor"] = cc.ConvertToString(mf.formcolor);
            ds.Tables[0].Rows[0]["FontColor"] = cc.ConvertToString(mf.FontColor);
            ds.Tables[0].Rows[0]["speakTextColor"] = cc.ConvertToString(mf.speakTextColor);
            ds.Tables[0].Rows[0]["Font"] = new FontConverter().ConvertToString(mf.font);
            ds.WriteXml(path + "\\config.xml");
            this.Close();
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
