/*
 * A login dialog that checks that both fields are filled in and then runs the remote login on a
 * background thread, so the window keeps responding during the call. The worker thread reads the
 * text boxes through Invoke and calls the user service. On success it copies the user's details
 * into the public properties, saves them through UserConfig if the checkbox is ticked, and closes
 * the form. On a null result or an exception it shows an error and re-enables the button. After
 * the dialog closes, callers read UserID, UserName, NickName and PassWord; if no login succeeded
 * these keep their defaults of 0 and empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Common.Encrypt;



namespace _torneVik.GameBox.UI
{
	/// <summary>
	/// UserLogin 的摘要说明。
	/// </summary>
	public class UserLogin : System.Windows.Forms.Form
	{
        private TextBox rptUserName;
        private TextBox rptUserPass;
        private CheckBox rptSaveLoginState;
        private Label label2;
        private Button rptUserLogin;
        private Label label1;
        private LinkLabel rptReg;
        private LinkLabel linkLabel1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public UserLogin()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        /// <summary>
        /// These fields hold their defaults until StartUserLogin succeeds, so a zero UserID after
        /// the dialog closes means no login happened.
        /// </summary>
        private int _userID = 0;
        private string _userName = string.Empty;
        private string _nickName = string.Empty;
        private string _passWord = string.Empty;

        public int UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string NickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        public string PassWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        private void rptUserLogin_Click(object sender, EventArgs e)
        {          
            // Only the user name is trimmed, so a name of "  " becomes empty and is rejected,
            // while the password is used exactly as typed.
            string rptUser = rptUserName.Text.Trim();
            string rptPass = rptUserPass.Text;
            if (rptUser == string.Empty)
            {
                MessageBox.Show("请输入用户名！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.rptUserName.Focus();
                return;
            }
            if (rptPass == string.Empty)
            {
                MessageBox.Show("请输入密码！", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.rptUserPass.Focus();
                return;
            }

            // The button is disabled before the thread starts so a second click cannot launch a
            // parallel login; only the failure paths enable it again.
            this.SetLoginButton("正在登陆...", false);

            Thread rptLoginThread = new Thread(new ThreadStart(this.StartUserLogin));
            // Marking the thread as background lets the process exit even while a login call is
            // still waiting.
            rptLoginThread.IsBackground = true;
            rptLoginThread.Start();

        }

        /// <summary>
        /// Calls from the worker thread are passed to the UI thread by Invoke, which waits for them
        /// to finish. An empty message restores the default caption, which is why the failure paths
        /// pass string.Empty.
        /// </summary>
        private void SetLoginButton(string msg, bool enabled)
        {
            //登陆线程中调用时，转到界面线程
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, bool>(SetLoginButton), msg, enabled);
                return;
            }
            if (msg == "") msg = "登陆凌云";
            rptUserLogin.Text = msg;
            rptUserLogin.Enabled = enabled;
        }

        private void rptUserName_Enter(object sender, EventArgs e)
        {
            // Either text box sets the login button as the form's accept button, so pressing Enter
            // in it submits.
            this.AcceptButton = rptUserLogin;
        }

        private void rptUserPass_Enter(object sender, EventArgs e)
        {
            this.AcceptButton = rptUserLogin;
        }

        private void StartUserLogin()
        {
            try
            {
                _torneVik.GameBox.UI.Com.Interface.Users.Users rptUsers = new _torneVik.GameBox.UI.Com.Interface.Users.Users();
                // Invoke runs the delegate on the UI thread and returns its array, so input[0] is
                // the trimmed name and input[1] is the password.
                string[] input = (string[])this.Invoke(new Func<string[]>(delegate { return new string[] { this.rptUserName.Text.Trim(), this.rptUserPass.Text }; }));
                _torneVik.GameBox.UI.Com.Interface.Users.UsersBasicInfo rptUser = rptUsers.UsersLogin(
                    input[0],
                    input[1],
                    "YOUR_SERVICE_KEY"
                    );
                // A null result means the service rejected the credentials. Exceptions are handled
                // separately in the catch block.
                if (rptUser == null)
                {
                    MessageBox.Show("用户名或密码错误！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    SetLoginButton(string.Empty, true);
                    this.Invoke(new MethodInvoker(delegate { this.rptUserPass.Select(); }));
                    return;
                }
                UserInfo rptUserInfo = new UserInfo();
                rptUserInfo.UserID = rptUser.UserID;
                rptUserInfo.UserName = rptUser.UserName;
                rptUserInfo.Password = rptUser.Password;
                rptUserInfo.NickName = rptUser.NickName;
                // The box starts ticked in InitializeComponent, so the details are saved unless
                // the user unticks it.
                if(this.rptSaveLoginState.Checked)
                    UserConfig.Save(rptUserInfo);

                this.UserID = rptUser.UserID;
                this.UserName = rptUser.UserName;
                this.NickName = rptUser.NickName;
                // Unlike the saved UserInfo, this property holds the DES-encrypted form of the
                // password returned by the service.
                this.PassWord = Common.Encrypt.DES.EncryptString(rptUser.Password);    
                // All properties are set before Close runs, so they are ready when the dialog
                // returns to its caller.
                this.Invoke(new MethodInvoker(this.Close));
            }
            catch
            {
                // Any exception from the service call or from saving ends up here; unlike the null
                // case, the password box does not get focus back.
                MessageBox.Show("登陆失败，请重新尝试！", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetLoginButton(string.Empty, true);
            }
        }

        private void rptReg_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the system's default handler, normally the
            // browser.
            Process.Start("http://xyx.portal.example/users/reg.html?url=http://www.portal.example");
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://xyx.portal.example/users/sendpass.aspx");
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLogin));
            this.rptUserName = new System.Windows.Forms.TextBox();
            this.rptUserPass = new System.Windows.Forms.TextBox();
            this.rptSaveLoginState = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rptUserLogin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rptReg = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            //
            // rptUserName
            //
            this.rptUserName.Location = new System.Drawing.Point(77, 15);
            this.rptUserName.Multiline = true;
            this.rptUserName.Name = "rptUserName";
            this.rptUserName.Size = new System.Drawing.Size(172, 22);
            this.rptUserName.TabIndex = 10;
            this.rptUserName.Enter += new System.EventHandler(this.rptUserName_Enter);
            //
            // rptUserPass
            //
            this.rptUserPass.Location = new System.Drawing.Point(77, 48);
            this.rptUserPass.Multiline = true;
            this.rptUserPass.Name = "rptUserPass";
            this.rptUserPass.PasswordChar = '*';
            this.rptUserPass.Size = new System.Drawing.Size(172, 22);
            this.rptUserPass.TabIndex = 11;
            this.rptUserPass.Enter += new System.EventHandler(this.rptUserPass_Enter);
            //
            // rptSaveLoginState
            //
            this.rptSaveLoginState.AutoSize = true;
            this.rptSaveLoginState.BackColor = System.Drawing.Color.Transparent;
            this.rptSaveLoginState.Checked = true;
            this.rptSaveLoginState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rptSaveLoginState.Location = new System.Drawing.Point(153, 88);
            this.rptSaveLoginState.Name = "rptSaveLoginState";
            this.rptSaveLoginState.Size = new System.Drawing.Size(96, 16);
            this.rptSaveLoginState.TabIndex = 14;
            this.rptSaveLoginState.Text = "保存登陆状态";
            this.rptSaveLoginState.UseVisualStyleBackColor = false;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(28, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "密　码：";
            //
            // rptUserLogin
            //
            this.rptUserLogin.Location = new System.Drawing.Point(34, 84);
            this.rptUserLogin.Name = "rptUserLogin";
            this.rptUserLogin.Size = new System.Drawing.Size(92, 22);
            this.rptUserLogin.TabIndex = 13;
            this.rptUserLogin.Text = "登陆凌云";
            this.rptUserLogin.UseVisualStyleBackColor = true;
            this.rptUserLogin.Click += new System.EventHandler(this.rptUserLogin_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "用户名：";
            //
            // rptReg
            //
            this.rptReg.AutoSize = true;
            this.rptReg.BackColor = System.Drawing.Color.Transparent;
            this.rptReg.LinkColor = System.Drawing.Color.White;
            this.rptReg.Location = new System.Drawing.Point(130, 121);
            this.rptReg.Name = "rptReg";
            this.rptReg.Size = new System.Drawing.Size(89, 12);
            this.rptReg.TabIndex = 12;
            this.rptReg.TabStop = true;
            this.rptReg.Text = "注册凌云通行证";
            this.rptReg.LinkClicked +=new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.rptReg_LinkClicked);
            //
            // linkLabel1
            //
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkColor = System.Drawing.Color.White;
            this.linkLabel1.Location = new System.Drawing.Point(52, 121);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 15;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "忘记密码";
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            //
            // UserLogin
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 147);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.rptUserName);
            this.Controls.Add(this.rptUserPass);
            this.Controls.Add(this.rptSaveLoginState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rptUserLogin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rptReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登陆";
            this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
