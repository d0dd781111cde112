namespace BINARYTools
{
    /// <summary>
    /// BIN読み込みの共通情報
    /// </summary>
    public class clsBINARYCore
    {
        // 読み込み中のBINファイル
        public static string gBIN_MASTER_FILE_STR = "";
        // 出力スロット番号（フィールドの読み込み順、レコードの先頭で0に戻る）
        public static int gBIN_OUTPUT_IDX = 0;
    }
}
