/*
 * Checks that a binary record ends exactly where the decoding of its sections stopped.
 * Read_Section5 dispatches on clsBINARYDataType.SECTION5_CASE, and for layout "A" compares the
 * stream position with its length. The outcome is logged to BINLOG_DATA, stored as a marker in
 * DATA_1_4 and returned as a bool.
 */
using System;
using System.IO;

namespace BINARYTools
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BINARYSection5
    {

        public static int DEF_SESSION = 8;
        public static int ERROR_CODE = 0;
        public static int DATA_1_4;

        public static bool Read_Section5(FileStream raf)
        {
            bool sts = false;

            switch (clsBINARYDataType.SECTION5_CASE)
            {
                case "A":
                    sts = Read_Section5_A(raf);
                    break;

                default:

                    // With an unknown layout the stream is not checked and false is returned.
                    clsBINARYControl.BINLOG_DATA.Append("[ END ] CASE ERROR :" + clsBINARYDataType.SECTION5_CASE);
                    clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
                    break;
            }

            return sts;
        }

        public static bool Read_Section5_A(FileStream raf)
        {
            bool sts = false;

            clsBINARYControl.BINLOG_DATA.Append("[ END ]");
            clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);

            // The earlier sections must already have consumed every byte; any leftover or overrun
            // bytes make this check fail.
            if (raf.Position == raf.Length)
            {
                // Marker value set when the read ended exactly at the end of the stream.
                DATA_1_4 = 7777;
                clsBINARYControl.BINLOG_DATA.AppendFormat("   DATA Length : {0}  =  Position : {1}", raf.Length, raf.Position);
                clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
                sts = true;
            }
            else
            {
                // Marker value set when the position and the length differ; both numbers are
                // logged so the gap can be seen.
                DATA_1_4 = -9999;
                clsBINARYControl.BINLOG_DATA.AppendFormat("   DATA Length : {0}  =  Position : {1}", raf.Length, raf.Position);
                clsBINARYControl.BINLOG_DATA.Append(System.Environment.NewLine);
                sts = false;
            }

            return sts;
        }
    }
}
