/*
 * Opens a download window that announces itself with a tray balloon and lays out an empty grid of
 * six text columns. The constructor keeps only the NotifyIcon passed in. The Load handler uses
 * that icon first and then builds the columns.
 */
using System;
using System.Windows.Forms;
using _torneVik.GameBox.Common;

namespace _torneVik.GameBox.UI
{
    /// <summary>
    /// 游戏下载界面
    /// </summary>
    public partial class GameDownload : Form
    {
        /// <summary>
        /// Owned by the caller; it must not be null, because Load calls it directly.
        /// </summary>
        private NotifyIcon icon;

        public GameDownload(NotifyIcon icon,string downurl,string savePath)
        {
            InitializeComponent();
            this.icon = icon;                     
        }

        private void GameDownload_Load(object sender, EventArgs e)
        {
            // The first argument is the balloon timeout in milliseconds, and the system may adjust
            // it.
            icon.ShowBalloonTip(3, "提示", "已打开下载窗口", ToolTipIcon.Info);
            // Runs once per Load; calling it again would append a second set of columns, since
            // Columns.Add never replaces one.
            SetDownList();
        }

        /// <summary>
        /// Each column is bound by DataPropertyName to a member of the same name on any data source
        /// later attached, so these strings must match those members exactly as written. The order
        /// of the Add calls sets the left-to-right display order. Sorting is turned off on every
        /// column.
        /// </summary>
        private void SetDownList()
        {
            DataGridViewColumn tempColumn = new DataGridViewColumn();
            tempColumn.DataPropertyName = "DID";
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.HeaderText = "序号";
            tempColumn.CellTemplate = new DataGridViewTextBoxCell();
            rptDownloadList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewColumn();
            tempColumn.DataPropertyName = "GameName";
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.HeaderText = "游戏名称";
            tempColumn.CellTemplate = new DataGridViewTextBoxCell();
            rptDownloadList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewColumn();
            tempColumn.DataPropertyName = "GameSize";
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.HeaderText = "大小";
            tempColumn.CellTemplate = new DataGridViewTextBoxCell();
            rptDownloadList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewColumn();
            tempColumn.DataPropertyName = "loding";
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.HeaderText = "进度";            
            tempColumn.CellTemplate = new DataGridViewTextBoxCell();
            rptDownloadList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewColumn();
            tempColumn.DataPropertyName = "sudu";
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.HeaderText = "速度";
            tempColumn.CellTemplate = new DataGridViewTextBoxCell();
            rptDownloadList.Columns.Add(tempColumn);

            tempColumn = new DataGridViewColumn();
            tempColumn.DataPropertyName = "bfb";
            tempColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            tempColumn.HeaderText = "百分比";
            tempColumn.CellTemplate = new DataGridViewTextBoxCell();
            rptDownloadList.Columns.Add(tempColumn);
        }


    }
}
