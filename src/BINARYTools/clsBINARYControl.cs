/*
 * Drives the reading of one BIN file through static shared state. BIN_Initialize opens the file
 * into the shared stream raf, resets the log buffer and the section 4 count, and selects the data
 * type; callers then read sections and must finish with BIN_CloseFile. BIN_ReadData reads sections
 * 0 through 5 once each, while BIN_DEMO_CHECK reads only up to section 0 and tests whether the
 * base time falls on 1 January. CSV_DEMO_CHECK applies the same date test to the first field of a
 * CSV file. Since raf holds a single stream, only one BIN file can be open through this class at a
 * time.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace BINARYTools
{
    public class clsBINARYControl
    {
        /// <summary>
        /// The single stream that every section reader shares. BIN_Initialize opens it, and
        /// BIN_CloseFile closes and disposes it without resetting it to null.
        /// </summary>
        static public FileStream raf = null;

        /// <summary>
        /// Log text collected across all sections. BIN_Initialize replaces it with a new empty
        /// builder, so section readers must not run before that call.
        /// </summary>
        static public System.Text.StringBuilder BINLOG_DATA = null;
        /// <summary>
        /// When true, section readers such as BINARYSection2 append their field-by-field detail to
        /// BINLOG_DATA. Case error lines are appended whatever its value.
        /// </summary>
        static public bool BINLOG_FLAG = false;

        static public bool BINCATEGORY_TABLE_FLAG = true;

        /// <summary>
        /// Reset to 0 on each BIN_Initialize call.
        /// </summary>
        static public int SECTION4_COUNTS = 0;
        static public int SESSION_DATA_CNT = 0;
        static public int ERROR_CODE = 0;


        /// <summary>
        /// BIN初期処理
        /// 処理概要：ファイルオープン処理、データ型判定
        /// ■ 引数 :ファイルパス
        /// ■ 戻値 :true = 正常、false = データ型判定失敗
        /// </summary>
        static public bool BIN_Initialize(string aFilename)
        {
                bool blRet = false;

                #region 基本設定
                // The path is recorded globally before the file is opened, so it is set even when
                // opening fails.
                clsBINARYCore.gBIN_MASTER_FILE_STR  = aFilename;
                BINLOG_DATA = null;
                BINLOG_DATA = new System.Text.StringBuilder();
                SECTION4_COUNTS = 0;
                #endregion

                #region [File Open]

                // Opens the file read-only. A missing or inaccessible file throws here, before the
                // data type check runs.
                raf = new FileStream(aFilename ,FileMode.Open , FileAccess.Read);
                #endregion
             
                #region
                // The result of this check is the method's return value. A false result makes both
                // readers below close the file and throw.
                blRet = clsBINARYDataType.Select_BIN_DataType(aFilename);
                #endregion

            return blRet;

        }


        static public void BIN_CloseFile()
        {
            // Every exit path of the readers below calls this before returning or throwing, except
            // the null-stream check.
            raf.Close();            raf.Dispose();
        }

        /// <summary>
        /// QlikonにてBINファイルのCHECK、データ型判定(ファイル単体で処理)
        /// </summary>
        /// <param name="aFilename">ファイルパス名称</param>
        /// <returns>true=DEMO、false=非DEMO</returns>
        static public bool BIN_DEMO_CHECK(string aFilename)
        {
            bool blRet = false;

            BINLOG_DATA = new System.Text.StringBuilder();

            //Initialize
            blRet = BIN_Initialize(aFilename);
            //Data Type Error
            if (blRet == false)
            {
                BIN_CloseFile();
                throw new System.ApplicationException("BIN data type to find end of types");
            }
            //File Open Error
            if (raf == null)
            {
                throw new System.ApplicationException("BIN called without file");
            }

            // When the stream has moved more than 4 bytes from the start, it steps back 4 bytes
            // and reads section 5 from there; for example, at position 12 the read starts at byte
            // 8. At a position of 4 or less the step is skipped.
            if (raf.Position > 4)
            {
                raf.Seek(raf.Position - 4, SeekOrigin.Begin);

                Boolean bRet = BINARYSection5.Read_Section5(raf);
                if (bRet == false)
                {
                    // Unlike BIN_ReadData, a failed section 5 read here returns false, meaning
                    // "not a demo", instead of throwing.
                    BIN_CloseFile();
                    blRet = false;
                    return blRet;
                }
            }

            bool blEndFlag = true;
            // The loop body runs at most once, because it reads section 0 and then breaks. If the
            // stream is already at its end, nothing is read, and the date test uses whatever
            // DATA_BASE_TIME already holds.
            while (raf.Position < raf.Length)
            {
                if (blEndFlag == true)
                {
                    // Read Section Definition 0
                    blRet = BINARYSection0.Read_Section0(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        return blRet;
                    }

                    break;
                }
            }

            // Close File
            BIN_CloseFile();

            // Return Boolean
            blRet = false;
            // A file counts as a demo file when its base time falls on 1 January, whatever the
            // year. A failed section 0 read has already returned false above.
            string strChkDATE = String.Format("{0:MM/dd}", BINARYSection0.DATA_BASE_TIME);
            if (strChkDATE.Trim() == "01/01")
                blRet = true;

            return blRet;

        }
        /// <summary>
        /// QlikonにてCSVファイルのCHECK(ファイル単体で処理)
        /// </summary>
        /// <param name="aFilename">ファイルパス名称</param>
        /// <returns>true=DEMO、false=非DEMO</returns>
        static public bool CSV_DEMO_CHECK(string aFilename)
        {
            bool blRet = false;

            string strLine;
            string[] strDataLine=null;
            string strDate = "08/29";

            try 
            {

                // Readopen CSV File 
                using (StreamReader sr = new StreamReader(aFilename, Encoding.GetEncoding(932)))
                {
                    // check 1st line Date and Time
                    strLine = sr.ReadLine();
                    strDataLine = strLine.Split(',');
                    // The first comma-separated field must parse as a DateTime. A field that
                    // parses to 1 January of any year formats as "01/01" and gives a true result.
                    strDate = String.Format("{0:MM/dd}", DateTime.Parse(strDataLine[0].Trim())).Trim();

                }
                // CSV File Close
            }
            catch (Exception)
            {
                // Any failure, such as a missing file, an empty file (ReadLine returns null) or an
                // unparsable date, returns false instead of throwing.
                return blRet;
            }

            strLine = null;
            strDataLine = null;

            // Return Boolean
            blRet = false;
            if (strDate.Trim() == "01/01")
                blRet = true;

            return blRet;
        }

        /// <summary>
        /// QlikonにてBINファイルの読み込み、データ型判定用に使用
        /// </summary>
        /// <param name="aFilename">ファイルパス名称</param>
        /// <returns>常にfalse</returns>
        static public bool BIN_ReadData(string aFilename)
        {
            bool blRet = false;

            BINLOG_DATA = new System.Text.StringBuilder();

            //Initialize
            blRet = BIN_Initialize(aFilename);

            //Data Type Error
            if (blRet == false)
            {
                BIN_CloseFile();
                throw new System.ApplicationException("BIN data type to find end of types");
            }
            //File Open Error
            if (raf == null)
            {
                throw new System.ApplicationException("BIN called without file");
            }

            // Uses the same 4-byte step back and section 5 read as BIN_DEMO_CHECK, but a failure
            // here throws.
            if (raf.Position > 4)
            {
                raf.Seek(raf.Position - 4, SeekOrigin.Begin);

                Boolean bRet = BINARYSection5.Read_Section5(raf);
                if (bRet == false)
                {
                    BIN_CloseFile(); 
                    throw new System.ApplicationException("BIN failed to find end of record");
                }
            }

            bool blEndFlag = true;
            // Sections 0 to 5 are read once each, in order. A failure closes the file and
            // throws, so no later section reads from the closed stream.
            while (raf.Position < raf.Length)
            {
                // Sections 0 to 5 are read in file order. Each reader leaves raf at the point
                // where the next one begins, so this order cannot change.
                if (blEndFlag == true)
                {
                    // Read Section Definition 0
                    blRet = BINARYSection0.Read_Section0(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        throw new System.ApplicationException("BIN failed to read section 0");
                    }

                    // Read Section Definition 1
                    blRet = BINARYSection1.Read_Section1(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        throw new System.ApplicationException("BIN failed to read section 1");
                    }

                    // Read Section Definition 2
                    blRet = BINARYSection2.Read_Section2(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        throw new System.ApplicationException("BIN failed to read section 2");
                    }

                    // Read Section Definition 3
                    blRet = BINARYSection3.Read_Section3(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        throw new System.ApplicationException("BIN failed to read section 3");
                    }

                    // Read Section Definition 4
                    blRet = BINARYSection4.Read_Section4(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        throw new System.ApplicationException("BIN failed to read section 4");
                    }

                    // Read Section Definition 5
                    blRet = BINARYSection5.Read_Section5(raf);
                    if (blRet == false)
                    {
                        BIN_CloseFile();
                        throw new System.ApplicationException("BIN failed to find end of record");
                    }

                    break;
                    


                }
            }

            // Close File
            BIN_CloseFile();


            // Return Boolean
            blRet = false;
            string strChkDATE = String.Format("{0:MM/dd}", BINARYSection0.DATA_BASE_TIME);
            if (strChkDATE.Trim() == "01/01")
                blRet = true;


            // Overrides the date test, so any call that does not throw returns false. Success is
            // signalled only by the absence of an exception.
            blRet = false;
            return blRet;

        }



        /// <summary>
        /// 指定桁数で四捨五入する。
        /// </summary>
        /// <param name="dValue">倍精度数値(Double)</param>
        /// <param name="iDigits">小数点以下の桁数</param>
        /// <returns>四捨五入後の倍精度数値(Double)、NaNの場合は0</returns>
        static public double To_Half_Adjust(double dValue, int iDigits)
        {
            // Rounds half away from zero at iDigits decimals. With 1.25 and 1 digit, 12.5 + 0.5
            // floors to 13, giving 1.3; with -1.25, -12.5 - 0.5 ceils to -13, giving -1.3. NaN
            // returns 0. A negative iDigits rounds to tens and above, so 125 with -1 gives 130.
            if (double.IsNaN(dValue))
                return 0;
            // 指数関数
            double ex = Math.Pow(10.0, (double)iDigits);
            //四捨五入
            return (dValue > 0) ? (Math.Floor((dValue * ex) + 0.5) / ex) : (Math.Ceiling((dValue * ex) - 0.5) / ex);

        }




        /// <summary>
        /// APPパス名取得
        /// </summary>
        private static string Get_AppPath_Master()
        {
            // Returns the directory of the executing assembly's file, which can differ from the
            // current working directory.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
        private static string Get_Directory_Name(string aPath)
        {
            // Returns the parent directory part of aPath, or null for a root path or a null input.
            return Path.GetDirectoryName(aPath);
        }


    }

}
