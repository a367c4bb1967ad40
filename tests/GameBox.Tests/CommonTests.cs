/*
 * Exercises the program's settings, log writing, binary serialization and local game folder lookup
 * against the real files under the start path. Each test instance snapshots the bytes of
 * System.config and Users.config when it is built and writes them back in Dispose, so tests that
 * save settings leave the files as they found them. Each instance also gets its own temp folder,
 * which Dispose deletes. The config tests save a model and read it back through the same class.
 * The folder test relies on GetLocalGamePath reading what SystemConfig.Save just wrote.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using _torneVik.GameBox.Common;
using _torneVik.GameBox.Config;
using _torneVik.GameBox.Control;
using _torneVik.GameBox.Manage;
using Xunit;

namespace _torneVik.GameBox.Tests
{
    /// <summary>
    /// Settings, log, serialization and local game folder through the program's own classes.
    /// Each test puts the Config files back as it found them.
    /// </summary>
    public class CommonTests : IDisposable
    {
        static readonly string SystemFile = Utils.GetStartPath() + "/Config/System.config";
        static readonly string UsersFile = Utils.GetStartPath() + "/Config/Users.config";
        /// <summary>
        /// Field initializers run once per test, because xUnit builds a new instance for each test.
        /// If a config file is missing, ReadAllBytes throws here and the test fails before its body
        /// runs.
        /// </summary>
        readonly byte[] systemBytes = File.ReadAllBytes(SystemFile);
        readonly byte[] usersBytes = File.ReadAllBytes(UsersFile);
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so every instance gets a folder name
        /// of its own.
        /// </summary>
        readonly string tempDir = Path.Combine(Path.GetTempPath(), "common-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            File.WriteAllBytes(SystemFile, systemBytes);
            File.WriteAllBytes(UsersFile, usersBytes);
            // Only some tests create the temp folder, hence the check. The recursive delete also
            // removes the Log year/month tree.
            if (Directory.Exists(tempDir)) Directory.Delete(tempDir, true);
        }

        [Fact]
        public void SystemConfig_SaveThenGetInfo_RoundTripsEveryField()
        {
            SystemInfo info = new SystemInfo
            {
                AutoStart = true, RelevanceSWF = true, NotNetToLocalGame = true, IsAero = true, KeysClose = true,
                OpenListCloseRight = true, ShowGameMode = "web", RemPlayed = true, StartGmaeOpenIntro = true,
                LoadedCloseIntro = true, LoadedCloseStateBar = true, LoadingSysteTips = true, LocalGamePath = "D:/游戏",
                OpenDownloadTab = true, StartDownloadTips = true, EndDownloadTips = true, TaskCount = 5, ThreadCount = 7,
                SpeedLimit = 128
            };
            SystemConfig.Save(info);
            SystemInfo back = SystemConfig.GetInfo();

            // Reflection walks every public property, so a property added to SystemInfo is checked
            // without editing this test. Equals(object, object) compares the boxed bools and ints
            // by value and the strings by content.
            foreach (var p in typeof(SystemInfo).GetProperties())
            {
                if (p.Name == "IsDefaultLocalGamePath" || p.Name == "UpdateDate") continue; // not in the file
                Assert.True(Equals(p.GetValue(info), p.GetValue(back)), p.Name);
            }
        }

        [Fact]
        public void UserConfig_Save_StoresPasswordEncrypted_AndGetInfoReadsUserBack()
        {
            UserConfig.Save(new UserInfo { UserID = 42, UserName = "tester", Password = "secret", NickName = "玩家", Email = "t@mail.example" });

            XmlDocument doc = new XmlDocument();
            doc.Load(UsersFile);
            // The node is read straight from the XML, bypassing UserConfig, so the check sees what
            // is actually on disk.
            string stored = doc.SelectSingleNode("Users/Password").InnerText;
            Assert.NotEqual("secret", stored);
            // The stored text must equal what the DES helper produces for the same plain text, so
            // saving and this call agree on the cipher text.
            Assert.Equal(Common.Encrypt.DES.EncryptString("secret"), stored);

            UserInfo back = UserConfig.GetInfo();
            Assert.Equal(42, back.UserID);
            Assert.Equal("tester", back.UserName);
            // GetInfo hands back the stored, still-encrypted text, not "secret".
            Assert.Equal(stored, back.Password);
            Assert.Equal("玩家", back.NickName);
            Assert.Equal("t@mail.example", back.Email);
        }

        [Fact]
        public void LogManage_WriteLog_BothForms_WriteDatedLogUnderYearMonth()
        {
            Exception error;
            // Throwing and catching gives the exception a real stack trace, like an error that
            // reaches writeLog in use.
            try { throw new InvalidOperationException("出错了"); }
            catch (Exception e) { error = e; }

            new LogManage().writeLog(error, tempDir + "/Log");
            new LogManage().writeLog("无法链接到服务器", tempDir + "/Log");

            DateTime now = DateTime.Now;
            // Month and day are not zero-padded: month 3 and day 5 give a name ending in 35.txt.
            string file = tempDir + "/Log/" + now.Year + "/" + now.Month + "/log" + now.Year + now.Month + now.Day + ".txt";
            string text = File.ReadAllText(file);
            Assert.Contains("出错了", text);
            Assert.Contains("无法链接到服务器", text);
        }

        [Fact]
        public void BinarySerialize_LoadsSavedModel_AndRefusesAnotherType()
        {
            string dataFile = Utils.GetStartPath() + "/Serializable/ControlModel.data";
            try
            {
                // the browser it holds is left out of the file
                new BinarySerialize().Serialize(new ControlModel { HomeCenterWebBrowser = new System.Windows.Forms.WebBrowser() });
                Assert.NotNull(new BinarySerialize().DeSerialize());

                // The file is overwritten with an ArrayList in place of a ControlModel.
                // DeSerialize must then throw SerializationException rather than return the wrong
                // object.
                using (FileStream fs = new FileStream(dataFile, FileMode.Create))
                    new BinaryFormatter().Serialize(fs, new ArrayList { 1 });
                Assert.Throws<SerializationException>(() => new BinarySerialize().DeSerialize());
            }
            finally
            {
                File.Delete(dataFile);
            }
        }

        [Fact]
        public void LocalGameManage_GetLocalGamePath_ConfiguredFolderWhenItExists_ElseStartPathLocalGame()
        {
            Directory.CreateDirectory(tempDir);
            // Starting from the saved info keeps every other setting unchanged, and only
            // LocalGamePath is altered.
            SystemInfo info = SystemConfig.GetInfo();
            info.LocalGamePath = tempDir;
            SystemConfig.Save(info);
            Assert.Equal(tempDir, new LocalGameManage().GetLocalGamePath());

            info.LocalGamePath = tempDir + "/missing";
            SystemConfig.Save(info);
            // When the configured folder is missing, the fallback is the start path joined with a
            // backslash and LocalGame. The expected string therefore uses "\\", not the "/" used
            // elsewhere.
            Assert.Equal(Utils.GetStartPath() + "\\LocalGame", new LocalGameManage().GetLocalGamePath());
        }
    }
}
