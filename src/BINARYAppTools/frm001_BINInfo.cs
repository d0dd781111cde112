/*
 * Lets the user pick a GPV BIN or SEND file, read it through
 * BINARYTools.clsBINARYControl.BIN_ReadData, and then shows the session count and the log text
 * gathered during the read. pInFile holds the full path of the chosen file, while txtInfile shows
 * only its file name. A read only starts once the file box has text. Before each read, the form
 * clears the shared SELECT_OUT array and turns on BINLOG_FLAG, and it turns the flag off again on
 * both the success and the failure paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Management;
using System.Timers;
using System.Windows.Forms;

namespace BINARYAppTools
{
    public class frm001_BINInfo : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        public frm001_BINInfo()
        {
            this.InitializeComponent();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
            // Setting TopMost to true and then false brings the window to the front without
            // keeping it above other windows.
            this.TopMost = true; this.TopMost = false;
		}
		private void Form_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closes started by the user go ahead and are not cancelled.
			if (e.CloseReason ==CloseReason.UserClosing) {
				e.Cancel = false;
			}
		
		}

        internal System.Windows.Forms.Button btnRead;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.TextBox txtInfile;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button btnFile;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label lblMsg01;
        private System.Windows.Forms.TextBox txtLogData;
        private System.Windows.Forms.TextBox txtDataCounts;
        internal System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the full path of the chosen file, and is empty until a file is picked.
        /// </summary>
        private string pInFile = "";
        private string pOutFile = "";
        /// <summary>
        /// Replaced by the displayed file name each time a read starts.
        /// </summary>
        private string pFileName_CSV = "BIN_Temp.CSV";

        private void frm001_BINInfo_Load(object sender, System.EventArgs e)
		{
			this.Visible = true;
			this.Show();
			this.TopMost = true;
			Application.DoEvents();
			this.ShowInTaskbar = true;
			this.Text = BINARYTools.clsBINARYDataType.APP_NAME + " [GPV形式(BIN)データ情報]";
			this.WindowState =FormWindowState.Normal;
			this.TopMost = false;
			
			Application.DoEvents();
			
			this.txtLogData.Text = "";
			this.lblMsg01.Text = "ファイルを指定してください。";
			this.TopMost = false;
			this.btnFile.Focus();
		}

        /// <summary>
        /// Close runs the FormClosing handler first, and Dispose then frees the form.
        /// </summary>
        private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();

            this.Dispose();
		}

		private void btnFile_Click(System.Object sender, System.EventArgs e)
		{
			try {
				System.Windows.Forms.OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog();
				
    			dlgOpen.FileName = "";

			    // With no earlier choice the dialog opens at C:\, otherwise it opens in the folder
			    // of the last chosen file.
			    if (this.pInFile.Trim()  == "") {
				    dlgOpen.InitialDirectory = "C:\\";
			    } else {
				    dlgOpen.InitialDirectory = System.IO.Path.GetDirectoryName(this.pInFile.Trim());
				}

                dlgOpen.Filter = "GPV形式(BIN)ファイル(*.BIN;*.bin)|*.BIN;*.bin|GPV形式(BIN)ファイル(*.SEND;*.send)|*.SEND;*.send|すべてのファイル(*.*)|*.*";
    			// FilterIndex counts from 1, so the *.BIN filter is selected first.
    			dlgOpen.FilterIndex = 1;
				
				dlgOpen.Title = "開くファイルを選択してください";
				dlgOpen.RestoreDirectory = true;
				
				dlgOpen.CheckFileExists = true;
				dlgOpen.CheckPathExists = true;
				
				if (dlgOpen.ShowDialog() == DialogResult.OK) {
			        this.pInFile = dlgOpen.FileName;
			        this.txtInfile.Text = System.IO.Path.GetFileName(this.pInFile.Trim());
			        this.lblMsg01.Text = "[読み込み]ボタンを押してください。";
			        this.btnRead.Focus();
				}
			} catch (Exception) {
		    }
		}
		private void btnRead_Click(System.Object sender, System.EventArgs e)
		{
			// Only the text box is checked here, but the read itself uses pInFile.
			if ( this.txtInfile.Text.Trim() == "") {
				MessageBox.Show("ファイルが指定されておりません。", "読み込み処理確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
			}
			
			this.pFileName_CSV = this.txtInfile.Text.Trim();
			
			try {
                // The buttons stay disabled while DoEvents runs, so a second click cannot start
                // another read or close the form mid-read.
                this.btnFile.Enabled = false;
                this.btnRead.Enabled = false;
                this.btnClose.Enabled = false;

				this.lblMsg01.Text = "読み込み中．．．";
			
				this.Cursor = Cursors.WaitCursor;
				Application.DoEvents();
				
                // The CSV path in the app folder is saved to clsCommon.gNow_CSV_File after a
                // successful read.
                this.pOutFile = clsCommon.Get_AppPath() + "\\BIN_Temp.CSV";
				
				// Resizing to 500 and then clearing all 500 entries leaves SELECT_OUT zeroed
				// before every read.
				System.Array.Resize<Int32>(ref BINARYTools.clsParameterCategorys.SELECT_OUT, 500);
                System.Array.Clear(BINARYTools.clsParameterCategorys.SELECT_OUT, 0, 500);

                //ログ取得フラグのON
                BINARYTools.clsBINARYControl.BINLOG_FLAG = true;

                //---------------------
                //ＢＩＮデータ読込み
                //---------------------
                BINARYTools.clsBINARYControl.BIN_ReadData(this.pInFile);

                this.txtDataCounts.Text = BINARYTools.BINARYSection4.SESSION_DATA_CNT.ToString();

                //ログ取得フラグのOFF
                BINARYTools.clsBINARYControl.BINLOG_FLAG = false ;
				
                //CSVIDXファイルパス
                clsCommon.gNow_CSV_File = this.pOutFile;

				//ＢＩＮ情報表示処理
				this.Screen_BIN_Info();
				
				this.lblMsg01.Text = "読み込みが完了しました。";
				MessageBox.Show("読み込みが完了しました。", "読み込み確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			} catch (Exception) {
                // The flag is reset here as well, because an exception skips the reset on the
                // success path.
                BINARYTools.clsBINARYControl.BINLOG_FLAG = false;
				this.lblMsg01.Text = "正しく読み込むことが出来ませんでした。";
				MessageBox.Show("正しく読み込むことが出来ませんでした。", "読み込み処理確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			
			// These steps run after both success and failure, which gives back the cursor and the
			// buttons.
			this.Cursor = Cursors.Default;
			
			this.btnFile.Enabled = true;
            this.btnRead.Enabled = true;
            this.btnClose.Enabled = true;

			this.btnFile.Focus();
		}
		/// <summary>
		/// Copies the log text that BINLOG_DATA built up during the read into the multiline box,
		/// and ignores any error.
		/// </summary>
		private void Screen_BIN_Info()
		{
			try {

                //BINログ情報
				this.txtLogData.Text = BINARYTools.clsBINARYControl.BINLOG_DATA.ToString();

			} catch (Exception) {
			}
			
		}
 		/// <summary>
 		/// Frees the designer components container along with the form.
 		/// </summary>
 		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Builds and lays out the controls, then wires the Load handler that sets the title and
        /// the first prompt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm001_BINInfo));
            this.btnRead = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtInfile = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.txtLogData = new System.Windows.Forms.TextBox();
            this.btnFile = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDataCounts = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.lblMsg01 = new System.Windows.Forms.Label();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRead
            // 
            this.btnRead.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRead.Location = new System.Drawing.Point(303, 63);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(105, 37);
            this.btnRead.TabIndex = 0;
            this.btnRead.Text = "読み込み";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(320, 530);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 37);
            this.btnClose.TabIndex = 24;
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtInfile
            // 
            this.txtInfile.Location = new System.Drawing.Point(12, 35);
            this.txtInfile.Name = "txtInfile";
            this.txtInfile.Size = new System.Drawing.Size(344, 19);
            this.txtInfile.TabIndex = 6;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.txtLogData);
            this.GroupBox2.Location = new System.Drawing.Point(8, 121);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(417, 406);
            this.GroupBox2.TabIndex = 23;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "BIN形式ファイル情報";
            // 
            // txtLogData
            // 
            this.txtLogData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogData.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLogData.Location = new System.Drawing.Point(3, 15);
            this.txtLogData.Multiline = true;
            this.txtLogData.Name = "txtLogData";
            this.txtLogData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLogData.Size = new System.Drawing.Size(411, 388);
            this.txtLogData.TabIndex = 20;
            // 
            // btnFile
            // 
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFile.Location = new System.Drawing.Point(362, 34);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(46, 20);
            this.btnFile.TabIndex = 10;
            this.btnFile.Text = "...";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.txtDataCounts);
            this.GroupBox1.Controls.Add(this.label1);
            this.GroupBox1.Controls.Add(this.btnFile);
            this.GroupBox1.Controls.Add(this.txtInfile);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.btnRead);
            this.GroupBox1.Location = new System.Drawing.Point(8, 9);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(417, 106);
            this.GroupBox1.TabIndex = 22;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "BIN形式ファイルの指定";
            // 
            // txtDataCounts
            // 
            this.txtDataCounts.Font = new System.Drawing.Font("Verdana", 12F);
            this.txtDataCounts.Location = new System.Drawing.Point(84, 67);
            this.txtDataCounts.Name = "txtDataCounts";
            this.txtDataCounts.Size = new System.Drawing.Size(100, 27);
            this.txtDataCounts.TabIndex = 21;
            this.txtDataCounts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "セッション総数：";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(10, 20);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(82, 12);
            this.Label4.TabIndex = 9;
            this.Label4.Text = "BIN形式ファイル";
            // 
            // lblMsg01
            // 
            this.lblMsg01.AutoSize = true;
            this.lblMsg01.Location = new System.Drawing.Point(6, 533);
            this.lblMsg01.Name = "lblMsg01";
            this.lblMsg01.Size = new System.Drawing.Size(23, 12);
            this.lblMsg01.TabIndex = 26;
            this.lblMsg01.Text = "aaa";
            // 
            // frm001_BINInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(430, 571);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.lblMsg01);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm001_BINInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm_BINInfo";
            this.Load += new System.EventHandler(this.frm001_BINInfo_Load);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
