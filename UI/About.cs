/*
 * Shows a fixed-size, centered dialog with the product name and version; rptClose is the
 * AcceptButton, so pressing Enter closes it just as the button does.
 */
using System;
using System.Windows.Forms;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 关于界面
    /// </summary>
    public class About : Form
    {
        private Label rptName;
        private Label rptVersion;
        private Button rptClose;

        public About()
        {
            InitializeComponent();
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.rptName = new System.Windows.Forms.Label();
            this.rptVersion = new System.Windows.Forms.Label();
            this.rptClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rptName
            // 
            this.rptName.AutoSize = true;
            this.rptName.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.rptName.Location = new System.Drawing.Point(20, 20);
            this.rptName.Name = "rptName";
            this.rptName.Text = "示例游戏盒";
            // 
            // rptVersion
            // 
            this.rptVersion.AutoSize = true;
            this.rptVersion.Location = new System.Drawing.Point(22, 52);
            this.rptVersion.Name = "rptVersion";
            this.rptVersion.Text = "版本：2.2.2";
            // 
            // rptClose
            // 
            this.rptClose.Location = new System.Drawing.Point(172, 84);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(75, 23);
            this.rptClose.TabIndex = 0;
            this.rptClose.Text = "关闭";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // About
            // 
            this.AcceptButton = this.rptClose;
            this.ClientSize = new System.Drawing.Size(260, 120);
            this.Controls.Add(this.rptName);
            this.Controls.Add(this.rptVersion);
            this.Controls.Add(this.rptClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
