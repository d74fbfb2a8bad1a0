/*
 * Edits the program's initial settings (user name, database file, a path-rewrite pair, an
 * extension list and a default extension) in a dialog whose fields are read and written through
 * string properties that wrap the text boxes. Callers fill the properties, show the form, then
 * read Cancel to learn whether the values were accepted. On Load the form wires its mouse-hover
 * hints and button clicks; OK runs Check, which marks every failing field with the error provider
 * and closes the form only when all checks pass.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DrawingManager
{
    public partial class frmConfig : Form
    {

        #region メンバー変数
        /// <summary>
        /// Starts true and is cleared only by a successful OK, so closing through the Cancel button
        /// or the window's close box leaves it true.
        /// </summary>
        private bool m_Cancel = true;

        #endregion

        #region プロパティ

        /// <summary>
        /// True unless the form was closed by an OK click whose Check passed; read it after the
        /// dialog closes.
        /// </summary>
        public bool Cancel {
            get {
                return this.m_Cancel;
            }
        }

        /// <summary>
        /// Each of these properties reads or writes its text box directly, so values set before the
        /// form is shown appear as the initial field contents.
        /// </summary>
        public string User {
            set {
                this.txtUser.Text = value;
            }
            get {
                return this.txtUser.Text;
            }
        }
        public string Db {
            set {
                this.txtDb.Text = value;
            }
            get {
                return this.txtDb.Text;
            }
        }
        public string OriginalPathString {
            set {
                this.txtOriginal.Text = value;
            }
            get {
                return this.txtOriginal.Text;
            }
        }
        public string ReplacedPathString {
            set {
                this.txtReplaced.Text = value;
            }
            get {
                return this.txtReplaced.Text;
            }
        }
        public string ExtList {
            set {
                this.txtExtList.Text = value;
            }
            get {
                return this.txtExtList.Text;
            }
        }
        public string DefaultExt {
            set {
                this.txtDefaultExt.Text = value;
            }
            get {
                return this.txtDefaultExt.Text;
            }

        }

        #endregion

        #region Initialize

        public frmConfig()
        {
            InitializeComponent();

        }

        private void frmConfig_Load(object sender, EventArgs e) {
            //フォームの初期化…
            try {
                this.Cursor = Cursors.WaitCursor;
                // The title comes from Application.ProductName.
                this.Text = Application.ProductName + ":初期設定";

            } catch (Exception ex) {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally {
                // Runs in finally so the hover hints and button clicks are wired even if setting
                // the title throws. The designer does not wire the button Click events, so the
                // buttons act only after this call.
                this.AddHandler();
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region プロシージャ
        /// <summary>
        /// The status text is chosen by control name, so renaming a control in the designer
        /// silently drops its hint.
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e) {
            // sts.Items[0] is the single status label sl, which shows the hint for the control
            // under the mouse.
            Control ctl = (Control)sender;
            switch (ctl.Name){
                case "txtUser" :
                    this.sts.Items[0].Text = "ﾕｰｻﾞｰ名を全角5文字(半角10文字)以内で入力します。";
                    break;
                case "txtDb" :
                    this.sts.Items[0].Text = "ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙ名をﾌﾙﾊﾟｽで入力します。";
                    break;
                case "btnDb" :
                    this.sts.Items[0].Text = "ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙをﾀﾞｲｱﾛｸﾞから指定します。";
                    break;
                case "txtOriginal":
                    this.sts.Items[0].Text = "物件ﾌｫﾙﾀﾞのﾊﾟｽ名の一部を置換する場合、置換前のﾊﾟｽ名を入力します。";
                    break;
                case "txtReplaced":
                    this.sts.Items[0].Text = "物件ﾌｫﾙﾀﾞのﾊﾟｽ名の一部を置換する場合、置換後のﾊﾟｽ名を入力します。";
                    break;
                case "txtExtList" :
                    this.sts.Items[0].Text = "使用するﾌｧｲﾙ拡張子をｶﾝﾏ区切りで入力します。";
                    break;
                case "txtDefaultExt":
                    this.sts.Items[0].Text = "ﾃﾞﾌｫﾙﾄの拡張子を1つ入力します。";
                    break;
                case "btnOk":
                    this.sts.Items[0].Text = "設定を保存してﾒﾆｭｰを閉じます。";
                    break;
                case "btnCancel":
                    this.sts.Items[0].Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
                    break;
                default :
                    this.sts.Items[0].Text = string.Empty;
                    break;
            }

        }
        private void Control_MouseLeave(object sender, EventArgs e) {
            // Any hover leave clears the hint, whichever control it was.
            this.sts.Items[0].Text = string.Empty;               
        }

        #region Button
        /// <summary>
        /// [参照]…ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙ選択ﾀﾞｲｱﾛｸﾞの表示
        /// </summary>
        private void btnDb_Click(object sender, EventArgs e) {
            this.ofd.Title = "ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙの指定";
            this.ofd.ShowReadOnly = true;
            this.ofd.Filter = "DBﾌｧｲﾙ (*.accdb)|*.accdb";
            // Only an existing file whose extension matches "accdb" case-insensitively, compared
            // without a dot, seeds the dialog with its folder and name; anything else, including
            // an empty box, starts at the desktop.
            if (System.IO.File.Exists(this.txtDb.Text) && DrawingManager.GetFileExtension( this.txtDb.Text).ToLower() == "accdb") {
                this.ofd.InitialDirectory = System.IO.Path.GetDirectoryName(this.txtDb.Text);
                this.ofd.FileName = this.txtDb.Text;
            }
            else {
                this.ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                this.ofd.FileName = string.Empty;
            }
            // Cancelling the dialog leaves the current text untouched.
            if (this.ofd.ShowDialog() == DialogResult.OK) {
                this.txtDb.Text = this.ofd.FileName;
                this.txtDb.Focus();
            }

        }


        /// <summary>
        /// OKﾎﾞﾀﾝｸﾘｯｸ時の処理…初期設定を保存してﾌｫｰﾑをｸﾛｰｽﾞする
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            // A failed Check keeps the form open with the error icons set by Check, so the user
            // can correct the fields.
            if (!this.Check()) {
                MessageBox.Show("設定に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Cleared before Close so that Cancel reads false once the dialog has closed.
            this.m_Cancel = false;
            this.Close();

        }

        /// <summary>
        /// ｷｬﾝｾﾙﾎﾞﾀﾝｸﾘｯｸ時の処理…ﾌｫｰﾑをｸﾛｰｽﾞする
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            // The designer also gives this button DialogResult.Cancel and turns off validation, so
            // it closes without running Check and m_Cancel stays true.
            this.Close();
        }
        #endregion
        #endregion

        #region ﾌｧﾝｸｼｮﾝ

        /// <summary>
        ///  ハンドラを追加してみちゃったりしてみたり・・・
        /// </summary>
        /// <remarks></remarks>
        private void AddHandler() {
            // The MouseEnter and MouseLeave lists cover the same nine controls; a control added to
            // only one of them would keep a stale hint or show none.
            this.txtUser.MouseEnter += new EventHandler(Control_MouseEnter);
            this.txtDb.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnDb.MouseEnter += new EventHandler(Control_MouseEnter);
            this.txtOriginal.MouseEnter += new EventHandler(Control_MouseEnter);
            this.txtReplaced.MouseEnter += new EventHandler(Control_MouseEnter);
            this.txtExtList.MouseEnter += new EventHandler(Control_MouseEnter);
            this.txtDefaultExt.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnOk.MouseEnter += new EventHandler(Control_MouseEnter);
            this.btnCancel.MouseEnter += new EventHandler(Control_MouseEnter);

            this.txtUser.MouseLeave += new EventHandler(Control_MouseLeave);
            this.txtDb.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnDb.MouseLeave += new EventHandler(Control_MouseLeave);
            this.txtOriginal.MouseLeave += new EventHandler(Control_MouseLeave);
            this.txtReplaced.MouseLeave += new EventHandler(Control_MouseLeave);
            this.txtExtList.MouseLeave += new EventHandler(Control_MouseLeave);
            this.txtDefaultExt.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnOk.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnCancel.MouseLeave += new EventHandler(Control_MouseLeave);
            this.btnDb.Click += new EventHandler(btnDb_Click);
            this.btnOk.Click += new EventHandler(btnOk_Click);
            this.btnCancel.Click += new EventHandler(btnCancel_Click);
        }

        /// <summary>
        /// ﾌｫｰﾑの値をﾁｪｯｸして必ず設定しなければならない項目が設定されているかﾁｪｯｸする
        /// </summary>
        private bool Check() {
            // Every check runs and sets its own icon rather than returning at the first failure,
            // so the user sees all problems at once.
            bool res = true;

            // Called before any new SetError.
            DrawingManager.ClearErrIcon(this.err, this);
            // ﾕｰｻﾞｰ名が全角5文字(半角10文字)以内か否か
            if (this.txtUser.Text != string.Empty) {
                // Shift-JISのﾊﾞｲﾄ数で数える(全角は2、半角は1)
                if (System.Text.Encoding.GetEncoding("Shift-JIS").GetByteCount(this.txtUser.Text) > 10) {
                    // Example: four full-width characters count as 8 bytes and pass; eleven
                    // half-width letters count as 11 and fail; two full-width characters plus
                    // three letters count as 7.
                    res = false;
                    err.SetError(this.txtUser, "全角5文字(半角10文字)以内で入力して下さい。");
                }
            }
            else {
                res = false;
                err.SetError(this.txtUser, "全角5文字(半角10文字)以内で入力して下さい。");
            }
            // ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙが実在しているかどうか...
            if (!(System.IO.File.Exists(this.txtDb.Text))) {
                res = false;
                err.SetError(this.btnDb, "ﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙ(*.accdb)を指定して下さい。");
            }
            // With an empty extension list the default extension is not checked at all and may be
            // anything, even empty.
            if (this.txtExtList.Text != string.Empty) {
                if (this.txtDefaultExt.Text != string.Empty) {
                    bool exist = false;
                    // Entries are compared whole, ignoring only case, with no trimming: a list
                    // "DWG,pdf" accepts the default "dwg", but "dwg, pdf" has the entry " pdf",
                    // which the default "pdf" does not match.
                    foreach (string extension in this.txtExtList.Text.Split(',')) {
                        if (this.txtDefaultExt.Text.ToUpper() == extension.ToUpper()) {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist) {
                        res = false;
                        err.SetError(this.txtDefaultExt, "使用拡張子の中から１つを選択して入力して下さい。");
                    }
                }
                else {
                    // A non-empty list requires a default extension, so an empty default fails
                    // here with the same message as a mismatch.
                    res = false;
                    err.SetError(this.txtDefaultExt, "使用拡張子の中から１つを選択して入力して下さい。");
                }
            }
            
            return res;
        }

        #endregion
    }
}
