/*
 * Collects text that the user types or pastes. Confirming writes the text to read.txt in a folder
 * under the user's application-data folder and returns OK. Alternatively, the text can be saved as
 * a wave file through the main form's synthesizer, with an optional conversion to MP3 by launching
 * an external lame.exe.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace speechreader
{
    public class inputForm : Form 
    {

        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private Button ztbtn;
        private Button cleanbtn;
        private Button okbutton;
        private Button cancelbtn;
        private Button SaveWaveBtn;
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ztbtn = new System.Windows.Forms.Button();
            this.cleanbtn = new System.Windows.Forms.Button();
            this.okbutton = new System.Windows.Forms.Button();
            this.cancelbtn = new System.Windows.Forms.Button();
            this.SaveWaveBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 47);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(348, 203);
            this.textBox1.TabIndex = 0;
            // 
            // ztbtn
            // 
            this.ztbtn.Location = new System.Drawing.Point(31, 269);
            this.ztbtn.Name = "ztbtn";
            this.ztbtn.Size = new System.Drawing.Size(46, 25);
            this.ztbtn.TabIndex = 1;
            this.ztbtn.Text = "粘贴";
            this.ztbtn.UseVisualStyleBackColor = true;
            this.ztbtn.Click += new System.EventHandler(this.ztbtn_Click);
            // 
            // cleanbtn
            // 
            this.cleanbtn.Location = new System.Drawing.Point(132, 269);
            this.cleanbtn.Name = "cleanbtn";
            this.cleanbtn.Size = new System.Drawing.Size(64, 25);
            this.cleanbtn.TabIndex = 2;
            this.cleanbtn.Text = "清除";
            this.cleanbtn.UseVisualStyleBackColor = true;
            this.cleanbtn.Click += new System.EventHandler(this.cleanbtn_Click);
            // 
            // okbutton
            // 
            this.okbutton.Location = new System.Drawing.Point(300, 269);
            this.okbutton.Name = "okbutton";
            this.okbutton.Size = new System.Drawing.Size(46, 25);
            this.okbutton.TabIndex = 3;
            this.okbutton.Text = "确定";
            this.okbutton.UseVisualStyleBackColor = true;
            this.okbutton.Click += new System.EventHandler(this.okbutton_Click);
            // 
            // cancelbtn
            // 
            this.cancelbtn.Location = new System.Drawing.Point(229, 269);
            this.cancelbtn.Name = "cancelbtn";
            this.cancelbtn.Size = new System.Drawing.Size(46, 25);
            this.cancelbtn.TabIndex = 4;
            this.cancelbtn.Text = "取消";
            this.cancelbtn.UseVisualStyleBackColor = true;
            this.cancelbtn.Click += new System.EventHandler(this.cancelbtn_Click);
            // 
            // SaveWaveBtn
            // 
            this.SaveWaveBtn.Location = new System.Drawing.Point(31, 316);
            this.SaveWaveBtn.Name = "SaveWaveBtn";
            this.SaveWaveBtn.Size = new System.Drawing.Size(100, 25);
            this.SaveWaveBtn.TabIndex = 5;
            this.SaveWaveBtn.Text = "保存为音频文件";
            this.SaveWaveBtn.UseVisualStyleBackColor = true;
            this.SaveWaveBtn.Click += new System.EventHandler(this.SaveWaveBtn_Click);
            // 
            // inputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 405);
            this.Controls.Add(this.SaveWaveBtn);
            this.Controls.Add(this.cancelbtn);
            this.Controls.Add(this.okbutton);
            this.Controls.Add(this.cleanbtn);
            this.Controls.Add(this.ztbtn);
            this.Controls.Add(this.textBox1);
            this.Name = "inputForm";
            this.Text = "输入你要朗读或保存为wav的内容";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public inputForm(Form1 f)
        {
            mf = f;
            InitializeComponent();
        }

        private void ztbtn_Click(object sender, EventArgs e)
        {
            textBox1.Paste();
        }

        private void cleanbtn_Click(object sender, EventArgs e)
        {
            textBox1.Text = "";
        }

        private void okbutton_Click(object sender, EventArgs e)
        {
            String path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\yyjl";
            if (textBox1.Text == "")
            {
                MessageBox.Show("没有输入数据");
                return;
            }
           
            // With append set to false, each confirmation replaces the contents of read.txt, and
            // Encoding.Default writes the file in the system's ANSI code page.
            StreamWriter sw=new StreamWriter(path+"\\read.txt",false,Encoding.Default);
            sw.Write(textBox1.Text);
            sw.Close();
            // OK tells the caller of ShowDialog that read.txt now holds the text. The cancel
            // button's plain Close on a modal form yields DialogResult.Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Returns an empty string on success and a message otherwise. It checks that the input
        /// file and the output directory exist before launching the encoder. With bWait false it
        /// returns as soon as the process starts, and the exit code is never read.
        /// </summary>
        public string WavToMP3(string sLameFile , string sFileName_wav , string sFileName_mp3 , bool bWait )
	    {
		    string			sReturn;
		    FileInfo		fileInfo_mp3;

		    fileInfo_mp3 = new FileInfo( sFileName_mp3 );
		    string dir_mp3 = fileInfo_mp3.DirectoryName;

		    // Check if input file exist
		    if ( ! File.Exists( sFileName_wav ) )
		    {
			    return( "WAV file not found:\r\n" + sFileName_wav );
		    }

		    // Check if directory for output file exist
		    if ( ! Directory.Exists( dir_mp3 ) )
		    {
			    return( "Directory for MP3 file not found:\r\n" + dir_mp3 );
		    }

		    try
		    {
                ProcessStartInfo lameStartInfo = new ProcessStartInfo();
                lameStartInfo.UseShellExecute = false;
                lameStartInfo.CreateNoWindow = true;
                lameStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			    // FileName is passed bare, since the framework quotes it itself; quotes keep the
			    // paths in the arguments with spaces as single arguments.
			    lameStartInfo.FileName = sLameFile;
                // Example result: -h "C:\my files\x.wav" "C:\my files\x.mp3".
                lameStartInfo.Arguments = "-h " + "\""+sFileName_wav+"\""+" "+"\""+sFileName_mp3+"\"";
    
			    Process _Process = Process.Start( lameStartInfo);
			    if ( bWait )
			    {
				    _Process.WaitForExit();
			    }

			    // Close and Dispose release only this process handle; an encoder started without
			    // waiting keeps running.
			    _Process.Close();
			    _Process.Dispose();

			    sReturn = "";
		    }
		    catch ( Exception ex )
		    {
			    sReturn = ex.Message;
		    }
		    return( sReturn );
	    }

        private void SaveWaveBtn_Click(object sender, EventArgs e)
        {
            // Text longer than 100 characters is refused before any dialog opens; Length counts
            // UTF-16 code units.
            if (textBox1.Text.Length > 100)
            {
                MessageBox.Show("您使用的是未注册版本，内容大于100字无法转换为wav文件");
                return;
            }
            // The button is disabled while synthesis and conversion run, so a second click cannot
            // start another save. It is re-enabled whether or not a file was chosen.
            this.SaveWaveBtn.Enabled = false;
            SaveFileDialog sfDialog = new SaveFileDialog();
            sfDialog.Title = "保存";
            sfDialog.Filter = @"波形文件|*.wav|所有文件|*.*";
            if (sfDialog.ShowDialog() == DialogResult.OK)//如果选择的是"保存"按钮
            {

                // 合成语音并生成到Wav文件中
                mf.synth.SetOutputToWaveFile(sfDialog.FileName);
                // Blocks until the whole text has been written to the chosen file.
                mf.synth.Speak(textBox1.Text);
                // Releases the wave file before the encoder opens it, and speech goes to the
                // default audio device again.
                mf.synth.SetOutputToDefaultAudioDevice();
                if (MessageBox.Show("wav文件保存完成，是否转换为同名的mp3文件?", "询问", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // Example: D:\out\talk.wav becomes D:\out\talk.mp3, since everything from the
                    // last dot onward is replaced.
                    String mp3FileName = sfDialog.FileName.Substring(0, sfDialog.FileName.LastIndexOf("."));
                    mp3FileName += ".mp3";
                    // lame.exe is expected in a lame folder beside the executable. Waiting lets
                    // the message box below report on the finished conversion.
                    string sReturn = this.WavToMP3(Application.StartupPath + "\\lame\\lame.exe",sfDialog.FileName,mp3FileName,true);
                    if (sReturn != "")
                    {
                        MessageBox.Show(sReturn);
                    }
                }

            }
            this.SaveWaveBtn.Enabled = true;
        }
    }
}
