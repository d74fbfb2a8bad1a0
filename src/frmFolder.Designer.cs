namespace DrawingManager
{
    partial class frmFolder
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFolder));
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblFolder = new System.Windows.Forms.Label();
            this.btnFolder = new System.Windows.Forms.Button();
            this.lblLevel = new System.Windows.Forms.Label();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpOption = new System.Windows.Forms.GroupBox();
            this.chkJobCode = new System.Windows.Forms.CheckBox();
            this.chkJobTitle = new System.Windows.Forms.CheckBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.txtExtension = new System.Windows.Forms.TextBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.chkExtension = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            this.grpOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(371, 12);
            this.lblPrompt.TabIndex = 6;
            this.lblPrompt.Text = "ﾀｰｹﾞｯﾄﾌｫﾙﾀﾞ及び検索ﾚﾍﾞﾙを指定して下さい。（下線付は必須入力）";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(395, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            this.tip.SetToolTip(this.btnCancel, "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。");
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(320, 275);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.tip.SetToolTip(this.btnOk, "設定に従い、検索を実行します。");
            // 
            // txtFolder
            // 
            this.txtFolder.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFolder.Location = new System.Drawing.Point(90, 35);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(350, 19);
            this.txtFolder.TabIndex = 0;
            this.tip.SetToolTip(this.txtFolder, "ﾀｰｹﾞｯﾄﾌｫﾙﾀﾞをﾌﾙﾊﾟｽで入力します。");
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // lblFolder
            // 
            this.lblFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFolder.Location = new System.Drawing.Point(10, 35);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(80, 20);
            this.lblFolder.TabIndex = 7;
            this.lblFolder.Text = "ﾀｰｹﾞｯﾄﾌｫﾙﾀﾞ:";
            this.lblFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(440, 35);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(25, 20);
            this.btnFolder.TabIndex = 1;
            this.btnFolder.Text = "…";
            this.btnFolder.UseVisualStyleBackColor = true;
            // 
            // lblLevel
            // 
            this.lblLevel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLevel.Location = new System.Drawing.Point(10, 60);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(80, 20);
            this.lblLevel.TabIndex = 8;
            this.lblLevel.Text = "検索ﾚﾍﾞﾙ:";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLevel
            // 
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Items.AddRange(new object[] {
            "指定ﾌｫﾙﾀﾞ内の全ﾌｫﾙﾀﾞ",
            "0",
            "1",
            "2",
            "3"});
            this.cboLevel.Location = new System.Drawing.Point(90, 60);
            this.cboLevel.Name = "cboLevel";
            this.cboLevel.Size = new System.Drawing.Size(150, 20);
            this.cboLevel.TabIndex = 2;
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 309);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(474, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 9;
            // 
            // sl
            // 
            this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // grpOption
            // 
            this.grpOption.Controls.Add(this.chkJobCode);
            this.grpOption.Controls.Add(this.chkJobTitle);
            this.grpOption.Controls.Add(this.lblRange);
            this.grpOption.Controls.Add(this.txtEnd);
            this.grpOption.Controls.Add(this.txtStart);
            this.grpOption.Controls.Add(this.lblDate);
            this.grpOption.Controls.Add(this.chkDate);
            this.grpOption.Controls.Add(this.txtExtension);
            this.grpOption.Controls.Add(this.lblExtension);
            this.grpOption.Controls.Add(this.chkExtension);
            this.grpOption.Location = new System.Drawing.Point(10, 90);
            this.grpOption.Name = "grpOption";
            this.grpOption.Size = new System.Drawing.Size(455, 175);
            this.grpOption.TabIndex = 3;
            this.grpOption.TabStop = false;
            this.grpOption.Text = "ｵﾌﾟｼｮﾝ";
            // 
            // chkJobCode
            // 
            this.chkJobCode.Location = new System.Drawing.Point(15, 145);
            this.chkJobCode.Name = "chkJobCode";
            this.chkJobCode.Size = new System.Drawing.Size(270, 20);
            this.chkJobCode.TabIndex = 6;
            this.chkJobCode.Text = "最深ﾌｫﾙﾀﾞ名を物件ｺｰﾄﾞとして登録する";
            this.chkJobCode.UseVisualStyleBackColor = true;
            // 
            // chkJobTitle
            // 
            this.chkJobTitle.Location = new System.Drawing.Point(15, 120);
            this.chkJobTitle.Name = "chkJobTitle";
            this.chkJobTitle.Size = new System.Drawing.Size(270, 20);
            this.chkJobTitle.TabIndex = 5;
            this.chkJobTitle.Text = "最深ﾌｫﾙﾀﾞ名を物件名として登録する";
            this.chkJobTitle.UseVisualStyleBackColor = true;
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(190, 95);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(20, 20);
            this.lblRange.TabIndex = 27;
            this.lblRange.Text = "～";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtEnd
            // 
            this.txtEnd.Enabled = false;
            this.txtEnd.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtEnd.Location = new System.Drawing.Point(210, 95);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(75, 19);
            this.txtEnd.TabIndex = 4;
            // 
            // txtStart
            // 
            this.txtStart.Enabled = false;
            this.txtStart.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtStart.Location = new System.Drawing.Point(115, 95);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(75, 19);
            this.txtStart.TabIndex = 3;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(30, 95);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(85, 20);
            this.lblDate.TabIndex = 8;
            this.lblDate.Text = "指定更新日付:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDate
            // 
            this.chkDate.Location = new System.Drawing.Point(15, 70);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(270, 20);
            this.chkDate.TabIndex = 2;
            this.chkDate.Text = "指定範囲の更新日付のﾌｧｲﾙが無いﾌｫﾙﾀﾞを除く";
            this.chkDate.UseVisualStyleBackColor = true;
            // 
            // txtExtension
            // 
            this.txtExtension.Enabled = false;
            this.txtExtension.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtExtension.Location = new System.Drawing.Point(115, 45);
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.Size = new System.Drawing.Size(170, 19);
            this.txtExtension.TabIndex = 1;
            // 
            // lblExtension
            // 
            this.lblExtension.Location = new System.Drawing.Point(35, 45);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(80, 20);
            this.lblExtension.TabIndex = 7;
            this.lblExtension.Text = "指定拡張子:";
            this.lblExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkExtension
            // 
            this.chkExtension.Location = new System.Drawing.Point(15, 20);
            this.chkExtension.Name = "chkExtension";
            this.chkExtension.Size = new System.Drawing.Size(270, 20);
            this.chkExtension.TabIndex = 0;
            this.chkExtension.Text = "指定拡張子のﾌｧｲﾙが無いﾌｫﾙﾀﾞを除く";
            this.chkExtension.UseVisualStyleBackColor = true;
            // 
            // frmFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 331);
            this.Controls.Add(this.grpOption);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.cboLevel);
            this.Controls.Add(this.lblLevel);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.txtFolder);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmFolder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.grpOption.ResumeLayout(false);
            this.grpOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.ComboBox cboLevel;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.GroupBox grpOption;
        private System.Windows.Forms.CheckBox chkJobCode;
        private System.Windows.Forms.CheckBox chkJobTitle;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.TextBox txtEnd;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.TextBox txtExtension;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.CheckBox chkExtension;

    }
}
