/*
 * Shows the shared category tables from clsParameterCategorys as a grid of tick boxes, so the user
 * can choose which observation items are converted, and reports the result through
 * clsCommon.gOk_CancelFlag. Load checks the serial number to set the demo flag and window title.
 * It then copies SELECT_OUT, SELECT_CODE and SELECT_NAME into the form's own arrays and builds the
 * combo box and grid from them. The three preset buttons only change grid tick boxes, and nothing
 * shared changes until OK. OK reads the ticks back into mSELECT_OUT, copies them to the shared
 * SELECT_OUT and writes them out. Grid row l, array index l and category l line up throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BINARYAppTools
{
    public class frm006_SelectOut : System.Windows.Forms.Form
    {

        //Form は、Disposeを​​オーバーライドしてコンポーネント一覧をクリーンアップします。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components = null;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使って変更できます。  
        //コード エディタは使用しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm006_SelectOut));
            this.cmbCName = new System.Windows.Forms.ComboBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.chkYOBIFlag = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Button5 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            this.SuspendLayout();
            //
            //cmbCName
            //
            this.cmbCName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbCName.FormattingEnabled = true;
            this.cmbCName.Location = new System.Drawing.Point(71, 18);
            this.cmbCName.Name = "cmbCName";
            this.cmbCName.Size = new System.Drawing.Size(504, 20);
            this.cmbCName.TabIndex = 8;
            //
            //GroupBox2
            //
            this.GroupBox2.Controls.Add(this.chkYOBIFlag);
            this.GroupBox2.Controls.Add(this.label1);
            this.GroupBox2.Controls.Add(this.cmbCName);
            this.GroupBox2.Controls.Add(this.Button5);
            this.GroupBox2.Controls.Add(this.Button2);
            this.GroupBox2.Controls.Add(this.Button1);
            this.GroupBox2.Location = new System.Drawing.Point(4, 453);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(817, 77);
            this.GroupBox2.TabIndex = 61;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "変換項目の条件設定";
            //
            //chkYOBIFlag
            //
            this.chkYOBIFlag.AutoSize = true;
            this.chkYOBIFlag.Checked = true;
            this.chkYOBIFlag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkYOBIFlag.Location = new System.Drawing.Point(71, 47);
            this.chkYOBIFlag.Name = "chkYOBIFlag";
            this.chkYOBIFlag.Size = new System.Drawing.Size(119, 16);
            this.chkYOBIFlag.TabIndex = 14;
            this.chkYOBIFlag.Text = "予備は変換しない。";
            this.chkYOBIFlag.UseVisualStyleBackColor = true;
            //
            //Label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "観測項目：";
            //
            //Button5
            //
            this.Button5.Location = new System.Drawing.Point(581, 18);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(113, 52);
            this.Button5.TabIndex = 6;
            this.Button5.Text = "条件で追加変換";
            this.Button5.UseVisualStyleBackColor = true;
            this.Button5.Click += new System.EventHandler(this.Button5_Click);
            //
            //Button2
            //
            this.Button2.Location = new System.Drawing.Point(700, 47);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(114, 23);
            this.Button2.TabIndex = 4;
            this.Button2.Text = "すべて変換しない";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this.Button2_Click);
            //
            //Button1
            //
            this.Button1.Location = new System.Drawing.Point(700, 18);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(114, 23);
            this.Button1.TabIndex = 3;
            this.Button1.Text = "すべて変換する";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.DataGridView1);
            this.GroupBox1.Location = new System.Drawing.Point(4, 5);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(817, 442);
            this.GroupBox1.TabIndex = 60;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "変換項目一覧";
            //
            //DataGridView1
            //
            this.DataGridView1.AllowUserToAddRows = false;
            this.DataGridView1.AllowUserToDeleteRows = false;
            this.DataGridView1.AllowUserToResizeRows = false;
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column3,
			this.Column4
		});
            this.DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView1.Location = new System.Drawing.Point(3, 15);
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.RowHeadersVisible = false;
            this.DataGridView1.RowTemplate.Height = 21;
            this.DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView1.Size = new System.Drawing.Size(811, 424);
            this.DataGridView1.TabIndex = 54;
            //
            //Column1
            //
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = DataGridViewCellStyle1;
            this.Column1.HeaderText = "No.";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.ToolTipText = "番号";
            this.Column1.Width = 40;
            //
            //Column2
            //
            this.Column2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Column2.HeaderText = "変換有無";
            this.Column2.Name = "Column2";
            this.Column2.ToolTipText = "変換有無";
            this.Column2.Width = 60;
            //
            //Column3
            //
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column3.DefaultCellStyle = DataGridViewCellStyle2;
            this.Column3.HeaderText = "観測項目名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.ToolTipText = "観測の項目名称";
            this.Column3.Width = 360;
            //
            //Column4
            //
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column4.DefaultCellStyle = DataGridViewCellStyle3;
            this.Column4.HeaderText = "備\u3000\u3000考";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.ToolTipText = "観測項目の説明";
            //
            //btnCancel
            //
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(713, 545);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 37);
            this.btnCancel.TabIndex = 58;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            //btnGo
            //
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGo.Location = new System.Drawing.Point(602, 545);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(105, 37);
            this.btnGo.TabIndex = 57;
            this.btnGo.Text = "O K";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            //
            //GroupBox5
            //
            this.GroupBox5.Location = new System.Drawing.Point(4, 536);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(816, 3);
            this.GroupBox5.TabIndex = 59;
            this.GroupBox5.TabStop = false;
            //
            //frm006_SelectOut
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(826, 584);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.GroupBox5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "frm006_SelectOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frm006_SelectOut";
            this.Load += new System.EventHandler(this.frm006_SelectOut_Load);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer controls: cmbCName supplies the code that Button5 matches, Button1, Button2 and
        /// Button5 preset the tick boxes, and btnGo and btnCancel end the dialog.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbCName;
        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button Button5;
        internal System.Windows.Forms.Button Button2;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.DataGridView DataGridView1;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnGo;
        internal System.Windows.Forms.GroupBox GroupBox5;
        internal System.Windows.Forms.Label label1;
        /// <summary>
        /// Grid columns by index: 0 holds the 1-based number, 1 the tick box read by OK, 2 the code
        /// from mSELECT_CODE that Button5 matches, and 3 the name from mSELECT_NAME.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// When checked, as it is by default, Button1 and Button5 untick every row whose code is
        /// "予備"; Button2 does not look at it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkYOBIFlag;

        //-------------------------------------------------
        //シリアル番号クラス
        SirialNumbers.clsSirialNumbers SirialNumber = new SirialNumbers.clsSirialNumbers();

        //-------------------------------------------------
        private int[] mSELECT_OUT = null;
        /// <summary>
        /// mSELECT_CODE and mSELECT_NAME, like mSELECT_OUT above, are working copies filled in Load
        /// with CATEGORY_COUNTS entries each; mSELECT_OUT uses 1 for selected and 0 for not.
        /// </summary>
        private string[] mSELECT_CODE = null;
        private string[] mSELECT_NAME = null;

        //-------------------------------------------------
        //  コンストラクタ
        //-------------------------------------------------
        public frm006_SelectOut()
            : base()
        {

            // InitializeComponent must run first because the handler hookup and the column lookups
            // below use the controls it creates.
            this.InitializeComponent();

            this.FormClosing += Form_FormClosing;

            DataGridView1.Columns[0].Visible = true;
            DataGridView1.Columns[1].Visible = true;
            DataGridView1.Columns[2].Visible = true;
            DataGridView1.Columns[3].Visible = true;

        }

        //----------------------------------

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {

            //(×)クリックで終了
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Closing with the title-bar button is allowed and leaves gOk_CancelFlag
                // untouched, so the caller sees whatever value was set last.
                e.Cancel = false;
            }

        }

        //-------------------------------------------------
        //  Load
        //-------------------------------------------------
        private void frm006_SelectOut_Load(System.Object sender, System.EventArgs e)
        {
            int iRtn = 0;
            // Sirial_Numbers receives RSIRIAL_NUMBER by ref. A return of 1 counts as licensed; any
            // other value switches to demo mode and marks the title.
            iRtn = this.SirialNumber.Sirial_Numbers(BINARYTools.clsBINARYDataType.RSIRIAL_GROUP, ref BINARYTools.clsBINARYDataType.RSIRIAL_NUMBER, "MISSION-SOFTWARE", clsCommon.gCPU_LICENSE_FLAG);
            if (iRtn == 1)
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = false;
                this.Text = BINARYTools.clsBINARYDataType.APP_NAME + " [抽出変換項目の選択]";
            }
            else
            {
                clsCommon.DEF_DEMO_DEMO_FLAG = true;
                this.Text = BINARYTools.clsBINARYDataType.APP_NAME + " [お試し版]" + " [抽出変換項目の選択]";
            }

            // Setting TopMost to true and then false around Show pulls the window to the front
            // without keeping it above others; DoEvents lets it paint before the grid is filled.
            this.Visible = true;
            this.ShowInTaskbar = true;
            this.TopMost = true;
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.TopMost = false;
            Application.DoEvents();

            // The shared SELECT_OUT, SELECT_CODE and SELECT_NAME arrays must each hold at least
            // this many entries, or the copy loop throws, and Load has no catch.
            int iMAXCNT = BINARYTools.clsParameterCategorys.CATEGORY_COUNTS;
            //
            mSELECT_OUT = new int[iMAXCNT];
            mSELECT_CODE = new string[iMAXCNT];
            mSELECT_NAME = new string[iMAXCNT];
            //
            int n = 0;
            // The foreach only counts through the new array, and n is the real index, running from
            // 0 to iMAXCNT-1. Working on copies keeps grid edits away from the shared tables until
            // OK.
            foreach (int i in mSELECT_OUT)
            {
                mSELECT_OUT[n] = BINARYTools.clsParameterCategorys.SELECT_OUT[n];
                mSELECT_CODE[n] = BINARYTools.clsParameterCategorys.SELECT_CODE[n];
                mSELECT_NAME[n] = BINARYTools.clsParameterCategorys.SELECT_NAME[n];
                n = n + 1;
            }

            //コンボボックス
            this.cmbCName.Items.Clear();
            // Item 0 is "すべて", so code k sits at combo index k+1. Button5 compares the selected
            // text, not the index, so every row that shares that code is matched.
            this.cmbCName.Items.Add("すべて");
            int l = 0;
            for (l = 0; l <= this.mSELECT_CODE.Length - 1; l++)
            {
                this.cmbCName.Items.Add(this.mSELECT_CODE[l].Trim());
            }
            cmbCName.SelectedIndex = 0;

            //
            this.DataGridView1.Rows.Clear();

            //
            for (l = 0; l <= iMAXCNT - 1; l++)
            {
                // The grid was cleared above and Rows.Add appends, so the new row is at index l.
                this.DataGridView1.Rows.Add();

                this.DataGridView1.Rows[l].Cells[0].Value = (l + 1).ToString().Trim();
                this.DataGridView1.Rows[l].Cells[1].Value = false;
                // Only the value 1 ticks the box; 0 or any other value leaves it unticked.
                if (this.mSELECT_OUT[l] == 1) //出力有
                    this.DataGridView1.Rows[l].Cells[1].Value = true;
                this.DataGridView1.Rows[l].Cells[2].Value = this.mSELECT_CODE[l];
                this.DataGridView1.Rows[l].Cells[3].Value = this.mSELECT_NAME[l];

            }

            //
            btnGo.Enabled = true;
            btnCancel.Enabled = true;

        }

        //-------------------------------------------------
        //END選択データ退避
        //-------------------------------------------------
        private void btnGo_Click(System.Object sender, System.EventArgs e)
        {
            //OKフラグ
            clsCommon.gOk_CancelFlag = true;

            try
            {
                int iCNT = 0;
                // The row count equals CATEGORY_COUNTS because users cannot add or delete rows, so
                // l stays inside mSELECT_OUT. Every tick cell holds a bool set in Load, which
                // keeps the cast below valid.
                int itemMAX = this.DataGridView1.Rows.Count;

                // The shared SELECT_OUT is written only after the count check, so a choice with
                // nothing ticked leaves the earlier selection in place.
                for (int l = 0; l <= itemMAX - 1; l++)
                {
                    // Each entry is reset before its tick is read, so afterwards mSELECT_OUT holds
                    // only 0 or 1.
                    this.mSELECT_OUT[l] = 0;
                    if ((bool)this.DataGridView1.Rows[l].Cells[1].Value == true)
                    {
                        this.mSELECT_OUT[l] = 1;
                        iCNT = iCNT + 1;
                    }
                }

                // The early return skips Close, so the user can correct the choice. The flag goes
                // back to false, so closing the window now counts as a cancel.
                if (iCNT < 1)
                {
                    clsCommon.gOk_CancelFlag = false;
                    System.Windows.Forms.MessageBox.Show("選択項目が有りません。(最低でも1項目は選択してください。)", "選択項目確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                    return;
                }

                // The shared array is updated first and the same values then go to
                // WRITE_Category_Data, so if writing throws, the shared SELECT_OUT already holds
                // the new selection.
                this.mSELECT_OUT.CopyTo(BINARYTools.clsParameterCategorys.SELECT_OUT, 0);

                BINARYTools.clsParameterCategorys.WRITE_Category_Data(this.mSELECT_OUT);

            }
            catch (System.Exception)
            {
                //設定失敗
                clsCommon.gOk_CancelFlag = false;

                // After a failure the form still closes below, with the flag left false, unlike
                // the empty-selection case, which keeps the form open.
                System.Windows.Forms.MessageBox.Show("設定に失敗しました。", "設定確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            //フォーム終了
            this.Close();

        }

        //-------------------------------------------------
        //END終了
        //-------------------------------------------------
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            //キャンセルフラグ
            clsCommon.gOk_CancelFlag = false;

            //フォーム終了
            this.Close();

        }

        //-------------------------------------------------
        //条件で変換テーブル変更 検索条件で追加変更
        //-------------------------------------------------
        private void Button5_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The combo is a drop-down list, so this text is either "すべて" or one of the
                // trimmed codes. Matching only adds ticks, and rows that don't match keep their
                // current state.
                string SRCH1 = this.cmbCName.Text.Trim();
                int itemMAX = this.DataGridView1.Rows.Count;

                //指定されたコードに該当するパラメータを選択
                for (int l = 0; l <= itemMAX - 1; l++)
                {
                    if (this.DataGridView1.Rows[l].Cells[2].Value.ToString().Trim() == SRCH1 || SRCH1 == "すべて")
                    {
                        this.DataGridView1.Rows[l].Cells[1].Value = true;
                    }
                    // The spare check runs after the match on the same row, so while the box is
                    // checked a "予備" row ends unticked even when "すべて" or its own code was chosen.
                    if (this.chkYOBIFlag.Checked == true)
                    {
                        if (this.mSELECT_CODE[l].Trim() == "予備")
                        {
                            this.DataGridView1.Rows[l].Cells[1].Value = false;
                        }
                    }
                }

                //姿勢関連パラメータ
                this.DataGridView1.Rows[17].Cells[1].Value = true;
                // Rows 17 to 21 are ticked after the loop regardless of the condition or the spare
                // setting. The grid needs at least 22 rows; with fewer, the index throws, the rows
                // already handled keep their new ticks, and the warning below appears.
                this.DataGridView1.Rows[18].Cells[1].Value = true;
                this.DataGridView1.Rows[19].Cells[1].Value = true;
                this.DataGridView1.Rows[20].Cells[1].Value = true;
                this.DataGridView1.Rows[21].Cells[1].Value = true;


            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("条件を変換に失敗しました。", "条件を変換確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

        //-------------------------------------------------
        //ALL ON - button
        //-------------------------------------------------
        private void Button1_Click(System.Object sender, System.EventArgs e)
        {

            try
            {
                int itemMAX = this.DataGridView1.Rows.Count;

                for (int l = 0; l <= itemMAX - 1; l++)
                {
                    this.DataGridView1.Rows[l].Cells[1].Value = true;
                    if (this.chkYOBIFlag.Checked == true)
                    {
                        if (this.mSELECT_CODE[l].Trim() == "予備")
                        {
                            this.DataGridView1.Rows[l].Cells[1].Value = false;
                        }
                    }
                }

                // This fixed pattern overrides the loop for rows 0 to 16, including the "予備" rule.
                // For example, rows 0, 3 and 14 to 16 end unticked even though the loop just
                // ticked them, while rows from 17 on keep the loop's result.
                this.DataGridView1.Rows[0].Cells[1].Value = false;
                this.DataGridView1.Rows[1].Cells[1].Value = true;
                this.DataGridView1.Rows[2].Cells[1].Value = true;
                this.DataGridView1.Rows[3].Cells[1].Value = false;
                this.DataGridView1.Rows[4].Cells[1].Value = true;
                this.DataGridView1.Rows[5].Cells[1].Value = true;
                this.DataGridView1.Rows[6].Cells[1].Value = true;
                this.DataGridView1.Rows[7].Cells[1].Value = true;
                this.DataGridView1.Rows[8].Cells[1].Value = true;
                this.DataGridView1.Rows[9].Cells[1].Value = true;
                this.DataGridView1.Rows[10].Cells[1].Value = true;
                this.DataGridView1.Rows[11].Cells[1].Value = true;
                this.DataGridView1.Rows[12].Cells[1].Value = true;
                this.DataGridView1.Rows[13].Cells[1].Value = true;
                this.DataGridView1.Rows[14].Cells[1].Value = false;
                this.DataGridView1.Rows[15].Cells[1].Value = false;
                this.DataGridView1.Rows[16].Cells[1].Value = false;


            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("[すべて変換する]に失敗しました。", "[すべて変換する]確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

        //-------------------------------------------------
        //ALL OFF -  button
        //-------------------------------------------------
        private void Button2_Click(System.Object sender, System.EventArgs e)
        {

            try
            {
                int itemMAX = this.DataGridView1.Rows.Count;

                for (int l = 0; l <= itemMAX - 1; l++)
                {
                    this.DataGridView1.Rows[l].Cells[1].Value = false;
                }

                //姿勢関連パラメータ
                this.DataGridView1.Rows[17].Cells[1].Value = true;
                // As in Button5, rows 17 to 21 end ticked. With at least 22 rows, "すべて変換しない"
                // therefore never leaves an empty selection, and OK's at-least-one check passes.
                this.DataGridView1.Rows[18].Cells[1].Value = true;
                this.DataGridView1.Rows[19].Cells[1].Value = true;
                this.DataGridView1.Rows[20].Cells[1].Value = true;
                this.DataGridView1.Rows[21].Cells[1].Value = true;


            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("[すべて変換しない]に失敗しました。", "[すべて変換しない]確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

        }

    }

}
