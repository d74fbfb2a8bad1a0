/*
 * A progress dialog for automatic registration, controlled entirely through properties that pass
 * straight to its controls. The caller sets the status text, the progress bar's range and value,
 * and whether the bar and the cancel button are shown. With ControlBox off, the window has no
 * title-bar buttons.
 */
using System;
using System.Windows.Forms;

namespace DrawingManager
{
    /// <summary>
    /// 自動登録の進捗画面
    /// </summary>
    public class frmWaiting : Form
    {
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ProgressBar pgb;
        private System.Windows.Forms.Button btnCancel;

        public frmWaiting()
        {
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>読み込み中のﾌｫﾙﾀﾞ</summary>
        public string Status
        {
            // The label uses AutoEllipsis, so a long folder path is cut with an ellipsis to fit
            // its 450-pixel width.
            get { return this.lblStatus.Text; }
            set { this.lblStatus.Text = value; }
        }

        /// <summary>ﾌﾟﾛｸﾞﾚｽﾊﾞｰを表示するか</summary>
        public bool ShowPgb
        {
            get { return this.pgb.Visible; }
            set { this.pgb.Visible = value; }
        }

        /// <summary>ｷｬﾝｾﾙﾎﾞﾀﾝを表示するか</summary>
        public bool ShowCancelButton
        {
            get { return this.btnCancel.Visible; }
            set { this.btnCancel.Visible = value; }
        }

        public int PgbMin
        {
            get { return this.pgb.Minimum; }
            set { this.pgb.Minimum = value; }
        }

        public int PgbMax
        {
            get { return this.pgb.Maximum; }
            set { this.pgb.Maximum = value; }
        }

        /// <summary>
        /// ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum..Maximum, so
        /// set PgbMin and PgbMax first. For example, with the default range 0..100, setting 150
        /// throws.
        /// </summary>
        public int PgbValue
        {
            get { return this.pgb.Value; }
            set { this.pgb.Value = value; }
        }

        #endregion

        private void frmWaiting_Load(object sender, EventArgs e)
        {
            this.Text = Application.ProductName + ":自動登録";
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pgb = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(450, 20);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "ﾌｫﾙﾀﾞを読み込んでいます。しばらくお待ち下さい。";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new System.Drawing.Point(10, 35);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(450, 20);
            this.lblStatus.TabIndex = 1;
            // 
            // pgb
            // 
            this.pgb.Location = new System.Drawing.Point(10, 60);
            this.pgb.Name = "pgb";
            this.pgb.Size = new System.Drawing.Size(450, 20);
            this.pgb.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(390, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            // 
            // frmWaiting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 125);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pgb);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWaiting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmWaiting_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
