/*
 * Holds the application's identity strings, the licence group and number, the data-type number and
 * one layout letter per section. Select_Application_Type fills these for type 1, and any other
 * value leaves every field unchanged. Select_BIN_DataType reads the file's first 4 bytes from
 * clsBINARYControl.raf as a signed big-endian number. For 1 it sets all six section letters to "A"
 * and returns true; for anything else it returns false and changes nothing. The section readers
 * dispatch on these letters, so detection must run before section 0 is read.
 */
namespace BINARYTools
{
    /// <summary>
    /// アプリケーションの種別と、BINファイルのデータ型（各Sectionの区分）
    /// </summary>
    public class clsBINARYDataType
    {
        public static string APP_NAME = "";
        public static string APP_VER = "";
        public static string PROGRAM_NAME = "";
        public static string APP_ETCTITLE = "";

        // ライセンス・キーのグループと番号
        public static int RSIRIAL_GROUP = 0;
        public static int RSIRIAL_NUMBER = 0;

        // BINデータ型（出力項目一覧の番号）
        public static int BIN_DATATYPE_NUMBER = 1;

        // 各Sectionの区分
        public static string SECTION0_CASE = "";
        public static string SECTION1_CASE = "";
        public static string SECTION2_CASE = "";
        public static string SECTION3_CASE = "";
        public static string SECTION4_CASE = "";
        public static string SECTION5_CASE = "";

        /// <summary>
        /// アプリケーション種別の設定（1 = USBライセンス版）
        /// </summary>
        public static void Select_Application_Type(int aType)
        {
            switch (aType)
            {
                case 1:
                    APP_NAME = "AMEDAS DATA(BIN)抽出変換ソフトウェア Professional (USB)";
                    APP_VER = "Ver. 1.45";
                    PROGRAM_NAME = "BINARYTools";
                    APP_ETCTITLE = "GPV形式(BIN)データ対応";
                    RSIRIAL_GROUP = 1;
                    RSIRIAL_NUMBER = 1;
                    BIN_DATATYPE_NUMBER = 1;
                    break;
            }
        }

        /// <summary>
        /// clsBINARYControl.raf に開いたファイルのデータ型判定
        /// 先頭4バイトのデータ型番号を読み、ストリームはSection0の先頭に置く。
        /// ■ 戻値 :true = 正常、false = 未知のデータ型
        /// </summary>
        public static bool Select_BIN_DataType(string aFilename)
        {
            // This read consumes 4 bytes, leaving the stream at the first byte of section 0. Bytes
            // 00 00 00 02 give 2, which falls to the default branch.
            int iType = BINARYNumbers.wincnv_int4(clsBINARYControl.raf);

            switch (iType)
            {
                case 1:
                    BIN_DATATYPE_NUMBER = iType;
                    SECTION0_CASE = "A";
                    SECTION1_CASE = "A";
                    SECTION2_CASE = "A";
                    SECTION3_CASE = "A";
                    SECTION4_CASE = "A";
                    SECTION5_CASE = "A";
                    return true;
                default:
                    return false;
            }
        }
    }
}
