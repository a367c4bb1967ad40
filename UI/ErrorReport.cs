/*
 * Shows an exception's full text and, when rptSend is clicked, sends it with the MAC address,
 * version and user ID as an error record through Error.ErrorReport.SaveError.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Config;
using Error = _torneVik.GameBox.UI.Com.UserNode.Error;

namespace _torneVik.GameBox.Control
{
    /// <summary>
    /// 程序错误报告界面
    /// </summary>
    public class ErrorReport : Form
    {
        private Label label1;
        private TextBox rptErrorContent;
        private Label rptTips;
        private Button rptSend;
        private Button rptClose;

        Exception ex;

        public ErrorReport(Exception ex)
        {
            InitializeComponent();
            this.ex = ex;
            // ex.ToString() includes the exception type, message and stack trace; the same text is
            // sent as ErrorMessage.
            rptErrorContent.Text = ex.ToString();
        }

        private void rptSend_Click(object sender, EventArgs e)
        {
            // The button is disabled while sending. The catch enables it again so a failed send
            // can be retried, while a successful send closes the dialog.
            rptSend.Enabled = false;
            try
            {
                Error.BasicErrorInfo info = new Error.BasicErrorInfo();
                info.ErrorTitle = ex.Message;
                info.ErrorMessage = ex.ToString();
                info.Mac = ComputerInfo.Hardware.GetMac();
                // Hard-coded to match the version shown in About.
                info.Version = "2.2.2";
                info.UserID = UserConfig.GetInfo().UserID;
                //程序错误
                info.ErrType = 1;
                new Error.ErrorReport().SaveError(info);
                rptTips.Text = "发送成功！";
                this.Close();
            }
            catch
            {
                rptTips.Text = "发送失败，请重试！";
                rptSend.Enabled = true;
            }
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rptErrorContent = new System.Windows.Forms.TextBox();
            this.rptTips = new System.Windows.Forms.Label();
            this.rptSend = new System.Windows.Forms.Button();
            this.rptClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "程序出现错误，您可以将以下错误信息发送给我们：";
            // 
            // rptErrorContent
            // 
            this.rptErrorContent.Location = new System.Drawing.Point(12, 34);
            this.rptErrorContent.Multiline = true;
            this.rptErrorContent.Name = "rptErrorContent";
            this.rptErrorContent.ReadOnly = true;
            this.rptErrorContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.rptErrorContent.Size = new System.Drawing.Size(440, 200);
            this.rptErrorContent.TabStop = false;
            // 
            // rptTips
            // 
            this.rptTips.AutoSize = true;
            this.rptTips.Location = new System.Drawing.Point(12, 249);
            this.rptTips.Name = "rptTips";
            // 
            // rptSend
            // 
            this.rptSend.Location = new System.Drawing.Point(296, 244);
            this.rptSend.Name = "rptSend";
            this.rptSend.Size = new System.Drawing.Size(75, 23);
            this.rptSend.TabIndex = 0;
            this.rptSend.Text = "发送报告";
            this.rptSend.UseVisualStyleBackColor = true;
            this.rptSend.Click += new System.EventHandler(this.rptSend_Click);
            // 
            // rptClose
            // 
            this.rptClose.Location = new System.Drawing.Point(377, 244);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(75, 23);
            this.rptClose.TabIndex = 1;
            this.rptClose.Text = "关闭";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // ErrorReport
            // 
            this.ClientSize = new System.Drawing.Size(464, 279);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rptErrorContent);
            this.Controls.Add(this.rptTips);
            this.Controls.Add(this.rptSend);
            this.Controls.Add(this.rptClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "错误报告";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
