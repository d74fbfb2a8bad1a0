namespace DrawingManager {
    partial class frmConfig {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.lblPrompt = new System.Windows.Forms.Label();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.btnDb = new System.Windows.Forms.Button();
            this.txtDb = new System.Windows.Forms.TextBox();
            this.lblDb = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.lblUser = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.sts = new System.Windows.Forms.StatusStrip();
            this.sl = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtExtList = new System.Windows.Forms.TextBox();
            this.lblExtList = new System.Windows.Forms.Label();
            this.lblDefaultExt = new System.Windows.Forms.Label();
            this.txtDefaultExt = new System.Windows.Forms.TextBox();
            this.lblPathReplaced = new System.Windows.Forms.Label();
            this.txtOriginal = new System.Windows.Forms.TextBox();
            this.lblArrow = new System.Windows.Forms.Label();
            this.txtReplaced = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.sts.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(281, 12);
            this.lblPrompt.TabIndex = 9;
            this.lblPrompt.Text = "下記項目を設定して下さい。（下線付は必須入力）";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDb
            // 
            this.btnDb.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDb.Location = new System.Drawing.Point(465, 60);
            this.btnDb.Name = "btnDb";
            this.btnDb.Size = new System.Drawing.Size(19, 19);
            this.btnDb.TabIndex = 2;
            this.btnDb.Text = "…";
            // 
            // txtDb
            // 
            this.txtDb.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDb.Location = new System.Drawing.Point(95, 60);
            this.txtDb.Name = "txtDb";
            this.txtDb.Size = new System.Drawing.Size(370, 19);
            this.txtDb.TabIndex = 1;
            // 
            // lblDb
            // 
            this.lblDb.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDb.Location = new System.Drawing.Point(10, 60);
            this.lblDb.Name = "lblDb";
            this.lblDb.Size = new System.Drawing.Size(85, 20);
            this.lblDb.TabIndex = 11;
            this.lblDb.Text = "ﾃﾞｰﾀﾍﾞｰｽ:";
            this.lblDb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUser
            // 
            this.txtUser.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtUser.Location = new System.Drawing.Point(95, 35);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(100, 19);
            this.txtUser.TabIndex = 0;
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUser.Location = new System.Drawing.Point(10, 35);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(85, 20);
            this.lblUser.TabIndex = 10;
            this.lblUser.Text = "ﾕｰｻﾞｰ名:";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(415, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(340, 195);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
            this.sts.Location = new System.Drawing.Point(0, 229);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(494, 22);
            this.sts.SizingGrip = false;
            this.sts.TabIndex = 16;
            // 
            // sl
            // 
            this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sl.Name = "sl";
            this.sl.Size = new System.Drawing.Size(0, 17);
            // 
            // txtExtList
            // 
            this.txtExtList.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtExtList.Location = new System.Drawing.Point(95, 150);
            this.txtExtList.Name = "txtExtList";
            this.txtExtList.Size = new System.Drawing.Size(370, 19);
            this.txtExtList.TabIndex = 5;
            // 
            // lblExtList
            // 
            this.lblExtList.Location = new System.Drawing.Point(10, 150);
            this.lblExtList.Name = "lblExtList";
            this.lblExtList.Size = new System.Drawing.Size(85, 20);
            this.lblExtList.TabIndex = 14;
            this.lblExtList.Text = "使用拡張子:";
            this.lblExtList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDefaultExt
            // 
            this.lblDefaultExt.Location = new System.Drawing.Point(10, 175);
            this.lblDefaultExt.Name = "lblDefaultExt";
            this.lblDefaultExt.Size = new System.Drawing.Size(85, 20);
            this.lblDefaultExt.TabIndex = 15;
            this.lblDefaultExt.Text = "ﾃﾞﾌｫﾙﾄ拡張子:";
            this.lblDefaultExt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDefaultExt
            // 
            this.txtDefaultExt.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDefaultExt.Location = new System.Drawing.Point(95, 175);
            this.txtDefaultExt.Name = "txtDefaultExt";
            this.txtDefaultExt.Size = new System.Drawing.Size(100, 19);
            this.txtDefaultExt.TabIndex = 6;
            // 
            // lblPathReplaced
            // 
            this.lblPathReplaced.Location = new System.Drawing.Point(10, 85);
            this.lblPathReplaced.Name = "lblPathReplaced";
            this.lblPathReplaced.Size = new System.Drawing.Size(85, 20);
            this.lblPathReplaced.TabIndex = 12;
            this.lblPathReplaced.Text = "ﾊﾟｽ名置換:";
            this.lblPathReplaced.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOriginal
            // 
            this.txtOriginal.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtOriginal.Location = new System.Drawing.Point(95, 85);
            this.txtOriginal.Name = "txtOriginal";
            this.txtOriginal.Size = new System.Drawing.Size(370, 19);
            this.txtOriginal.TabIndex = 3;
            // 
            // lblArrow
            // 
            this.lblArrow.Location = new System.Drawing.Point(215, 105);
            this.lblArrow.Name = "lblArrow";
            this.lblArrow.Size = new System.Drawing.Size(120, 20);
            this.lblArrow.TabIndex = 13;
            this.lblArrow.Text = "↓  ↓  ↓  ↓  ↓";
            this.lblArrow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtReplaced
            // 
            this.txtReplaced.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtReplaced.Location = new System.Drawing.Point(95, 125);
            this.txtReplaced.Name = "txtReplaced";
            this.txtReplaced.Size = new System.Drawing.Size(370, 19);
            this.txtReplaced.TabIndex = 4;
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 251);
            this.Controls.Add(this.txtReplaced);
            this.Controls.Add(this.lblArrow);
            this.Controls.Add(this.txtOriginal);
            this.Controls.Add(this.lblPathReplaced);
            this.Controls.Add(this.txtDefaultExt);
            this.Controls.Add(this.lblDefaultExt);
            this.Controls.Add(this.txtExtList);
            this.Controls.Add(this.lblExtList);
            this.Controls.Add(this.btnDb);
            this.Controls.Add(this.txtDb);
            this.Controls.Add(this.lblDb);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.Button btnDb;
        private System.Windows.Forms.TextBox txtDb;
        private System.Windows.Forms.Label lblDb;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.TextBox txtDefaultExt;
        private System.Windows.Forms.Label lblDefaultExt;
        private System.Windows.Forms.TextBox txtExtList;
        private System.Windows.Forms.Label lblExtList;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel sl;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.TextBox txtReplaced;
        private System.Windows.Forms.Label lblArrow;
        private System.Windows.Forms.TextBox txtOriginal;
        private System.Windows.Forms.Label lblPathReplaced;
    }
}
