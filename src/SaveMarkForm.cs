using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace speechreader
{
    public class SaveMarkForm : Form
    {
        private System.ComponentModel.IContainer components;
        private ListBox marklist;
        private Button addbtn;
        private Button openbtn;
        private Form1 mf;
        private DataSet ds = new DataSet();
        private String markfile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\yyjl\\mark.xml";
        public int ReadByte;//书签所在页的起始字节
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
            this.marklist = new System.Windows.Forms.ListBox();
            this.addbtn = new System.Windows.Forms.Button();
            this.openbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // marklist
            // 
            this.marklist.Location = new System.Drawing.Point(12, 12);
            this.marklist.Name = "marklist";
            this.marklist.Size = new System.Drawing.Size(366, 196);
            this.marklist.TabIndex = 0;
            // 
            // addbtn
            // 
            this.addbtn.Location = new System.Drawing.Point(12, 220);
            this.addbtn.Name = "addbtn";
            this.addbtn.Size = new System.Drawing.Size(90, 25);
            this.addbtn.TabIndex = 1;
            this.addbtn.Text = "添加书签";
            this.addbtn.UseVisualStyleBackColor = true;
            this.addbtn.Click += new System.EventHandler(this.addbtn_Click);
            // 
            // openbtn
            // 
            this.openbtn.Location = new System.Drawing.Point(288, 220);
            this.openbtn.Name = "openbtn";
            this.openbtn.Size = new System.Drawing.Size(90, 25);
            this.openbtn.TabIndex = 2;
            this.openbtn.Text = "打开书签";
            this.openbtn.UseVisualStyleBackColor = true;
            this.openbtn.Click += new System.EventHandler(this.openbtn_Click);
            // 
            // SaveMarkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 257);
            this.Controls.Add(this.openbtn);
            this.Controls.Add(this.addbtn);
            this.Controls.Add(this.marklist);
            this.Name = "SaveMarkForm";
            this.Text = "书签";
            this.ResumeLayout(false);

        }
        public SaveMarkForm(Form1 f)
        {
            mf = f;
            InitializeComponent();
            // Bookmarks are kept in mark.xml beside config.xml, one row per bookmark.
            DataTable dt = ds.Tables.Add("mark");
            dt.Columns.Add("file");
            dt.Columns.Add("byte", typeof(int));
            if (File.Exists(markfile))
            {
                ds.ReadXml(markfile);
            }
            foreach (DataRow row in dt.Rows)
            {
                ShowMark(row);
            }
        }

        private void ShowMark(DataRow row)
        {
            marklist.Items.Add(row["file"] + "  第" + row["byte"] + "字节");
        }

        private void addbtn_Click(object sender, EventArgs e)
        {
            if (mf.FileName == null)
            {
                MessageBox.Show("没有正在阅读的文件，无法添加书签");
                return;
            }
            ShowMark(ds.Tables[0].Rows.Add(mf.FileName, ReadByte));
            ds.WriteXml(markfile);
        }

        private void openbtn_Click(object sender, EventArgs e)
        {
            if (marklist.SelectedIndex < 0)
            {
                return;
            }
            DataRow row = ds.Tables[0].Rows[marklist.SelectedIndex];
            mf.readmark((int)row["byte"], row["file"].ToString());
            this.Close();
        }
    }
}
