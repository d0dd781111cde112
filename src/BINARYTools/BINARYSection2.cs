/*
 * Decodes the fixed layout of section 2 of a BIN file (sunshine, solar radiation and snow depth
 * values) from the shared FileStream, one field at a time in file order. Read_Section2 picks a
 * reader by clsBINARYDataType.SECTION2_CASE, and only case "A" has one. Read_Section2_A stores
 * each value in a static field, passes it to clsParameterCategorys at the shared output index
 * clsBINARYCore.gBIN_OUTPUT_IDX, and then advances that index. When clsBINARYControl.BINLOG_FLAG
 * is set, the stored fields are then written to the shared log buffer, which must already have
 * been created by clsBINARYControl.BIN_Initialize.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;



namespace BINARYTools
{
    /// <summary>
    /// Holds no instance state. Every field is static, so the values from the most recently read
    /// section 2 stay available to other code until the next read overwrites them.
    /// </summary>
    [ComVisible(false)]
    class BINARYSection2
    {
        public static int DEF_SESSION = 2;
        /// <summary>
        /// Running count of the bytes this section is taken to occupy. Read_Section2_A resets it to
        /// 0, then adds 1 per wincnv_int1 read and 4 per wincnv_int4 read. Layout A has eleven
        /// 1-byte and five 4-byte fields, so the count reaches 11 + 20 = 31.
        /// </summary>
        public static int SESSION_DATA_CNT = 0;

        public static int DATA2_1_1;										// 予備
		public static int DATA2_1_2;										// 日照積算カウンタ
        public static int DATA2_1_3;										// 日照時間
        public static int DATA2_1_4;										// 利用フラグ
        public static int DATA2_1_5;										// 予備

        public static int DATA2_2_1;										// 予備
        public static int DATA2_2_2;										// 直達日射
        /// <summary>
        /// Scaled copy of DATA2_2_2, equal to the raw value times 0.01. This value, not the raw
        /// integer, goes to the output table.
        /// </summary>
        public static double RDATA2_2_2;									// 直達日射
        public static int DATA2_2_3;										// 利用フラグ
        public static int DATA2_2_4;										// 予備
        public static int DATA2_2_5;										// 全天日射
        public static double RDATA2_2_5;									// 全天日射
        public static int DATA2_2_6;										// 利用フラグ
        public static int DATA2_2_7;										// 予備

        public static int DATA2_3_1;										// 予備
        public static int DATA2_3_2;										// 積雪深
        public static int DATA2_3_3;										// 利用フラグ
        public static int DATA2_3_4;										// 予備

        /* エラーコード for Sec2 */
        public static int ERROR_CODE = 0;

        /// <summary>
        /// Returns true only when a reader exists for the case and it succeeds. Any other case
        /// value appends an error line to the shared log, whatever BINLOG_FLAG is, and returns
        /// false without reading, so the stream position does not move. BIN_ReadData then closes
        /// the file and throws.
        /// </summary>
        public static bool Read_Section2(System.IO.FileStream raf)
        {
            bool blRet = false;

            string strCase = clsBINARYDataType.SECTION2_CASE;

            switch (strCase)
            {
                case "A":
                    blRet = Read_Section2_A(raf);
                    break;
                default:
                    // Output LOG
                    clsBINARYControl.BINLOG_DATA.Append("[ SECTION 2 ] CASE ERROR :" + clsBINARYDataType.SECTION2_CASE);
                    clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
                    break;
            }

            return blRet;
        }

        /// <summary>
        /// Reads sixteen fields in the exact order they lie in the file. Both the stream position
        /// and gBIN_OUTPUT_IDX move on with each value, so reordering, adding or removing a read
        /// shifts every later field and every later output slot. The method returns true whenever
        /// it reaches the end.
        /// </summary>
        public static bool Read_Section2_A(System.IO.FileStream raf)
        {
            bool blRet = false;
            
            // 一般項目 Vol.1 (日照、日射量および積雪深) 情報
            SESSION_DATA_CNT = 0;

            DATA2_1_1 = BINARYNumbers.wincnv_int1(raf);
            // Each value is written at the current shared output index, and the index is
            // incremented straight after. The sixteen values of this section therefore fill
            // consecutive slots, starting wherever the previous section stopped.
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_1_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;
            
            DATA2_1_2 = BINARYNumbers.wincnv_int4(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_1_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA2_1_3 = BINARYNumbers.wincnv_int4(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_1_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA2_1_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_1_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_1_5 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_1_5);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_2_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_2_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_2_2 = BINARYNumbers.wincnv_int4(raf);
            // Scaled by 0.01 and output as a double, so a raw 1234 becomes 12.34. The integer
            // field keeps the unscaled value.
            RDATA2_2_2 = DATA2_2_2 * 0.01;
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA2_2_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA2_2_3 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_2_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_2_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_2_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_2_5 = BINARYNumbers.wincnv_int4(raf);
            // Uses the same 0.01 scaling as the direct radiation value. For example, a raw -50 is
            // output as -0.5.
            RDATA2_2_5 = DATA2_2_5 * 0.01;
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA2_2_5);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA2_2_6 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_2_6);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_2_7 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_2_7);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;
            
            DATA2_3_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_3_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_3_2 = BINARYNumbers.wincnv_int4(raf);
            // Snow depth is output as the raw integer with no scaling, unlike the two radiation
            // values.
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_3_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            DATA2_3_3 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_3_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;

            DATA2_3_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA2_3_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 1;
               
            // The detail log reads the static fields that were just filled, so it must run after
            // the last read. The count and the output index are not affected by it.
            if (clsBINARYControl.BINLOG_FLAG)
                Output_Section2_A_LogFile();

            blRet = true;

            return blRet;
        }

        /// <summary>
        /// 中間LOG(中間ファイル)を出力する。
        /// </summary>
        public static void Output_Section2_A_LogFile()
        {
            // Output Logfile

            clsBINARYControl.BINLOG_DATA.Append("[ 日照 ]");
            // Entries follow the read order under three headings (sunshine, radiation and snow),
            // with one label and value per line separated by the platform newline.
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_1_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("日照積算カウンタ : {0}", DATA2_1_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("日照時間 : {0}", DATA2_1_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA2_1_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_1_5);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);


            clsBINARYControl.BINLOG_DATA.Append("[ 日射量 ]");
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_2_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // Logs the raw integer DATA2_2_2, not the scaled RDATA2_2_2 that was sent to the
            // output table. A raw 1234 therefore appears here as 1234, not 12.34.
            clsBINARYControl.BINLOG_DATA.AppendFormat("直達日射量 : {0}", DATA2_2_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA2_2_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_2_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // Also logs the raw integer, so the value shown is 100 times the value that was
            // output.
            clsBINARYControl.BINLOG_DATA.AppendFormat("全天日射量 : {0}", DATA2_2_5);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA2_2_6);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_2_7);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.Append("[ 積雪 ]");
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_3_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // Raw and output values match here, because snow depth is not scaled.
            clsBINARYControl.BINLOG_DATA.AppendFormat("積雪深 : {0}", DATA2_3_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA2_3_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA2_3_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

        }

    }



}
