/*
 * Decodes the fixed-width first section of a record into static fields and copies each field into
 * the shared output slots. It also builds the observation DateTime from those fields.
 * Read_Section0 chooses the layout from SECTION0_CASE, which data-type detection sets, and only
 * "A" reads anything. Read_Section0_A resets gBIN_OUTPUT_IDX to 0 and advances it once per field,
 * so its eight fields fill slots 0–7 and section 1 continues from slot 8. For that reason it must
 * run first for each record. When BINLOG_FLAG is set, the raw values are appended to the shared
 * log text.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace BINARYTools
{
    /// <summary>
    /// Decodes section 0 of a record: the station number and the date and time of the
    /// observation. It is the first section of a record, so the output slots restart here.
    /// </summary>
    [ComVisible(false)]
    class BINARYSection0
    {
        /// <summary>
        /// Section number of this reader in record order.
        /// </summary>
        public static int DEF_SESSION = 0;
        /// <summary>
        /// Byte count of section 0 consumed by the last read; a full read leaves it at 14.
        /// </summary>
        public static int SESSION_DATA_CNT = 0;

        /// <summary>
        /// Fields in read order, each in the slot of the same position: DATA0_1_1 goes to slot 0,
        /// the station number DATA0_1_2 to slot 1, and so on up to DATA0_1_8 in slot 7.
        /// </summary>
        public static int DATA0_1_1;										// 予備
        public static int DATA0_1_2;										// 地点番号
        public static int DATA0_1_3;										// 観測年
        public static int DATA0_1_4;										// 観測月
        public static int DATA0_1_5;										// 観測日
        public static int DATA0_1_6;										// 観測時
        public static int DATA0_1_7;										// 観測分
        public static int DATA0_1_8;										// 予備

        // 観測日時
        public static DateTime DATA_BASE_TIME;

        /* エラーコード for Sec0 */
        public static int ERROR_CODE = 0;

        /// <summary>
        /// Any layout letter other than "A" reads no bytes and returns false, leaving the stream
        /// where it was. The only trace is a case-error line in the log, which is appended even
        /// when logging is off.
        /// </summary>
        public static bool Read_Section0(FileStream raf)
        {
            bool blRet = false;

            switch (clsBINARYDataType.SECTION0_CASE)
            {
                case "A":
                    blRet = Read_Section0_A(raf);
                    break;
                default:
                    clsBINARYControl.BINLOG_DATA.Append("[ SECTION 0 ] CASE ERROR :" + clsBINARYDataType.SECTION0_CASE);
                    clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
                    break;
            }

            return blRet;
        }

        /// <summary>
        /// Widths in read order: 1, 4, 4, 1, 1, 1, 1, 1 (14 bytes).
        /// </summary>
        public static bool Read_Section0_A(FileStream raf)
        {
            bool blRet = false;

            // 観測地点・日時 情報
            SESSION_DATA_CNT = 0;
            // Resetting the slot index here is what makes every record start at slot 0. Two
            // records read in a row both end with the index at 68, not 136.
            clsBINARYCore.gBIN_OUTPUT_IDX = 0;

            DATA0_1_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            // Station number as a signed big-endian int: bytes 00 00 AC 64 give 44132.
            DATA0_1_2 = BINARYNumbers.wincnv_int4(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            // The year takes 4 bytes. Month, day, hour and minute are single unsigned bytes, so
            // each can hold 0–255 before the date check.
            DATA0_1_3 = BINARYNumbers.wincnv_int4(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA0_1_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA0_1_5 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_5);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA0_1_6 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_6);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA0_1_7 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_7);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA0_1_8 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA0_1_8);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            // A date that does not exist throws here, so the record is not read as valid.
            DATA_BASE_TIME = new DateTime(DATA0_1_3, DATA0_1_4, DATA0_1_5, DATA0_1_6, DATA0_1_7, 0);

            // The log block is added only after the DateTime is built. A record with an impossible
            // date therefore leaves no section 0 block in the log.
            if (clsBINARYControl.BINLOG_FLAG)
                Output_Section0_A_LogFile();

            blRet = true;

            return blRet;
        }

        /// <summary>
        /// 中間LOG(中間ファイル)を出力する。
        /// </summary>
        public static void Output_Section0_A_LogFile()
        {
            // The log shows the raw integers exactly as read, including both spare bytes.
            clsBINARYControl.BINLOG_DATA.Append("[ 地点・日時 ]");
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA0_1_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("地点番号 : {0}", DATA0_1_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("観測年 : {0}", DATA0_1_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("観測月 : {0}", DATA0_1_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("観測日 : {0}", DATA0_1_5);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("観測時 : {0}", DATA0_1_6);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("観測分 : {0}", DATA0_1_7);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA0_1_8);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
        }
    }
}
