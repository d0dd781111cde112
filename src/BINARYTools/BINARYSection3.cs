/*
 * Decodes the pressure and humidity block (section 3) of a binary record from a FileStream and
 * passes each field to the shared output through clsParameterCategorys. Read_Section3 picks a
 * layout from clsBINARYDataType.SECTION3_CASE, and only layout "A" is handled, by Read_Section3_A.
 * That method reads 24 fields in a fixed order with wincnv_int1 or wincnv_int4, keeps the raw
 * integers in the static DATA fields and the scaled ones in the RDATA fields, and writes each
 * field to the next slot at clsBINARYCore.gBIN_OUTPUT_IDX. If clsBINARYControl.BINLOG_FLAG is set,
 * Output_Section3_A_LogFile then appends the raw values to clsBINARYControl.BINLOG_DATA. All state
 * is static, so each read overwrites the values of the previous one.
 */
using System;
using System.Linq;

using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BINARYTools
{
    // Section3 (気圧・湿度)
    [ComVisible(false)]
    class BINARYSection3
    {
        // Section番号
        public static int DEF_SESSION = 3;

        // Section数
        public static int SESSION_DATA_CNT = 0;

        // データ定義
        // 3.(1) 気圧
        public static int DATA3_1_1;     //定義 : 予備
        /// <summary>
        /// Raw integers exactly as returned by the stream readers; they are overwritten on every
        /// call to Read_Section3_A and stay until the next call, and they are what the log prints.
        /// </summary>
        public static int DATA3_1_2;     //定義 : 重力加速度（10E-4m/s2)
        public static int DATA3_1_3;     //定義 : 現地気圧（１分移動平均）（10E-1hPa）
        /// <summary>
        /// Flag fields are read with wincnv_int1 and passed to output unchanged; nothing in this
        /// class interprets their values.
        /// </summary>
        public static int DATA3_1_4;     //定義 : 現地気圧（１分移動平均）利用フラグ
        public static int DATA3_1_5;     //定義 : 予備
        public static int DATA3_1_6;     //定義 : 海面気圧（１分移動平均）（10E-1hPa）
        public static int DATA3_1_7;     //定義 : 海面気圧（１分移動平均）利用フラグ
        public static int DATA3_1_8;     //定義 : 予備
        public static int DATA3_1_9;     //定義 : 最低海面気圧（１時間最低気圧）（10E-1hPa）
        public static int DATA3_1_10;    //定義 : 最低海面気圧（１時間最低気圧）利用フラグ
        public static int DATA3_1_11;    //定義 : 予備

        // 3.(2) 湿度
        public static int DATA3_2_1;     //定義 : 予備
        /// <summary>
        /// DATA3_2_2 and DATA3_2_5 have no scaled counterpart and go to the output as the raw
        /// integers read, unlike the other fields with units.
        /// </summary>
        public static int DATA3_2_2;     //定義 : 瞬間湿度（１分移動平均）（%）
        public static int DATA3_2_3;     //定義 : 瞬間湿度（１分移動平均）利用フラグ
        public static int DATA3_2_4;     //定義 : 予備
        public static int DATA3_2_5;     //定義 : 最低湿度（１時間最低湿度）（−）
        public static int DATA3_2_6;     //定義 : 最低湿度（１時間最低湿度）利用フラグ
        public static int DATA3_2_7;     //定義 : 予備
        public static int DATA3_2_8;     //定義 : 瞬間蒸気（１分移動平均）（10E-1hPa）
        public static int DATA3_2_9;     //定義 : 瞬間蒸気（１分移動平均）利用フラグ
        public static int DATA3_2_10;    //定義 : 予備
        public static int DATA3_2_11;    //定義 : 露点温度（10E-1℃）
        public static int DATA3_2_12;    //定義 : 露点温度利用フラグ
        public static int DATA3_2_13;    //定義 : 予備

        // 演算データ定義
        // 3.(1) 気圧
        public static double RDATA3_1_2;     //演算 : 重力加速度
        /// <summary>
        /// Scaled local pressure; like RDATA3_1_6 and RDATA3_1_9 it is the raw value times 0.1, and
        /// it is the value written to output in place of the raw integer.
        /// </summary>
        public static double RDATA3_1_3;     //演算 : 現地気圧（１分移動平均）
        public static double RDATA3_1_6;     //演算 : 海面気圧（１分移動平均）
        public static double RDATA3_1_9;     //演算 : 最低海面気圧（１時間最低気圧）

        // 3.(2) 湿度
        public static double RDATA3_2_8;     //演算 : 瞬間蒸気（１分移動平均）
        /// <summary>
        /// Raw value times 0.1, so a raw -35 is stored as -3.5 while DATA3_2_11 and the log keep
        /// -35.
        /// </summary>
        public static double RDATA3_2_11;    //演算 : 露点温度

        // Binaryファイル情報を読む【Section3】
        public static bool Read_Section3(FileStream raf)
        {
            // Stays false unless a supported layout finishes reading, so an unrecognized case
            // gives false to the caller.
            bool rtValue = false;

            // 区分を判定しReadデータ切替え
            switch (clsBINARYDataType.SECTION3_CASE)
            {
                // Section3 Type A
                case "A":
                    // Matching is ordinal string equality on the case value, so only the exact
                    // string "A" reaches this branch; "a" or "A " fall to default.
                    rtValue = Read_Section3_A(raf);
                    break;

                // その他
                default:
                    // No read is made on this path, so raf keeps its position and SESSION_DATA_CNT
                    // and gBIN_OUTPUT_IDX keep whatever values they already had.
                    clsBINARYControl.BINLOG_DATA.Append("[ SECTION 3 ] CASE ERROR :" + clsBINARYDataType.SECTION3_CASE);
                    // The line break keeps the error on its own line in the accumulated log text.
                    clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
                    break;
            }

            return rtValue;
        }

        // 投影法
        private static string getGridName(int gdtn)
        {
            // Maps a grid template number to a projection name. Leading zeros in the case labels
            // are ordinary decimal in C#, so 0010 matches 10 and 0120 matches 120. A number not
            // listed falls out of the switch and is appended with no separator, so 7 gives
            // "Unknown projection7".
            switch (gdtn)
            {
                case 0000: return "Latitude/Longitude";
                case 0001: return "Rotated Latitude/Longitude";
                case 0002: return "Stretched Latitude/Longitude";
                case 0003: return "iStretched and Rotated Latitude/Longitude";
                case 0006: return "半径が6.371 kmの球体と家庭した地球";
                case 0010: return "Mercator";
                case 0020: return "Polar stereographic";
                case 0030: return "Lambert Conformal";
                case 0031: return "Albers Equal Area";
                case 0040: return "Gaussian latitude/longitude";
                case 0041: return "Rotated Gaussian Latitude/longitude";
                case 0042: return "Stretched Gaussian Latitude/longitude";
                case 0043: return "Stretched and Rotated Gaussian Latitude/longitude";
                case 0050: return "Spherical harmonic coefficients";
                case 0051: return "Rotated Spherical harmonic coefficients";
                case 0052: return "Stretched Spherical harmonic coefficients";
                case 0053: return "Stretched and Rotated Spherical harmonic coefficients";
                case 0090: return "Space View Perspective or Orthographic";
                case 0100: return "Triangular Grid Based on an Icosahedron";
                case 0110: return "Equatorial Azimuthal Equidistant";
                case 0120: return "Azimuth-Range";
            }

            // 不定
            return "Unknown projection" + gdtn;
        }

        // Section3 (Type A) を読む
        public static bool Read_Section3_A(FileStream raf)
        {
            // Set to true only after the last field is read; an exception thrown by a stream
            // reader leaves the method before that point and propagates to the caller.
            bool rtValue = false;

            // Reset here because the counter is static; after a full read it ends at 48, from
            // eight wincnv_int4 fields counted as 4 and sixteen wincnv_int1 fields counted as 1.
            SESSION_DATA_CNT = 0; // カウンタ初期化

            // ----- セクション情報(From SECTION3 to SECTION3 END) -----

            // # 3.(1)  気圧 ############################

            // 3.(1)-1
            DATA3_1_1 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_1);
            // gBIN_OUTPUT_IDX is a global counter that is not reset here; it is advanced once per
            // field, so this section fills 24 consecutive slots from wherever the index stood on
            // entry.
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            // Adds 1 after each wincnv_int1 read and 4 after each wincnv_int4 read; if a field's
            // reader changes, its increment must change with it or the total no longer matches.
            SESSION_DATA_CNT++;

            // 3.(1)-2
            DATA3_1_2 = BINARYNumbers.wincnv_int4(raf);
            // The raw gravity value is stored in steps of 0.0001 m/s2, so a raw 98000 becomes
            // 9.8.
            RDATA3_1_2 = DATA3_1_2 * 0.0001;
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA3_1_2);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            // 3.(1)-3
            DATA3_1_3 = BINARYNumbers.wincnv_int4(raf);
            // Raw local pressure of 10132 becomes 1013.2 here, and only this double is written
            // out.
            RDATA3_1_3 = DATA3_1_3 * 0.1;
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA3_1_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            // 3.(1)-4
            DATA3_1_4 = BINARYNumbers.wincnv_int1(raf);
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // 3.(1)-5
            DATA3_1_5 = BINARYNumbers.wincnv_int1(raf);
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_5);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // 3.(1)-6
            DATA3_1_6 = BINARYNumbers.wincnv_int4(raf);
            // Uses the same 0.1 factor as the local pressure; the raw integer remains in DATA3_1_6
            // for the log.
            RDATA3_1_6 = DATA3_1_6 * 0.1;
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA3_1_6);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            // 3.(1)-7
            DATA3_1_7 = BINARYNumbers.wincnv_int1(raf);
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_7);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // 3.(1)-8
            DATA3_1_8 = BINARYNumbers.wincnv_int1(raf);
            //ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_8);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // 3.(1)-9
            DATA3_1_9 = BINARYNumbers.wincnv_int4(raf);
            // The hourly minimum sea-level pressure uses the same 0.1 factor, so a raw 9985
            // becomes 998.5.
            RDATA3_1_9 = DATA3_1_9 * 0.1;
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA3_1_9);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;

            // 3.(1)-10
            DATA3_1_10 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_10);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // 3.(1)-11
            DATA3_1_11 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_1_11);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // # 3.(2)  湿度 ############################

            // 3.(2)-1
            DATA3_2_1 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_1);
            // Humidity fields continue from the same output index, so their slots follow directly
            // after the eleven pressure slots.
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-2
            DATA3_2_2 = BINARYNumbers.wincnv_int4(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_2);
            // Written with MAKE_OUTPUT_Data_Int and no scaling, so this slot holds the integer
            // exactly as read, not a double.
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;
            // 3.(2)-3
            DATA3_2_3 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_3);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-4
            DATA3_2_4 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_4);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // 3.(2)-5
            DATA3_2_5 = BINARYNumbers.wincnv_int4(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_5);
            // The hourly minimum humidity is also read as four wide and written raw through the
            // integer writer.
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;
            // 3.(2)-6
            DATA3_2_6 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_6);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-7
            DATA3_2_7 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_7);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-8
            DATA3_2_8 = BINARYNumbers.wincnv_int4(raf);
            // Vapor pressure is scaled by 0.1 like the pressures, so a raw 123 becomes 12.3.
            RDATA3_2_8 = DATA3_2_8 * 0.1;
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA3_2_8);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;
            // 3.(2)-9
            DATA3_2_9 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_9);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-10
            DATA3_2_10 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_10);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-11
            DATA3_2_11 = BINARYNumbers.wincnv_int4(raf);
            // Dew point uses the 0.1 factor and may be negative; a raw -35 becomes -3.5.
            RDATA3_2_11 = DATA3_2_11 * 0.1;
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Double(clsBINARYCore.gBIN_OUTPUT_IDX, RDATA3_2_11);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT += 4;
            // 3.(2)-12
            DATA3_2_12 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_12);
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;
            // 3.(2)-13
            DATA3_2_13 = BINARYNumbers.wincnv_int1(raf);
            // ファイル出力
            clsParameterCategorys.MAKE_OUTPUT_Data_Int(clsBINARYCore.gBIN_OUTPUT_IDX, DATA3_2_13);
            // Final read of the section, so raf is left positioned just past the last field of
            // section 3 for whatever reads next.
            clsBINARYCore.gBIN_OUTPUT_IDX++;
            SESSION_DATA_CNT++;

            // [LOG出力]
            if (clsBINARYControl.BINLOG_FLAG) Output_Section3_A_LogFile();

            // The log is written only after every field is read, so it shows the values from this
            // call and not from an earlier one.
            rtValue = true;

            // The result only signals that the whole read sequence finished; field values and
            // flags are not checked before returning.
            return rtValue;
        }

        /// <summary>
        /// Appends one labelled line per layout A field to BINLOG_DATA, in the same order
        /// Read_Section3_A reads them. It prints the raw DATA integers, not the scaled RDATA
        /// values, so a pressure stored as 1013.2 appears as 10132 and gravity appears in 0.0001
        /// steps. It only reads the static fields, so it shows whatever the last Read_Section3_A
        /// left there.
        /// </summary>
        public static void Output_Section3_A_LogFile()
        {
            // Section3　A変数出力
            // 3.(1)  気圧 ############################
            clsBINARYControl.BINLOG_DATA.Append("[ 気圧 ]");
            // Each appended label or value is followed by Environment.NewLine, giving one entry
            // per line in the log.
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-1
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_1_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-2
            clsBINARYControl.BINLOG_DATA.AppendFormat("重力加速度 : {0}", DATA3_1_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-3
            clsBINARYControl.BINLOG_DATA.AppendFormat("現地気圧（１分移動平均） : {0}", DATA3_1_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-4
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_1_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-5
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_1_5);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-6
            clsBINARYControl.BINLOG_DATA.AppendFormat("海面 : {0}", DATA3_1_6);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-7
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_1_7);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-8
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_1_8);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-9
            clsBINARYControl.BINLOG_DATA.AppendFormat("最低海面気圧 : {0}", DATA3_1_9);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-10
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_1_10);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(1)-11
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_1_11);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)  湿度 ############################
            clsBINARYControl.BINLOG_DATA.Append("[ 湿度 ]");
            // This second heading separates the humidity entries from the pressure entries,
            // matching the two blocks of the read.
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-1
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_2_1);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-2
            clsBINARYControl.BINLOG_DATA.AppendFormat("瞬間湿度（１分移動平均） : {0}", DATA3_2_2);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-3
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_2_3);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-4
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_2_4);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-5
            clsBINARYControl.BINLOG_DATA.AppendFormat("最低湿度 : {0}", DATA3_2_5);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-6
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_2_6);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-7
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_2_7);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-8
            clsBINARYControl.BINLOG_DATA.AppendFormat("瞬間蒸気 : {0}", DATA3_2_8);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-9
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_2_9);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-10
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_2_10);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-11
            clsBINARYControl.BINLOG_DATA.AppendFormat("露点温度 : {0}", DATA3_2_11);
            // The dew point is logged as the raw integer, so a value stored as -3.5 appears as
            // -35.
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-12
            clsBINARYControl.BINLOG_DATA.AppendFormat("利用フラグ : {0}", DATA3_2_12);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);

            // 3.(2)-13
            clsBINARYControl.BINLOG_DATA.AppendFormat("予備 : {0}", DATA3_2_13);
            clsBINARYControl.BINLOG_DATA.Append(Environment.NewLine);
        }

        public static int ERROR_CODE = 0;

    }
}
