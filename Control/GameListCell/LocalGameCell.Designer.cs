namespace _torneVik.GameBox.Control.GameListCell
{
    partial class LocalGameCell
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rptPic = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.开始玩ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重新下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.发送快捷方式到桌面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rptGameName = new System.Windows.Forms.Label();
            this.rptClassName = new System.Windows.Forms.Label();
            this.rptDownloadTime = new System.Windows.Forms.Label();
            this.ttp = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.rptPic)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rptPic
            // 
            this.rptPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rptPic.ContextMenuStrip = this.contextMenuStrip1;
            this.rptPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rptPic.Location = new System.Drawing.Point(7, 7);
            this.rptPic.Name = "rptPic";
            this.rptPic.Size = new System.Drawing.Size(100, 75);
            this.rptPic.TabIndex = 0;
            this.rptPic.TabStop = false;
            this.rptPic.Click += new System.EventHandler(this.rptPic_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开始玩ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.重新下载ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.发送快捷方式到桌面ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 120);
            // 
            // 开始玩ToolStripMenuItem
            // 
            this.开始玩ToolStripMenuItem.Name = "开始玩ToolStripMenuItem";
            this.开始玩ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.开始玩ToolStripMenuItem.Text = "开始玩";
            this.开始玩ToolStripMenuItem.Click += new System.EventHandler(this.开始玩ToolStripMenuItem_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.编辑ToolStripMenuItem.Text = "编辑";
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.删除ToolStripMenuItem.Text = "删除";
            // 
            // 重新下载ToolStripMenuItem
            // 
            this.重新下载ToolStripMenuItem.Name = "重新下载ToolStripMenuItem";
            this.重新下载ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.重新下载ToolStripMenuItem.Text = "重新下载";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // 发送快捷方式到桌面ToolStripMenuItem
            // 
            this.发送快捷方式到桌面ToolStripMenuItem.Name = "发送快捷方式到桌面ToolStripMenuItem";
            this.发送快捷方式到桌面ToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.发送快捷方式到桌面ToolStripMenuItem.Text = "发送快捷方式到桌面";
            // 
            // rptGameName
            // 
            this.rptGameName.AutoSize = true;
            this.rptGameName.ContextMenuStrip = this.contextMenuStrip1;
            this.rptGameName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rptGameName.Location = new System.Drawing.Point(113, 14);
            this.rptGameName.Name = "rptGameName";
            this.rptGameName.Size = new System.Drawing.Size(53, 12);
            this.rptGameName.TabIndex = 1;
            this.rptGameName.Text = "游戏名称";
            // 
            // rptClassName
            // 
            this.rptClassName.AutoSize = true;
            this.rptClassName.Location = new System.Drawing.Point(113, 36);
            this.rptClassName.Name = "rptClassName";
            this.rptClassName.Size = new System.Drawing.Size(65, 12);
            this.rptClassName.TabIndex = 2;
            this.rptClassName.Text = "分类：动作";
            // 
            // rptDownloadTime
            // 
            this.rptDownloadTime.AutoSize = true;
            this.rptDownloadTime.Location = new System.Drawing.Point(113, 58);
            this.rptDownloadTime.Name = "rptDownloadTime";
            this.rptDownloadTime.Size = new System.Drawing.Size(95, 12);
            this.rptDownloadTime.TabIndex = 3;
            this.rptDownloadTime.Text = "时间：2010-6-17";
            // 
            // LocalGameCell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rptPic);
            this.Controls.Add(this.rptDownloadTime);
            this.Controls.Add(this.rptClassName);
            this.Controls.Add(this.rptGameName);
            this.Name = "LocalGameCell";
            this.Size = new System.Drawing.Size(213, 89);
            this.Load += new System.EventHandler(this.LocalGameCell_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rptPic)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox rptPic;
        private System.Windows.Forms.Label rptGameName;
        private System.Windows.Forms.Label rptClassName;
        private System.Windows.Forms.Label rptDownloadTime;
        private System.Windows.Forms.ToolTip ttp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 开始玩ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重新下载ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 发送快捷方式到桌面ToolStripMenuItem;
    }
}
