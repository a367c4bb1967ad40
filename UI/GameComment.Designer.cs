namespace _torneVik.GameBox.UI
{
    partial class GameComment
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameComment));
            this.panel1 = new System.Windows.Forms.Panel();
            this.rptClose = new System.Windows.Forms.Button();
            this.rptWebBrowser_Comment = new _torneVik.GameBox.Control.HJLWebBrowser();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rptClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 446);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 36);
            this.panel1.TabIndex = 0;
            // 
            // rptClose
            // 
            this.rptClose.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rptClose.Location = new System.Drawing.Point(315, 7);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(112, 23);
            this.rptClose.TabIndex = 0;
            this.rptClose.Text = "关闭";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // rptWebBrowser_Comment
            // 
            this.rptWebBrowser_Comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rptWebBrowser_Comment.Location = new System.Drawing.Point(0, 0);
            this.rptWebBrowser_Comment.MinimumSize = new System.Drawing.Size(20, 20);
            this.rptWebBrowser_Comment.Name = "rptWebBrowser_Comment";
            this.rptWebBrowser_Comment.Size = new System.Drawing.Size(755, 446);
            this.rptWebBrowser_Comment.TabIndex = 1;
            this.rptWebBrowser_Comment.NavigateError += new _torneVik.GameBox.Control.HJLWebBrowser.WebBrowserNavigateErrorEventHandler(this.rptWebBrowser_Comment_NavigateError);
            // 
            // GameComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 482);
            this.Controls.Add(this.rptWebBrowser_Comment);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GameComment";
            this.Text = "美少女成长计划的评论";
            this.Load += new System.EventHandler(this.GameComment_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button rptClose;
        private _torneVik.GameBox.Control.HJLWebBrowser rptWebBrowser_Comment;
    }
}
