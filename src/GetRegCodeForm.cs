using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace speechreader
{
    public class GetRegCodeForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Label infolabel;
        private TextBox codeTextBox;
        private Button closebtn;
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
            this.infolabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // infolabel
            // 
            this.infolabel.Location = new System.Drawing.Point(12, 15);
            this.infolabel.Name = "infolabel";
            this.infolabel.Size = new System.Drawing.Size(330, 36);
            this.infolabel.TabIndex = 0;
            this.infolabel.Text = "本机的机器码如下，请将它发送给软件作者以获取注册码：";
            // 
            // codeTextBox
            // 
            this.codeTextBox.Location = new System.Drawing.Point(12, 57);
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.ReadOnly = true;
            this.codeTextBox.Size = new System.Drawing.Size(330, 21);
            this.codeTextBox.TabIndex = 1;
            // 
            // closebtn
            // 
            this.closebtn.Location = new System.Drawing.Point(267, 94);
            this.closebtn.Name = "closebtn";
            this.closebtn.Size = new System.Drawing.Size(75, 25);
            this.closebtn.TabIndex = 2;
            this.closebtn.Text = "关闭";
            this.closebtn.UseVisualStyleBackColor = true;
            this.closebtn.Click += new System.EventHandler(this.closebtn_Click);
            // 
            // GetRegCodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 131);
            this.Controls.Add(this.closebtn);
            this.Controls.Add(this.codeTextBox);
            this.Controls.Add(this.infolabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetRegCodeForm";
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public GetRegCodeForm()
        {
            InitializeComponent();
            // The machine code is taken from the computer's name, so it is the same on every run.
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
            string code = BitConverter.ToString(hash, 0, 8).Replace("-", "");
            codeTextBox.Text = code.Substring(0, 4) + "-" + code.Substring(4, 4) + "-"
                + code.Substring(8, 4) + "-" + code.Substring(12, 4);
        }

        private void closebtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
