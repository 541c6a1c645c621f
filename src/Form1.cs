/*
 * Shows a text file one page at a time in the main window and reads the shown page aloud with a
 * speech synthesizer. Opening a file, a bookmark or the last-read entry resets the paging state.
 * It then calls OnPaint with a clip rectangle starting at x=100, which makes Form1_Paint read the
 * next page's rows byte by byte from afile, draw them and keep them in strText; later ordinary
 * paints only redraw strText. Paging forward records each page's start offset in al, and paging
 * back seeks to a recorded offset. startSpeak joins strText into one string, and the progress
 * events colour the row being read. Settings and the last reading position are read from
 * config.xml under the user's application data folder and written back there on close.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Text;
using System.Speech.Synthesis;
namespace speechreader
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Value 2 means strText holds a laid-out page, so ordinary paints just redraw it instead
        /// of reading more of the file.
        /// </summary>
        private int paintok = 0;//当 paintok==0 是为第一次显示文本，paintok==1是需要重显示文本
        /// <summary>
        /// Made by CreateGraphics on the first paint; every drawing in this form goes through it
        /// instead of e.Graphics, so nothing can be drawn before the form has painted once.
        /// </summary>
        private Graphics g = null;
        public string FileName;
        /// <summary>
        /// Its position is kept equal to npage between page reads, because the layout simply reads
        /// on from wherever the stream stands.
        /// </summary>
        FileStream afile = null;
        StreamReader sr = null;
        /// <summary>
        /// Rows of the page on screen, one entry per row; startSpeak joins them and the speech
        /// progress handler maps character offsets back onto them.
        /// </summary>
        public string[] strText = null;
        /// <summary>
        /// Counts every byte the layout reads, so after a page is drawn it holds the offset just
        /// past that page, which is where the next page starts.
        /// </summary>
        int npage = 0;//当前页的起始地址
        /// <summary>
        /// Index into al of the page on screen; -1 means the first page shown after opening, whose
        /// start is not stored in al.
        /// </summary>
        int pagecount = -1;
        /// <summary>
        /// Entry k is the start offset of the page shown while pagecount is k; paging back removes
        /// the last entry.
        /// </summary>
        ArrayList al = new ArrayList();//用arraylist保存每页起始地址
        /// <summary>
        /// Set when the layout reaches the end of the file; forward paging refuses while it is
        /// true.
        /// </summary>
        bool eof = false;
        public SpeechSynthesizer synth = new SpeechSynthesizer();//声音朗读实例化
        public Font font = new Font(FontFamily.GenericSansSerif, 10);
        public Color formcolor = new Color();
        public Color FontColor = new Color();
        int LeftBj = 0;   //左边距
        int RightBj = 0;
        int FileLengthByte;//文件长度
        public Color speakTextColor;//朗读的时候改变的颜色
        private string strHistoryFile = "";//上次阅读的文件名
        /// <summary>
        /// Start offset of the page on screen; saved to config.xml on close and handed to the
        /// bookmark form.
        /// </summary>
        public int HistoryByte = -1;//上次阅读的字节
        /// <summary>
        /// False while speech runs, which makes mouse paging do nothing.
        /// </summary>
        private bool fanye = true;
        /// <summary>
        /// startSpeak sets 0; with 1 the progress handler sends text to the drop window instead of
        /// colouring rows here.
        /// </summary>
        public int Flag;//表示是本窗口朗读还是桌任意文字朗读
        private DropForm df;
        /// <summary>
        /// Counts starts in this run only, since it lives in memory; startSpeak refuses after the
        /// third.
        /// </summary>
        private int speak_count = 0;//表示朗读的次数
        public Form1()
        {
            InitializeComponent();
            // Made once here and made again by the 一拖即读 item if it has been closed.
            df = new DropForm(this);
        }


        private void Form1_Load(object sender, EventArgs e)
        {
            // All settings live in config.xml in the yyjl folder under the user's application
            // data; the file must exist and the first row of its first table must hold every
            // column read below, or loading throws.
            string strconfigpath = System.Environment.GetFolderPath(
                                 Environment.SpecialFolder.ApplicationData) + "\\yyjl";

            System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
            DataSet ds = new DataSet();
            ds.ReadXml(strconfigpath + "\\config.xml");
            // Colours and the font are stored as the strings that ColorConverter and FontConverter
            // produce and parse.
            formcolor = (Color)cc.ConvertFromString(ds.Tables[0].Rows[0]["FormColor"].ToString());
            FontColor = (Color)cc.ConvertFromString(ds.Tables[0].Rows[0]["FontColor"].ToString());
            FontConverter fc = new FontConverter();
            font = (Font)fc.ConvertFromString(ds.Tables[0].Rows[0]["Font"].ToString());
            speakTextColor = (Color)cc.ConvertFromString(ds.Tables[0].Rows[0]["speakTextColor"].ToString());
            // Margins are fixed from the width at load time and are not updated on resize; with a
            // width of 1200 each margin is 200, leaving 800 pixels for a row.
            LeftBj = this.Width / 6;
            RightBj = this.Width / 6;

            //添加上次阅读的文件记录
            strHistoryFile = ds.Tables[0].Rows[0]["file_history"].ToString();
            // An empty file_history means nothing was read before, so no resume menu is added and
            // HistoryByte stays -1.
            if (ds.Tables[0].Rows[0]["file_history"].ToString() != "")
            {
                HistoryByte = int.Parse(ds.Tables[0].Rows[0]["file_history_byte"].ToString());
                // The resume entry is a top-level menu whose single child shows the path and
                // carries the byte offset in its Tag as a boxed int, which mnuItem_Click unboxes.
                ToolStripMenuItem mnuNew = new ToolStripMenuItem("继续阅读");
                mnuNew.Name = "ww";
                ToolStripMenuItem mnuText = new ToolStripMenuItem(strHistoryFile);//在菜单项下边再次添加菜单项
                mnuText.Name = "ww";
                mnuText.Tag = HistoryByte;
                mnuNew.DropDownItems.Add(mnuText);
                // The handler opens the file the item names at the position in its Tag, both as
                // saved at the last close.
                mnuText.Click += new EventHandler(mnuItem_Click);
                this.menuStrip1.Items.Add(mnuNew);
            }
        }

        /// <summary>
        /// Opens a chosen file from its start and lays out its first page;
        /// opentoolStripButton_Click repeats the same steps.
        /// </summary>
        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.InitialDirectory = "c:\\";//注意这里写路径时要用c:\\而不是c:\
            file.Filter = "文本文件|*.txt|所有文件|*.*";
            file.RestoreDirectory = true;
            file.FilterIndex = 1;
            if (file.ShowDialog() == DialogResult.OK)
            {
                FileName = file.FileName;
                strHistoryFile = FileName;
                HistoryByte = 0;
                if (afile != null)
                {
                    afile.Close();
                }
                // Any earlier stream is closed first so only one file handle is held; the new one
                // is read-only and lets other programs keep the file open for writing.
                afile = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sr = new StreamReader(afile, Encoding.Default);
                // The length is cast to int, the type the progress bar and every offset here use.
                FileLengthByte = (int)afile.Length;
                // npage, eof, al and pagecount are reset together to put paging back at the first
                // page; leaving any of them would mix offsets from the previous file.
                npage = 0;
                eof = false;                
                al.Clear();
                pagecount = -1;
                paintok = 1; 
                // A clip rectangle starting at x=100 is the signal Form1_Paint checks before
                // reading a new page; paints whose clip starts elsewhere only clear the window
                // while paintok is 1.
                PaintEventArgs paintArgs = new PaintEventArgs
                (g, new Rectangle(100, 0, this.Width, this.Height));

                this.OnPaint(paintArgs);
               
            }
        }

        /// <summary>
        /// Works in three modes chosen by paintok: 0 (no file yet) makes the shared Graphics and
        /// clears, 1 with the x=100 marker reads and draws the next page from afile, and 2 redraws
        /// the rows kept in strText.
        /// </summary>
        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            if (paintok == 0)
            {
                // Runs on every paint until a file is opened, replacing g each time.
                g = this.CreateGraphics();//创建一个画布
                g.Clear(formcolor);//清除背景色
            }
            if (paintok == 1)
            {
                g.Clear(formcolor);//清除背景色
                if (e.ClipRectangle.X == 100)
                {
                    // Refresh repaints at once while paintok is still 1, and that nested call to
                    // this handler clears the window rather than reading a page as long as its
                    // clip does not start at x=100.
                    this.Refresh();
                    g.Clear(formcolor);
                    // From here on ordinary paints redraw strText rather than read further into
                    // the file.
                    paintok = 2;//下次显示文本就用paintok=2开始
                    //设置制定位置
                    PointF point = new PointF(LeftBj,
                         menuStrip1.Height + font.Height + toolStrip1.Height);
                    StringFormat strFormat = new StringFormat();
                    //获取文本的尺寸
                    SizeF bSize = g.MeasureString("我", font);                   
                    // Rows per page are the free height divided by the height of one CJK glyph,
                    // less two; with a height of 600, bars of 25, 25 and 17 and a glyph 16 high,
                    // 533 / 16 = 33, giving 31 rows.
                    int rows = (this.Height -
                        menuStrip1.Height - toolStrip1.Height - toolStripStatusLabel1.Height) / ((int)bSize.Height) - 2;
                    // A new array each page; every slot gets a string, because rows after the end
                    // of the file are filled with empty text.
                    strText = new string[rows];//数组用于朗读用       
                   
                    // CR and LF both end a row. A CR that ends a row sets flag, and only an LF
                    // straight after it is skipped. So "ab\r\ncd" and "ab\ncd" give rows "ab" and
                    // "cd", and "\n\n" gives an empty row. flag is kept across the rows of one page.
                    int flag = 0;//用于跳过回车后的换行，                    
                    for (int i = 0; i < rows; i++)
                    {
                        string strline="";//存储显示的文本                        
                        while (true)
                        {
                            // Reading goes straight to the FileStream a byte at a time, so the
                            // offsets in npage and al are byte offsets, not character counts.
                            int filebyte = afile.ReadByte();
                            //已经读到结尾
                            if (filebyte == -1)
                            {
                                //显示文本                     
                                point = new PointF(LeftBj,
                                    menuStrip1.Height + toolStrip1.Height + i * font.Height);
                                strFormat = new StringFormat();
                                g.DrawString(strline, font, new SolidBrush(FontColor),
                                    point, strFormat);
                                strText[i] = strline;
                                eof = true;
                                // The goto lands at the end of the loop body, so the loop goes on;
                                // the remaining rows meet the end of the file at once and come out
                                // empty.
                                goto gotoend;
                            }
                            // Counted for every byte read, line breaks and skipped LFs included,
                            // so npage follows the stream position.
                            npage++;
                            //当不是结尾的时候
                            byte[] twobytes = new byte[2];
                            if (filebyte == 13 ||  filebyte == 10)//13=回车，10=换行
                            {
                                if (flag == 1 && filebyte == 10)//跳过回车后的换行
                                {
                                    flag = 0;
                                    continue;

                                }
                                flag = (filebyte == 13) ? 1 : 0;

                                //显示文本                    
                                point = new PointF(LeftBj,
                              menuStrip1.Height + i * font.Height
                              + toolStrip1.Height);
                                strFormat = new StringFormat();
                                g.DrawString(strline, font, new SolidBrush(FontColor),
                                    point, strFormat);
                                strText[i] = strline;

                                // The line break ends this row without being drawn, and the next
                                // row starts from an empty string.
                                goto gotoend;
                            }
                            flag = 0;
                            //判断是否得取双字节
                            if (filebyte < 127)
                            {
                                strline = strline + (char)filebyte;
                            }
                            else
                            {
                                // Bytes of 127 and above are taken as the lead byte of a two-byte
                                // character, so the next byte is read with it and both are decoded
                                // with the system ANSI code page.
                                twobytes[0] = Convert.ToByte(filebyte);
                                // A lead byte that ends the file is decoded alone.
                                int secondbyte = afile.ReadByte();
                                if (secondbyte != -1)
                                {
                                    twobytes[1] = Convert.ToByte(secondbyte);
                                    npage++;
                                }
                                strline = strline + Encoding.Default.GetString(twobytes, 0, secondbyte == -1 ? 1 : twobytes.Length);
                            }
                            //在写入之前先测试定
                            point = new PointF(LeftBj,
                                menuStrip1.Height + i * font.Height
                               + toolStrip1.Height);
                            strFormat = new StringFormat();
                            //获取文本的尺寸
                            SizeF size = g.MeasureString(strline, font,
                                point, strFormat);
                            // The width test runs after the character is added, so a row that
                            // breaks keeps the character that made it too wide; the row is drawn
                            // after the loop.
                            if ((int)size.Width >= this.Width - RightBj - LeftBj)
                            {
                                break;
                            }

                        }
                        //显示文本
                        g.DrawString(strline, font, new SolidBrush(FontColor),
                            point, strFormat);
                        strText[i] = strline;

                    gotoend: ;
                    }
                    // A CR that ended the page's last row takes its LF along, so that the next
                    // page does not start with an empty row.
                    if (flag == 1)
                    {
                        // Peeks one byte: an LF is consumed and counted, and anything else is put
                        // back by the seek to npage.
                        if (afile.ReadByte() == 10)
                        {
                            npage++;
                        }
                        afile.Seek(npage, SeekOrigin.Begin);
                    }
                    // The bar shows how far into the file, in bytes, the end of this page lies.
                    toolStripProgressBar1.Minimum = 0;//文件的开始;
                    toolStripProgressBar1.Maximum = FileLengthByte;//文件的长度
                    toolStripProgressBar1.Value = npage;//文件的当前值

                }
            }
            if (paintok == 2)
            {
                // Redraws the kept page in the plain font colour, which also removes any row
                // colouring left by speech.
                g.Clear(formcolor);
                //设置制定位置
                PointF point = new PointF(LeftBj,
                    menuStrip1.Height + font.Height + toolStrip1.Height);
                StringFormat strFormat = new StringFormat();
                for (int i = 0; i < strText.Length; i++)
                {
                    //设置制定位置
                    point = new PointF(LeftBj,
                      menuStrip1.Height + (i * font.Height)
                     + toolStrip1.Height);
                    //显示文本
                    g.DrawString(strText[i], font, new SolidBrush(FontColor),
                        point, strFormat);
                }
            }
           

        }

        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Pages with the mouse: a press in the upper half of the form goes back one page, one in
        /// the lower half goes forward, with the same steps as the 上翻页 and 下翻页 menu handlers.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!fanye)
            {
                return;
            }
            PaintEventArgs paintArgs;
            //对半分的方式按下
            if (e.Y < this.Height / 2)//上翻一页
            {
                //将文件指针移动到当前页前一页的首地址处
                if (pagecount == -1)
                {
                    // -1 means the first page after opening is shown, so there is nothing to go
                    // back to.
                    return;
                }
                // Going back from the second page returns to byte 0, the start of the file, and
                // empties al.
                if (pagecount == 0)
                {
                    afile.Seek(0, SeekOrigin.Begin);
                    HistoryByte = 0;
                    eof = false;
                    pagecount = -1;
                    npage = 0;
                    al.Clear();
                }
                else
                {
                    // al[pagecount - 1] is where the previous page starts; that entry stays and
                    // the current page's entry is dropped. With al = [500, 1040] and pagecount 1,
                    // the file seeks to 500, al becomes [500] and pagecount 0.
                    afile.Seek((int)al[pagecount - 1], SeekOrigin.Begin);
                    HistoryByte = (int)al[pagecount - 1];
                    eof = false;
                    npage = (int)al[pagecount - 1];
                    al.RemoveAt(pagecount);
                    pagecount--;
                }
                // Re-entering layout mode reads the page again from the seek position.
                paintok = 1;
                paintArgs = new PaintEventArgs
                (g, new Rectangle(100, 0, this.Width, this.Height));
                this.OnPaint(paintArgs);
            }
            else//下翻一页
            {
                // Once the last page has been laid out, forward paging stops with a message.
                if (eof)
                {
                    MessageBox.Show("本书已经结束");
                    return;
                }
                if (afile == null)
                {
                    return;
                }
                // The current end offset npage becomes the start of the page about to be read, and
                // the stream already stands there, so no seek is needed; with npage 500 on the
                // first page, al becomes [500] and pagecount 0.
                pagecount++;
                al.Add(npage);
                HistoryByte = (int)al[pagecount];
                paintok = 1;
                paintArgs = new PaintEventArgs
                (g, new Rectangle(100, 0, this.Width, this.Height));

                this.OnPaint(paintArgs);
            }
        }
        //更改颜色函数，当进度条朗读时
        public void synth_SpeakProgress(object sender, SpeakProgressEventArgs e)
        {
            // Flag 0 colours the row holding the character being spoken; Flag 1 shows the text in
            // the drop window instead.
            if (Flag == 0)//说明是本窗口朗读
            {
                int index_count = 0;//朗读位置计数器
                for (int i = 0; i < strText.Length; i++)
                {
                    index_count = strText[i].Length + index_count;
 
                    // Maps the engine's character offset onto a row by summing row lengths, which
                    // works because startSpeak joins the rows with no separator. For rows "abc"
                    // and "defg", offsets 0 to 2 colour row 0 and 3 to 6 colour row 1. Rows
                    // already coloured stay coloured until the page is redrawn.
                    if ((index_count) > e.CharacterPosition)
                    {
                        StringFormat strFormat = new StringFormat();
                       
                        PointF point = new PointF(LeftBj,
                        menuStrip1.Height + toolStrip1.Height + (i * font.Height));
                        // Drawn over the text already there in speakTextColor, without clearing
                        // first.
                        g.DrawString(strText[i], font, new SolidBrush(speakTextColor),
                            point, strFormat);
                        break;
                    }
                    

                }
                return;
            }
            if (Flag == 1 )
            {
                // Draws up to ten characters from the one being read, fewer near the end.
                df.DrawFormText(df.strText.Substring(e.CharacterPosition,
                    Math.Min(10, df.strText.Length - e.CharacterPosition)));
            }
        }

        /// <summary>
        /// Runs when the synthesizer begins; it blocks menu and mouse paging so that strText stays
        /// the page being read.
        /// </summary>
        void synth_Startprogress(object sender, SpeakStartedEventArgs e)
        {
            toolStripStatusLabel1.Text = "正在朗读";
            下翻页ToolStripMenuItem.Enabled = false;
            上翻页ToolStripMenuItem.Enabled = false;
            fanye = false;
        }

        /// <summary>
        /// Runs when speech finishes; it turns paging and the start item back on.
        /// </summary>
        void synth_Completedprogress(object sender, SpeakCompletedEventArgs e)
        {
            开始朗读ToolStripMenuItem.Enabled = true;
            停止朗读ToolStripMenuItem.Enabled = false;
            下翻页ToolStripMenuItem.Enabled = true;
            上翻页ToolStripMenuItem.Enabled = true;
            toolStripStatusLabel1.Text = "准备阅读";
            fanye = true;

        }

        /// <summary>
        /// Shows inputForm modally and, on OK, opens read.txt in the yyjl folder from its start,
        /// like any other text file.
        /// </summary>
        private void 输入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strconfigpath = System.Environment.GetFolderPath(
                              Environment.SpecialFolder.ApplicationData) + "\\yyjl";

            inputForm frm = new inputForm(this);
            DialogResult dr = frm.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                if (afile != null)
                {
                    afile.Close();
                }
                // Read-only and shared for writing, so that the next 确定 can rewrite read.txt
                // while this page is still shown.
                afile = new FileStream(strconfigpath + "\\read.txt", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
               // read.txt becomes the history file, so it is the one offered for resuming next
               // time.
               strHistoryFile = strconfigpath + "\\read.txt";
               FileName = strHistoryFile;
               HistoryByte = 0;
                sr = new StreamReader(afile, Encoding.Default);
                FileLengthByte = (int)afile.Length;
                npage = 0;
                eof = false;
                al.Clear();
                 pagecount = -1;
                paintok = 1;//ondraw时是重画
                //处理自定义绘制
                PaintEventArgs paintArgs = new PaintEventArgs(g, new Rectangle(100, 0, this.Width, this.Height));
                this.OnPaint(paintArgs);
            }
        }


        /// <summary>
        /// The item's own text holds the pause state: 暂停朗读 while speaking, 继续朗读 while paused.
        /// </summary>
        private void 暂停朗读ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (暂停朗读ToolStripMenuItem.Text == "暂停朗读")
            {
                synth.Pause();
                暂停朗读ToolStripMenuItem.Text = "继续朗读";
            }
            else
            {
                synth.Resume();
                暂停朗读ToolStripMenuItem.Text = "暂停朗读";
            }
        }

        private void 停止朗读ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Drops the current utterance and any queued ones.
            synth.SpeakAsyncCancelAll();
            // A paused synthesizer stays paused after the cancel, so it is resumed for the next start.
            if (暂停朗读ToolStripMenuItem.Text == "继续朗读")
            {
                synth.Resume();
                暂停朗读ToolStripMenuItem.Text = "暂停朗读";
            }
            开始朗读ToolStripMenuItem.Enabled = true;
            停止朗读ToolStripMenuItem.Enabled = false;
            toolStripStatusLabel1.Text = "准备阅读";
        }

        /// <summary>
        /// Shares startSpeak with the toolbar button.
        /// </summary>
        private void 开始朗读ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            startSpeak();
        }

        /// <summary>
        /// Same steps as a lower-half mouse press, without the fanye check; this item is disabled
        /// while speaking instead.
        /// </summary>
        private void 下翻页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (eof)
            {
                MessageBox.Show("本书已经结束");
                return;
            }
            if (afile == null)
            {
                return;
            }
            pagecount++;
            al.Add(npage);
            HistoryByte = (int)al[pagecount];
            paintok = 1;
            PaintEventArgs paintArgs = new PaintEventArgs
            (g, new Rectangle(100, 0, this.Width, this.Height));

            this.OnPaint(paintArgs);
        }

        /// <summary>
        /// Same steps as an upper-half mouse press; here HistoryByte is read after pagecount is
        /// lowered, which gives the same value.
        /// </summary>
        private void 上翻页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PaintEventArgs paintArgs;
            //上翻一页
           
                //将文件指针移动到当前页前一页的首地址处
                if (pagecount == -1)
                {
                    return;
                }
                if (pagecount == 0)
                {
                    afile.Seek(0, SeekOrigin.Begin);
                    HistoryByte = 0;
                    eof = false;
                    pagecount = -1;
                    npage = 0;
                    al.Clear();
                }
                else
                {
                    afile.Seek((int)al[pagecount - 1], SeekOrigin.Begin);
                    eof = false;
                    npage = (int)al[pagecount - 1];
                    al.RemoveAt(pagecount);
                    pagecount--;
                    HistoryByte = (int)al[pagecount];
                }
                paintok = 1;
                paintArgs = new PaintEventArgs
                (g, new Rectangle(100, 0, this.Width, this.Height));
                this.OnPaint(paintArgs);
        }

        /// <summary>
        /// Repeats the open steps of 打开ToolStripMenuItem_Click.
        /// </summary>
        private void opentoolStripButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();

            file.InitialDirectory = "c:\\";//注意这里写路径时要用c:\\而不是c:\
            file.Filter = "文本文件|*.txt|所有文件|*.*";
            file.RestoreDirectory = true;
            file.FilterIndex = 1;
            if (file.ShowDialog() == DialogResult.OK)
            {
                FileName = file.FileName;
                strHistoryFile = FileName;
                HistoryByte = 0;
                if (afile != null)
                {
                    afile.Close();
                }
                afile = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                sr = new StreamReader(afile, Encoding.Default);
                FileLengthByte = (int)afile.Length;
                npage = 0;
                eof = false;
                al.Clear();
                pagecount = -1;
                paintok = 1;
                PaintEventArgs paintArgs = new PaintEventArgs
                (g, new Rectangle(100, 0, this.Width, this.Height));

                this.OnPaint(paintArgs);
            }
        }

        private void speaktoolStripButton_Click(object sender, EventArgs e)
        {
            startSpeak();
        }

        private void 外观设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shown modeless with this form passed in; nothing waits for it to close.
            setDisplayForm frm = new setDisplayForm(this);
            frm.Show(this);
        }

        private void 使用帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
            // help.chm is looked for beside the executable and opened through the shell's file
            // association.
            psi.FileName = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "help.chm");
            System.Diagnostics.Process.Start(psi);
        }

        private void 软件注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal and owned by this form.
            GetRegCodeForm frm = new GetRegCodeForm();
            frm.ShowDialog(this);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Skipped when no file was ever opened or resumed, leaving config.xml as it was.
            if (strHistoryFile != "")
            {
                string strconfigpath = System.Environment.GetFolderPath(
                              Environment.SpecialFolder.ApplicationData) + "\\yyjl";
                DataSet ds = new DataSet();
                ds.ReadXml(strconfigpath + "\\config.xml");
                // Only the two history columns are changed; the other columns keep the values just
                // read.
                ds.Tables[0].Rows[0]["file_history_byte"] = this.HistoryByte.ToString();
                ds.Tables[0].Rows[0]["file_history"] = this.strHistoryFile;
                ds.WriteXml(strconfigpath + "\\config.xml");
            }
        }

        //当上次阅读的记录被单击
        void mnuItem_Click(object sender, EventArgs e)
        {
            // The clicked item's Text is the file path and its Tag the saved offset, as set up in
            // Form1_Load.
            ToolStripMenuItem mnuText = (ToolStripMenuItem)sender;
            strHistoryFile = mnuText.Text;
            HistoryByte = (int)mnuText.Tag;
            FileName = strHistoryFile;
            if (afile != null)
            {
                afile.Close();
            }
            afile = new FileStream(strHistoryFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileLengthByte = (int)afile.Length;
            al.Clear();
            // Seeking to the saved offset makes the next layout start there; with pagecount -1
            // that page counts as the first, so going back from the following page lands on byte 0
            // rather than on this offset.
            afile.Seek(HistoryByte, SeekOrigin.Begin);

            eof = false;
            npage = HistoryByte;
            pagecount = -1;
            paintok = 1;
            PaintEventArgs paintArgs = new PaintEventArgs
            (g, new Rectangle(100, 0, this.Width, this.Height));

            this.OnPaint(paintArgs);
        }

        /// <summary>
        /// The bookmark form receives the start offset of the page on screen.
        /// </summary>
        private void 书签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveMarkForm frm = new SaveMarkForm(this);
            frm.ReadByte = this.HistoryByte;
            frm.Show(this);
        }
        /// <summary>
        /// Opens strfile and lays out a page from byte seek, the same way as resuming from the
        /// history menu, taking the file and offset from its caller.
        /// </summary>
        public void readmark(int seek, string strfile)
        {
            if (afile != null)
            {
                afile.Close();
            }
            afile = new FileStream(strfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

            FileName = strfile;
            strHistoryFile = strfile;
            HistoryByte = seek;
            FileLengthByte = (int)afile.Length;
            al.Clear();
            afile.Seek(seek, SeekOrigin.Begin);
            
           
            eof = false;
            npage = seek;
            pagecount = -1;
            paintok = 1;
            PaintEventArgs paintArgs = new PaintEventArgs
            (g, new Rectangle(100, 0, this.Width, this.Height));

            this.OnPaint(paintArgs);
            
        }
        
        //开始朗读，为了避免代码冗余
        private void startSpeak()
        {
            // Flag 0 routes progress events to the row colouring on this form.
            Flag = 0;
            // Counts before anything else: starts 1 to 3 raise speak_count to 3, and the fourth
            // start in the same run only shows the message; a start with no page loaded still
            // counts.
            if (speak_count <= 2)
            {
                speak_count++;
            }
            else
            {
                MessageBox.Show("由于您使用的是未注册版本，只能朗读3次，注册后可以无限制朗读！\n注册办法请阅读软件帮助！",
                    "未注册");
                return;

            }
            // strText is null until the first page has been laid out, so there is nothing to read.
            if (strText == null)
            {
                toolStripStatusLabel1.Text = "准备阅读.";
                开始朗读ToolStripMenuItem.Enabled = true;
                停止朗读ToolStripMenuItem.Enabled = false;
                return;
            }
            toolStripStatusLabel1.Text = "请稍后，正在调用朗读引擎........";
            开始朗读ToolStripMenuItem.Enabled = false;
            停止朗读ToolStripMenuItem.Enabled = true;
            //将当前页的文本内容给strtext
            String str = "";
            // Rows are joined with no separator, so a character position from the engine equals a
            // sum of row lengths; adding a space or newline here would shift the row colouring.
            foreach (String str1 in strText)
            {
                str += str1;
            }
            // Each handler is taken off before it is added, so that it runs once however often
            // speech is started.
            synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(synth_SpeakProgress);
            synth.SpeakStarted -= new EventHandler<SpeakStartedEventArgs>(synth_Startprogress);
            synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(synth_Completedprogress);
            synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(synth_SpeakProgress);
            synth.SpeakStarted += new EventHandler<SpeakStartedEventArgs>(synth_Startprogress);
            synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(synth_Completedprogress);
            // Returns at once; the Started and Completed handlers update the menus and paging
            // state.
            synth.SpeakAsync(str);
        }

        private void 一拖即读ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the window disposes it, so it is made anew when opened again.
            if (df.IsDisposed)
            {
                df = new DropForm(this);
            }
            df.Show();
        }

        //单击托盘图标显示主窗口
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            // Brings the window back from the tray at full size.
            this.WindowState = FormWindowState.Maximized;
            this.Activate();
        }


    }
}
