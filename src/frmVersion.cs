/*
 * Fills a version dialog on Load with the edition, the application version and the executable's
 * last write date, the runtime version, and the serial code and license key held by
 * DrawingManager. The link and OK click handlers are attached at the end of Load, in a finally
 * block.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using SYRALIO;

namespace DrawingManager
{
    /// <summary>
    /// アプリケーションのバージョン情報画面
    /// </summary>
    public class frmVersion : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblFrameworkVersion;
        private System.Windows.Forms.Label lblApplicationVersion;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox grpSeparator;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.Label lblFramework;
        private System.Windows.Forms.Label lblApplication;
        private System.Windows.Forms.Label lblSerialCode;
        private System.Windows.Forms.Label lblLicenseKey;
        private System.Windows.Forms.Label lblSerialCodeTitle;
        private System.Windows.Forms.Label lblLicenseKeyTitle;
        private System.Windows.Forms.Label lblEdition;
		private System.Windows.Forms.LinkLabel lnkUrl;
        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region " コンストラクタ・デストラクタ "
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmVersion()
        {
            InitializeComponent();
        }
        #endregion

		#region " イベント処理 "
        /// <summary>
        /// ロード時
        /// </summary>
        private void frmVersion_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "－ﾊﾞｰｼﾞｮﾝ情報";
                // Only the exact string Sample gives the sample label. Any other value, including
                // Standard written by the license dialog, shows the product label.
                if (DrawingManager.Edition == "Sample")
                    this.lblEdition.Text = "(サンプル版)";
                else
                    this.lblEdition.Text = "(製品版)";
                string strAppVer = Application.ProductVersion + " (Updated " +
                                   File.GetLastWriteTime(Application.ExecutablePath).ToShortDateString() + ")";
                // Environment.Version is the runtime version. Revision is dropped, so
                // 4.0.30319.42000 shows as 4.0.30319.
                string strFrameworkVer = System.Environment.Version.Major.ToString() + "." +
                                         System.Environment.Version.Minor.ToString() + "." +
                                         System.Environment.Version.Build.ToString();
                this.lblApplicationVersion.Text = strAppVer;
                this.lblFrameworkVersion.Text = strFrameworkVer;
                // These replace the designer placeholder XXX with whatever DrawingManager holds
                // when the form loads.
                this.lblSerialCode.Text = DrawingManager.SerialCode;
                this.lblLicenseKey.Text = DrawingManager.LicenseKey;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // In finally, so OK and the link respond even if one of the label updates throws.
                this.AddHandler();
                this.Cursor = Cursors.Default;
            }
        }
		
        /// <summary>ｸﾘｯｸ：URL</summary>
        private void lnkUrl_Click(object sender,System.EventArgs e)
		{
			// Handles Click rather than LinkClicked and opens DrawingManager.Url through
			// Process.Start. The link text set in the designer is only for display.
			System.Diagnostics.Process.Start(DrawingManager.Url);
		}

        /// <summary>ｸﾘｯｸ：Ok</summary>
        private void btnOk_Click(object sender,System.EventArgs e)
		{
			this.Close();
		}

        #endregion

		#region " 内部メソッド "
        /// <summary>
        /// ｲﾍﾞﾝﾄを追加します
        /// </summary>
        private void AddHandler()
        {
			this.lnkUrl.Click += new EventHandler(lnkUrl_Click);
			this.btnOk.Click += new EventHandler(btnOk_Click);
        }
		#endregion


		#region " デザイナからの追加コード "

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVersion));
			this.lblFrameworkVersion = new System.Windows.Forms.Label();
			this.lblApplicationVersion = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.grpSeparator = new System.Windows.Forms.GroupBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblManufacturer = new System.Windows.Forms.Label();
			this.lblFramework = new System.Windows.Forms.Label();
			this.lblApplication = new System.Windows.Forms.Label();
			this.lblSerialCode = new System.Windows.Forms.Label();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.lblSerialCodeTitle = new System.Windows.Forms.Label();
			this.lblLicenseKeyTitle = new System.Windows.Forms.Label();
			this.lblEdition = new System.Windows.Forms.Label();
			this.lnkUrl = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// lblFrameworkVersion
			// 
			this.lblFrameworkVersion.AutoSize = true;
			this.lblFrameworkVersion.Location = new System.Drawing.Point(145, 85);
			this.lblFrameworkVersion.Name = "lblFrameworkVersion";
			this.lblFrameworkVersion.Size = new System.Drawing.Size(29, 12);
			this.lblFrameworkVersion.TabIndex = 5;
			this.lblFrameworkVersion.Text = "ver.";
			this.lblFrameworkVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblApplicationVersion
			// 
			this.lblApplicationVersion.AutoSize = true;
			this.lblApplicationVersion.Location = new System.Drawing.Point(145, 60);
			this.lblApplicationVersion.Name = "lblApplicationVersion";
			this.lblApplicationVersion.Size = new System.Drawing.Size(29, 12);
			this.lblApplicationVersion.TabIndex = 3;
			this.lblApplicationVersion.Text = "ver.";
			this.lblApplicationVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.Navy;
			this.lblTitle.Location = new System.Drawing.Point(10, 20);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(161, 19);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "Drawing Manager";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpSeparator
			// 
			this.grpSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSeparator.Location = new System.Drawing.Point(5, 160);
			this.grpSeparator.Name = "grpSeparator";
			this.grpSeparator.Size = new System.Drawing.Size(355, 8);
			this.grpSeparator.TabIndex = 7;
			this.grpSeparator.TabStop = false;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.BackColor = System.Drawing.Color.Lavender;
			this.btnOk.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.btnOk.Location = new System.Drawing.Point(290, 200);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = false;
			// 
			// lblManufacturer
			// 
			this.lblManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblManufacturer.Location = new System.Drawing.Point(5, 175);
			this.lblManufacturer.Name = "lblManufacturer";
			this.lblManufacturer.Size = new System.Drawing.Size(280, 20);
			this.lblManufacturer.TabIndex = 8;
			this.lblManufacturer.Text = "Copyright(C) 2014 C-NET All Rights Reserved.";
			this.lblManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFramework
			// 
			this.lblFramework.Location = new System.Drawing.Point(10, 85);
			this.lblFramework.Name = "lblFramework";
			this.lblFramework.Size = new System.Drawing.Size(135, 15);
			this.lblFramework.TabIndex = 4;
			this.lblFramework.Text = "Framework Version：";
			this.lblFramework.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblApplication
			// 
			this.lblApplication.Location = new System.Drawing.Point(10, 60);
			this.lblApplication.Name = "lblApplication";
			this.lblApplication.Size = new System.Drawing.Size(135, 15);
			this.lblApplication.TabIndex = 2;
			this.lblApplication.Text = "Application Version：";
			this.lblApplication.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSerialCode
			// 
			this.lblSerialCode.AutoSize = true;
			this.lblSerialCode.Location = new System.Drawing.Point(145, 110);
			this.lblSerialCode.Name = "lblSerialCode";
			this.lblSerialCode.Size = new System.Drawing.Size(23, 12);
			this.lblSerialCode.TabIndex = 12;
			this.lblSerialCode.Text = "XXX";
			this.lblSerialCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLicenseKey
			// 
			this.lblLicenseKey.AutoSize = true;
			this.lblLicenseKey.Location = new System.Drawing.Point(145, 135);
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(23, 12);
			this.lblLicenseKey.TabIndex = 14;
			this.lblLicenseKey.Text = "XXX";
			this.lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSerialCodeTitle
			// 
			this.lblSerialCodeTitle.Location = new System.Drawing.Point(10, 110);
			this.lblSerialCodeTitle.Name = "lblSerialCodeTitle";
			this.lblSerialCodeTitle.Size = new System.Drawing.Size(135, 15);
			this.lblSerialCodeTitle.TabIndex = 11;
			this.lblSerialCodeTitle.Text = "ｼﾘｱﾙｺｰﾄﾞ：";
			this.lblSerialCodeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLicenseKeyTitle
			// 
			this.lblLicenseKeyTitle.Location = new System.Drawing.Point(10, 135);
			this.lblLicenseKeyTitle.Name = "lblLicenseKeyTitle";
			this.lblLicenseKeyTitle.Size = new System.Drawing.Size(135, 15);
			this.lblLicenseKeyTitle.TabIndex = 13;
			this.lblLicenseKeyTitle.Text = "ﾗｲｾﾝｽｷｰ：";
			this.lblLicenseKeyTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblEdition
			// 
			this.lblEdition.AutoSize = true;
			this.lblEdition.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.lblEdition.Location = new System.Drawing.Point(175, 25);
			this.lblEdition.Name = "lblEdition";
			this.lblEdition.Size = new System.Drawing.Size(56, 13);
			this.lblEdition.TabIndex = 15;
			this.lblEdition.Text = "edition";
			this.lblEdition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lnkUrl
			// 
			this.lnkUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lnkUrl.AutoSize = true;
			this.lnkUrl.Location = new System.Drawing.Point(5, 205);
			this.lnkUrl.Name = "lnkUrl";
			this.lnkUrl.Size = new System.Drawing.Size(167, 12);
			this.lnkUrl.TabIndex = 16;
			this.lnkUrl.TabStop = true;
			this.lnkUrl.Text = "URL:http://syralio-studio.example/";
			// 
			// frmVersion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Lavender;
			this.ClientSize = new System.Drawing.Size(374, 232);
			this.Controls.Add(this.lnkUrl);
			this.Controls.Add(this.lblEdition);
			this.Controls.Add(this.lblSerialCode);
			this.Controls.Add(this.lblLicenseKey);
			this.Controls.Add(this.lblSerialCodeTitle);
			this.Controls.Add(this.lblLicenseKeyTitle);
			this.Controls.Add(this.lblFrameworkVersion);
			this.Controls.Add(this.lblApplicationVersion);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.grpSeparator);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblManufacturer);
			this.Controls.Add(this.lblFramework);
			this.Controls.Add(this.lblApplication);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVersion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmVersion_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
	}
}
