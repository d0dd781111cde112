/*
 * Runs the startup window until it closes, then opens a second window. The output-item selection
 * window opens when the first argument is exactly "/select", and the BIN information window opens
 * for any other argument or none.
 */
using System;
using System.Windows.Forms;

namespace BINARYAppTools
{
    static class Program
    {
        /// <summary>
        /// スプラッシュの後、BINファイル情報（/select の場合は抽出変換項目の選択）を開く。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new frm000_Startup());

            if (args.Length > 0 && args[0] == "/select")
                Application.Run(new frm006_SelectOut());
            else
                Application.Run(new frm001_BINInfo());
        }
    }
}
