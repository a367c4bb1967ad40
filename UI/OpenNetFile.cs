/*
 * A small dialog that asks for a swf address and exposes it through SwfUrl after it closes. OK
 * stores the trimmed text, while Cancel, Esc or the window close button leave it empty, so an
 * empty value means no address.
 */
using System;
using System.Windows.Forms;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 打开网络swf文件
    /// </summary>
    public class OpenNetFile : Form
    {
        private Label label1;
        private TextBox rptSwfUrl;
        private Button rptOK;
        private Button rptCancel;

        private string _swfUrl = string.Empty;
        /// <summary>
        /// 输入的swf地址，取消时为空
        /// </summary>
        public string SwfUrl
        {
            get { return _swfUrl; }
        }

        public OpenNetFile()
        {
            InitializeComponent();
        }

        private void rptOK_Click(object sender, EventArgs e)
        {
            // Input that is only whitespace trims to empty, the same result as cancelling.
            _swfUrl = rptSwfUrl.Text.Trim();
            this.Close();
        }

        private void rptCancel_Click(object sender, EventArgs e)
        {
            _swfUrl = string.Empty;
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rptSwfUrl = new System.Windows.Forms.TextBox();
            this.rptOK = new System.Windows.Forms.Button();
            this.rptCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "swf地址：";
            // 
            // rptSwfUrl
            // 
            this.rptSwfUrl.Location = new System.Drawing.Point(80, 12);
            this.rptSwfUrl.Name = "rptSwfUrl";
            this.rptSwfUrl.Size = new System.Drawing.Size(320, 21);
            this.rptSwfUrl.TabIndex = 0;
            // 
            // rptOK
            // 
            this.rptOK.Location = new System.Drawing.Point(244, 44);
            this.rptOK.Name = "rptOK";
            this.rptOK.Size = new System.Drawing.Size(75, 23);
            this.rptOK.TabIndex = 1;
            this.rptOK.Text = "确定";
            this.rptOK.UseVisualStyleBackColor = true;
            this.rptOK.Click += new System.EventHandler(this.rptOK_Click);
            // 
            // rptCancel
            // 
            this.rptCancel.Location = new System.Drawing.Point(325, 44);
            this.rptCancel.Name = "rptCancel";
            this.rptCancel.Size = new System.Drawing.Size(75, 23);
            this.rptCancel.TabIndex = 2;
            this.rptCancel.Text = "取消";
            this.rptCancel.UseVisualStyleBackColor = true;
            this.rptCancel.Click += new System.EventHandler(this.rptCancel_Click);
            // 
            // OpenNetFile
            // 
            this.AcceptButton = this.rptOK;
            this.CancelButton = this.rptCancel;
            this.ClientSize = new System.Drawing.Size(412, 79);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rptSwfUrl);
            this.Controls.Add(this.rptOK);
            this.Controls.Add(this.rptCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenNetFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打开网络swf文件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
