/*
 * Holds process-wide flags, the current CSV name and the data-file names shared by the forms and
 * readers. It resolves two folders: the program's own folder, taken from the executing assembly,
 * and a per-user working folder. The table and INI readers build their paths from the working
 * folder, so the copies there are the ones read and written, and the master files stay unchanged.
 */
using System;
using System.IO;
using System.Reflection;

namespace BINARYAppTools
{
    /// <summary>
    /// 共通定義（フラグ、ファイル名称、フォルダ）
    /// </summary>
    public class clsCommon
    {
        // お試し版フラグ（ライセンスが認証されるまでは、お試し版）
        public static bool DEF_DEMO_DEMO_FLAG = true;
        // CPUライセンスフラグ（false = USBライセンス）
        public static bool gCPU_LICENSE_FLAG = false;
        // O K / キャンセル
        public static bool gOk_CancelFlag = false;
        // 処理中のCSVファイル
        public static string gNow_CSV_File = "";

        public static string DEF_CPY_LICENCE_DAT_NAME = "LICENCE.DAT";
        public static string DEF_CMD_INI_NAME = "BINARYTools.ini";
        public static string DEF_CMD_POINTsLIST_NAME = "";
        public static string DEF_CMD_BINERRCODE_NAME = "";
        public static string DEF_CMD_WEATHER_NAME = "";

        /// <summary>
        /// プログラムのフォルダ（マスターのINI、DATA\*.CSV）
        /// </summary>
        public static string Get_AppPath_Master()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// ユーザー毎の作業フォルダ（起動時に作成し、マスターからコピーする）
        /// </summary>
        public static string Get_AppPath()
        {
            // LocalApplicationData is per Windows user, so every user gets a separate working copy
            // of the INI and the DATA tables.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BINARYTools");
        }
    }
}
