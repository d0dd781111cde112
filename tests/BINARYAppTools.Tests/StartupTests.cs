/*
 * Runs the startup splash through the test helper and checks its labels, the message boxes it
 * raised, and the master tables it loaded into the per-user working folder. The second test
 * empties one master table, reruns startup and restores the file's bytes in a finally block, so
 * later tests see the original.
 */
using System.Collections.Generic;
using System.IO;
using BINARYAppTools;
using BINARYTools;
using Xunit;

namespace BINARYAppTools.Tests
{
    public class StartupTests
    {
        [Fact]
        public void Splash_ShowsTitles_RunsAsTrial_AndLoadsWorkingFolder()
        {
            frm000_Startup form;
            // RunStartup blocks until the splash closes and returns the caption of each message
            // box that closed meanwhile.
            List<string> boxes = TestSupport.RunStartup(out form);

            Assert.Equal("AMEDAS DATA(BIN)抽出変換", form.lblTitle.Text);
            Assert.Equal("ソフトウェア Professional (USB)", form.lblTitle2.Text);
            Assert.Equal("BINARYTools", form.lblSubTitle.Text);
            // The licence stand-in finds no key: trial version, licence message only.
            Assert.Equal("お試し版", form.lblMsg01.Text);
            Assert.True(clsCommon.DEF_DEMO_DEMO_FLAG);
            Assert.Equal(new[] { "「ライセンス認証確認」" }, boxes);

            // The working folder sits under the temporary root TestSupport creates, and these
            // checks expect startup to have placed the ini file and the DATA tables there.
            string work = clsCommon.Get_AppPath();
            Assert.True(File.Exists(Path.Combine(work, "BINARYTools.ini")));
            foreach (string name in new[] { "BINARY_POINTS_DATA.CSV", "BINARY_ERRCODE_DATA.CSV", "BINARY_WEATHER_DATA.CSV" })
                Assert.True(File.Exists(Path.Combine(work, "DATA", name)), name);
            Assert.Contains(clsParameterCategorys.POINTS_KUBUN_STR, s => s.StartsWith("44132,"));
            Assert.Contains(clsParameterCategorys.BINERROR_ERRCODE_STR, s => s.StartsWith("8,"));
            Assert.Contains(clsParameterCategorys.WEATHER_CODE_STR, s => s.StartsWith("10,"));
            Assert.Equal(68, clsParameterCategorys.CATEGORY_COUNTS);
        }

        [Fact]
        public void EmptyMasterTable_ShowsParameterMessage()
        {
            string master = Path.Combine(clsCommon.Get_AppPath_Master(), "DATA", "BINARY_WEATHER_DATA.CSV");
            // Saving raw bytes keeps the restore exact whatever the file's encoding.
            byte[] saved = File.ReadAllBytes(master);
            try
            {
                File.WriteAllText(master, "");
                frm000_Startup form;
                List<string> boxes = TestSupport.RunStartup(out form);

                // An empty table adds a second box after the licence one and leaves only that
                // table's list empty.
                Assert.Equal(new[] { "「ライセンス認証確認」", "「パラメーター・データ確認」" }, boxes);
                Assert.Empty(clsParameterCategorys.WEATHER_CODE_STR);
                // The other tables keep their own names and contents.
                Assert.Contains(clsParameterCategorys.POINTS_KUBUN_STR, s => s.StartsWith("44132,"));
                Assert.Contains(clsParameterCategorys.BINERROR_ERRCODE_STR, s => s.StartsWith("8,"));
            }
            finally
            {
                File.WriteAllBytes(master, saved);
            }
        }
    }
}
