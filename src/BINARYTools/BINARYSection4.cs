/*
 * Decodes the fourth section of a binary record: Read_Section4 picks a layout from
 * clsBINARYDataType.SECTION4_CASE, and only layout "A" is handled. Read_Section4_A reads seven
 * fields in a fixed order, writes each one to the next output slot at
 * clsBINARYCore.gBIN_OUTPUT_IDX, and keeps the raw values in static fields. Once the whole section
 * is read, and only if BINLOG_FLAG is set, Output_Section4_A_LogFile appends those values to the
 * shared BINLOG_DATA text.
 */
using System;
using System.IO;

namespace BINARYTools
{
    [System.Runtime.InteropServices.ComVisible(false)]
    class BINARYSection4
    {

        public static int DEF_SESSION = 4;

        /// <summary>
        /// Running byte count for the section. Read_Section4_A resets it, then adds 1 or 4 per
        /// field to match the read width, so a full layout-A read leaves it at 13 (1+4+1+1+4+1+1).
        /// </summary>
        public static int SESSION_DATA_CNT = 0;

        public static int ERROR_CODE = 0;

        /// <summary>
        /// Raw field values in the order they are read. They are static so that
        /// Output_Section4_A_LogFile can print them after the read, and they keep their last values
        /// until the next read.
        /// </summary>
        public static int DATA4_1_1;
        public static int DATA4_1_2;
        public static int DATA4_1_3;
        public static int DATA4_1_4;
        public static int DATA4_1_5;
        public static int DATA4_1_6;
        public static int DATA4_1_7;

        /// <summary>
        /// DATA4_1_2 multiplied by 0.001; this scaled value, not the raw integer, is what goes to
        /// the output slot.
        /// </summary>
        public static double RDATA4_1_2;

        public static bool Read_Section4(FileStream raf)
        {
            bool sts = false;

            // An unknown layout code is logged and reads nothing from the stream, so the caller
            // gets false with the stream position unchanged.
            switch (clsBINARYDataType.SECTION4_CASE)
            {
                case "A":
                    sts = Read_Section4_A(raf);
                    break;

                default:
                    clsBINARYControl.BINLOG_DATA.Append("[ SECTION 4 ] CASE ERROR :" + clsBINARYDataType.SECTION4_CASE);
                    clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
                    break;
            }

            return sts;
        }

        public static bool Read_Section4_A(FileStream raf)
        {
            bool sts = false;

            // The counter is reset first so that it covers only this section. The order of the
            // seven reads below must match the byte layout, and each read moves gBIN_OUTPUT_IDX on
            // by one, so seven output slots are used.
            SESSION_DATA_CNT = 0;
            DATA4_1_1 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA4_1_1);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            DATA4_1_2 = BINARYNumbers.wincnv_int4(raf);
            // For example, a raw value of 12345 becomes 12.345.
            RDATA4_1_2 = DATA4_1_2 * 0.001;
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA4_1_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT = SESSION_DATA_CNT + 4;

            DATA4_1_3 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA4_1_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            DATA4_1_4 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA4_1_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            DATA4_1_5 = BINARYNumbers.wincnv_int4(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA4_1_5);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT = SESSION_DATA_CNT + 4;

            DATA4_1_6 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA4_1_6);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            DATA4_1_7 = BINARYNumbers.wincnv_int1(raf);
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA4_1_7);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // Logging runs only after every field is set. It returns true once all reads finish,
            // and any exception thrown by a read is passed to the caller.
            if (clsBINARYControl.BINLOG_FLAG)
                Output_Section4_A_LogFile();

            sts = true;
            return sts;
        }

        /// <summary>
        /// Section4 A タイプのログ出力
        /// </summary>
        public static void Output_Section4_A_LogFile()
        {
            clsBINARYControl.BINLOG_DATA.Append("[ 視程 ]");
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA4_1_1);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            // The log shows the raw integer, not the scaled RDATA4_1_2.
            clsBINARYControl.BINLOG_DATA.AppendFormat("視程（10分平均） : {0}", DATA4_1_2);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA4_1_3);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA4_1_4);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("現在天気 : {0}", DATA4_1_5);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA4_1_6);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA4_1_7);
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);        
        }
    }
}
