namespace DrawingManager
{
    partial class frmTutorialVideo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTutorialVideo));
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lnkSummary = new System.Windows.Forms.LinkLabel();
            this.btnOk = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(419, 12);
            this.lblPrompt.TabIndex = 12;
            this.lblPrompt.Text = "ﾘﾝｸをｸﾘｯｸするとYouTubeのｻｲﾄに接続します。ﾌﾙｽｸﾘｰﾝ･HDﾓｰﾄﾞでご覧下さい。";
            this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnkSummary
            // 
            this.lnkSummary.AutoSize = true;
            this.lnkSummary.Location = new System.Drawing.Point(20, 40);
            this.lnkSummary.Name = "lnkSummary";
            this.lnkSummary.Size = new System.Drawing.Size(77, 12);
            this.lnkSummary.TabIndex = 1;
            this.lnkSummary.TabStop = true;
            this.lnkSummary.Text = "主な操作方法";
            this.tip.SetToolTip(this.lnkSummary, "Drawing Managerの主だった操作方法を学びます。");
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(335, 75);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(70, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.tip.SetToolTip(this.btnOk, "ﾒﾆｭｰを閉じます。");
            // 
            // frmTutorialVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 112);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lnkSummary);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTutorialVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmTutorialVideo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.LinkLabel lnkSummary;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ToolTip tip;


    }
}
