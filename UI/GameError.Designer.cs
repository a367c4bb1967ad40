namespace _torneVik.GameBox.UI
{
    partial class GameError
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GameError));
            this.label1 = new System.Windows.Forms.Label();
            this.rptGameName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rptErrorContent = new System.Windows.Forms.TextBox();
            this.rptTips = new System.Windows.Forms.Label();
            this.rptSend = new System.Windows.Forms.Button();
            this.rptClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "游戏名称：";
            // 
            // rptGameName
            // 
            this.rptGameName.AutoSize = true;
            this.rptGameName.Location = new System.Drawing.Point(75, 13);
            this.rptGameName.Name = "rptGameName";
            this.rptGameName.Size = new System.Drawing.Size(53, 12);
            this.rptGameName.TabIndex = 1;
            this.rptGameName.Text = "GameName";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "错误描述：";
            // 
            // rptErrorContent
            // 
            this.rptErrorContent.Location = new System.Drawing.Point(75, 38);
            this.rptErrorContent.Multiline = true;
            this.rptErrorContent.Name = "rptErrorContent";
            this.rptErrorContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rptErrorContent.Size = new System.Drawing.Size(334, 89);
            this.rptErrorContent.TabIndex = 4;
            // 
            // rptTips
            // 
            this.rptTips.AutoSize = true;
            this.rptTips.Location = new System.Drawing.Point(75, 141);
            this.rptTips.Name = "rptTips";
            this.rptTips.Size = new System.Drawing.Size(281, 12);
            this.rptTips.TabIndex = 6;
            this.rptTips.Text = "我们非常希望您能输入错误描述，以方便我们修复。";
            // 
            // rptSend
            // 
            this.rptSend.Location = new System.Drawing.Point(85, 168);
            this.rptSend.Name = "rptSend";
            this.rptSend.Size = new System.Drawing.Size(112, 34);
            this.rptSend.TabIndex = 7;
            this.rptSend.Text = "提交错误报告";
            this.rptSend.UseVisualStyleBackColor = true;
            this.rptSend.Click += new System.EventHandler(this.rptSend_Click);
            // 
            // rptClose
            // 
            this.rptClose.Location = new System.Drawing.Point(233, 168);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(112, 34);
            this.rptClose.TabIndex = 8;
            this.rptClose.Text = "关 闭";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // GameError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 213);
            this.Controls.Add(this.rptClose);
            this.Controls.Add(this.rptSend);
            this.Controls.Add(this.rptTips);
            this.Controls.Add(this.rptErrorContent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rptGameName);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GameError";
            this.Text = "报告错误";
            this.Load += new System.EventHandler(this.GameError_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label rptGameName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox rptErrorContent;
        private System.Windows.Forms.Label rptTips;
        private System.Windows.Forms.Button rptSend;
        private System.Windows.Forms.Button rptClose;
    }
}
