namespace speechreader
{
    partial class Form1
    {

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components =null ;



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.输入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.朗读ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开始朗读ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.暂停朗读ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.停止朗读ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下翻页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上翻页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑StripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.书签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.外观设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.使用帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.软件注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.语音工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一拖即读ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.opentoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.speaktoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.朗读ToolStripMenuItem,
            this.编辑StripMenuItem,
            this.设置ToolStripMenuItem,
            this.软件说明ToolStripMenuItem,
            this.语音工具ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(349, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "软件说明";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开ToolStripMenuItem,
            this.输入ToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.文件ToolStripMenuItem.Text = "文件";
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.打开ToolStripMenuItem.Text = "打开文件朗读";
            this.打开ToolStripMenuItem.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
            // 
            // 输入ToolStripMenuItem
            // 
            this.输入ToolStripMenuItem.Name = "输入ToolStripMenuItem";
            this.输入ToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.输入ToolStripMenuItem.Text = "输入文字朗读或保存为wav";
            this.输入ToolStripMenuItem.Click += new System.EventHandler(this.输入ToolStripMenuItem_Click);
            // 
            // 朗读ToolStripMenuItem
            // 
            this.朗读ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开始朗读ToolStripMenuItem,
            this.暂停朗读ToolStripMenuItem,
            this.停止朗读ToolStripMenuItem,
            this.下翻页ToolStripMenuItem,
            this.上翻页ToolStripMenuItem});
            this.朗读ToolStripMenuItem.Name = "朗读ToolStripMenuItem";
            this.朗读ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.朗读ToolStripMenuItem.Text = "朗读";
            // 
            // 开始朗读ToolStripMenuItem
            // 
            this.开始朗读ToolStripMenuItem.Name = "开始朗读ToolStripMenuItem";
            this.开始朗读ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.开始朗读ToolStripMenuItem.Text = "开始朗读";
            this.开始朗读ToolStripMenuItem.Click += new System.EventHandler(this.开始朗读ToolStripMenuItem_Click);
            // 
            // 暂停朗读ToolStripMenuItem
            // 
            this.暂停朗读ToolStripMenuItem.Name = "暂停朗读ToolStripMenuItem";
            this.暂停朗读ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.暂停朗读ToolStripMenuItem.Text = "暂停朗读";
            this.暂停朗读ToolStripMenuItem.Click += new System.EventHandler(this.暂停朗读ToolStripMenuItem_Click);
            // 
            // 停止朗读ToolStripMenuItem
            // 
            this.停止朗读ToolStripMenuItem.Enabled = false;
            this.停止朗读ToolStripMenuItem.Name = "停止朗读ToolStripMenuItem";
            this.停止朗读ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.停止朗读ToolStripMenuItem.Text = "停止朗读";
            this.停止朗读ToolStripMenuItem.Click += new System.EventHandler(this.停止朗读ToolStripMenuItem_Click);
            // 
            // 下翻页ToolStripMenuItem
            // 
            this.下翻页ToolStripMenuItem.Name = "下翻页ToolStripMenuItem";
            this.下翻页ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.下翻页ToolStripMenuItem.Text = "下翻页";
            this.下翻页ToolStripMenuItem.Click += new System.EventHandler(this.下翻页ToolStripMenuItem_Click);
            // 
            // 上翻页ToolStripMenuItem
            // 
            this.上翻页ToolStripMenuItem.Name = "上翻页ToolStripMenuItem";
            this.上翻页ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.上翻页ToolStripMenuItem.Text = "上翻页";
            this.上翻页ToolStripMenuItem.Click += new System.EventHandler(this.上翻页ToolStripMenuItem_Click);
            // 
            // 编辑StripMenuItem
            // 
            this.编辑StripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.书签ToolStripMenuItem});
            this.编辑StripMenuItem.Name = "编辑StripMenuItem";
            this.编辑StripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.编辑StripMenuItem.Text = "编辑";
            // 
            // 书签ToolStripMenuItem
            // 
            this.书签ToolStripMenuItem.Name = "书签ToolStripMenuItem";
            this.书签ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.书签ToolStripMenuItem.Text = "书签";
            this.书签ToolStripMenuItem.Click += new System.EventHandler(this.书签ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.外观设置ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // 外观设置ToolStripMenuItem
            // 
            this.外观设置ToolStripMenuItem.Name = "外观设置ToolStripMenuItem";
            this.外观设置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.外观设置ToolStripMenuItem.Text = "外观设置";
            this.外观设置ToolStripMenuItem.Click += new System.EventHandler(this.外观设置ToolStripMenuItem_Click);
            // 
            // 软件说明ToolStripMenuItem
            // 
            this.软件说明ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.使用帮助ToolStripMenuItem,
            this.软件注册ToolStripMenuItem});
            this.软件说明ToolStripMenuItem.Name = "软件说明ToolStripMenuItem";
            this.软件说明ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.软件说明ToolStripMenuItem.Text = "软件说明";
            // 
            // 使用帮助ToolStripMenuItem
            // 
            this.使用帮助ToolStripMenuItem.Name = "使用帮助ToolStripMenuItem";
            this.使用帮助ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.使用帮助ToolStripMenuItem.Text = "使用帮助";
            this.使用帮助ToolStripMenuItem.Click += new System.EventHandler(this.使用帮助ToolStripMenuItem_Click);
            // 
            // 软件注册ToolStripMenuItem
            // 
            this.软件注册ToolStripMenuItem.Name = "软件注册ToolStripMenuItem";
            this.软件注册ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.软件注册ToolStripMenuItem.Text = "软件注册";
            this.软件注册ToolStripMenuItem.Click += new System.EventHandler(this.软件注册ToolStripMenuItem_Click);
            // 
            // 语音工具ToolStripMenuItem
            // 
            this.语音工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一拖即读ToolStripMenuItem});
            this.语音工具ToolStripMenuItem.Name = "语音工具ToolStripMenuItem";
            this.语音工具ToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.语音工具ToolStripMenuItem.Text = "语音工具";
            // 
            // 一拖即读ToolStripMenuItem
            // 
            this.一拖即读ToolStripMenuItem.Name = "一拖即读ToolStripMenuItem";
            this.一拖即读ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.一拖即读ToolStripMenuItem.Text = "一拖即读";
            this.一拖即读ToolStripMenuItem.Click += new System.EventHandler(this.一拖即读ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opentoolStripButton,
            this.speaktoolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(349, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // opentoolStripButton
            // 
            this.opentoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.opentoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("opentoolStripButton.Image")));
            this.opentoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.opentoolStripButton.Name = "opentoolStripButton";
            this.opentoolStripButton.Size = new System.Drawing.Size(36, 22);
            this.opentoolStripButton.Text = "打开";
            this.opentoolStripButton.Click += new System.EventHandler(this.opentoolStripButton_Click);
            // 
            // speaktoolStripButton
            // 
            this.speaktoolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.speaktoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("speaktoolStripButton.Image")));
            this.speaktoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.speaktoolStripButton.Name = "speaktoolStripButton";
            this.speaktoolStripButton.Size = new System.Drawing.Size(36, 22);
            this.speaktoolStripButton.Text = "朗读";
            this.speaktoolStripButton.ToolTipText = "朗读";
            this.speaktoolStripButton.Click += new System.EventHandler(this.speaktoolStripButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 240);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(349, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            this.toolStripStatusLabel1.Text = "准备阅读";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "语音精灵，点击显示主窗口";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 262);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "语音精灵（windows7版本）v1.7";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseClick);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 输入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 朗读ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开始朗读ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton opentoolStripButton;
        private System.Windows.Forms.ToolStripMenuItem 暂停朗读ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 停止朗读ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripMenuItem 下翻页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上翻页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton speaktoolStripButton;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 外观设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem 软件说明ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 使用帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 软件注册ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑StripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 书签ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 语音工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 一拖即读ToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;

    }
}
