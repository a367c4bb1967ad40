/*
 * A fixed dialog that shows one game's name, thumbnail and server introduction page, then reports
 * which action closed it. The constructor stores the game fields, the Load handler fills the
 * controls and picks which button to show, and the click handlers record the choice before
 * closing. The caller should read IsButton and ReturnType after the dialog returns.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.Data.DAO;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 游戏介绍界面
    /// </summary>
    public class OpenGameIntro : Form
    {
        private Label rptGameName;
        private PictureBox rptSmallPic;
        private WebBrowser rptIntro;
        private Button rptDownload;
        private Button rptStart;
        private Button rptClose;

        int gameID;
        string gameName;
        int classID;
        int gameType;
        string gameUrl;
        string smallPic;
        /// <summary>
        /// These keep false and 0 unless the download or start handler sets them, so closing the
        /// dialog any other way means no action.
        /// </summary>
        bool isButton = false;
        int returnType = 0;

        public OpenGameIntro(int gameid, string gamename, int classid, int gametype, string gameurl, string smallpic)
        {
            InitializeComponent();
            gameID = gameid;
            gameName = gamename;
            classID = classid;
            gameType = gametype;
            gameUrl = gameurl;
            smallPic = smallpic;
        }

        /// <summary>
        /// 是否点击了下载或开始按钮
        /// </summary>
        public bool IsButton { get { return isButton; } }
        /// <summary>
        /// 点击的按钮：0-无 1-下载 2-开始
        /// </summary>
        public int ReturnType { get { return returnType; } }
        public int GameID { get { return gameID; } }
        public string GameName { get { return gameName; } }
        public string GameUrl { get { return gameUrl; } }
        public string SmallPic { get { return smallPic; } }

        private void OpenGameIntro_Load(object sender, EventArgs e)
        {
            this.Text = gameName + "的介绍";
            rptGameName.Text = gameName;
            // A null or empty path leaves the picture box blank instead of setting ImageLocation.
            if (!string.IsNullOrEmpty(smallPic))
                rptSmallPic.ImageLocation = smallPic;
            // The query ends with the numeric id; for example, id 42 gives GameID=42.
            rptIntro.Url = new Uri("http://boxflashpage.gamebox.example//BoxPage/Go.aspx?action=game&GameID=" + gameID);

            //单机游戏：已下载的显示开始按钮，未下载的显示下载按钮
            bool isLocal = gameType == 2 && new LocalGamesDAO().Exists(gameType, gameID);
            // Only gameType 2 can show a button. For any other type isLocal is false, so both
            // buttons stay hidden. For type 2, a local record shows Start and a missing one shows
            // Download.
            rptDownload.Visible = gameType == 2 && !isLocal;
            rptStart.Visible = isLocal;
        }

        private void rptDownload_Click(object sender, EventArgs e)
        {
            isButton = true;
            returnType = 1;
            this.Close();
        }

        private void rptStart_Click(object sender, EventArgs e)
        {
            isButton = true;
            returnType = 2;
            this.Close();
        }

        private void rptClose_Click(object sender, EventArgs e)
        {
            // Esc also runs this handler through CancelButton, so IsButton and ReturnType keep
            // their defaults.
            this.Close();
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.rptGameName = new System.Windows.Forms.Label();
            this.rptSmallPic = new System.Windows.Forms.PictureBox();
            this.rptIntro = new System.Windows.Forms.WebBrowser();
            this.rptDownload = new System.Windows.Forms.Button();
            this.rptStart = new System.Windows.Forms.Button();
            this.rptClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.rptSmallPic)).BeginInit();
            this.SuspendLayout();
            // 
            // rptSmallPic
            // 
            this.rptSmallPic.Location = new System.Drawing.Point(12, 12);
            this.rptSmallPic.Name = "rptSmallPic";
            this.rptSmallPic.Size = new System.Drawing.Size(144, 81);
            this.rptSmallPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // rptGameName
            // 
            this.rptGameName.AutoSize = true;
            this.rptGameName.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.rptGameName.Location = new System.Drawing.Point(170, 12);
            this.rptGameName.Name = "rptGameName";
            // 
            // rptIntro
            // 
            this.rptIntro.Location = new System.Drawing.Point(12, 105);
            this.rptIntro.MinimumSize = new System.Drawing.Size(20, 20);
            this.rptIntro.Name = "rptIntro";
            this.rptIntro.Size = new System.Drawing.Size(560, 300);
            // 
            // rptDownload
            // 
            this.rptDownload.Location = new System.Drawing.Point(335, 415);
            this.rptDownload.Name = "rptDownload";
            this.rptDownload.Size = new System.Drawing.Size(75, 23);
            this.rptDownload.TabIndex = 0;
            this.rptDownload.Text = "下载游戏";
            this.rptDownload.UseVisualStyleBackColor = true;
            this.rptDownload.Click += new System.EventHandler(this.rptDownload_Click);
            // 
            // rptStart
            // 
            this.rptStart.Location = new System.Drawing.Point(416, 415);
            this.rptStart.Name = "rptStart";
            this.rptStart.Size = new System.Drawing.Size(75, 23);
            this.rptStart.TabIndex = 1;
            this.rptStart.Text = "开始游戏";
            this.rptStart.UseVisualStyleBackColor = true;
            this.rptStart.Click += new System.EventHandler(this.rptStart_Click);
            // 
            // rptClose
            // 
            this.rptClose.Location = new System.Drawing.Point(497, 415);
            this.rptClose.Name = "rptClose";
            this.rptClose.Size = new System.Drawing.Size(75, 23);
            this.rptClose.TabIndex = 2;
            this.rptClose.Text = "关闭";
            this.rptClose.UseVisualStyleBackColor = true;
            this.rptClose.Click += new System.EventHandler(this.rptClose_Click);
            // 
            // OpenGameIntro
            // 
            this.CancelButton = this.rptClose;
            this.ClientSize = new System.Drawing.Size(584, 450);
            this.Controls.Add(this.rptSmallPic);
            this.Controls.Add(this.rptGameName);
            this.Controls.Add(this.rptIntro);
            this.Controls.Add(this.rptDownload);
            this.Controls.Add(this.rptStart);
            this.Controls.Add(this.rptClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenGameIntro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.OpenGameIntro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rptSmallPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
