/*
 * Runs the full reader on record bytes built by TestSupport, then checks the log text, the section
 * fields and the output slots. Read turns logging on for one call and back off in a finally block,
 * so a failing read does not leave logging on for other tests. The cases cover a well-formed
 * record, the slot reset between records, an unknown data type, a truncated record, trailing bytes
 * and the read button of the information window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BINARYTools;
using Xunit;

namespace BINARYAppTools.Tests
{
    public class BINReadTests
    {
        static string Read(byte[] aData)
        {
            clsBINARYControl.BINLOG_FLAG = true;
            try
            {
                clsBINARYControl.BIN_ReadData(TestSupport.WriteFile("read.BIN", aData));
                return clsBINARYControl.BINLOG_DATA.ToString();
            }
            finally
            {
                clsBINARYControl.BINLOG_FLAG = false;
            }
        }

        [Fact]
        public void ReadData_LogsEverySection_AndFillsOutputSlots()
        {
            string log = Read(TestSupport.Record());

            foreach (string head in new[] { "[ 地点・日時 ]", "[ 気温 ]", "[ 風 ]", "[ 日照 ]", "[ 気圧 ]", "[ 湿度 ]", "[ 視程 ]", "[ END ]" })
                Assert.Contains(head, log);
            Assert.Contains("地点番号 : 44132", log);
            Assert.Contains("重力加速度 : 98000", log);
            Assert.Contains("露点温度 : -55", log);
            Assert.Contains("視程（10分平均） : 12345", log);
            // The record is 135 bytes long, and the log line pairs the file length with the final
            // stream position, which match here.
            Assert.Contains("DATA Length : 135  =  Position : 135", log);
            Assert.Equal(7777, BINARYSection5.DATA_1_4);

            Assert.Equal(new DateTime(2024, 8, 29, 14, 30, 0), BINARYSection0.DATA_BASE_TIME);
            double[] slot = clsParameterCategorys.OUTPUT_DATA;
            // Slot 1 is the station number from section 0. Slot 9 is the temperature scaled from a
            // raw -35.
            Assert.Equal(44132, slot[1]);
            Assert.Equal(-3.5, slot[9], 9);
            Assert.Equal(9.8, slot[38], 9);
            Assert.Equal(-5.5, slot[58], 9);
            Assert.Equal(12.345, slot[62], 9);
            Assert.Equal(2, slot[65]);
        }

        [Fact]
        public void ReadData_SecondRecord_StartsAtSlotZero()
        {
            Read(TestSupport.Record());
            Read(TestSupport.Record());
            // One read of this record also ends at 68, so the second read must have restarted at
            // slot 0; otherwise the index would reach 136.
            Assert.Equal(68, clsBINARYCore.gBIN_OUTPUT_IDX);
        }

        [Fact]
        public void ReadData_UnknownType_Throws()
        {
            Assert.Throws<ApplicationException>(() => Read(TestSupport.Record(aDataType: 2)));
            clsBINARYControl.BIN_CloseFile();
        }

        [Fact]
        public void ReadData_RecordEndingEarly_Throws()
        {
            byte[] data = TestSupport.Record();
            // Cutting the last 5 bytes makes a field read come up short, and Read_Bytes throws
            // EndOfStreamException instead of returning partial data.
            Assert.Throws<EndOfStreamException>(() => Read(data.Take(data.Length - 5).ToArray()));
            clsBINARYControl.BIN_CloseFile();
        }

        [Fact]
        public void ReadData_BytesPastTheRecord_FailTheEndCheck()
        {
            // Two extra zero bytes make the file 137 bytes long, while reading stops at position
            // 135, so the end check fails.
            Assert.Throws<ApplicationException>(() => Read(TestSupport.Record().Concat(new byte[2]).ToArray()));

            Assert.Equal(-9999, BINARYSection5.DATA_1_4);
            Assert.Contains("DATA Length : 137  =  Position : 135", clsBINARYControl.BINLOG_DATA.ToString());
        }

        static string ReadInWindow(frm001_BINInfo aForm, byte[] aData)
        {
            // pInFile is a private field, so it is set by reflection; the read button takes the
            // path from it, and the text box only shows a name.
            typeof(frm001_BINInfo).GetField("pInFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(aForm, TestSupport.WriteFile("window.BIN", aData));
            aForm.txtInfile.Text = "window.BIN";
            // Message boxes raised by the read are dismissed so that PerformClick returns.
            TestSupport.CloseMessageBoxes(() => aForm.btnRead.PerformClick());
            return aForm.lblMsg01.Text;
        }

        [Fact]
        public void InfoWindow_ShowsTheCount_AndReportsAFailedEndCheck()
        {
            frm001_BINInfo form = new frm001_BINInfo();
            form.Show();

            Assert.Equal("読み込みが完了しました。", ReadInWindow(form, TestSupport.Record()));
            Assert.Equal("13", form.Controls.Find("txtDataCounts", true)[0].Text);
            Assert.Contains("[ 視程 ]", form.Controls.Find("txtLogData", true)[0].Text);

            // The same window reports a failed read when the length check fails on the 137-byte
            // file.
            Assert.Equal("正しく読み込むことが出来ませんでした。", ReadInWindow(form, TestSupport.Record().Concat(new byte[2]).ToArray()));
            form.Close();
        }
    }
}
