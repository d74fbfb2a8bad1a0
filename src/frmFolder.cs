/*
 * Collects the settings for an automatic folder search: a target folder, a search depth, optional
 * extension and update-date filters, and whether the deepest folder name becomes a job title or
 * job code. The designer only wires Load, so the load handler calls AddHandler to attach every
 * other event. OK runs Check, which marks each bad field with the ErrorProvider; only when every
 * check passes does it clear the cancel flag and close. The caller reads Cancel first and then the
 * public properties, which return the control values directly.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace DrawingManager
{
    public partial class frmFolder : Form
    {
        /// <summary>
        /// Starts true and is set false only by a successful OK, so closing through the Cancel
        /// button or the window frame both report a cancel.
        /// </summary>
        private bool m_Cancel = true;

        public frmFolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cancelプロパティ
        /// </summary>
        public bool Cancel { get { return m_Cancel; } }

        /// <summary>
        /// 指定フォルダのプロパティ
        /// </summary>
        public string Folder { get { return this.txtFolder.Text; } }

        /// <summary>
        /// 検索レベルのプロパティ
        /// </summary>
        public int Level
        {
            get
            {
                // The first list item is text, so it fails IsNumeric and yields -1, as does an
                // empty box; picking "2" yields 2.
                if (Information.IsNumeric(this.cboLevel.Text)) return Convert.ToInt32(this.cboLevel.Text);
                else return -1;
            }
        }

        /// <summary>
        /// 指定拡張子
        /// </summary>
        public string Extensions
        {
            get
            {
                // Returns text only while the box is checked; unchecking also clears the text box,
                // so both paths give an empty string.
                if (this.chkExtension.Checked) return this.txtExtension.Text;
                else return string.Empty;
            }
        }

        /// <summary>
        /// 開始日付
        /// </summary>
        public string StartDate { get { return this.txtStart.Text; } }

        /// <summary>
        /// 終了日付
        /// </summary>
        public string EndDate { get { return this.txtEnd.Text; } }

        /// <summary>
        /// 物件名からの情報
        /// </summary>
        public AddInfoEnum AddInfo
        {
            get
            {
                // The title box wins if both are checked, though the two CheckedChanged handlers
                // keep them from being checked together.
                if (this.chkJobTitle.Checked) return AddInfoEnum.JobTitle;
                else if (this.chkJobCode.Checked) return AddInfoEnum.JobCode;
                else return AddInfoEnum.None;
            }
        }

        private void frmFolder_Load(object sender, EventArgs e)
        {
            // 画面の初期化

            try
            {
                // Both handler wiring and cursor reset sit in finally, so they still run when the
                // title assignment throws and the catch returns early.
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + ":自動登録";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                // Must run exactly once per form: calling it again would subscribe every handler a
                // second time and fire each event twice.
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        #region コントロールのイベントハンドラ

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;

            // Matches on the control's Name string set by the designer, so renaming a control
            // without updating its case here makes it fall through to the default and show an
            // empty status.
            switch (ctl.Name)
            {
                case "txtFolder":
                    // Items[0] is the single status label added to the strip in the designer.
                    this.sts.Items[0].Text = "探索するﾌｫﾙﾀﾞをﾌﾙﾊﾟｽで入力します。";
                    break;
                case "btnFolder":
                    this.sts.Items[0].Text = "探索するﾌｫﾙﾀﾞをﾀﾞｲｱﾛｸﾞから指定します。";
                    break;
                case "cboLevel":
                    this.sts.Items[0].Text = "探索するﾌｫﾙﾀﾞの深さを選択します。";
                    break;
                case "chkExtension":
                    this.sts.Items[0].Text = "指定拡張子のﾌｧｲﾙが無いﾌｫﾙﾀﾞを除外する場合、ﾁｪｯｸします。";
                    break;
                case "txtExtension":
                    this.sts.Items[0].Text = "拡張子をｶﾝﾏ区切りで入力します。";
                    break;
                case "chkDate":
                    this.sts.Items[0].Text = "指定範囲の更新日付のﾌｧｲﾙが無いﾌｫﾙﾀﾞを除外する場合、ﾁｪｯｸします。";
                    break;
                case "txtStart":
                    this.sts.Items[0].Text = "開始日付を「yyyy/MM/dd」形式で入力します。";
                    break;
                case "txtEnd":
                    this.sts.Items[0].Text = "終了日付を「yyyy/MM/dd」形式で入力します。";
                    break;
                case "chkJobTitle":
                    this.sts.Items[0].Text = "最深ﾌｫﾙﾀﾞ名を物件名として登録する場合、ﾁｪｯｸします。";
                    break;
                case "chkJobCode":
                    this.sts.Items[0].Text = "最深ﾌｫﾙﾀﾞ名を物件ｺｰﾄﾞとして登録する場合、ﾁｪｯｸします。";
                    break;
                case "btnOk":
                    this.sts.Items[0].Text = "設定に従い、物件ﾌｫﾙﾀﾞを探索し、ﾃﾞｰﾀﾍﾞｰｽに登録します。";
                    break;
                case "btnCancel":
                    this.sts.Items[0].Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
                    break;
                default:
                    this.sts.Items[0].Text = string.Empty;
                    break;
            }
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            // ステータスバー
            this.sts.Items[0].Text = string.Empty;
        }

        private void chkExtension_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkExtension.Checked)
            {
                this.txtExtension.Enabled = true;
            }
            else
            {
                // Clearing before disabling means the Extensions property and Check never see
                // stale text from an earlier entry.
                this.txtExtension.Text = string.Empty;
                this.txtExtension.Enabled = false;
            }
        }

        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkDate.Checked)
            {
                this.txtStart.Enabled = true;
                this.txtEnd.Enabled = true;
            }
            else
            {
                // Emptying the date boxes makes StartDate and EndDate return empty strings
                // whenever the date filter is off.
                this.txtStart.Text = string.Empty;
                this.txtEnd.Text = string.Empty;
                this.txtStart.Enabled = false;
                this.txtEnd.Enabled = false;

            }
        }

        private void chkJobTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two job options mutually exclusive; unchecking one leaves the other as it
            // is.
            if (this.chkJobTitle.Checked) this.chkJobCode.Checked = false;
        }

        private void chkJobCode_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkJobCode.Checked) this.chkJobTitle.Checked = false;
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            //========================================================================
            // フォルダ選択ダイアログを開く
            //========================================================================
            this.fbd.Description = "検索するﾌｫﾙﾀﾞを指定して下さい。";
            this.fbd.ShowNewFolderButton = false;
            // Preselects the typed folder only when it exists; otherwise the dialog opens at the
            // desktop with no selection.
            if (System.IO.Directory.Exists(this.txtFolder.Text))
            {
                this.fbd.SelectedPath = this.txtFolder.Text;
            }
            else
            {
                this.fbd.SelectedPath = string.Empty;
                this.fbd.RootFolder = System.Environment.SpecialFolder.Desktop;
            }

            // The text box changes only on OK, so cancelling the dialog keeps whatever was typed.
            if (this.fbd.ShowDialog() == DialogResult.OK)
            {
                this.txtFolder.Text = this.fbd.SelectedPath;
                this.txtFolder.Focus();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Turns full-width commas into ASCII ones before Check splits on ','; for example
            // "dwg，pdf" becomes "dwg,pdf" and passes as two three-letter parts.
            this.txtExtension.Text = this.txtExtension.Text.Replace("，", ",");
            if (!Check())
            {
                MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Cleared only after every check passes, so a failed OK keeps the form open and
                // the flag true.
                this.m_Cancel = false;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private void AddHandler()
        {

            //========================================================================
            // ステータスストリップ用
            //========================================================================
            this.txtFolder.MouseEnter += Control_MouseEnter;
            this.btnFolder.MouseEnter += Control_MouseEnter;
            this.cboLevel.MouseEnter += Control_MouseEnter;
            this.chkExtension.MouseEnter += Control_MouseEnter;
            this.txtExtension.MouseEnter += Control_MouseEnter;
            this.chkDate.MouseEnter += Control_MouseEnter;
            this.txtStart.MouseEnter += Control_MouseEnter;
            this.txtEnd.MouseEnter += Control_MouseEnter;
            this.chkJobTitle.MouseEnter += Control_MouseEnter;
            this.chkJobCode.MouseEnter += Control_MouseEnter;
            this.btnOk.MouseEnter += Control_MouseEnter;
            this.btnCancel.MouseEnter += Control_MouseEnter;

            this.txtFolder.MouseLeave += Control_MouseLeave;
            this.btnFolder.MouseLeave += Control_MouseLeave;
            this.cboLevel.MouseLeave += Control_MouseLeave;
            this.chkExtension.MouseLeave += Control_MouseLeave;
            this.txtExtension.MouseLeave += Control_MouseLeave;
            this.chkDate.MouseLeave += Control_MouseLeave;
            this.txtStart.MouseLeave += Control_MouseLeave;
            this.txtEnd.MouseLeave += Control_MouseLeave;
            this.chkJobTitle.MouseLeave += Control_MouseLeave;
            this.chkJobCode.MouseLeave += Control_MouseLeave;
            this.btnOk.MouseLeave += Control_MouseLeave;
            this.btnCancel.MouseLeave += Control_MouseLeave;

            this.chkExtension.CheckedChanged += chkExtension_CheckedChanged;
            this.chkDate.CheckedChanged += chkDate_CheckedChanged;
            this.chkJobTitle.CheckedChanged += chkJobTitle_CheckedChanged;
            this.chkJobCode.CheckedChanged += chkJobCode_CheckedChanged;

            this.btnFolder.Click += btnFolder_Click;
            this.btnOk.Click += btnOk_Click;
            this.btnCancel.Click += btnCancel_Click;

        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool Check()
        {
            // Every section runs even after a failure, so each bad field gets its own error icon;
            // ret only ever moves from true to false.
            bool ret = true;
            DrawingManager.ClearErrIcon(this.err, this);

            //========================================================================
            // ﾀｰｹﾞｯﾄﾌｫﾙﾀﾞ
            //========================================================================
            if (this.txtFolder.Text.Trim() != string.Empty)
            {
                if (!System.IO.Directory.Exists(this.txtFolder.Text))
                {
                    ret = false;
                    this.err.SetError(this.txtFolder, "ﾌｫﾙﾀﾞを指定して下さい。");
                }
            }
            else
            {
                ret = false;
                this.err.SetError(this.txtFolder, "ﾌｫﾙﾀﾞを指定して下さい。");
            }

            //========================================================================
            // 検索ﾚﾍﾞﾙ
            //========================================================================
            if (this.cboLevel.SelectedIndex != 0)
            {
                if (!Information.IsNumeric(this.cboLevel.Text))
                {
                    ret = false;
                    this.err.SetError(this.cboLevel, "検索ﾚﾍﾞﾙを選択して下さい。");
                }
            }

            //========================================================================
            // 拡張子
            //========================================================================
            if (this.chkExtension.Checked)
            {
                if (this.txtExtension.Text != string.Empty)
                {
                    string[] ext;
                    ext = this.txtExtension.Text.Split(',');
                    for (int i = 0; i < ext.Length; i++)
                    {
                        // Each comma-separated part must be exactly three characters, so "dwg,
                        // pdf" fails because " pdf" is four; the loop stops at the first bad part.
                        if (ext[i].Length != 3)
                        {
                            ret = false;
                            this.err.SetError(this.txtExtension, "3文字の拡張子を「,」区切りで入力して下さい。");
                            break;
                        }
                    }
                }
                else
                {
                    ret = false;
                    this.err.SetError(this.txtExtension, "3文字の拡張子を「,」区切りで入力して下さい。");
                }
            }

            //========================================================================
            // 指定更新日付
            //========================================================================
            if (this.chkDate.Checked)
            {
                // IsDate runs first, and the pattern then demands two-digit months and days, so
                // "2024/1/5" is accepted by IsDate but rejected here.
                if (Information.IsDate(this.txtStart.Text) && Information.IsDate(this.txtEnd.Text))
                {
                    Match m1 = Regex.Match(this.txtStart.Text, @"^(\d{4})/(0[1-9]|1[0-2])/(0[1-9]|[12][0-9]|3[01])$");
                    Match m2 = Regex.Match(this.txtEnd.Text, @"^(\d{4})/(0[1-9]|1[0-2])/(0[1-9]|[12][0-9]|3[01])$");
                    if (m1.Success && m2.Success)
                    {
                        // Equal dates pass; a start of 2024/04/01 with an end of 2024/03/31 flags
                        // the end box.
                        if (Convert.ToDateTime(this.txtStart.Text) > Convert.ToDateTime(this.txtEnd.Text))
                        {
                            ret = false;
                            this.err.SetError(this.txtEnd, "終了日付は開始日付以降に設定して下さい。");
                        }
                    }
                    else
                    {
                        // When both fail, only the start box is flagged; the end box is checked
                        // again on the next OK.
                        if (!m1.Success)
                        {
                            ret = false;
                            this.err.SetError(this.txtStart, "yyyy/mm/ddの形式で入力して下さい。");
                        }
                        else
                        {
                            ret = false;
                            this.err.SetError(this.txtEnd, "yyyy/mm/ddの形式で入力して下さい。");
                        }
                    }
                }
                else
                {
                    // Same order here: an invalid start hides an invalid end until the start is
                    // fixed.
                    if (!Information.IsDate(this.txtStart.Text))
                    {
                        ret = false;
                        this.err.SetError(this.txtStart, "yyyy/mm/ddの形式で入力して下さい。");
                    }
                    else
                    {
                        ret = false;
                        this.err.SetError(this.txtEnd, "yyyy/mm/ddの形式で入力して下さい。");
                    }
                }
            }

            return ret;
        }
    }
}
