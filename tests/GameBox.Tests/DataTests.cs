/*
 * Drives the data access classes and the OleDbPage paging helper against the program's Access
 * database. The constructor deletes GameBox.mdb before every test, so each test sees only the rows
 * it adds. Favourites must reject a second add for the same game. Local games keep a per-class
 * GameNum counter in step with adds and deletes. Played games count repeat plays and are filtered
 * by a date literal built the way the UI builds it. Paging is checked by following the page-two
 * link it renders.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Data;
using _torneVik.GameBox.Data.DAO;
using _torneVik.GameBox.Data.Entity;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    public class DataTests
    {
        public DataTests()
        {
            // Each test starts from a database made afresh from the schema.
            File.Delete(Path.Combine(Utils.GetStartPath(), "Data", "GameBox.mdb"));
        }

        [Fact]
        public void Favourites_AddListDelete()
        {
            FavDAO dao = new FavDAO();
            Assert.True(dao.Add(new FavInfo { GameID = 7, GameName = "a", GameType = 1 }));
            Assert.True(dao.Add(new FavInfo { GameID = 8, GameName = "b", GameType = 2 }));
            // Same GameID and GameType as the first add, with no name, returns false, and no
            // second row appears.
            Assert.False(dao.Add(new FavInfo { GameID = 7, GameType = 1 }));

            // GetList takes a row limit, a raw where clause and a raw order clause. Only game 7
            // has type 1.
            DataTable dt = dao.GetList(100, "GameType = 1", "CTime desc");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("7", dt.Rows[0]["GameID"].ToString());
            dao.Delete(7);
            Assert.Equal(0, dao.GetList(100, "GameType = 1", "CTime desc").Rows.Count);
        }

        [Fact]
        public void LocalGames_AddAgainDeleteAndClassCount()
        {
            LocalGamesDAO games = new LocalGamesDAO();
            LocalGamesClassDAO classes = new LocalGamesClassDAO();
            // Each pass adds a game to class 5 and adds class 5 again. Afterwards the class row
            // carries GameNum 2, not the 1 passed in each time.
            foreach (int id in new[] { 1, 2 })
            {
                games.Add(new LocalGamesInfo { GameID = id, GameType = 1, GameClassID = 5, DownloadTime = DateTime.Now.AddDays(-3) });
                classes.Add(new LocalGamesClassInfo { ClassID = 5, ClassName = "c", GameType = 1, GameNum = 1 });
            }
            Assert.Equal("2", classes.GetList("ClassID = 5").Rows[0]["GameNum"].ToString());
            classes.Update(new LocalGamesClassInfo { ClassID = 5, ClassName = "d", GameType = 1, GameNum = 2 });
            Assert.Equal("d", classes.GetList("ClassID = 5").Rows[0]["ClassName"].ToString());

            // Re-adding game 1 of type 1 leaves two rows in total. Its DownloadTime becomes now,
            // although the model carries a time three days back.
            games.Add(new LocalGamesInfo { GameID = 1, GameType = 1, GameClassID = 5, DownloadTime = DateTime.Now.AddDays(-3) });
            Assert.Equal(2, games.GetList("GameType = 1").Rows.Count);
            Assert.True(games.GetModel(1, 1).DownloadTime > DateTime.Now.AddMinutes(-1));

            // Deleting game 1 of type 1 from class 5 removes its row and lowers that class's
            // GameNum from 2 to 1.
            games.Delete(1, 1, 5);
            Assert.Null(games.GetModel(1, 1));
            Assert.Equal("1", classes.GetList("ClassID = 5").Rows[0]["GameNum"].ToString());

            // Exists takes the type first and then the ID, while GetModel takes the ID first and
            // then the type. So Exists(2, 9) finds game 9 and Exists(1, 9) does not.
            games.Add(new LocalGamesInfo { GameID = 9, GameType = 2, GameSize = 1234 });
            Assert.True(games.Exists(2, 9));
            Assert.Equal(1234, games.GetModel(9, 2).GameSize);
            Assert.False(games.Exists(1, 9));
        }

        [Fact]
        public void Played_AgainCountsAndWeekFilter()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes dates as day.month.year. The #...# literal built from DateTime.ToString
            // below must still filter correctly under this culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                PlayedGameDAO dao = new PlayedGameDAO();
                dao.Add(new PlayedGameInfo { GameID = 1, GameType = 1, LastTime = DateTime.Now.AddDays(-10) });
                dao.Add(new PlayedGameInfo { GameID = 2, GameType = 1, GameUrl = "u", LastTime = DateTime.Now.AddDays(-10) });
                // A repeat add for game 2, with no URL or time, counts as another play. PlayNum
                // goes to 2 and LastTime to now, while the URL "u" and type 1 from the first add
                // are kept.
                dao.Add(new PlayedGameInfo { GameID = 2, GameType = 1 });
                PlayedGameInfo again = dao.GetModel(2);
                Assert.Equal(2, again.PlayNum);
                Assert.True(again.LastTime > DateTime.Now.AddMinutes(-1));
                Assert.Equal("u", again.GameUrl);
                Assert.Equal(1, again.GameType);

                // as OpenPlayedGameStart writes it
                string weekAgo = "#" + DateTime.Now.AddDays(-7) + "#";
                DataTable recent = dao.GetList(50, "GameType = 1 And LastTime >= " + weekAgo, "LastTime desc");
                // Game 1, last played ten days ago, falls only in the older list. Game 2,
                // refreshed to now, falls only in the recent one.
                DataTable old = dao.GetList(50, "GameType = 1 And LastTime <= " + weekAgo, "LastTime desc");
                Assert.Equal("2", recent.Rows[0]["GameID"].ToString());
                Assert.Equal(1, recent.Rows.Count);
                Assert.Equal("1", old.Rows[0]["GameID"].ToString());
                Assert.Equal(1, old.Rows.Count);
            }
            finally
            {
                // The culture is restored so later code on this thread formats dates as before.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Paging_PagesAndLinks()
        {
            // DownloadTime goes back i minutes, so game 1 is the newest and game 20 the oldest.
            // Ordering by DownloadTime desc lists game 1 first and game 20 last.
            for (int i = 1; i <= 20; i++)
                new LocalGamesDAO().Add(new LocalGamesInfo { GameID = i, GameType = 1, GameName = "g" + i, DownloadTime = DateTime.Now.AddMinutes(-i) });

            // as MakeLocalGame_Center_Search and MakeLocalGame_Center set it
            OleDbPage page = NewPage("GameName like '%g%' and GameType = 1", 0);
            // DataBind returns the current page's rows and also fills RecordCount and PageStr.
            // With 20 records at 15 per page, that is 15 rows here and 5 on the next page.
            DataTable first = page.DataBind();
            Assert.Equal(20, page.RecordCount);
            Assert.Equal(15, first.Rows.Count);
            Assert.Equal("1", first.Rows[0]["GameID"].ToString());

            // The regex pulls the where clause and the index from the link whose text is 2. In the
            // link, quotes in the where clause appear as doubled underscores, which the next line
            // turns back into quotes.
            Match link = Regex.Match(page.PageStr, @"MakeLocalGame_Center_Page\('([^']*)',(\d+),1\)"">2<");
            Assert.True(link.Success, page.PageStr);
            // Feeding the link's values into a new page, as the page's script would, must give the
            // last 5 rows, ending with game 20.
            OleDbPage second = NewPage(link.Groups[1].Value.Replace("__", "'"), int.Parse(link.Groups[2].Value));
            DataTable rows = second.DataBind();
            Assert.Equal(5, rows.Rows.Count);
            Assert.Equal("20", rows.Rows[4]["GameID"].ToString());
        }

        /// <summary>
        /// Uses the same settings as the local game pages: type 1, 15 rows per page, LocalID as
        /// index field, newest download first.
        /// </summary>
        private static OleDbPage NewPage(string where, int pageIndex)
        {
            OleDbPage page = new OleDbPage();
            page.TableName = "LocalGames";
            page.PageIndex = pageIndex;
            page.PageSize = 15;
            page.WhereString = where;
            page.IndexField = "LocalID";
            page.OrderString = "DownloadTime desc";
            page.Parameter = "";
            page.GameType = 1;
            return page;
        }
    }
}
