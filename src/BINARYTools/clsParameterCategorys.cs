/*
 * Loads three code tables from the DATA folder in the working directory, and the output-item list
 * of one data type from the working INI. It also holds the output-slot array that the section
 * readers fill. GET_Category_Name and WRITE_Category_Data both find item lines through
 * Category_Lines, so the n-th item line of a [DATATYPEn] section matches index n of SELECT_CODE,
 * SELECT_NAME and SELECT_OUT and the n-th value written back. MAKE_OUTPUT_Data_Int and
 * MAKE_OUTPUT_Data_Double store by slot index into one reused 500-entry array. A slot the current
 * record does not write therefore keeps its earlier value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BINARYAppTools;

namespace BINARYTools
{
    /// <summary>
    /// パラメーター・テーブル（DATA\*.CSV）と出力項目（カテゴリ）の管理
    /// </summary>
    public class clsParameterCategorys
    {
        // パラメーター・テーブル（1行目は見出し）
        public static string[] POINTS_KUBUN_STR = new string[0];
        public static string[] BINERROR_ERRCODE_STR = new string[0];
        public static string[] WEATHER_CODE_STR = new string[0];

        // 出力項目（出力スロット順）
        public static int CATEGORY_COUNTS = 0;
        public static string[] SELECT_CODE = new string[0];
        public static string[] SELECT_NAME = new string[0];
        public static int[] SELECT_OUT = new int[0];

        // 出力スロットの値
        public static double[] OUTPUT_DATA = new double[500];

        public static void READ_POINTsLIST_Data()
        {
            POINTS_KUBUN_STR = READ_Table(clsCommon.DEF_CMD_POINTsLIST_NAME);
        }

        public static void READ_BINERRCODE_Data()
        {
            BINERROR_ERRCODE_STR = READ_Table(clsCommon.DEF_CMD_BINERRCODE_NAME);
        }

        public static void READ_WEATHER_Data()
        {
            WEATHER_CODE_STR = READ_Table(clsCommon.DEF_CMD_WEATHER_NAME);
        }

        /// <summary>
        /// 作業フォルダのDATAにあるテーブルの空でない行。読めない場合は空。
        /// </summary>
        private static string[] READ_Table(string aName)
        {
            try
            {
                // Blank and whitespace-only lines are dropped, but the header line stays as
                // element 0. Any I/O error, such as a missing file or folder, gives an empty array
                // instead of an exception.
                return Array.FindAll(File.ReadAllLines(clsCommon.Get_AppPath() + "\\DATA\\" + aName), s => s.Trim() != "");
            }
            catch (Exception)
            {
                return new string[0];
            }
        }

        /// <summary>
        /// 作業フォルダのINIから、データ型の出力項目（コード,説明,出力有無）を読む。
        /// </summary>
        public static void GET_Category_Name(int aDataType)
        {
            // Unlike READ_Table, this lets file errors propagate to the caller.
            string[] lines = File.ReadAllLines(Get_IniPath());
            List<int> idx = Category_Lines(lines, aDataType);

            CATEGORY_COUNTS = idx.Count;
            SELECT_CODE = new string[idx.Count];
            SELECT_NAME = new string[idx.Count];
            SELECT_OUT = new int[idx.Count];
            for (int n = 0; n < idx.Count; n++)
            {
                // Takes the text after the first '=' and splits it on commas. "1=地点番号,観測地点の番号,1"
                // gives code 地点番号, name 観測地点の番号 and output flag 1. A line with fewer than three
                // fields throws IndexOutOfRangeException, and a non-integer third field throws
                // FormatException.
                string[] f = lines[idx[n]].Substring(lines[idx[n]].IndexOf('=') + 1).Split(',');
                SELECT_CODE[n] = f[0].Trim();
                SELECT_NAME[n] = f[1].Trim();
                SELECT_OUT[n] = int.Parse(f[2].Trim());
            }
        }

        /// <summary>
        /// 出力有無を作業フォルダのINIに書き戻す（マスターは変更しない）。
        /// </summary>
        public static void WRITE_Category_Data(int[] aSelectOut)
        {
            string[] lines = File.ReadAllLines(Get_IniPath());
            List<int> idx = Category_Lines(lines, clsBINARYDataType.BIN_DATATYPE_NUMBER);

            // Updates only as many lines as both the item list and the array cover. Items beyond
            // the shorter one keep their stored flag.
            for (int n = 0; n < idx.Count && n < aSelectOut.Length; n++)
            {
                string line = lines[idx[n]];
                // Keeps everything up to and including the last comma and replaces the rest:
                // "k=a,b,0" with value 1 becomes "k=a,b,1".
                lines[idx[n]] = line.Substring(0, line.LastIndexOf(',') + 1) + aSelectOut[n];
            }
            File.WriteAllLines(Get_IniPath(), lines);
        }

        public static void MAKE_OUTPUT_Data_Int(int idx, int aValue)
        {
            OUTPUT_DATA[idx] = aValue;
        }

        public static void MAKE_OUTPUT_Data_Double(int idx, double aValue)
        {
            OUTPUT_DATA[idx] = aValue;
        }

        private static string Get_IniPath()
        {
            return clsCommon.Get_AppPath() + "\\" + clsCommon.DEF_CMD_INI_NAME;
        }

        /// <summary>
        /// [DATATYPEn] セクションの項目行（key=コード,説明,出力有無）の行番号
        /// </summary>
        private static List<int> Category_Lines(string[] lines, int aDataType)
        {
            List<int> idx = new List<int>();
            bool blSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string s = lines[i].Trim();
                // Each trimmed line starting with '[' switches collection on only for the exact
                // header, such as "[DATATYPE1]", and off for any other header. Item lines are the
                // lines containing '=' while collection is on.
                if (s.StartsWith("["))
                    blSection = (s == "[DATATYPE" + aDataType + "]");
                else if (blSection && s.Contains("="))
                    idx.Add(i);
            }
            return idx;
        }
    }
}
