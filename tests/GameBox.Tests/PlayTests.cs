/*
 * Drives the main Start window to write its HTML pages from the database and to play games, then
 * reads the written pages back. The constructor deletes GameBox.mdb and the LocalGame folder
 * before each test, so only the rows and files a test adds exist. OpenPlayed sets two private
 * fields by reflection before calling OpenPlayedGameStart, and ReadPage reads the page as GB2312.
 * The tests look in page text for names, counts and the script calls that links make.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using _torneVik.GameBox.UI;
using AxShockwaveFlashObjects;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    public class PlayTests
    {
        public PlayTests()
        {
            // Each test starts from a database made afresh from the schema and no local game files.
            File.Delete(Path.Combine(Utils.GetStartPath(), "Data", "GameBox.mdb"));
            // Deleted recursively, because the play test creates nested folders under it.
            if (Directory.Exists(Utils.GetStartPath() + "/LocalGame")) Directory.Delete(Utils.GetStartPath() + "/LocalGame", true);
        }

        private static string ReadPage(string path)
        {
            // Pages are read as GB2312 so the Chinese names in them match the expected strings.
            return File.ReadAllText(Utils.GetStartPath() + path, Encoding.GetEncoding("gb2312"));
        }

        private static void AddPlayed(int gameID, string gameName, DateTime lastTime)
        {
            PlayedGameInfo model = new PlayedGameInfo();
            model.GameID = gameID;
            model.GameName = gameName;
            model.GameClassName = "益智";
            model.GameType = 1;
            model.LastTime = lastTime;
            new PlayedGameDAO().Add(model);
        }

        private static AxShockwaveFlash Player(Start start)
        {
            // Finds the Flash player control by name anywhere in Start's control tree.
            return (AxShockwaveFlash)start.Controls.Find("axShockwaveFlash1", true)[0];
        }

        private static string OpenPlayed(Start start, int time)
        {
            // Both fields are private. As the assertions show, time 1 writes every played game, 2
            // those within the week, and 3 those before it.
            typeof(Start).GetField("playedopentype", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(start, 1);
            typeof(Start).GetField("playedopentime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(start, time);
            start.OpenPlayedGameStart();
            return ReadPage("/html/played/flashgame.html");
        }

        [Fact]
        public void PlayedPage_ShowsFlashGames_SplitByWeek()
        {
            // One game an hour old and one 30 days old fall on either side of the seven-day cut.
            AddPlayed(9301, "本周玩的泡泡龙", DateTime.Now.AddHours(-1));
            AddPlayed(9302, "上月玩的连连看", DateTime.Now.AddDays(-30));
            using (Start start = new Start())
            {
                string all = OpenPlayed(start, 1);
                Assert.Contains("本周玩的泡泡龙", all);
                Assert.Contains("上月玩的连连看", all);
                // The play link passes the game ID as a quoted string.
                Assert.Contains("StartPlayerWeb2('9301'", all);

                string week = OpenPlayed(start, 2);
                Assert.Contains("一周内玩过的小游戏", week);
                Assert.Contains("本周玩的泡泡龙", week);
                Assert.DoesNotContain("上月玩的连连看", week);

                string before = OpenPlayed(start, 3);
                Assert.Contains("上月玩的连连看", before);
                Assert.DoesNotContain("本周玩的泡泡龙", before);
            }
        }

        [Fact]
        public void StartPlayerWeb2_LocalGame_PlaysItsFileAndCountsThePlay()
        {
            string swf = Utils.GetStartPath() + "/LocalGame/小游戏/9401/跳跳球.swf";
            Directory.CreateDirectory(Path.GetDirectoryName(swf));
            File.WriteAllBytes(swf, new byte[] { 0x46, 0x57, 0x53 });
            LocalGamesInfo local = new LocalGamesInfo();
            local.GameID = 9401;
            local.GameType = 1;
            local.GameName = "跳跳球";
            // GameLocalPath points at the file just written, so playing should load it rather than
            // the web address.
            local.GameLocalPath = swf;
            new LocalGamesDAO().Add(local);
            PlayedGameInfo played = new PlayedGameInfo();
            played.GameID = 9401;
            played.GameType = 1;
            // A PlayNum of 4 is seeded, so the play made below must raise it to 5.
            played.PlayNum = 4;
            new PlayedGameDAO().Add(played);

            using (Start start = new Start())
            {
                start.StartPlayerWeb2(9401, "跳跳球", 0, "", "http://flash.playsite.example/swf/101.swf", "");
                // Movie must be the local file, in the form Utils.FormatLocalPath gives, not the
                // web address passed in.
                Assert.Equal(Utils.FormatLocalPath(swf), Player(start).Movie);
            }
            Assert.Equal(5, new PlayedGameDAO().GetModel(9401).PlayNum);
        }

        [Fact]
        public void FavAndLocalGamePages_AreWrittenFromTheDatabase()
        {
            FavInfo fav = new FavInfo();
            fav.GameID = 9501;
            fav.GameName = "收藏的赛车";
            fav.GameClassName = "体育竞技";
            // This favourite leaves GameType unset, yet it appears on page 1, where the type 2
            // favourite is not counted in the total of one.
            new FavDAO().Add(fav);
            FavInfo pcFav = new FavInfo();
            pcFav.GameID = 9502;
            pcFav.GameName = "单机赛车";
            pcFav.GameType = 2;
            pcFav.GameUrl = "http://down.playsite.example/pc/201.zip";
            pcFav.GamePicUrl = "http://img.playsite.example/pic/201.gif";
            new FavDAO().Add(pcFav);
            // DownloadTime rises with i, so newest first puts game 16 on top and leaves game 1 off
            // the first page.
            for (int i = 1; i <= 16; i++)
            {
                LocalGamesInfo local = new LocalGamesInfo();
                local.GameID = 9600 + i;
                local.GameType = 1;
                local.GameName = "本地游戏" + i;
                local.GameClassName = "射击";
                local.DownloadTime = DateTime.Now.AddMinutes(i);
                new LocalGamesDAO().Add(local);
            }

            using (Start start = new Start())
            {
                start.OpenFavStart(1);
                string favPage = ReadPage("/html/myfav/default.html");
                Assert.Contains("收藏的赛车", favPage);
                Assert.Contains("体育竞技", favPage);
                Assert.Contains("您共收藏了1个小游戏", favPage);
                // The PC page's intro link passes the six arguments OpenIntro takes.
                start.OpenFavStart(2);
                Assert.Contains("OpenIntro(9502,'单机赛车',0,2,'http://down.playsite.example/pc/201.zip','http://img.playsite.example/pic/201.gif')", ReadPage("/html/myfav/default.html"));

                start.MakeLocalGame_CenterAll();
                string localPage = ReadPage("/html/localgame/default.html");
                Assert.Contains("所在本地游戏共16个", localPage);
                Assert.Contains("本地游戏16", localPage);
                Assert.Contains("射击", localPage);
                // The trailing < stops this from matching games 10 to 16.
                Assert.DoesNotContain("本地游戏1<", localPage);
                // The next-page link carries the unfiltered where clause 1=1.
                Assert.Contains("MakeLocalGame_Center_Page('1=1',1,0)", localPage);
                // a game already deleted, still on an old page, only refreshes the list
                start.DeleteLocalGame(1, 9699, false);
                // The page is rewritten with the count still at 16.
                Assert.Contains("小游戏共16个", ReadPage("/html/localgame/default.html"));
            }
        }
    }
}
