/*
 * Shows a borderless splash window, fills its labels from the application type settings, then runs
 * the start-up work once on a short timer tick. That tick checks the licence through the
 * serial-number class, sets the shared trial flag and label, creates the application folders,
 * copies the settings file and three CSV tables from the master path into the application path,
 * and loads each table. The form then fades out and closes itself. Load must run before the tick,
 * because Load selects the application type and licence mode that the tick depends on.
 */
using BINARYTools;
using SirialNumbers;
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BINARYAppTools
{
    /// <summary>
    /// Splash form with no border; its work happens in Load and in a single timer tick, not in the
    /// constructor.
    /// </summary>
    public class frm000_Startup : Form
    {
        /// <summary>
        /// Label6 to Label11 are plain RoyalBlue bars: Label8 and Label6 are the top and bottom
        /// edges, Label9 and Label7 the left and right edges, and Label11 and Label10 are inner
        /// horizontal rules.
        /// </summary>
        internal Label Label11;
        internal Label Label10;
        internal Label Label9;
        internal Label Label8;
        internal Label Label7;
        internal Label Label6;
        internal Label lblVersion;
        internal Label lblMsg01;
        internal Label lblSubTitle;
        internal Label lblTitle;
        internal PictureBox PictureBox1;
        internal Label lblMsg02;
        internal Label label3;
        internal Label lblTitle2;

        private System.Windows.Forms.Timer Timer1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in the constructor and used once, in Timer1_Tick, for the licence check.
        /// </summary>
        private clsSirialNumbers SirialNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm000_Startup));
            this.Label11 = new Label();
            this.Label10 = new Label();
            this.Label9 = new Label();
            this.Label8 = new Label();
            this.Label7 = new Label();
            this.Label6 = new Label();
            this.lblVersion = new Label();
            this.lblMsg01 = new Label();
            this.lblSubTitle = new Label();
            this.lblTitle = new Label();
            this.PictureBox1 = new PictureBox();
            this.lblMsg02 = new Label();
            this.label3 = new Label();
            this.lblTitle2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // Label11
            // 
            this.Label11.BackColor = Color.RoyalBlue;
            this.Label11.Location = new Point(10, 46);
            this.Label11.Name = "Label11";
            this.Label11.Size = new Size(520, 2);
            this.Label11.TabIndex = 22;
            // 
            // Label10
            // 
            this.Label10.BackColor = Color.RoyalBlue;
            this.Label10.Location = new Point(130, 173);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(440, 2);
            this.Label10.TabIndex = 21;
            // 
            // Label9
            // 
            this.Label9.BackColor = Color.RoyalBlue;
            this.Label9.Location = new Point(0, 0);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(10, 224);
            this.Label9.TabIndex = 20;
            // 
            // Label8
            // 
            this.Label8.BackColor = Color.RoyalBlue;
            this.Label8.Location = new Point(0, 0);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(580, 10);
            this.Label8.TabIndex = 19;
            // 
            // Label7
            // 
            this.Label7.BackColor = Color.RoyalBlue;
            this.Label7.Location = new Point(570, 0);
            this.Label7.Name = "Label7";
            this.Label7.Size = new Size(10, 224);
            this.Label7.TabIndex = 18;
            // 
            // Label6
            // 
            this.Label6.BackColor = Color.RoyalBlue;
            this.Label6.Location = new Point(0, 214);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(580, 10);
            this.Label6.TabIndex = 17;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new Font("Times New Roman", 21.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = Color.Black;
            this.lblVersion.Location = new Point(445, 94);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(121, 36);
            this.lblVersion.TabIndex = 15;
            this.lblVersion.Text = "Ver. 1.45";
            // 
            // lblMsg01
            // 
            this.lblMsg01.Font = new Font("HG丸ｺﾞｼｯｸM-PRO", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(128)));
            this.lblMsg01.ForeColor = Color.Red;
            this.lblMsg01.Location = new Point(143, 130);
            this.lblMsg01.Name = "lblMsg01";
            this.lblMsg01.Size = new Size(296, 37);
            this.lblMsg01.TabIndex = 14;
            this.lblMsg01.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSubTitle
            // 
            this.lblSubTitle.Font = new Font("Times New Roman", 27.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTitle.ForeColor = Color.Black;
            this.lblSubTitle.Location = new Point(134, 87);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new Size(305, 43);
            this.lblSubTitle.TabIndex = 13;
            this.lblSubTitle.Text = "BINARYTools";
            this.lblSubTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.RoyalBlue;
            this.lblTitle.Location = new Point(13, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(554, 27);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "AMEDAS DATA(BIN)抽出変換\r\n";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // PictureBox1
            // 
            this.PictureBox1.ErrorImage = ((Image)(resources.GetObject("PictureBox1.ErrorImage")));
            this.PictureBox1.Image = ((Image)(resources.GetObject("PictureBox1.Image")));
            this.PictureBox1.InitialImage = ((Image)(resources.GetObject("PictureBox1.InitialImage")));
            this.PictureBox1.Location = new Point(14, 49);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(123, 124);
            this.PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 23;
            this.PictureBox1.TabStop = false;
            // 
            // lblMsg02
            // 
            this.lblMsg02.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg02.ForeColor = Color.Black;
            this.lblMsg02.Location = new Point(165, 175);
            this.lblMsg02.Name = "lblMsg02";
            this.lblMsg02.Size = new Size(399, 25);
            this.lblMsg02.TabIndex = 24;
            this.lblMsg02.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Times New Roman", 15.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(192, 64, 0);
            this.label3.Location = new Point(162, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 24);
            this.label3.TabIndex = 25;
            this.label3.Text = "\u3000\u3000\u3000";
            // 
            // lblTitle2
            // 
            this.lblTitle2.Font = new Font("Times New Roman", 14.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle2.ForeColor = Color.RoyalBlue;
            this.lblTitle2.Location = new Point(12, 50);
            this.lblTitle2.Name = "lblTitle2";
            this.lblTitle2.Size = new Size(558, 24);
            this.lblTitle2.TabIndex = 26;
            this.lblTitle2.Text = "ソフトウェア Professional (USB)\r\n";
            this.lblTitle2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frm000_Startup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(580, 227);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.lblTitle2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblMsg02);
            this.Controls.Add(this.lblSubTitle);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.Label11);
            this.Controls.Add(this.Label10);
            this.Controls.Add(this.Label9);
            this.Controls.Add(this.Label8);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblMsg01);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm000_Startup";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "frm000_Startup";
            this.Load += new EventHandler(this.frm000_Startup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One specific window message and parameter pair is swallowed here and never reaches base
        /// handling; every other message passes through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 274 && m.WParam.ToInt32() == 61536)
            {
                return;
            }
            base.WndProc(ref m);
        }

        public frm000_Startup() : base()
        {
            this.SirialNumber = new clsSirialNumbers();
            this.InitializeComponent();
        }

        /// <summary>
        /// Briefly raises the form to the top so it is drawn in front, then positions it and fills
        /// in the text. For a 1920x1080 screen and a 580x227 form, the location is (960-290,
        /// 540-113-220) = (670, 207), which is centred horizontally and raised above the middle.
        /// </summary>
        private void frm000_Startup_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            Application.DoEvents();
            this.TopMost = false;
            int width = Screen.GetBounds(this).Width / 2;
            int height = Screen.GetBounds(this).Height / 2;
            this.Location = new Point(width - this.Size.Width / 2, height - this.Size.Height / 2 - 220);
            // Both flags are reset before the type is selected, because the check that follows
            // reads gCPU_LICENSE_FLAG after this call.
            clsCommon.DEF_DEMO_DEMO_FLAG = false;
            clsCommon.gCPU_LICENSE_FLAG = false;
            clsBINARYDataType.Select_Application_Type(1);
            if (clsCommon.gCPU_LICENSE_FLAG)
            {
                clsBINARYDataType.APP_NAME = clsBINARYDataType.APP_NAME.Replace("(USB)", "(CPU)");
                clsBINARYDataType.APP_VER = clsBINARYDataType.APP_VER.Replace("(USB)", "(CPU)");
            }
            // APP_NAME must contain this marker. The text from the marker onward goes to
            // lblTitle2, and everything before it goes to lblTitle.
            int iTitle2Pos = clsBINARYDataType.APP_NAME.IndexOf("ソフトウェア");
            string strTitle2 = clsBINARYDataType.APP_NAME.Substring(iTitle2Pos);
            this.lblTitle.Text = clsBINARYDataType.APP_NAME.Replace(strTitle2, "");
            this.lblTitle2.Text = strTitle2;
            this.lblSubTitle.Text = clsBINARYDataType.PROGRAM_NAME;
            this.lblVersion.Text = clsBINARYDataType.APP_VER;
            this.lblMsg02.Text = clsBINARYDataType.APP_ETCTITLE;
            // In USB mode, the licence file is copied from the master path and overwrites any
            // local copy, but only when the master file exists.
            if (!clsCommon.gCPU_LICENSE_FLAG)
            {
                string text2 = clsCommon.Get_AppPath_Master() + "\\" + clsCommon.DEF_CPY_LICENCE_DAT_NAME;
                string text3 = clsCommon.Get_AppPath() + "\\" + clsCommon.DEF_CPY_LICENCE_DAT_NAME;
                if (File.Exists(text2))
                {
                    File.Copy(text2, text3, true);
                    Application.DoEvents();
                }
            }
            // The licence check is deferred to a 100 ms tick so the splash can appear first.
            this.Timer1 = new System.Windows.Forms.Timer();
            this.Timer1.Enabled = false;
            this.Timer1.Interval = 100;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            this.TopMost = false;
            this.Timer1.Enabled = true;
            this.Timer1.Start();
        }

        /// <summary>
        /// Stops the timer at once so that this body runs only once.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            int num = 0;
            this.Timer1.Stop();
            this.Timer1.Enabled = false;
            int num2 = this.SirialNumber.Sirial_Numbers(clsBINARYDataType.RSIRIAL_GROUP, ref clsBINARYDataType.RSIRIAL_NUMBER, "MISSION-SOFTWARE", clsCommon.gCPU_LICENSE_FLAG);
            // Trial mode is assumed first and is cleared only when Sirial_Numbers returns 1. A
            // return of -9999 shows the "key not found" messages (9001 or 9101); any other value
            // shows the "not authenticated" messages (9002 or 9102).
            clsCommon.DEF_DEMO_DEMO_FLAG = true;

            if (num2 == 1)
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = false;
                this.lblMsg01.Text = "";
            }
            else
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = true;
                this.lblMsg01.Text = "お試し版";
                if (num2 == -9999)
                {
                    if (clsCommon.gCPU_LICENSE_FLAG)
                    {
                        MessageBox.Show("CPUライセンス・キーが" + "認証できません。(9001)" + "\r\n" + "CPUライセンス・キーを登録してから起動してください。" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "\r\n" + "[正規版]の購入につきましては、お手数ですがお問い合わせください。", "「ライセンス認証確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        MessageBox.Show("USBライセンス・キーが確認できません。(9101)" + "\r\n" + "USBライセンス・キーを装着してから起動してください。" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "\r\n" + "[正規版]の購入につきましては、お手数ですがお問い合わせください。", "「ライセンス認証確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else if (clsCommon.gCPU_LICENSE_FLAG)
                {
                    MessageBox.Show("CPUライセンスが認証できません。(9002)" + "\r\n" + "CPUライセンス・キーを登録してから起動してください。" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "\r\n" + "CPUライセンス・キーが正しく認証されない場合は、" + "\r\n" + "お手数ですがお問い合わせください。", "「ライセンス認証確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("USBライセンス・キーが確認できません。(9102)" + "\r\n" + "USBライセンス・キーを装着してから起動してください。" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "\r\n" + "USBライセンス・キーが正しく認証されない場合は、" + "\r\n" + "お手数ですがお問い合わせください。", "「ライセンス認証確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            this.WindowState = FormWindowState.Normal;
            string text = clsCommon.Get_AppPath();
            string text2 = clsCommon.Get_AppPath() + "\\DATA";
            // The application folder and its DATA subfolder are created before any copy, because
            // the copies below write into DATA.
            if (!Directory.Exists(text))
            {
                Directory.CreateDirectory(text);
            }
            if (!Directory.Exists(text2))
            {
                Directory.CreateDirectory(text2);
            }
            clsCommon.DEF_CMD_INI_NAME = clsBINARYDataType.PROGRAM_NAME.Trim() + ".ini";
            string text5 = clsCommon.Get_AppPath_Master() + "\\" + clsCommon.DEF_CMD_INI_NAME;
            string text6 = clsCommon.Get_AppPath() + "\\" + clsCommon.DEF_CMD_INI_NAME;
            // The ini file is copied only if no local copy exists, so a local copy is kept. The
            // three CSV tables below are overwritten on every start.
            if (!File.Exists(text6))
            {
                File.Copy(text5, text6, true);
            }
            clsCommon.DEF_CMD_POINTsLIST_NAME = "BINARY_POINTS_DATA.CSV";
            text5 = clsCommon.Get_AppPath_Master() + "\\DATA\\" + clsCommon.DEF_CMD_POINTsLIST_NAME;
            text6 = clsCommon.Get_AppPath() + "\\DATA\\" + clsCommon.DEF_CMD_POINTsLIST_NAME;
            File.Copy(text5, text6, true);
            Application.DoEvents();
            clsParameterCategorys.READ_POINTsLIST_Data();
            // A table whose Length is below 2 after loading puts the program into trial mode, even
            // if the licence check succeeded.
            if (clsParameterCategorys.POINTS_KUBUN_STR.Length < 2)
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = true;
                this.lblMsg01.Text = "お試し版";
                MessageBox.Show("パラメーター・データが見つかりません。(9110" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "お手数ですがお問い合わせください。", "「パラメーター・データ確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            clsCommon.DEF_CMD_BINERRCODE_NAME = "BINARY_ERRCODE_DATA.CSV";
            text5 = clsCommon.Get_AppPath_Master() + "\\DATA\\" + clsCommon.DEF_CMD_BINERRCODE_NAME;
            text6 = clsCommon.Get_AppPath() + "\\DATA\\" + clsCommon.DEF_CMD_BINERRCODE_NAME;
            File.Copy(text5, text6, true);
            Application.DoEvents();
            clsParameterCategorys.READ_BINERRCODE_Data();
            if (clsParameterCategorys.BINERROR_ERRCODE_STR.Length < 2)
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = true;
                this.lblMsg01.Text = "お試し版";
                MessageBox.Show("パラメーター・データが見つかりません。(9111)" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "お手数ですがお問い合わせください。", "「パラメーター・データ確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            clsCommon.DEF_CMD_WEATHER_NAME = "BINARY_WEATHER_DATA.CSV";
            text5 = clsCommon.Get_AppPath_Master() + "\\DATA\\" + clsCommon.DEF_CMD_WEATHER_NAME;
            text6 = clsCommon.Get_AppPath() + "\\DATA\\" + clsCommon.DEF_CMD_WEATHER_NAME;
            File.Copy(text5, text6, true);
            Application.DoEvents();
            clsParameterCategorys.READ_WEATHER_Data();
            if (clsParameterCategorys.WEATHER_CODE_STR.Length < 2)
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = true;
                this.lblMsg01.Text = "お試し版";
                MessageBox.Show("パラメーター・データが見つかりません。(9111)" + "\r\n" + "\r\n" + " [お試し版]となります。" + "\r\n" + "お手数ですがお問い合わせください。", "「パラメーター・データ確認」", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Runs after all three tables have been read.
            clsParameterCategorys.GET_Category_Name(clsBINARYDataType.BIN_DATATYPE_NUMBER);
            Thread.Sleep(num);
            // Fades the form out over 100 steps of 20 ms, about 2 seconds, with opacity going from
            // 1.00 down to 0.01. DoEvents lets each step repaint.
            for (int i = 100; i > 0; i += -1)
            {
                this.Opacity = 0.01 * (double)i;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            this.Close();
            base.Dispose();
        }
    }
}
