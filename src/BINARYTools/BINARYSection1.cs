/*
 * Decodes the second section of a record as three groups: temperature, precipitation and wind.
 * Each group is a spare byte, one or two 4-byte values, a usage-flag byte and a spare byte. The
 * section does not reset gBIN_OUTPUT_IDX; it continues numbering from where section 0 stopped, so
 * it must run right after Read_Section0_A for the same record. Its 13 fields then take slots 8–20.
 * Scaled values go into the slots as doubles, while the DATA fields and the log keep the raw
 * integers. Layout selection works as in section 0: only SECTION1_CASE "A" reads bytes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace BINARYTools
{
    /// <summary>
    /// Decodes section 1 of a record: temperature, precipitation and wind, the general items
    /// that come before section 2's "Vol.1".
    /// </summary>
    [ComVisible(false)]
    class BINARYSection1
    {
        /// <summary>
        /// Section number of this reader in record order.
        /// </summary>
        public static int DEF_SESSION = 1;
        /// <summary>
        /// Byte count of section 1 consumed by the last read; a full read leaves it at 25.
        /// </summary>
        public static int SESSION_DATA_CNT = 0;

        /// <summary>
        /// The temperature group occupies slots 8–11, with the temperature itself in slot 9.
        /// </summary>
        public static int DATA1_1_1;										// 予備
        public static int DATA1_1_2;										// 気温
        /// <summary>
        /// Scaled copy of DATA1_1_2, and the value that goes into the slot. The raw field keeps the
        /// stored integer.
        /// </summary>
        public static double RDATA1_1_2;									// 気温
        public static int DATA1_1_3;										// 利用フラグ
        public static int DATA1_1_4;										// 予備

        /// <summary>
        /// The precipitation group occupies slots 12–15, with the amount in slot 13.
        /// </summary>
        public static int DATA1_2_1;										// 予備
        public static int DATA1_2_2;										// 降水量
        public static double RDATA1_2_2;									// 降水量
        public static int DATA1_2_3;										// 利用フラグ
        public static int DATA1_2_4;										// 予備

        /// <summary>
        /// The wind group occupies slots 16–20: direction in slot 17 and speed in slot 18.
        /// </summary>
        public static int DATA1_3_1;										// 予備
        public static int DATA1_3_2;										// 風向
        public static int DATA1_3_3;										// 風速
        public static double RDATA1_3_3;									// 風速
        public static int DATA1_3_4;										// 利用フラグ
        public static int DATA1_3_5;										// 予備

        /* エラーコード for Sec1 */
        public static int ERROR_CODE = 0;

        /// <summary>
        /// Any letter other than "A" consumes no bytes and returns false, with only a case-error
        /// line in the log.
        /// </summary>
        public static bool Read_Section1(FileStream raf)
        {
            bool blRet = false;

            switch (clsBINARYDataType.SECTION1_CASE)
            {
                case "A":
                    blRet = Read_Section1_A(raf);
                    break;
                default:
                    clsBINARYControl.BINLOG_DATA.Append("[ SECTION 1 ] CASE ERROR :" + clsBINARYDataType.SECTION1_CASE);
                    clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
                    break;
            }

            return blRet;
        }

        /// <summary>
        /// Widths in read order: 1+4+1+1, then 1+4+1+1, then 1+4+4+1+1 (25 bytes).
        /// </summary>
        public static bool Read_Section1_A(FileStream raf)
        {
            bool blRet = false;

            // 一般項目 (気温、降水量および風) 情報
            SESSION_DATA_CNT = 0;

            // No index reset here: the first field of this section lands in slot 8 only because
            // section 0 left the index there.
            DATA1_1_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_1_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            // The 4-byte read is signed, so FF FF FF DD gives -35, and the next line turns that
            // into -3.5.
            DATA1_1_2 = BINARYNumbers.wincnv_int4(raf);
            // Temperature is stored in tenths of a degree: a raw -35 becomes -3.5.
            RDATA1_1_2 = DATA1_1_2 * 0.1;
            // The slot receives the scaled double, not the raw integer, so slot 9 reads -3.5 for a
            // raw -35.
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA1_1_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA1_1_3 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_1_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA1_1_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_1_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA1_2_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_2_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            // Same signed 4-byte read as the temperature; the scaled amount goes to slot 13.
            DATA1_2_2 = BINARYNumbers.wincnv_int4(raf);
            // Precipitation is stored in tenths of a millimetre: a raw 15 becomes 1.5.
            RDATA1_2_2 = DATA1_2_2 * 0.1;
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA1_2_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA1_2_3 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_2_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA1_2_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_2_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA1_3_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_3_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            // Wind direction is a 16-point compass number and is written raw.
            DATA1_3_2 = BINARYNumbers.wincnv_int4(raf);
            // Direction goes to slot 17 unscaled, through the int overload.
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_3_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            // The speed goes to slot 18 after scaling.
            DATA1_3_3 = BINARYNumbers.wincnv_int4(raf);
            // Wind speed is stored in tenths of a metre per second: a raw 34 becomes 3.4.
            RDATA1_3_3 = DATA1_3_3 * 0.1;
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA1_3_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA1_3_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_3_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA1_3_5 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA1_3_5);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            // Logging happens only after all 25 bytes are read. A short read throws before this
            // point, so a truncated section adds nothing to the log.
            if (clsBINARYControl.BINLOG_FLAG)
                Output_Section1_A_LogFile();

            blRet = true;

            return blRet;
        }

        /// <summary>
        /// 中間LOG(中間ファイル)を出力する。
        /// </summary>
        public static void Output_Section1_A_LogFile()
        {
            // The log prints the raw integers: a temperature stored as -35 appears as "気温 : -35",
            // not -3.5.
            clsBINARYControl.BINLOG_DATA.Append("[ 気温 ]");
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA1_1_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("気温 : {0}", DATA1_1_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA1_1_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA1_1_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.Append("[ 降水量 ]");
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA1_2_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("降水量 : {0}", DATA1_2_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA1_2_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA1_2_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.Append("[ 風 ]");
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA1_3_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("風向 : {0}", DATA1_3_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("風速 : {0}", DATA1_3_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA1_3_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA1_3_5);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
        }
    }
}
