/*
 * Shows a dialog for editing one job record: date, code, title, design and construction company,
 * three staff names, a storage folder, a comment and comma-separated keywords. The public
 * properties read and write the controls directly, so the caller fills them before showing the
 * form and reads them back after it closes. Load attaches the status-bar hint handlers and the
 * button clicks. OK runs Check, which tests every field and marks each failure with the
 * ErrorProvider; only when all pass does it clear the cancel flag and close. The folder button
 * reads and updates the main form's PrevFolder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace DrawingManager
{
	/// <summary>
	/// 物件情報表示フォーム
	/// </summary>
	public class frmJob : Form
	{
		#region Class ﾌｨｰﾙﾄﾞ

		/// <summary>物件情報</summary>
		private DrawingManager	m_Dm = null;
		/// <summary>メイン画面</summary>
		private frmMain			m_MainForm = null;
		/// <summary>新規情報か</summary>
		private bool			m_IsNew = false;
		/// <summary>キャンセルされたか</summary>
		private bool			m_Cancel = true;

		/// <summary>
		/// Holds err and tip, which are created with this container, so Dispose releases them
		/// together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;			// コンポーネント

		private TextBox			txtJobTitle;
		private ToolTip			tip;
		private Label			lblDate;
		private Button			btnCancel;
		private Button			btnOk;
		private ErrorProvider	err;
		private Label			lblPrompt;
		private TextBox			txtComments;
		private TextBox			txtFolder;
		private TextBox			txtDrawingStaff;
		private TextBox			txtDesignStaff;
		private TextBox			txtSalesStaff;
		private TextBox			txtConstruct;
		private TextBox			txtDesign;
		private Label			lblComments;
		private Label			lblFolder;
		private Label			lblDrawingStaff;
		private Label			lblDesignStaff;
		private Label			lblSalesStaff;
		private Label			lblConstruct;
		private Label			lblDesign;
		private Label			lblJobTitle;
		private Label			lblJobCode;
		private TextBox			txtKeyWords;
		private Label			lblKeyWords;
		private TextBox			txtJobCode;
		private DateTimePicker	dtpDate;
		private Button			btnFolder;
		private FolderBrowserDialog		fbd;
		private StatusStrip		sts;
		private ToolStripStatusLabel	sl;

		#endregion

		#region Public ﾌﾟﾛﾊﾟﾃｨ

		/// <summary>ｷｬﾝｾﾙだったか</summary>
		public bool Cancel
		{
			// Starts true and becomes false only after Check passes in the OK handler, so closing
			// with the Cancel button or the window's close box reports a cancel.
			get { return m_Cancel; }
		}
		/// <summary>日付</summary>
		public DateTime Date
		{
			get { return dtpDate.Value; }
			set { dtpDate.Value = value; }
		}
		/// <summary>物件ｺｰﾄﾞ</summary>
		public string JobCode
		{
			// Like the other text properties, this passes straight through to the control's Text
			// with no trimming or checking; after a cancelled close it still returns whatever was
			// typed.
			get { return txtJobCode.Text; }
			set { txtJobCode.Text = value; }
		}
		/// <summary>物件名</summary>
		public string JobTitle
		{
			get { return txtJobTitle.Text; }
			set { txtJobTitle.Text = value; }
		}
		/// <summary>設計会社名</summary>
		public string Design
		{
			get { return txtDesign.Text; }
			set { txtDesign.Text = value; }
		}
		/// <summary>施工会社名</summary>
		public string Construct
		{
			get { return txtConstruct.Text; }
			set { txtConstruct.Text = value; }
		}
		/// <summary>営業担当者名</summary>
		public string SalesStaff
		{
			get { return txtSalesStaff.Text; }
			set { txtSalesStaff.Text = value; }
		}
		/// <summary>設計担当者名</summary>
		public string DesignStaff
		{
			get { return txtDesignStaff.Text; }
			set { txtDesignStaff.Text = value; }
		}
		/// <summary>作図担当者名</summary>
		public string DrawingStaff
		{
			get { return txtDrawingStaff.Text; }
			set { txtDrawingStaff.Text = value; }
		}
		/// <summary>保存先ﾌｫﾙﾀﾞ</summary>
		public string Folder
		{
			get { return txtFolder.Text; }
			set { txtFolder.Text = value; }
		}
		/// <summary>ｺﾒﾝﾄ</summary>
		public string Comments
		{
			get { return txtComments.Text; }
			set { txtComments.Text = value; }
		}
		/// <summary>ｷｰﾜｰﾄﾞ</summary>
		public string KeyWords
		{
			get { return txtKeyWords.Text; }
			set { txtKeyWords.Text = value; }
		}

		#endregion

		#region 公開ﾒｿｯﾄﾞ
		
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="dm">DrawingManagerを渡します。</param>
		/// <param name="frm">mainのfrmMainを渡します。</param>
		/// <param name="isNew">新規の場合はtrueを渡します。</param>
		public frmJob(DrawingManager dm, frmMain frm, bool isNew)
		{
			// Creates the controls, so the properties above can be set right after construction
			// and before the form is shown.
			InitializeComponent();

			m_Dm = dm;
			m_MainForm = frm;
			// Only the folder check in Check reads this flag: a new record may not use a folder
			// the main form has already registered.
			m_IsNew = isNew;
		}

		#endregion

		#region event ﾊﾝﾄﾞﾗ
		
		private void frmJob_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.Text = Application.ProductName + ":物件ﾃﾞｰﾀの編集";
			}
			catch(Exception ex)
			{
				MessageBox.Show( ex.Message, Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Runs in finally so the handlers are still attached if setting the title throws;
				// the OK, Cancel and folder buttons do nothing until this has run.
				AddHandler();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// ﾏｳｽが入ったときのｲﾍﾞﾝﾄ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Control_MouseEnter(object sender, EventArgs e)
		{
			// Every sender subscribed in AddHandler is a control, so the cast succeeds. The cases
			// match the designer Name values; a control that is renamed without updating its case
			// falls to default and clears the hint.
			Control ctl = sender as Control;
			
			switch(ctl.Name)
			{
				case "dtpDate":
					// Items[0] is sl, the only item added to the status strip.
					sts.Items[0].Text = "日付を入力します。";
					break;
				case "txtJobCode":
					sts.Items[0].Text = "物件ｺｰﾄﾞを半角10文字以内で入力します。";
					break;
				case "txtJobTitle":
					sts.Items[0].Text = "物件名(工事名称)を半角30文字(全角15文字)以内で入力します。";
					break;
				case "txtDesign":
					sts.Items[0].Text = "設計事務所名を半角20文字(全角10文字)以内で入力します。";
					break;
				case "txtConstruct":
					sts.Items[0].Text = "施工会社名を半角20文字(全角10文字)以内で入力します。";
					break;
				case "txtSalesStaff":
					sts.Items[0].Text = "営業担当者名を半角10文字(全角5文字)以内で入力します。";
					break;
				case "txtDesignStaff":
					sts.Items[0].Text = "設計担当者名を半角10文字(全角5文字)以内で入力します。";
					break;
				case "txtDrawingStaff":
					sts.Items[0].Text = "作図担当者名を半角10文字(全角5文字)以内で入力します。";
					break;
				case "txtFolder":
					sts.Items[0].Text = "保存先ﾌｫﾙﾀﾞをﾌﾙﾊﾟｽで入力します。";
					break;
				case "btnFolder":
					sts.Items[0].Text = "保存先ﾌｫﾙﾀﾞを選択します。";
					break;
				case "txtComments":
					sts.Items[0].Text = "ｺﾒﾝﾄを半角40文字(全角20文字)以内で入力します。";
					break;
				case "txtKeyWords":
					sts.Items[0].Text = "ｷｰﾜｰﾄﾞをｶﾝﾏ区切りで入力します。";
					break;
				case "btnOk":
					sts.Items[0].Text = "ﾃﾞｰﾀを保存してﾒﾆｭｰを閉じます。";
					break;
				case "btnCancel":
					sts.Items[0].Text = "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。";
					break;
				default:
					sts.Items[0].Text = string.Empty;
					break;
			}
		}
		private void Control_MouseLeave(object sender, EventArgs e)
		{
			// Clears the hint so it does not stay after the pointer moves to a control that has
			// none.
			sts.Items[0].Text = string.Empty;
		}
		/// <summary>
		/// ﾌｫﾙﾀﾞ指定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnFolder_Click(object sender, EventArgs e)
		{
			fbd.Description = "ﾌｫﾙﾀﾞを指定して下さい。";
			fbd.ShowNewFolderButton = true;
			// The start folder is chosen in this order: the typed folder if it exists, then the
			// main form's PrevFolder if that exists, otherwise none.
			if (Directory.Exists(txtFolder.Text))
			{
				fbd.SelectedPath = txtFolder.Text;
			}
			else
			{
				if (Directory.Exists(m_MainForm.PrevFolder))
					fbd.SelectedPath = m_MainForm.PrevFolder;
				else
					fbd.SelectedPath = string.Empty;
				// fbd is a field reused on every click, so this root stays set for later openings,
				// including ones that take the first branch.
				fbd.RootFolder = Environment.SpecialFolder.Desktop;
			}

			if (fbd.ShowDialog() == DialogResult.OK)
			{
				txtFolder.Text = fbd.SelectedPath;
				txtFolder.Focus();
				// Storing the choice lets the next job dialog start its browser in the same place.
				m_MainForm.PrevFolder = fbd.SelectedPath;
			}
		}
		/// <summary>
		/// 決定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// Check has already put an error icon on each bad field; this box only tells the user
			// that something failed.
			if (!Check())
			{
				MessageBox.Show( "入力に不備があります。", Application.ProductName, 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				// 終了
				m_Cancel = false;
				// The flag is cleared before Close so the caller reads Cancel as false once the
				// form has closed.
				Close();
			}
		}
		/// <summary>
		/// ｷｬﾝｾﾙ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// m_Cancel is left at true, so the caller treats this as a cancel.
			Close();
		}
		
		#endregion

		#region 非公開ﾒｿｯﾄﾞ
		
		/// <summary>
		/// ﾊﾝﾄﾞﾗを追加
		/// </summary>
		private void AddHandler()
		{
			// ﾏｳｽが入ったときのｲﾍﾞﾝﾄ
			this.dtpDate.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			// These subscriptions, together with the dtpDate line above, cover the same fourteen
			// controls that have cases in Control_MouseEnter; a new control needs both an entry
			// here and a case there.
			this.txtJobCode.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtJobTitle.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtDesign.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtConstruct.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtSalesStaff.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtDesignStaff.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtDrawingStaff.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtFolder.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.btnFolder.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtComments.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.txtKeyWords.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.btnOk.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			this.btnCancel.MouseEnter += 
				new System.EventHandler(this.Control_MouseEnter);
			// ﾏｳｽが離れたときのｲﾍﾞﾝﾄ
			this.dtpDate.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtJobCode.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtJobTitle.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtDesign.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtConstruct.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtSalesStaff.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtDesignStaff.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtDrawingStaff.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtFolder.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.btnFolder.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtComments.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.txtKeyWords.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.btnOk.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);
			this.btnCancel.MouseLeave += 
				new System.EventHandler(this.Control_MouseLeave);

			// The clicks are wired here rather than in InitializeComponent. Calling AddHandler a
			// second time would add each handler again, and every click would then run twice.
			this.btnFolder.Click += 
				new System.EventHandler(this.btnFolder_Click);
			this.btnOk.Click += 
				new System.EventHandler(this.btnOk_Click);
			this.btnCancel.Click += 
				new System.EventHandler(this.btnCancel_Click);
		}
		/// <summary>
		/// ﾃﾞｰﾀﾁｪｯｸ
		/// </summary>
		/// <returns></returns>
		private bool Check()
		{
			// A failure sets rc to false but checking continues, so one press of OK marks every
			// bad field, not just the first.
			bool rc = true;
			DrawingManager.ClearErrIcon(err, this);
			
			// 日付
			if (!Information.IsDate(dtpDate.Value))
			{
				rc = false;
				err.SetError(dtpDate, "日付を選択して下さい。");
			}
			// 物件ｺｰﾄﾞ
			if (txtJobCode.Text != string.Empty)
			{
				// The code is optional. If it is entered, it must pass IsAllHankaku and be at most
				// 10 characters; both failures show the same message. Example: "AB-12345678" is 11
				// characters, so it fails.
				if (DrawingManager.IsAllHankaku(txtJobCode.Text))
				{
					if (txtJobCode.Text.Length > 10)
					{
						rc = false;
						err.SetError(txtJobCode, "半角10文字以内で入力して下さい。");
					}
				}
				else
				{
					rc = false;
					err.SetError(txtJobCode, "半角10文字以内で入力して下さい。");
				}
			}
			// 物件名
			if (txtJobTitle.Text == string.Empty)
			{
				rc = false;
				err.SetError(txtJobTitle, "全角15文字(半角30文字)以内で入力して下さい。");
			}
			else
			{
				if (txtJobTitle.Text.Length > 30)
				{
					rc = false;
					err.SetError(txtJobTitle, "全角15文字(半角30文字)以内で入力して下さい。");
				}
			}
			// 設計
			if (txtDesign.Text != string.Empty)
			{
				if (txtDesign.Text.Length > 20)
				{
					rc = false;
					err.SetError(txtDesign, "全角10文字(半角20文字)以内で入力して下さい。");
				}
			}
			// 施工
			if (txtConstruct.Text != string.Empty)
			{
				if (txtConstruct.Text.Length > 20)
				{
					rc = false;
					err.SetError(txtConstruct, "全角10文字(半角20文字)以内で入力して下さい。");
				}
			}
			// 営業ｽﾀｯﾌ
			if (txtSalesStaff.Text != string.Empty)
			{
				if (txtSalesStaff.Text.Length > 10)
				{
					rc = false;
					err.SetError(txtSalesStaff, "全角5文字(半角10文字)以内で入力して下さい。");
				}
			}
			// 設計ｽﾀｯﾌ
			if (txtDesignStaff.Text != string.Empty)
			{
				if (txtDesignStaff.Text.Length > 10)
				{
					rc = false;
					err.SetError(txtDesignStaff, "全角5文字(半角10文字)以内で入力して下さい。");
				}
			}
			// 作図ｽﾀｯﾌ
			if (txtDrawingStaff.Text != string.Empty)
			{
				if (txtDrawingStaff.Text.Length > 10)
				{
					rc = false;
					err.SetError(txtDrawingStaff, "全角5文字(半角10文字)以内で入力して下さい。");
				}
			}
			// ﾌｫﾙﾀﾞ
			if (txtFolder.Text != string.Empty)
			{
				// The folder is required. An existing folder is accepted unless this is a new
				// record and ExistFolder reports it as already registered; when editing, the same
				// folder is allowed.
				if (Directory.Exists(txtFolder.Text))
				{
					// 新規の場合、既に登録されているﾌｫﾙﾀﾞだったら
					if (m_IsNew && m_MainForm.ExistFolder(txtFolder.Text))
					{
						rc = false;
						err.SetError(txtFolder, "指定したﾌｫﾙﾀﾞは既に登録されています");
					}
				}
				else
				{
					// ﾌｫﾙﾀﾞがなかったら、置換ﾊﾟｽを使ってﾁｪｯｸ
					string tempstr = string.Empty;
					// For a folder that does not exist, the OriginalPathString part is replaced
					// with ReplacedPathString and the check runs again. Example: "D:\jobs\A" with
					// original "D:\jobs" and replacement "E:\data" checks "E:\data\A". If
					// OriginalPathString is empty, no substitution is made and the folder is
					// reported as not found. txtFolder keeps the text as typed.
					if (m_Dm.OriginalPathString != string.Empty)
						tempstr = txtFolder.Text.Replace(m_Dm.OriginalPathString, m_Dm.ReplacedPathString);

					if (!Directory.Exists(tempstr))
					{
						rc = false;
						err.SetError(txtFolder, "指定したﾌｫﾙﾀﾞが見つかりません。ﾌｫﾙﾀﾞを指定して下さい。");
					}
				}
			}
			else
			{
				rc = false;
				err.SetError(txtFolder, "ﾌｫﾙﾀﾞを指定して下さい。");
			}
			// ｺﾒﾝﾄ
			if (txtComments.Text != string.Empty)
			{
				if (txtComments.Text.Length > 40)
				{
					rc = false;
					err.SetError(txtComments, "全角20文字(半角40文字)以内で入力して下さい。");
				}
			}
			// ｷｰﾜｰﾄﾞ
			if (txtKeyWords.Text != string.Empty)
			{
				// Each comma-separated piece may be at most 20 characters, and there is no limit
				// on how many pieces there are. Empty pieces from ",," pass. The first piece that
				// is too long sets the error and ends the loop.
				string[] kw = txtKeyWords.Text.Split(new char[]{','});
				for (int i = 0; i < kw.Length; i++)
				{
					if (kw[i].Length > 20)
					{
						rc = false;
						err.SetError(txtKeyWords, "全角10文字(半角20文字)以内で入力して下さい。");
						break;
					}
				}
			}
			return rc;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// ﾘｿｰｽを破棄
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です</param>
		protected override void Dispose( bool disposing )
		{
			// Releases the container's components before the base form releases its controls.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJob));
			this.txtJobTitle = new System.Windows.Forms.TextBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.err = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblPrompt = new System.Windows.Forms.Label();
			this.tip = new System.Windows.Forms.ToolTip(this.components);
			this.txtDesign = new System.Windows.Forms.TextBox();
			this.txtConstruct = new System.Windows.Forms.TextBox();
			this.txtSalesStaff = new System.Windows.Forms.TextBox();
			this.txtDesignStaff = new System.Windows.Forms.TextBox();
			this.txtDrawingStaff = new System.Windows.Forms.TextBox();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.btnFolder = new System.Windows.Forms.Button();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.txtJobCode = new System.Windows.Forms.TextBox();
			this.txtKeyWords = new System.Windows.Forms.TextBox();
			this.lblJobCode = new System.Windows.Forms.Label();
			this.lblJobTitle = new System.Windows.Forms.Label();
			this.lblDesign = new System.Windows.Forms.Label();
			this.lblConstruct = new System.Windows.Forms.Label();
			this.lblSalesStaff = new System.Windows.Forms.Label();
			this.lblDesignStaff = new System.Windows.Forms.Label();
			this.lblDrawingStaff = new System.Windows.Forms.Label();
			this.lblFolder = new System.Windows.Forms.Label();
			this.lblComments = new System.Windows.Forms.Label();
			this.lblKeyWords = new System.Windows.Forms.Label();
			this.fbd = new System.Windows.Forms.FolderBrowserDialog();
			this.sts = new System.Windows.Forms.StatusStrip();
			this.sl = new System.Windows.Forms.ToolStripStatusLabel();
			((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
			this.sts.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtJobTitle
			// 
			this.txtJobTitle.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtJobTitle.Location = new System.Drawing.Point(70, 85);
			this.txtJobTitle.Name = "txtJobTitle";
			this.txtJobTitle.Size = new System.Drawing.Size(400, 19);
			this.txtJobTitle.TabIndex = 2;
			this.tip.SetToolTip(this.txtJobTitle, "物件名を全角15文字(半角30文字)以内で入力します。");
			// 
			// lblDate
			// 
			this.lblDate.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblDate.Location = new System.Drawing.Point(10, 35);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(60, 20);
			this.lblDate.TabIndex = 15;
			this.lblDate.Text = "日付:";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(510, 270);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 25);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "ｷｬﾝｾﾙ";
			this.tip.SetToolTip(this.btnCancel, "ｷｬﾝｾﾙしてﾒﾆｭｰを閉じます。");
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOk.Location = new System.Drawing.Point(435, 270);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(70, 25);
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "OK";
			this.tip.SetToolTip(this.btnOk, "設定を保存し、ﾒﾆｭｰを閉じます。");
			// 
			// err
			// 
			this.err.ContainerControl = this;
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(10, 10);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(281, 12);
			this.lblPrompt.TabIndex = 14;
			this.lblPrompt.Text = "物件ﾃﾞｰﾀを編集して下さい。（下線付は必須入力）";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDesign
			// 
			this.txtDesign.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtDesign.Location = new System.Drawing.Point(70, 110);
			this.txtDesign.Name = "txtDesign";
			this.txtDesign.Size = new System.Drawing.Size(400, 19);
			this.txtDesign.TabIndex = 3;
			this.tip.SetToolTip(this.txtDesign, "設計事務所名を全角10文字(半角20文字)以内で入力します。");
			// 
			// txtConstruct
			// 
			this.txtConstruct.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtConstruct.Location = new System.Drawing.Point(70, 135);
			this.txtConstruct.Name = "txtConstruct";
			this.txtConstruct.Size = new System.Drawing.Size(400, 19);
			this.txtConstruct.TabIndex = 4;
			this.tip.SetToolTip(this.txtConstruct, "施工会社名を全角10文字(半角20文字)以内で入力します。");
			// 
			// txtSalesStaff
			// 
			this.txtSalesStaff.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtSalesStaff.Location = new System.Drawing.Point(70, 160);
			this.txtSalesStaff.Name = "txtSalesStaff";
			this.txtSalesStaff.Size = new System.Drawing.Size(80, 19);
			this.txtSalesStaff.TabIndex = 5;
			this.tip.SetToolTip(this.txtSalesStaff, "営業担当者名を全角5文字(半角10文字)以内で入力します。");
			// 
			// txtDesignStaff
			// 
			this.txtDesignStaff.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtDesignStaff.Location = new System.Drawing.Point(230, 160);
			this.txtDesignStaff.Name = "txtDesignStaff";
			this.txtDesignStaff.Size = new System.Drawing.Size(80, 19);
			this.txtDesignStaff.TabIndex = 6;
			this.tip.SetToolTip(this.txtDesignStaff, "設計担当者名を全角5文字(半角10文字)以内で入力します。");
			// 
			// txtDrawingStaff
			// 
			this.txtDrawingStaff.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtDrawingStaff.Location = new System.Drawing.Point(390, 160);
			this.txtDrawingStaff.Name = "txtDrawingStaff";
			this.txtDrawingStaff.Size = new System.Drawing.Size(80, 19);
			this.txtDrawingStaff.TabIndex = 7;
			this.tip.SetToolTip(this.txtDrawingStaff, "作図担当者名を全角5文字(半角10文字)以内で入力します。");
			// 
			// txtFolder
			// 
			this.txtFolder.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtFolder.Location = new System.Drawing.Point(70, 185);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(485, 19);
			this.txtFolder.TabIndex = 8;
			this.tip.SetToolTip(this.txtFolder, "保存ﾌｫﾙﾀﾞをﾌﾙﾊﾟｽで入力します。");
			// 
			// txtComments
			// 
			this.txtComments.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtComments.Location = new System.Drawing.Point(70, 210);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(485, 19);
			this.txtComments.TabIndex = 10;
			this.tip.SetToolTip(this.txtComments, "ｺﾒﾝﾄを全角20文字(半角40文字)以内で入力します。");
			// 
			// btnFolder
			// 
			this.btnFolder.Location = new System.Drawing.Point(555, 185);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(25, 20);
			this.btnFolder.TabIndex = 9;
			this.btnFolder.Text = "…";
			this.tip.SetToolTip(this.btnFolder, "保存ﾌｫﾙﾀﾞを選択します。");
			this.btnFolder.UseVisualStyleBackColor = true;
			// 
			// dtpDate
			// 
			this.dtpDate.Location = new System.Drawing.Point(70, 35);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(120, 19);
			this.dtpDate.TabIndex = 0;
			this.tip.SetToolTip(this.dtpDate, "日付を選択します。");
			// 
			// txtJobCode
			// 
			this.txtJobCode.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtJobCode.Location = new System.Drawing.Point(70, 60);
			this.txtJobCode.Name = "txtJobCode";
			this.txtJobCode.Size = new System.Drawing.Size(120, 19);
			this.txtJobCode.TabIndex = 1;
			this.tip.SetToolTip(this.txtJobCode, "物件ｺｰﾄﾞを半角10文字以内で入力します。");
			// 
			// txtKeyWords
			// 
			this.txtKeyWords.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.txtKeyWords.Location = new System.Drawing.Point(70, 235);
			this.txtKeyWords.Name = "txtKeyWords";
			this.txtKeyWords.Size = new System.Drawing.Size(485, 19);
			this.txtKeyWords.TabIndex = 11;
			this.tip.SetToolTip(this.txtKeyWords, "ｷｰﾜｰﾄﾞを「,」区切りで入力します。");
			// 
			// lblJobCode
			// 
			this.lblJobCode.Location = new System.Drawing.Point(10, 60);
			this.lblJobCode.Name = "lblJobCode";
			this.lblJobCode.Size = new System.Drawing.Size(60, 20);
			this.lblJobCode.TabIndex = 16;
			this.lblJobCode.Text = "物件ｺｰﾄﾞ:";
			this.lblJobCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblJobTitle
			// 
			this.lblJobTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblJobTitle.Location = new System.Drawing.Point(10, 85);
			this.lblJobTitle.Name = "lblJobTitle";
			this.lblJobTitle.Size = new System.Drawing.Size(60, 20);
			this.lblJobTitle.TabIndex = 17;
			this.lblJobTitle.Text = "物件名:";
			this.lblJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDesign
			// 
			this.lblDesign.Location = new System.Drawing.Point(10, 110);
			this.lblDesign.Name = "lblDesign";
			this.lblDesign.Size = new System.Drawing.Size(60, 20);
			this.lblDesign.TabIndex = 18;
			this.lblDesign.Text = "設計:";
			this.lblDesign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblConstruct
			// 
			this.lblConstruct.Location = new System.Drawing.Point(10, 135);
			this.lblConstruct.Name = "lblConstruct";
			this.lblConstruct.Size = new System.Drawing.Size(60, 20);
			this.lblConstruct.TabIndex = 19;
			this.lblConstruct.Text = "施工:";
			this.lblConstruct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblSalesStaff
			// 
			this.lblSalesStaff.Location = new System.Drawing.Point(10, 160);
			this.lblSalesStaff.Name = "lblSalesStaff";
			this.lblSalesStaff.Size = new System.Drawing.Size(60, 20);
			this.lblSalesStaff.TabIndex = 20;
			this.lblSalesStaff.Text = "営業担当:";
			this.lblSalesStaff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDesignStaff
			// 
			this.lblDesignStaff.Location = new System.Drawing.Point(170, 160);
			this.lblDesignStaff.Name = "lblDesignStaff";
			this.lblDesignStaff.Size = new System.Drawing.Size(60, 20);
			this.lblDesignStaff.TabIndex = 21;
			this.lblDesignStaff.Text = "設計担当:";
			this.lblDesignStaff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDrawingStaff
			// 
			this.lblDrawingStaff.Location = new System.Drawing.Point(330, 160);
			this.lblDrawingStaff.Name = "lblDrawingStaff";
			this.lblDrawingStaff.Size = new System.Drawing.Size(60, 20);
			this.lblDrawingStaff.TabIndex = 22;
			this.lblDrawingStaff.Text = "作図担当:";
			this.lblDrawingStaff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFolder
			// 
			this.lblFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblFolder.Location = new System.Drawing.Point(10, 185);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(60, 20);
			this.lblFolder.TabIndex = 23;
			this.lblFolder.Text = "保存先:";
			this.lblFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblComments
			// 
			this.lblComments.Location = new System.Drawing.Point(10, 210);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(60, 20);
			this.lblComments.TabIndex = 24;
			this.lblComments.Text = "ｺﾒﾝﾄ:";
			this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblKeyWords
			// 
			this.lblKeyWords.Location = new System.Drawing.Point(10, 235);
			this.lblKeyWords.Name = "lblKeyWords";
			this.lblKeyWords.Size = new System.Drawing.Size(60, 20);
			this.lblKeyWords.TabIndex = 25;
			this.lblKeyWords.Text = "ｷｰﾜｰﾄﾞ:";
			this.lblKeyWords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sts
			// 
			this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl});
			this.sts.Location = new System.Drawing.Point(0, 309);
			this.sts.Name = "sts";
			this.sts.Size = new System.Drawing.Size(594, 22);
			this.sts.SizingGrip = false;
			this.sts.TabIndex = 26;
			// 
			// sl
			// 
			this.sl.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.sl.Name = "sl";
			this.sl.Size = new System.Drawing.Size(0, 17);
			// 
			// frmJob
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(594, 331);
			this.Controls.Add(this.sts);
			this.Controls.Add(this.txtKeyWords);
			this.Controls.Add(this.lblKeyWords);
			this.Controls.Add(this.txtJobCode);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.btnFolder);
			this.Controls.Add(this.txtComments);
			this.Controls.Add(this.txtFolder);
			this.Controls.Add(this.txtDrawingStaff);
			this.Controls.Add(this.txtDesignStaff);
			this.Controls.Add(this.txtSalesStaff);
			this.Controls.Add(this.txtConstruct);
			this.Controls.Add(this.txtDesign);
			this.Controls.Add(this.lblComments);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.lblDrawingStaff);
			this.Controls.Add(this.lblDesignStaff);
			this.Controls.Add(this.lblSalesStaff);
			this.Controls.Add(this.lblConstruct);
			this.Controls.Add(this.lblDesign);
			this.Controls.Add(this.lblJobTitle);
			this.Controls.Add(this.lblJobCode);
			this.Controls.Add(this.txtJobTitle);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblPrompt);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmJob";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmJob_Load);
			((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
			this.sts.ResumeLayout(false);
			this.sts.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
