/*
 * Shows a dialog that takes a license key, checks it with a LicenseKey object built from the
 * DrawingManager product values and the serial code, and on success saves the setup and an offline
 * code before closing. The caller has to set SerialCode before the user presses Start, because the
 * check reads the read-only serial box. After closing, the caller reads Cancel to learn whether a
 * key was accepted and Key for the typed text. The Start and Cancel click handlers are attached in
 * the Load handler, not in InitializeComponent.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SYRALIO;
using C1.Win.C1FlexGrid;

namespace DrawingManager
{
    /// <summary>
    /// ﾗｲｾﾝｽｷｰ入力画面
    /// </summary>
    public class frmLicenseKey : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.TextBox txtSerialCode;
        private System.Windows.Forms.TextBox txtLicenseKey;
        private System.Windows.Forms.Label lblPrompt4;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPrompt6;
        private System.Windows.Forms.Label lblSerialCode;
        private System.Windows.Forms.Label lblPrompt3;
        private System.Windows.Forms.Label lblPrompt2;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.Label lblPrompt1;
        private System.Windows.Forms.Label lblPrompt5;
        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        #region メンバ変数
        /// <summary>
        /// Starts true, so every close other than a successful Start reports Cancel to the caller:
        /// the Cancel button, Escape through CancelButton, or the title-bar close. Only
        /// btnStart_Click sets it to false.
        /// </summary>
        private	bool m_Cancel = true;       //true:ｷｬﾝｾﾙしたとき
		#endregion

        /// <summary>
        /// ユーザー定義の破棄メソッド。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseKey));
			this.components = new System.ComponentModel.Container();
			this.tip = new System.Windows.Forms.ToolTip(this.components);
			this.txtSerialCode = new System.Windows.Forms.TextBox();
			this.txtLicenseKey = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnStart = new System.Windows.Forms.Button();
			this.lblPrompt4 = new System.Windows.Forms.Label();
			this.lblPrompt6 = new System.Windows.Forms.Label();
			this.lblSerialCode = new System.Windows.Forms.Label();
			this.lblPrompt3 = new System.Windows.Forms.Label();
			this.lblPrompt2 = new System.Windows.Forms.Label();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.lblPrompt1 = new System.Windows.Forms.Label();
			this.lblPrompt5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtSerialCode
			// 
			this.txtSerialCode.Location = new System.Drawing.Point(110, 160);
			this.txtSerialCode.Name = "txtSerialCode";
			this.txtSerialCode.ReadOnly = true;
			this.txtSerialCode.Size = new System.Drawing.Size(180, 19);
			this.txtSerialCode.TabIndex = 4;
			this.tip.SetToolTip(this.txtSerialCode, "このｺｰﾄﾞを製品名, 会社名, 振込口座名と共に送付先ｱﾄﾞﾚｽまでお送り下さい。");
			// 
			// txtLicenseKey
			// 
			this.txtLicenseKey.Location = new System.Drawing.Point(110, 45);
			this.txtLicenseKey.Name = "txtLicenseKey";
			this.txtLicenseKey.Size = new System.Drawing.Size(180, 19);
			this.txtLicenseKey.TabIndex = 0;
			this.tip.SetToolTip(this.txtLicenseKey, "販売元から提供されたﾗｲｾﾝｽｷｰを入力します。");
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(370, 220);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 20);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.tip.SetToolTip(this.btnCancel, "ｷｬﾝｾﾙしてｱﾌﾟﾘｹｰｼｮﾝを終了します。");
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(295, 45);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(80, 20);
			this.btnStart.TabIndex = 1;
			this.btnStart.Text = "起  動";
			this.tip.SetToolTip(this.btnStart, "ｱﾌﾟﾘｹｰｼｮﾝを正規版として起動します。");
			// 
			// lblPrompt4
			// 
			this.lblPrompt4.Location = new System.Drawing.Point(10, 115);
			this.lblPrompt4.Name = "lblPrompt4";
			this.lblPrompt4.Size = new System.Drawing.Size(410, 20);
			this.lblPrompt4.TabIndex = 14;
			this.lblPrompt4.Text = "ﾒｰﾙが届きますので、ﾒｰﾙに記載されたURLにｱｸｾｽし、記載されたﾗｲｾﾝｽｷｰを";
			// 
			// lblPrompt6
			// 
			this.lblPrompt6.Location = new System.Drawing.Point(10, 195);
			this.lblPrompt6.Name = "lblPrompt6";
			this.lblPrompt6.Size = new System.Drawing.Size(410, 20);
			this.lblPrompt6.TabIndex = 17;
			this.lblPrompt6.Text = "ｻﾝﾌﾟﾙ版として起動する場合は、ｷｬﾝｾﾙﾎﾞﾀﾝをｸﾘｯｸして下さい。";
			// 
			// lblSerialCode
			// 
			this.lblSerialCode.Location = new System.Drawing.Point(10, 160);
			this.lblSerialCode.Name = "lblSerialCode";
			this.lblSerialCode.Size = new System.Drawing.Size(100, 20);
			this.lblSerialCode.TabIndex = 16;
			this.lblSerialCode.Text = "ｼﾘｱﾙｺｰﾄﾞ:";
			this.lblSerialCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrompt3
			// 
			this.lblPrompt3.Location = new System.Drawing.Point(10, 95);
			this.lblPrompt3.Name = "lblPrompt3";
			this.lblPrompt3.Size = new System.Drawing.Size(410, 20);
			this.lblPrompt3.TabIndex = 13;
			this.lblPrompt3.Text = "下記のｼﾘｱﾙｺｰﾄﾞを入力して下さい。数日中にvector様よりﾗｲｾﾝｽｷｰの案内";
			// 
			// lblPrompt2
			// 
			this.lblPrompt2.Location = new System.Drawing.Point(10, 75);
			this.lblPrompt2.Name = "lblPrompt2";
			this.lblPrompt2.Size = new System.Drawing.Size(410, 20);
			this.lblPrompt2.TabIndex = 12;
			this.lblPrompt2.Text = "「ﾗｲｾﾝｽｷｰ」をご購入頂く場合はvector様ｻｲﾄにてお申込み頂き、その際に";
			// 
			// lblLicenseKey
			// 
			this.lblLicenseKey.Location = new System.Drawing.Point(10, 45);
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(100, 20);
			this.lblLicenseKey.TabIndex = 11;
			this.lblLicenseKey.Text = "ﾗｲｾﾝｽｷｰ:";
			this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPrompt1
			// 
			this.lblPrompt1.Location = new System.Drawing.Point(10, 15);
			this.lblPrompt1.Name = "lblPrompt1";
			this.lblPrompt1.Size = new System.Drawing.Size(420, 20);
			this.lblPrompt1.TabIndex = 10;
			this.lblPrompt1.Text = "販売元から提供された「ﾗｲｾﾝｽｷｰ」を入力し、起動ﾎﾞﾀﾝをｸﾘｯｸして下さい。";
			this.lblPrompt1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrompt5
			// 
			this.lblPrompt5.Location = new System.Drawing.Point(10, 135);
			this.lblPrompt5.Name = "lblPrompt5";
			this.lblPrompt5.Size = new System.Drawing.Size(410, 20);
			this.lblPrompt5.TabIndex = 18;
			this.lblPrompt5.Text = "上記のﾗｲｾﾝｽｷｰのﾎﾞｯｸｽに入力の上、起動ﾎﾞﾀﾝをｸﾘｯｸして下さい。";
			// 
			// frmLicenseKey
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(444, 251);
			this.Controls.Add(this.lblPrompt5);
			this.Controls.Add(this.txtSerialCode);
			this.Controls.Add(this.txtLicenseKey);
			this.Controls.Add(this.lblPrompt4);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblPrompt6);
			this.Controls.Add(this.lblSerialCode);
			this.Controls.Add(this.lblPrompt3);
			this.Controls.Add(this.lblPrompt2);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.lblLicenseKey);
			this.Controls.Add(this.lblPrompt1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLicenseKey";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmLicenseKey_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region " コンストラクタ・デストラクタ "
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmLicenseKey()
        {
			InitializeComponent();
        }
		#endregion
		
		#region " プロパティ "
        /// <summary>ﾗｲｾﾝｽｷｰ</summary>
        public string Key
        {
            // Returns the live text of the key box whether or not it passed CheckKey, so read
            // Cancel first to know it was accepted.
            get {return this.txtLicenseKey.Text;}
        }
	
        /// <summary>ｼﾘｱﾙｺｰﾄﾞ</summary>
        public string SerialCode
        {
			// Set-only. The value goes into the read-only serial box, which the user cannot edit
			// and which btnStart_Click hands to LicenseKey.
			set{this.txtSerialCode.Text = value;}
        }
	
        /// <summary>true:ｷｬﾝｾﾙしたとき</summary>
        public bool Cancel
        {
            get	{return m_Cancel;}
        }
		#endregion

		#region " イベント処理 "
        /// <summary>
        /// ﾌｫｰﾑﾛｰﾄﾞ
        /// </summary>
        private void frmLicenseKey_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "－ﾗｲｾﾝｽｷｰ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
			finally
			{
                // Runs in finally so Start and Cancel get their handlers even if setting the title
                // throws.
                this.AddHandler();
				this.Cursor = Cursors.Default;
			}
        }
		
        /// <summary>ｸﾘｯｸ：起動</summary>
        private void btnStart_Click(object sender,EventArgs	e)
        {
            try
            {
                // ProductsCode, Shift and SerialCode are all assigned before CheckKey receives the
                // typed key.
                LicenseKey licenseKey = new LicenseKey();
                licenseKey.ProductsCode = DrawingManager.ProductsCode;
                licenseKey.Shift = DrawingManager.Shift;
                licenseKey.SerialCode = this.txtSerialCode.Text;
                if (!licenseKey.CheckKey(this.txtLicenseKey.Text))
                {
                    // On a mismatch the form stays open with m_Cancel still true, so the user can
                    // retype the key.
                    string msg = "ﾗｲｾﾝｽｷｰがﾊｰﾄﾞｳｪｱﾌﾟﾛﾌｧｲﾙと一致しません。";
                    MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Stores the date as four-digit year, month and day joined by slashes, then the
                // startup folder, the edition name Standard and the key, before WriteSetup saves
                // them.
                DrawingManager.SetupDate = DateTime.Today.ToString("yyyy/MM/dd");
                DrawingManager.SetupPath = Application.StartupPath;
                DrawingManager.Edition = "Standard";
                DrawingManager.LicenseKey = this.txtLicenseKey.Text;
                DrawingManager.WriteSetup();
                // The offline code comes from the same LicenseKey instance after WriteSetup. If
                // either write throws, the catch shows the message and the form stays open with
                // Cancel true, even though WriteSetup may already have run.
                DrawingManager.OfflineCode = licenseKey.GetOfflineCode();
                DrawingManager.WriteOfflineCode();
                // Cleared just before Close, so Cancel is false only after both writes succeeded.
                m_Cancel = false;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>ｸﾘｯｸ：見積り依頼</summary>
        private void btnQuotation_Click(object sender,EventArgs	e)
        {
            try
            {
                string	mailAddress			= DrawingManager.MailAddress;
                string	subject				= "見積り依頼";
                StringBuilder message		= new StringBuilder();
                message.Append("製品名：" + Application.ProductName	+ "%0D%0A");
                message.Append("購入数：%0D%0A");
                message.Append("会社名：%0D%0A");
                message.Append("担当者名：%0D%0A");
                string	body				= message.ToString();
                //ﾒｰﾗｰ起動
                System.Diagnostics.Process.Start(string.Format("mailto:{0}?subject={1}&body={2}",mailAddress,subject,body));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
		
        /// <summary>ｸﾘｯｸ：ﾗｲｾﾝｽｷｰ請求</summary>
        private void btnRequest_Click(object sender,EventArgs	e)
        {
            try
            {
                string	mailAddress			= DrawingManager.MailAddress;
                string	subject				= "ライセンスキー請求";
                StringBuilder message		= new StringBuilder();
                message.Append("製品名：" + Application.ProductName + "%0D%0A");
                message.Append("会社名：%0D%0A");
                message.Append("担当者名：%0D%0A");
                message.Append("振込口座名：%0D%0A");
                message.Append("シリアルコード：" + this.txtSerialCode.Text);
                string	body				= message.ToString();
                //ﾒｰﾗｰ起動
                System.Diagnostics.Process.Start(string.Format("mailto:{0}?subject={1}&body={2}",mailAddress,subject,body));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }

        /// <summary>ｸﾘｯｸ：ｷｬﾝｾﾙ</summary>
        private void btnCancel_Click(object sender,EventArgs e)
        {
            // btnCancel also carries DialogResult.Cancel, so a modal dialog closes even without
            // this call. m_Cancel stays true.
            this.Close();
        }
		#endregion
		
		#region " 内部メソッド "
        /// <summary>
        /// ｲﾍﾞﾝﾄを追加します
        /// </summary>
        private void AddHandler()
        {
			// Uses +=, so each call adds another subscription. It runs once per Load.
			btnStart.Click += new EventHandler(btnStart_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
        }
		#endregion
	}
}
