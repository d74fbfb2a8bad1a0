/*
 * Lets the user type a question or request and, on send, opens the default mail program through a
 * mailto link to DrawingManager.MailAddress. The body holds the product name followed by the typed
 * text. The button handlers are attached in the Load event's finally block, not by the designer
 * code, so they are wired even when setting the title fails.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace DrawingManager
{
    /// <summary>
    /// ご質問・ご要望のﾒｰﾙ送信画面
    /// </summary>
    public class frmQuestion : Form
    {
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txtQuestion;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;

        public frmQuestion()
        {
            InitializeComponent();
        }

        #region イベント処理

        private void frmQuestion_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "－ご質問・ご要望";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>ｸﾘｯｸ：送信</summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                string mailAddress = DrawingManager.MailAddress;
                string subject = "ご質問・ご要望";
                StringBuilder message = new StringBuilder();
                // %0D%0A is the URL-encoded CR LF that a mailto body uses for line breaks; each
                // Environment.NewLine in the typed text is replaced by it.
                message.Append("製品名：" + Application.ProductName + "%0D%0A");
                message.Append(this.txtQuestion.Text.Replace(Environment.NewLine, "%0D%0A"));
                string body = message.ToString();
                //ﾒｰﾗｰ起動
                System.Diagnostics.Process.Start(string.Format("mailto:{0}?subject={1}&body={2}", mailAddress, subject, body));
                // The form closes only after Process.Start returns. If starting the mail program
                // throws, the message box shows and the typed text stays for another try.
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>ｸﾘｯｸ：ｷｬﾝｾﾙ</summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton with DialogResult.Cancel, so Escape
            // closes the form as well.
            this.Close();
        }

        #endregion

        private void AddHandler()
        {
            // Called once from the Load handler; a second call would attach each handler again, so
            // each click would run it twice.
            this.btnSend.Click += new EventHandler(btnSend_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtQuestion = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(10, 10);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(400, 20);
            this.lblPrompt.TabIndex = 2;
            this.lblPrompt.Text = "ご質問・ご要望を入力し、送信ﾎﾞﾀﾝをｸﾘｯｸして下さい。";
            // 
            // txtQuestion
            // 
            this.txtQuestion.Location = new System.Drawing.Point(10, 35);
            this.txtQuestion.Multiline = true;
            this.txtQuestion.Name = "txtQuestion";
            this.txtQuestion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuestion.Size = new System.Drawing.Size(400, 150);
            this.txtQuestion.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(265, 195);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(70, 25);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "送  信";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(340, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "ｷｬﾝｾﾙ";
            // 
            // frmQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 231);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.txtQuestion);
            this.Controls.Add(this.lblPrompt);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuestion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmQuestion_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
