/*
 * Opens the program's WinForms dialogs in the test process and drives their controls by name,
 * checking what they save or report. Find searches the whole control tree and takes the first
 * match. The settings test snapshots System.config and Start.systemInfo and puts both back in
 * finally. The intro test adds a local row for its game to switch the dialog from its download
 * state to its start state, then deletes that row. The last test shows and closes each dialog
 * once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Control;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.UI;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    public class DialogTests
    {
        static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
        {
            // Passing true searches nested containers too. Indexing [0] throws
            // IndexOutOfRangeException when no control has the name.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SysConfig_Save_WritesSystemConfigAndStartSystemInfo()
        {
            string file = Utils.GetStartPath() + "/Config/System.config";
            byte[] saved = File.ReadAllBytes(file);
            // The reference held by the static Start.systemInfo is kept, because the save replaces
            // it and finally must put it back.
            SystemInfo before = Start.systemInfo;
            try
            {
                using (SysConfig form = new SysConfig())
                {
                    form.Show();
                    Find<NumericUpDown>(form, "rptSpeedLimit").Value = 123;
                    Find<NumericUpDown>(form, "rptTaskCount").Value = 5;
                    Find<Button>(form, "rptSave").PerformClick();
                }
                // The new values must show up both in the file, read back through SystemConfig,
                // and in the running Start.systemInfo. So one click both saves and refreshes the
                // live settings.
                SystemInfo info = SystemConfig.GetInfo();
                Assert.Equal(123, info.SpeedLimit);
                Assert.Equal(5, info.TaskCount);
                Assert.Equal(123, Start.systemInfo.SpeedLimit);
                Assert.Equal(5, Start.systemInfo.TaskCount);
            }
            finally
            {
                File.WriteAllBytes(file, saved);
                Start.systemInfo = before;
            }
        }

        [Fact]
        public void OpenGameIntro_OffersDownloadForMissingPCGameAndStartForLocalOne()
        {
            // A fixed ID used by this test alone. The local row added for it is removed in
            // finally.
            const int gameID = 987001;
            // With no local row for this type 2 game, Download is shown and Start hidden. Clicking
            // Download sets IsButton and ReturnType 1.
            using (OpenGameIntro intro = new OpenGameIntro(gameID, "测试单机", 0, 2, "http://down.example/pc/987001.zip", ""))
            {
                intro.Show();
                Assert.True(Find<Button>(intro, "rptDownload").Visible);
                Assert.False(Find<Button>(intro, "rptStart").Visible);
                Find<Button>(intro, "rptDownload").PerformClick();
                Assert.True(intro.IsButton);
                Assert.Equal(1, intro.ReturnType);
            }

            LocalGamesDAO dao = new LocalGamesDAO();
            LocalGamesInfo game = new LocalGamesInfo();
            game.GameType = 2;
            game.GameID = gameID;
            game.GameName = "测试单机";
            // Once a local row exists for the same ID and type 2, the dialog swaps: Start is
            // shown, Download hidden, and clicking Start sets ReturnType 2.
            dao.Add(game);
            try
            {
                using (OpenGameIntro intro = new OpenGameIntro(gameID, "测试单机", 0, 2, "http://down.example/pc/987001.zip", ""))
                {
                    intro.Show();
                    Assert.False(Find<Button>(intro, "rptDownload").Visible);
                    Assert.True(Find<Button>(intro, "rptStart").Visible);
                    Find<Button>(intro, "rptStart").PerformClick();
                    Assert.Equal(2, intro.ReturnType);
                }
            }
            finally
            {
                // The arguments run type, then ID, then class, so this removes the type 2 row
                // added above.
                dao.Delete(2, gameID, 0);
            }
        }

        [Fact]
        public void EveryDialog_OpensAndCloses()
        {
            // GameDownload takes a NotifyIcon in its constructor. One icon serves it, and the
            // using disposes the icon after all forms.
            using (NotifyIcon icon = new NotifyIcon())
            {
                // Each form is made just before it opens, as the program does.
                Func<Form>[] forms = {
                    () => new SysConfig(), () => new About(), () => new OpenNetFile(),
                    () => new OpenGameIntro(1, "测试", 0, 1, "", ""),
                    () => new AutoUpdate("http://down.example/setup/setup.exe", "2.3.0", "2024-01-01", "更新内容", false),
                    () => new ErrorReport(new InvalidOperationException("测试错误")),
                    () => new HJLMessageBox("提示信息", "提示标题", HJLMessageBox.HJLButtons.OK, HJLMessageBox.HJLIcon.Information),
                    () => new test(), () => new UserLogin(), () => new GameComment(1, "测试", 2),
                    () => new GameDownload(icon, "", ""), () => new GameError(1, "测试", 1) };
                foreach (Func<Form> make in forms)
                {
                    Form form = make();
                    form.Show();
                    // DoEvents handles the messages queued by Show before Visible is checked.
                    Application.DoEvents();
                    Assert.True(form.Visible, form.Name);
                    // A form opened with Show is disposed by Close, which IsDisposed confirms.
                    // form.Name labels whichever dialog fails.
                    form.Close();
                    Assert.True(form.IsDisposed, form.Name);
                }
            }
        }
    }
}
