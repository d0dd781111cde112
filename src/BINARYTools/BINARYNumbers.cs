using System.IO;

namespace BINARYTools
{
    /// <summary>
    /// BINファイルの数値（ビッグエンディアン）を読む。
    /// </summary>
    class BINARYNumbers
    {
        /// <summary>
        /// 1バイト（符号なし）
        /// </summary>
        public static int wincnv_int1(FileStream raf)
        {
            return Read_Bytes(raf, 1)[0];
        }

        /// <summary>
        /// 4バイト（符号付き）: FF FF FF C9 は -55
        /// </summary>
        public static int wincnv_int4(FileStream raf)
        {
            byte[] b = Read_Bytes(raf, 4);
            return (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
        }

        // The record must hold every field, so a short read means the file ends early.
        private static byte[] Read_Bytes(FileStream raf, int aLength)
        {
            byte[] b = new byte[aLength];
            if (raf.Read(b, 0, aLength) < aLength)
                throw new EndOfStreamException("BIN record ends at " + raf.Position);
            return b;
        }
    }
}
