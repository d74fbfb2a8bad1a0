/*
 * A job register's main window. At startup it loads the job table and the keyword table from the
 * database into two in-memory DataTables, and it lists the files in the selected job's folder.
 * Adding, editing, deleting and importing jobs only change those DataTables, whose row states
 * record what is pending. The update command then replays those states into the database in one
 * transaction and renumbers local IDs to the ones the database assigned, while auto-registration
 * writes to the database directly. The job grid shows one page at a time: a filter built from
 * either the item search or the keyword search is combined with m_Start and the rows-per-page box,
 * GetJobId picks that page's IDs, and ShowJobTable binds a DataView limited to them. Moving to a
 * job row refreshes the keyword grid and the folder listing, and AddHandler attaches all event
 * handlers only after Load has finished, so the values Load puts into controls trigger none of
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Diagnostics;
using System.Xml;
using System.Management;
using System.Drawing;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;

namespace DrawingManager
{
    /// <summary>
    /// Holds all job data for the session in m_JobTable and m_KeyWordsTable; dialogs receive the
    /// controller m_Dm, and frmJob also receives this form, whose public members are PrevFolder and
    /// ExistFolder.
    /// </summary>
    public class frmMain : Form
    {
        
        //=========================================================================
        // コントロール宣言
        //=========================================================================
        private System.Windows.Forms.ToolStrip ts;
        private System.Windows.Forms.ToolStripButton tbtAddRecord;
        private System.Windows.Forms.ToolStripButton tbtUpdate;
        private System.Windows.Forms.ToolStripButton tbtPrint;
        private System.Windows.Forms.ToolStripButton tbtDeleteRecord;
        private System.Windows.Forms.ToolStripSeparator tsp0;
        private System.Windows.Forms.ToolStripSeparator tsp1;
        private System.Windows.Forms.MenuStrip mnu;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuConfig;
        private System.Windows.Forms.ToolStripSeparator mnuSep0;
        private System.Windows.Forms.ToolStripMenuItem mnuQuit;
        private System.Windows.Forms.ToolStripMenuItem mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem mnuAddRecord;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuManual;
        private System.Windows.Forms.ToolStripMenuItem mnuVersion;
        private System.Windows.Forms.ToolStripLabel tslKeywords;
        /// <summary>
        /// Comma-separated keyword search text; its drop-down suggestions are the distinct keywords
        /// added by LoadKeyWordsTable, and every paging handler reads its current text again to
        /// rebuild the keyword filter.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcbKeyWord;
        private System.Windows.Forms.ToolStripButton tbtSearchByKeywords;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteRecord;
        private System.Windows.Forms.ToolStripSeparator tsp2;
        private System.Windows.Forms.ToolStripLabel tslItem;
        /// <summary>
        /// Search item chooser: index 0 lists everything, and the other entries are recognised by
        /// their text in SetItemWord and GetItemFilter, so the designer items and those string
        /// literals must stay identical.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcbItem;
        private System.Windows.Forms.ToolStripButton tbtSearchByItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAutoCollect;
        private System.Windows.Forms.ToolTip tip;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.ContextMenuStrip ctmJob;
        private System.Windows.Forms.ToolStripMenuItem ctmJobCopy;
        private System.Windows.Forms.ToolStripMenuItem ctmJobSelectAll;
        private System.Windows.Forms.ToolStripButton tbtEditRecord;
        private System.Windows.Forms.ToolStripMenuItem mnuEditRecord;
        private System.Windows.Forms.SplitContainer spl;
        private System.Windows.Forms.GroupBox grpJob;
        private System.Windows.Forms.Label lblRows;
        /// <summary>
        /// Job grid bound to a DataView of m_JobTable; handlers read cells back by column name,
        /// chiefly the hidden F_ID, and by fixed column numbers for the status hints.
        /// </summary>
        private SYRALIO.C1FlexGridEx fgJob;
        /// <summary>
        /// Rows per page. Its text is parsed with Convert.ToInt32 by every paging handler, so it
        /// must hold a number; the designer offers 10, 20 and 50 and starts at 10.
        /// </summary>
        private System.Windows.Forms.ComboBox cboRows;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Label lblKeyWords;
        /// <summary>
        /// Keyword grid for the selected job, bound by ShowKeyWordsTable to a view filtered on
        /// F_CID.
        /// </summary>
        private SYRALIO.C1FlexGridEx fgKeyWords;
        private System.Windows.Forms.GroupBox grpFiles;
        private System.Windows.Forms.Button btnUpper;
        private System.Windows.Forms.Label lblExtension;
        private System.Windows.Forms.ComboBox cboExtension;
        /// <summary>
        /// File and folder grid for m_CurrentFolder, bound by ShowFiles to a view of m_FilesTable
        /// filtered by extension patterns.
        /// </summary>
        private SYRALIO.C1FlexGridEx fgFiles;
        private System.Windows.Forms.ContextMenuStrip ctmKeyWords;
        private System.Windows.Forms.ToolStripMenuItem ctmKwCopy;
        private System.Windows.Forms.ToolStripMenuItem ctmKwSelectAll;
        /// <summary>
        /// Items[0] of this strip is the single label that every hint handler writes to and clears.
        /// </summary>
        private System.Windows.Forms.StatusStrip sts;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel slExplain;
        private System.Windows.Forms.ToolStripStatusLabel slNote;
        private System.Windows.Forms.ToolStripMenuItem mnuLicenseKey;
        private System.Windows.Forms.ToolStripMenuItem mnuTutorialVideo;
        private System.Windows.Forms.ToolStripMenuItem mnuQuestion;
        /// <summary>
        /// Item-search word; SetItemWord fills its suggestions from the chosen column, and the
        /// paging handlers prefer it over the keyword text whenever it is not empty.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcbItemWord;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuImport;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripButton tbtImport;
        private System.Windows.Forms.ToolStripButton tbtExport;
        /// <summary>
        /// Shared by Import through mnuImport_Click; its filter and start folder are reset on each
        /// use.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofd;
        /// <summary>
        /// Shared by Export through mnuExport_Click; the suggested file name is the selected job's
        /// title.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog sfd;

        //=========================================================================
        // 変数宣言
        //=========================================================================
        private DrawingManager m_Dm = null;         // コントローラのインスタンス
        /// <summary>
        /// Set once in Load from DrawingManager.Edition and cleared by a successful license entry;
        /// while true, update and paging are refused once the job table exceeds m_MaxRecords.
        /// </summary>
        private bool m_Sample = false;              // サンプル版フラグ
        /// <summary>
        /// The sample checks use Rows.Count &gt; m_MaxRecords, so they start refusing at 71 rows,
        /// not at 70.
        /// </summary>
        private int m_MaxRecords = 70;              // サンプル版の最大レコード数
        /// <summary>
        /// Working copy of the job table whose Added, Modified and Deleted row states are what
        /// UpdateDb sends to the database; only UpdateDb calls AcceptChanges on it.
        /// </summary>
        private DataTable m_JobTable = null;        // 物件リストを格納するDataTable
        /// <summary>
        /// Keyword rows link to a job through F_CID, which equals that job's F_ID, and F_Order sets
        /// their display order; UpdateDb rewrites F_CID when a job gets a new database ID.
        /// </summary>
        private DataTable m_KeyWordsTable = null;   // キーワードを格納するDataTable
        /// <summary>
        /// Created once in the constructor and then only cleared and refilled by LoadFiles, so
        /// views bound to it stay valid.
        /// </summary>
        private DataTable m_FilesTable = null;      // ファイルリストを格納するDataTable
        /// <summary>
        /// Always holds the path after OriginalPathString substitution, and is the base that
        /// btnUpper and the file-grid button click move from.
        /// </summary>
        private string m_CurrentFolder = string.Empty;  // ファイルリストを作成しているフォルダ
        /// <summary>
        /// Highest job ID known locally, or -1 for an empty table. New local rows take m_MaxId + 1,
        /// and UpdateDb raises it to the largest database ID it receives.
        /// </summary>
        private int m_MaxId = -1;                   // IDの最大値
        /// <summary>
        /// 1-based position, within the sorted and filtered rows, of the first row on the current
        /// page; paging handlers move it by whole pages and GetJobId can reset it to 1.
        /// </summary>
        private int m_Start = 1;                    // 表示物件リストの開始位置(自動登録でフォルダのリストを作る時にも使用)
        /// <summary>
        /// Read and written only through the PrevFolder property in this form.
        /// </summary>
        private string m_PrevFolder = string.Empty; // 前回使ったフォルダ名（自動登録で使う）
        /// <summary>
        /// Set by add, edit, delete and import, cleared only after a successful update, and checked
        /// when the window closes.
        /// </summary>
        private bool m_Changed = false;             // 物件リスト変更フラグ（更新ボタンを促すために使う）
        private System.ComponentModel.IContainer components = null;

        //=========================================================================
        // プロパティ定義
        //=========================================================================

        /// <summary>
        /// 前回使ったフォルダ名（読み書きプロパティ）
        /// </summary>
        public string PrevFolder
        {
            // Plain pass-through; nothing else in this form reads or writes m_PrevFolder.
            get{return m_PrevFolder;}
            set{m_PrevFolder = value;}
        }

        //=========================================================================
        // 構築/消滅定義
        //=========================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dm">コントローラのインスタンス</param>
        public frmMain(DrawingManager dm)
        {
            // Controls must exist before anything else touches them, so InitializeComponent comes
            // first.
            InitializeComponent();
            m_Dm = dm;
            // The file table is built here, before Load, because Load calls LoadFiles and
            // ShowFiles, which need its four columns.
            CreateFilesTable();
        }

        //=========================================================================
        // イベントハンドラ定義
        //=========================================================================
        /// <summary>
        /// 起動時に実行
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // This connection serves only the initial load and is disposed in finally; later
            // database work in update and auto-register opens its own instance.
            DataBase db = null;     // データベースのインスタンス

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // タイトル設定
                this.Text = Application.ProductName + ":ﾒｲﾝﾒﾆｭｰ";

                // サンプル版フラグ
                m_Sample = DrawingManager.Edition == "Sample";

                // 設定ファイルを読み込む
                m_Dm.ReadConfig();

                // 初期設定
                string msg = string.Empty;
                // The settings file is read just above this check. An empty user name means the
                // settings were never completed, and the config dialog runs before the database is
                // opened so that m_Dm.Db can be set first; a failure while opening whatever path
                // it then holds ends up in the catch.
                if (m_Dm.User == string.Empty)      // ユーザー名が未設定の場合
                {
                    msg = "ご利用ありがとうございます。\n初期設定を行います。";
                    MessageBox.Show(msg, Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Called as a plain method, since no handlers are attached yet; the dialog
                    // writes its results into m_Dm, and the database open below reads them.
                    mnuConfig_Click(this, EventArgs.Empty);
                }
                else if (!File.Exists(m_Dm.Db))     // データベースファイルが存在しない場合
                {
                    msg = "初期設定で指定したﾃﾞｰﾀﾍﾞｰｽﾌｧｲﾙが見つかりません。\n初期設定を行います。";
                    MessageBox.Show(msg, Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Same dialog for a saved database path that no longer exists on disk.
                    mnuConfig_Click(this, EventArgs.Empty);
                }

                // 検索項目用コンボボックスに"全て表示"を選択しておく
                tcbItem.SelectedIndex = 0;

                // データベースに接続
                db = new DataBase(m_Dm.Db);
                // The connection stays open through both table loads; each load copies its result,
                // so the tables remain usable after db is disposed in finally.
                db.Connect();
                
                // 物件リストテーブルをDataBaseから読み込む
                LoadJobTable(db);

                // 物件リストを表示する
                int n = Convert.ToInt32(cboRows.Text);
                // cboRows.Text still holds the designer default "10" here, so the first page holds
                // the IDs of rows 1 to 10 of all jobs, sorted by date then ID, newest first.
                int[] id = GetJobId(1, n, string.Empty);
                // The empty filter plus this ID array yields exactly those rows; the returned
                // count is not needed because btnNext below compares against the full row count.
                ShowJobTable(string.Empty, id);

                // 選択しているIDを取得（最初の1行目）
                int selId = -1;
                // fgJob.Row is the grid's current row after binding; a value above 0 means at
                // least one data row exists under header row 0.
                if (fgJob.Row > 0)
                {
                    // Row 1 is read directly, so the keywords and files shown at start belong to
                    // the top job. With an empty list selId stays -1, and ShowKeyWordsTable(-1)
                    // selects keyword rows with F_CID -1.
                    if (Information.IsNumeric(fgJob[1, "F_ID"]))
                        selId = Convert.ToInt32(fgJob[1, "F_ID"]);
                }

                // キーワードテーブルをDataBaseから読み込む
                LoadKeyWordsTable(db);

                // キーワードを表示する
                ShowKeyWordsTable(selId);

                // もし1行以上物件リストがあるなら、作図ファイルリストを表示
                if (fgJob.Row > 0)
                {
                    // カレントのフォルダを取得しておく
                    m_CurrentFolder = fgJob[1, "F_Folder"].ToString();
                    
                    // 元のパスの文字列と置換後の文字列が指定されているなら、文字列を置換する
                    if (m_Dm.OriginalPathString != string.Empty)
                        m_CurrentFolder = m_CurrentFolder.Replace(m_Dm.OriginalPathString, 
                            m_Dm.ReplacedPathString);

                    // カレントフォルダから、ファイルリストテーブルを作成する
                    LoadFiles(m_CurrentFolder);
                }

                // 拡張子をプルダウンに表示
                SetExtString();

                // ファイルを表示
                ShowFiles(cboExtension.Text);

                // 開始位置をセットする
                m_Start = 1;

                // 移動ボタンの開始位置
                btnPrev.Enabled = m_Start - n >= 1;
                // Load has no filter, so the whole table counts: with 25 jobs and 10 per page, 1 +
                // 10 - 1 = 10 < 25 enables Next, while Previous gets 1 - 10 >= 1, false.
                // SetExtString and ShowFiles ran above while no handlers were attached, so setting
                // cboExtension.Text there did not fire cboExtension_TextChanged.
                btnNext.Enabled = m_Start + n - 1 < m_JobTable.Rows.Count;

                // グループボックスにフォルダ名を入れておく
                if (m_CurrentFolder != string.Empty)
                    grpFiles.Text = m_CurrentFolder;

                // サンプル版ならメッセージ出力
                if (m_Sample)
                {
                    // At startup the sample limit only produces a message; mnuUpdate and the
                    // paging buttons are where the same test stops an action.
                    if (m_JobTable.Rows.Count > m_MaxRecords) 
                    {
				        MessageBox.Show("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限に達しています。ﾗｲｾﾝｽｷｰの購入をご検討下さい。", Application.ProductName, 
					        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from config, database or display ends the load here with a
                // message; finally still attaches the handlers and restores the cursor.
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // リソースを開放する
                if (db != null) db.Dispose();
                
                // イベントハンドラを追加する
                AddHandler();

                // AddHandler runs exactly once, after every programmatic control change above, and
                // also after a failed load; calling it a second time would attach each handler
                // twice.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 終了時に実行
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_Changed stays true after add, edit, delete or import until an update succeeds;
            // answering Cancel to the question keeps the window open.
            try
            {
                // データベースが更新されていたら変更を破棄してもよいか？
                if (m_Changed)
                {
                    DialogResult res = MessageBox.Show("ﾃﾞｰﾀは変更されています。\n変更を破棄してｱﾌﾟﾘｹｰｼｮﾝを終了します。よろしいですか？",
                        Application.ProductName,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    // Setting e.Cancel stops the close, but finally still runs WriteConfig, so the
                    // settings are saved on every close attempt, including a cancelled one.
                    if (res == DialogResult.Cancel) e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // アプリケーションの設定を保存する
                m_Dm.WriteConfig();
            }
        }

        /// <summary>
        /// ステータスバー操作説明表示（MouseEnter時に実行する）
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e)
        {
            // Serves both WinForms controls and tool strip items, which share no common base
            // exposing Name, hence the two casts; every sender wired in AddHandler is one or the
            // other.
            string name = string.Empty;
            Control ctr = sender as Control;
            ToolStripItem tsi = sender as ToolStripItem;
            if (ctr != null) name = ctr.Name; 
            else name = tsi.Name;

            // Cases are matched against control Name strings, so a control renamed in the designer
            // falls through to the default branch and simply gets an empty hint.
            switch (name)
            {
                case "mnuUpdate":
                case "tbtUpdate":
                    // sts.Items[0] is toolStripStatusLabel1, the first item added to the status
                    // strip in InitializeComponent.
                    sts.Items[0].Text = "ﾃﾞｰﾀﾍﾞｰｽを更新します。";
                    break;
                case "mnuPrint":
                case "tbtPrint":
                    sts.Items[0].Text = "表示されているﾘｽﾄを印刷します。";
                    break;
                case "mnuImport":
                case "tbtImport":
                    sts.Items[0].Text = "XML形式の物件ﾃﾞｰﾀをｲﾝﾎﾟｰﾄします。";
                    break;
                case "mnuExport":
                case "tbtExport":
                    sts.Items[0].Text = "選択した物件ﾃﾞｰﾀをXML形式でｴｸｽﾎﾟｰﾄします。";
                    break;
                case "mnuConfig":
                    sts.Items[0].Text = "初期設定を行います。";
                    break;

                case "mnuLicenseKey":
                    sts.Items[0].Text = "ﾗｲｾﾝｽｷｰの入力を行います。";
                    break;
                case "mnuAutoCollect":
                    sts.Items[0].Text = "指定ﾌｫﾙﾀﾞ内の物件を自動登録します。";
                    break;
                case "mnuQuit":
                    sts.Items[0].Text = "ｱﾌﾟﾘｹｰｼｮﾝを終了します。";
                    break;
                case "mnuAddRecord":
                case "tbtAddRecord":
                    sts.Items[0].Text = "ﾚｺｰﾄﾞを追加します。";
                    break;
                case "mnuEditRecord":
                case "tbtEditRecord":
                    sts.Items[0].Text = "選択しているﾚｺｰﾄﾞを編集します。";
                    break;
                case "mnuDeleteRecord":
                case "tbtDeleteRecord":
                    sts.Items[0].Text = "選択しているﾚｺｰﾄﾞを削除します。";
                    break;
                case "mnuCopy":
                case "ctmCopy":
                case "ctmJobCopy":
                case "ctmKwCopy":
                    sts.Items[0].Text = "選択したｾﾙ範囲をｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰします。";
                    break;
                case "mnuPaste":
                case "ctmPaste":
                    sts.Items[0].Text = "ｸﾘｯﾌﾟﾎﾞｰﾄﾞの中身を選択したｾﾙ範囲に貼り付けます。";
                    break;
                case "mnuClear":
                case "ctmClear":
                    sts.Items[0].Text = "選択したｾﾙ範囲をｸﾘｱします。";
                    break;
                case "mnuSelectAll":
                case "ctmSelectAll":
                case "ctmJobSelectAll":
                case "ctmKwSelectAll":
                    sts.Items[0].Text = "全てのｾﾙ範囲を選択状態にします。";
                    break;
                case "mnuManual":
                    sts.Items[0].Text = "PDF形式の操作ﾏﾆｭｱﾙを表示します。";
                    break;
                case "mnuTutorialVideo":
                    sts.Items[0].Text = "ﾁｭｰﾄﾘｱﾙﾋﾞﾃﾞｵを視聴します。";
                    break;
                case "mnuQuestion":
                    sts.Items[0].Text = "ご質問・ご要望のﾒｰﾙを送信します。";
                    break;
                case "mnuVersion":
                    sts.Items[0].Text = "ｱﾌﾟﾘｹｰｼｮﾝのﾊﾞｰｼﾞｮﾝ情報を表示します。";
                    break;
                case "tcbItem":
                    sts.Items[0].Text = "検索項目を選択します。";
                    break;
                case "tcbItemWord":
                    sts.Items[0].Text = "項目指定検索用の検索ﾜｰﾄﾞを入力します。";
                    break;
                case "tbtSearchByItem":
                    sts.Items[0].Text = "項目指定による検索を実行します。";
                    break;
                case "tcbKeyWord":
                    sts.Items[0].Text = "ｷｰﾜｰﾄﾞ検索用の検索ﾜｰﾄﾞを入力します。";
                    break;
                case "tbtSearchByKeywords":
                    sts.Items[0].Text = "ｷｰﾜｰﾄﾞ指定による検索を実行します。";
                    break;
                case "cboRows":
                    sts.Items[0].Text = "表示行数を選択します。";
                    break;
                case "btnFirst":
                    sts.Items[0].Text = "先頭ﾚｺｰﾄﾞに移動します。";
                    break;
                case "btnPrev":
                    sts.Items[0].Text = "前のﾚｺｰﾄﾞに移動します。";
                    break;
                case "btnNext":
                    sts.Items[0].Text = "次のﾚｺｰﾄﾞに移動します。";
                    break;
                case "btnLast":
                    sts.Items[0].Text = "最後のﾚｺｰﾄﾞに移動します。";
                    break;
                case "btnUpper":
                    sts.Items[0].Text = "1つ上のﾃﾞｨﾚｸﾄﾘに移動します。";
                    break;
                case "cboExtension":
                    sts.Items[0].Text = "表示するﾌｧｲﾙの拡張子を指定します。ｶﾝﾏ区切で複数の拡張子を指定できます。";
                    break;
                default:
                    sts.Items[0].Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// ステータスバー操作説明表示を空白にする（MouseLeave時に実行する）
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            // Clearing on leave keeps a hint from outliving the pointer; fgJob and fgFiles have
            // their own leave handlers that do the same.
            sts.Items[0].Text = string.Empty;
        }

        /// <summary>
        /// コンボボックスのドロップダウンリストがコントロールの横幅を超える際は、
        /// 超えないようにする
        /// </summary>
        private void tcbItemWord_DropDown(object sender, EventArgs e)
        {
            // Sizes the drop-down to its widest entry: each item is measured in the combo's font
            // with a Graphics of the form, the widest width is kept, and the Graphics is released
            // by Dispose at the end.
            Graphics g = this.CreateGraphics();
            int width = 0;
            foreach (object obj in tcbItemWord.Items)
            {
                SizeF s = g.MeasureString(obj.ToString(), tcbItemWord.Font);
                width = Math.Max((int)s.Width, width);
            }
            // Twenty pixels are added to the widest item: a longest item of 180 pixels gives 200,
            // wider than the 150-pixel control, so DropDownWidth becomes 200. A smaller result
            // leaves DropDownWidth untouched, so an earlier widening is never undone.
            width += 20;
            if (width > tcbItemWord.Width) tcbItemWord.DropDownWidth = width;
            g.Dispose();
        }

        /// <summary>
        /// コンボボックスのドロップダウンリストがコントロールの横幅を超える際は、
        /// 超えないようにする
        /// </summary>
        private void tcbKeyWord_DropDown(object sender, EventArgs e)
        {
            // Same measurement as tcbItemWord_DropDown, applied to the keyword suggestions added
            // by LoadKeyWordsTable.
            Graphics g = this.CreateGraphics();
            int width = 0;
            foreach (object obj in tcbKeyWord.Items)
            {
                SizeF s = g.MeasureString(obj.ToString(), tcbKeyWord.Font);
                width = Math.Max((int)s.Width, width);
            }
            width += 20;
            if (width > tcbKeyWord.Width) tcbKeyWord.DropDownWidth = width;
            g.Dispose();
        }

        /// <summary>
        /// 表示行数
        /// </summary>
        private void cboRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds page 1 with the current search. Besides the rows box itself, print, import
            // and add call this method directly to redraw the list; none of them depends on the
            // sender.
            string filter = string.Empty;

            // フィルタ設定
            if (tcbItemWord.Text != string.Empty)
            {
                // The item word wins over the keyword text. A non-empty item word is taken first,
                // and with the show-all entry (index 0) selected the filter stays empty even when
                // keyword text is present, because the else branch is then skipped.
                if (tcbItem.SelectedIndex > 0)
                    filter = GetItemFilter();
            }
            else if (tcbKeyWord.Text != string.Empty)
            {
                // Normalises the keyword text before splitting: ASCII spaces are removed and
                // full-width commas become commas, so "A， B" becomes "A,B" and splits into "A" and
                // "B". The cleaned text is written back to the box.
                tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                string[] keyWords = tcbKeyWord.Text.Split(',');
                filter = GetKeyWordsFilter(keyWords);
            }

            // 物件リストを表示
            int n = Convert.ToInt32(cboRows.Text);
            // Paging restarts at row 1 whenever the page size changes, since the old start
            // position was computed with the old size.
            m_Start = 1;
            int[] id = GetJobId(1, n, filter);
            // cnt is the number of rows matching the filter, not the number shown, so Next is
            // judged against the whole result.
            int cnt = ShowJobTable(filter, id);

            btnPrev.Enabled = false;
            // With 10 per page and 10 matches, 1 + 10 - 1 = 10 is not below 10 and Next is
            // disabled; with 11 matches it is enabled.
            btnNext.Enabled = m_Start + n - 1 < cnt;

        }

        /// <summary>
        /// ﾌｧｲﾙ拡張子の項目選択
        /// </summary>
        private void cboExtension_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilters the rows already in m_FilesTable without rereading the folder. Picking an
            // item also changes the text, so the TextChanged handler below runs ShowFiles as well.
            ShowFiles(cboExtension.Text);
        }
        
        /// <summary>
        /// ﾌｧｲﾙ拡張子のテキスト変更
        /// </summary>
        private void cboExtension_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Runs on every keystroke, so a partly typed pattern applies at once; a pattern
                // the DataView filter cannot parse throws here and is shown as a message.
                ShowFiles(cboExtension.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 更新メニュー
        /// </summary>
        private void mnuUpdate_Click(object sender, EventArgs e)
        {
            DataBase db = null;
            
            try
            {
                // サンプル版かつ、物件リストの件数が上限を超えている場合は更新できない
                if (m_Sample)
                {
                    // While a sample edition holds 71 or more job rows, the method returns before
                    // asking anything and writes nothing.
                    if (m_JobTable.Rows.Count > m_MaxRecords) 
                    {
				        MessageBox.Show("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限に達しています。ﾗｲｾﾝｽｷｰの購入をご検討下さい。", Application.ProductName, 
					        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                DialogResult res = MessageBox.Show("ﾃﾞｰﾀﾍﾞｰｽを更新します。よろしいですか？", 
                    Application.ProductName, 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                // Cancel returns before the cursor changes or a connection is opened.
                if (res == DialogResult.Cancel) return;                

                this.Cursor = Cursors.WaitCursor;

                // データベースに接続
                db = new DataBase(m_Dm.Db);
                // A fresh connection, separate from the one used at load; UpdateDb runs its whole
                // transaction on it.
                db.Connect();

                // データベースを更新
                UpdateDb(db);

                // 物件リストを表示
                tcbItemWord.Text = string.Empty;
                // The search boxes are cleared because the list below is redrawn without a filter;
                // text left in them would make the next paging click reapply a filter the list no
                // longer shows.
                tcbKeyWord.Text = string.Empty;
                string filter = string.Empty;
                int n = Convert.ToInt32(cboRows.Text);
                // The current page position is kept; GetJobId resets it to 1 when fewer rows
                // remain than m_Start, as can happen after deletions.
                int[] id = GetJobId(m_Start, n, filter);
                int cnt = ShowJobTable(filter, id);

                btnPrev.Enabled = m_Start - n >= 1;
                btnNext.Enabled = m_Start + n - 1 < cnt;
                // Cleared only when UpdateDb returned normally. If it throws, its rollback leaves
                // the pending row marks in the DataTables and m_Changed stays true.
                m_Changed = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // db is disposed whether or not the update succeeded.
                if (db != null) db.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 印刷メニュー
        /// </summary>
        private void mnuPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Redraw is off while the grid is rebound and renumbered, and ShowCursor is off so
                // the current-cell marker is not printed; finally turns both back on.
                fgJob.Redraw = false;
                fgJob.ShowCursor = false;

                // Same filter choice as the paging handlers, so the printout matches the current
                // search.
                string filter = string.Empty;

                // フィルタ設定
                if (tcbItemWord.Text != string.Empty)
                {
                    if (tcbItem.SelectedIndex > 0)
                        filter = GetItemFilter();
                }
                else if (tcbKeyWord.Text != string.Empty)
                {
                    tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                    string[] keyWords = tcbKeyWord.Text.Split(',');
                    filter = GetKeyWordsFilter(keyWords);
                }

                // ソート条件
                string sort = "F_Date DESC, F_ID DESC";

                // レコードセットを取得してリピートに指定する
                DataView dv = new DataView(m_JobTable, filter, sort, DataViewRowState.CurrentRows);
                // For printing the grid is bound to every filtered row rather than one page, with
                // the same sort as the paged view.
                fgJob.DataSource = dv;

                // 行番号設定
                if (fgJob.Rows.Count > 0)
                {
                    // Column 0 is renumbered 1 to N for the full list, replacing the page-based
                    // numbers that ShowJobTable writes.
                    for (int i = 1 ; i < fgJob.Rows.Count ; i++)
                    {
                        fgJob[i, 0] = i.ToString();
                    }
                }
                
                // 印刷条件を設定
                fgJob.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Top = 100;
                // PrintDocument margins are in hundredths of an inch: 100 gives one inch at top
                // and bottom, 30 gives 0.3 inch at the sides.
                fgJob.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Bottom = 100;
                fgJob.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Left = 30;
                fgJob.PrintParameters.PrintDocument.DefaultPageSettings.Margins.Right = 30;
                fgJob.PrintParameters.PrintDocument.DefaultPageSettings.Landscape = true;
                fgJob.PrintParameters.HeaderFont =
                    new Font("ＭＳ Ｐゴシック", 12, FontStyle.Bold);

                // 印刷する
                fgJob.PrintGrid(Application.ProductName + "ﾄﾞｷｭﾒﾝﾄ",
                    C1.Win.C1FlexGrid.PrintGridFlags.ShowPreviewDialog,
                   "物件リスト", "\t {0} / {1}");
                
                // 表示を元に戻す
                cboRows_SelectedIndexChanged(mnuPrint, EventArgs.Empty);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The paged view came back through cboRows_SelectedIndexChanged before this
                // finally runs, at page 1; if printing throws, that call is skipped and the grid
                // keeps showing the full unpaged list until another action redraws it.
                fgJob.ShowCursor = true;
                fgJob.Redraw = true;
            }
        }

        /// <summary>
        /// XMLファイルから物件を読み込む
        /// </summary>
        private void mnuImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The open dialog starts on the desktop each time, the same folder where Export's
                // save dialog starts.
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                ofd.FileName = string.Empty;
                ofd.Filter = "xmlﾌｧｲﾙ (*.xml)|*.xml";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Import only adds rows to the DataTables; nothing reaches the database until
                    // the update command.
                    int cnt = Import(ofd.FileName);

                    // Redraws page 1 with the current search; the sender passed here is not read
                    // by that handler.
                    cboRows_SelectedIndexChanged(mnuAddRecord, EventArgs.Empty);
                    // Searches column 1, the hidden ID column, for the last imported ID. The list
                    // is sorted by date descending, so an imported job with an older date can sit
                    // beyond page 1; FindRow then finds nothing and the selection stays where it
                    // was.
                    int row = fgJob.FindRow(m_MaxId, 1, 1, true);
                    if (row > 0) fgJob.Row = row;

                    // Set even when the count is 0, for example when every duplicate was declined.
                    m_Changed = true;

                    MessageBox.Show(cnt.ToString() + " 件のﾚｺｰﾄﾞをｲﾝﾎﾟｰﾄしました。", 
                        Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// XMLファイルへ物件を書き出す
        /// </summary>
        private void mnuExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Row 0 is the header and -1 means no current row, so either case asks the user to
                // choose a row.
                int row = fgJob.Row;
                if (row < 1)
                {
                    MessageBox.Show("ｴｸｽﾎﾟｰﾄする行を選択して下さい。", Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

				sfd.Filter = "xmlﾌｧｲﾙ (*.xml)|*.xml";
				sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The current row's job title is suggested as the file name; a null cell leaves
                // the name empty.
                if (fgJob[row, "F_JobTitle"] != null)
                    sfd.FileName = fgJob[row, "F_JobTitle"].ToString();
                else
                    sfd.FileName = string.Empty;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Export writes the whole selected range, which can span more rows than the
                    // current row checked above.
                    MessageBox.Show(Export(sfd.FileName) + " 件のﾚｺｰﾄﾞをｴｸｽﾎﾟｰﾄしました。",
                        Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// XMLファイルから物件を読み込む
        /// </summary>
        /// <param name="fileName">XMLファイルのﾌﾙﾊﾟｽ</param>
        private int Import(string fileName)
        {
            DataSet ds = null;          // XMLファイルを読み込むためのDataSet
            DataTable dtJob = null;     // 物件テーブル
            DataTable dtKeyWord = null; // キーワードテーブル
            FileStream fs = null;       // FileStreamのインスタンス
            XmlTextReader xmlReader = null; // XmlReaderのインスタンス

            try
            {
                int n = 0;

                // XMLファイルを読み込む
                fs = new FileStream(fileName, FileMode.Open);
                // The reader wraps the stream; both are closed right after ReadXml so the file is
                // released before the rows are processed, and finally closes them again only when
                // that step was not reached.
                xmlReader = new XmlTextReader(fs);
                ds = new DataSet("DrawingManager");
                // With no schema in the file, ReadXml infers the tables from the element names
                // with string columns, which is why F_ID passes through Convert.ToInt32 and F_Date
                // through IsDate below. The expected layout is what Export writes: a Job table and
                // an optional KeyWords table.
                ds.ReadXml(xmlReader);
                xmlReader.Close();
                fs.Close();

                // 物件テーブルを取り込む
                if (ds.Tables.Contains("Job"))
                {
                    dtJob = ds.Tables["Job"];
                    // Each file row is handled on its own: a declined duplicate is skipped and the
                    // remaining rows are still added.
                    for (int i = 0; i < dtJob.Rows.Count; i++)
                    {
                        DataRow dr = dtJob.Rows[i];
                        // Duplicates are judged by job title alone, with single quotes doubled for
                        // the filter expression, so a title it's becomes 'it''s'. Rows marked
                        // deleted are excluded by CurrentRows, so a title deleted in this session
                        // does not count as a duplicate.
                        bool isAdd = true;      // 追加していいかどうか

                        // 重複チェックして追加確認
                        string filter = "F_JobTitle = '" + dr["F_JobTitle"].ToString().Replace("'", "''") + "'";
                        string sort = string.Empty;
                        DataRow[] drs = m_JobTable.Select(filter, sort, DataViewRowState.CurrentRows);
                        if (drs.Length > 0)
                        {
                            DialogResult res = MessageBox.Show(
                                "同じ物件名のﾚｺｰﾄﾞがあります。追加しますか？",
                                Application.ProductName,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (res == DialogResult.Cancel) isAdd = false;
                        }

                        if (isAdd)
                        {
                            // n counts the job rows added, not the duplicates the user declined.
                            n++;

                            // ID
                            DataRow dr2 = m_JobTable.NewRow();
                            // The file's own ID is kept only to find its keywords; the new row
                            // gets the next local ID instead, because IDs in the file can coincide
                            // with IDs already in the table.
                            int orgJobId = Convert.ToInt32(dr["F_ID"]);

                            // ID
                            m_MaxId++;
                            // m_MaxId + 1 becomes the row's local ID; UpdateDb later replaces it
                            // with the ID the database assigns. Empty fields below are left
                            // unassigned, so they stay DBNull.
                            dr2["F_ID"] = m_MaxId;

                            // 日付
                            if (Information.IsDate(dr["F_Date"]))
                                dr2["F_Date"] = Convert.ToDateTime(dr["F_Date"]);
                            else
                                dr2["F_Date"] = DateTime.Today;

                            // 物件コード
                            if (dr["F_JobCode"].ToString() != string.Empty)
                                dr2["F_JobCode"] = dr["F_JobCode"].ToString();

                            // 物件名
                            if (dr["F_JobTitle"].ToString() != string.Empty)
                                dr2["F_JobTitle"] = dr["F_JobTitle"].ToString();

                            // 設計事務所名
                            if (dr["F_Design"].ToString() != string.Empty)
                                dr2["F_Design"] = dr["F_Design"].ToString();

                            // 施工会社名
                            if (dr["F_Construct"].ToString() != string.Empty)
                                dr2["F_Construct"] = dr["F_Construct"].ToString();

                            // 営業担当
                            if (dr["F_SalesStaff"].ToString() != string.Empty)
                                dr2["F_SalesStaff"] = dr["F_SalesStaff"].ToString();

                            // 設計担当
                            if (dr["F_DesignStaff"].ToString() != string.Empty)
                                dr2["F_DesignStaff"] = dr["F_DesignStaff"].ToString();

                            // 作図担当
                            if (dr["F_DrawingStaff"].ToString() != string.Empty)
                                dr2["F_DrawingStaff"] = dr["F_DrawingStaff"].ToString();

                            // 保存先
                            if (dr["F_Folder"].ToString() != string.Empty)
                                dr2["F_Folder"] = dr["F_Folder"].ToString();

                            // ｺﾒﾝﾄ
                            if (dr["F_Comments"].ToString() != string.Empty)
                                dr2["F_Comments"] = dr["F_Comments"].ToString();

                            // 物件テーブルに行を追加
                            m_JobTable.Rows.Add(dr2);

                            // キーワードテーブルを取り込む
                            if (ds.Tables.Contains("KeyWords"))
                            {
                                // Keywords in the file are linked by the original ID; the matching
                                // rows are re-pointed at the new local ID, in their F_Order order.
                                dtKeyWord = ds.Tables["KeyWords"];
                                filter = "F_CID = " + orgJobId;
                                sort = "F_Order";
                                drs = dtKeyWord.Select(filter, sort, DataViewRowState.CurrentRows);
                                for (int j = 0; j < drs.Length; j++)
                                {
                                    DataRow dr3 = m_KeyWordsTable.NewRow();
                                    // The keyword row takes the local ID just assigned, so
                                    // UpdateDb can map it through the added job row.
                                    dr3["F_CID"] = m_MaxId;
                                    dr3["F_KeyWord"] = drs[j]["F_KeyWord"].ToString();
                                    // F_Order here counts from 0 by position, while records added
                                    // by hand count from 1; only the relative order matters for
                                    // display.
                                    dr3["F_Order"] = j;
                                    m_KeyWordsTable.Rows.Add(dr3);
                                }
                            }
                        }
                    }
                }

                // n counts job rows only; keyword rows are not included.
                return n;
            }
            catch (Exception ex)
            {
                // Rethrown with the method name appended, for the caller to show. Rows added
                // before the failure stay in the DataTables.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".Import)");
            }
            finally
            {
                if (ds != null) ds.Dispose();
                if (dtJob != null) dtJob.Dispose();
                if (dtKeyWord != null) dtKeyWord.Dispose();
                // The reader is closed here only when the normal close after ReadXml was skipped
                // by an exception.
                if (xmlReader != null && xmlReader.ReadState != ReadState.Closed) 
                    xmlReader.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// XMLファイルへ物件を書き出す
        /// </summary>
        /// <param name="fileName">XMLファイルのﾌﾙﾊﾟｽ</param>
        private int Export(string fileName)
        {
            DataSet ds = null;          // XMLファイルを書き出すためのDataSet
            DataTable dtJob = null;     // 物件テーブル
            DataTable dtKeyWord = null; // キーワードテーブル
            DataColumn dc = null;       // 物件テーブルのカラム
            DataRow dr = null;          // 物件テーブルの行
            FileStream fs = null;       // FileStreamのインスタンス
            XmlTextWriter xmlWriter = null; // XmlWriterのインスタンス

            try
            {
                int n = 0;

                // 物件テーブルを作成
                ds = new DataSet("DrawingManager");
                // The export tables list the job table's columns with explicit types, so WriteXml
                // writes typed values; WriteXml as called below does not write the schema itself.
                dtJob = new DataTable("Job");
                dc = new DataColumn("F_ID", typeof(int));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_Date", typeof(DateTime));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_JobCode", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_JobTitle", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_Design", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_Construct", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_SalesStaff", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_DesignStaff", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_DrawingStaff", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_Folder", typeof(string));
                dtJob.Columns.Add(dc);
                dc = new DataColumn("F_Comments", typeof(string));
                dtJob.Columns.Add(dc);

                // キーワードテーブルを作成
                dtKeyWord = new DataTable("KeyWords");
                // Mirrors the keyword table: F_CID points at the job's F_ID, and F_Order is the
                // display order.
                dc = new DataColumn("F_CID", typeof(int));
                dtKeyWord.Columns.Add(dc);
                dc = new DataColumn("F_KeyWord", typeof(string));
                dtKeyWord.Columns.Add(dc);
                dc = new DataColumn("F_Order", typeof(int));
                dtKeyWord.Columns.Add(dc);


                // 物件テーブルに選択した物件を格納する
                C1.Win.C1FlexGrid.CellRange rng = fgJob.Selection;
                // Normalize puts r1 at or above r2, so a selection dragged upward is exported top
                // to bottom; every row in the range is exported whatever columns are selected.
                rng.Normalize();
                for (int i = rng.r1 ; i <= rng.r2 ; i++)
                {
                    // n counts exported job rows, the number the caller reports.
                    n++;
                    dr = dtJob.NewRow();

                    // ID
                    int orgJobId = Convert.ToInt32(fgJob[i, "F_ID"]);
                    // Unlike Import, Export keeps the current local ID; Import will replace it and
                    // uses it only to match keywords.
                    dr["F_ID"] = orgJobId;

                    // 日付
                    if (Information.IsDate(fgJob[i, "F_Date"]))
                        dr["F_Date"] = Convert.ToDateTime(fgJob[i, "F_Date"]);
                    else
                        dr["F_Date"] = DateTime.Today;

                    // 物件コード
                    if (fgJob[i, "F_JobCode"] != null)
                        dr["F_JobCode"] = fgJob[i, "F_JobCode"].ToString();
                    else
                        dr["F_JobCode"] = string.Empty;

                    // 物件名
                    if (fgJob[i, "F_JobTitle"] != null)
                        dr["F_JobTitle"] = fgJob[i, "F_JobTitle"].ToString();
                    else
                        dr["F_JobTitle"] = string.Empty;

                    // 設計事務所名
                    if (fgJob[i, "F_Design"] != null)
                        dr["F_Design"] = fgJob[i, "F_Design"].ToString();
                    else
                        dr["F_Design"] = string.Empty;

                    // 施工会社名
                    if (fgJob[i, "F_Construct"] != null)
                        dr["F_Construct"] = fgJob[i, "F_Construct"].ToString();
                    else
                        dr["F_Construct"] = string.Empty;

                    // 営業担当
                    if (fgJob[i, "F_SalesStaff"] != null)
                        dr["F_SalesStaff"] = fgJob[i, "F_SalesStaff"].ToString();
                    else
                        dr["F_SalesStaff"] = string.Empty;

                    // 設計担当
                    if (fgJob[i, "F_DesignStaff"] != null)
                        dr["F_DesignStaff"] = fgJob[i, "F_DesignStaff"].ToString();
                    else
                        dr["F_DesignStaff"] = string.Empty;

                    // 作図担当
                    if (fgJob[i, "F_DrawingStaff"] != null)
                        dr["F_DrawingStaff"] = fgJob[i, "F_DrawingStaff"].ToString();
                    else
                        dr["F_DrawingStaff"] = string.Empty;

                    // 保存先
                    if (fgJob[i, "F_Folder"] != null)
                        dr["F_Folder"] = fgJob[i, "F_Folder"].ToString();
                    else
                        dr["F_Folder"] = string.Empty;

                    // ｺﾒﾝﾄ
                    if (fgJob[i, "F_Comments"] != null)
                        dr["F_Comments"] = fgJob[i, "F_Comments"].ToString();
                    else
                        dr["F_Comments"] = string.Empty;

                    // 物件テーブルに行を追加
                    dtJob.Rows.Add(dr);

                    // キーワードテーブルに格納する
                    string filter = "F_CID = " + orgJobId;
                    string sort = "F_Order";
                    // Keywords come from the in-memory table, so unsaved keyword edits are
                    // exported too, and rows marked deleted are skipped by CurrentRows.
                    DataRow[] drs = m_KeyWordsTable.Select(filter, sort, DataViewRowState.CurrentRows);
                    for (int j = 0; j < drs.Length; j++)
                    {
                        // Empty keywords are skipped but j still advances, so F_Order can have
                        // gaps: the keywords "" and "a" give one row, with F_Order 1.
                        if (drs[j]["F_KeyWord"].ToString() != string.Empty)
                        {
                            dr = dtKeyWord.NewRow();
                            dr["F_CID"] = orgJobId;
                            dr["F_KeyWord"] = drs[j]["F_KeyWord"].ToString();
                            dr["F_Order"] = j;
                            dtKeyWord.Rows.Add(dr);
                        }
                    }
                }

                ds.Tables.Add(dtJob);
                // The keyword table is left out when no selected job has keywords; Import checks
                // ds.Tables.Contains("KeyWords") for this case.
                if (dtKeyWord.Rows.Count > 0)
                    ds.Tables.Add(dtKeyWord);

                // XMLファイルを書き出す
                fs = new FileStream(fileName, FileMode.Create);
                // The file is written in Shift-JIS, and WriteStartDocument writes an XML
                // declaration naming that encoding, which lets XmlTextReader in Import decode it.
                xmlWriter =  new XmlTextWriter(fs, Encoding.GetEncoding("Shift-JIS"));
                xmlWriter.Formatting = Formatting.Indented;
                xmlWriter.WriteStartDocument();
                ds.WriteXml(xmlWriter);
                // Closing the writer flushes it before the stream is closed; finally repeats the
                // close only when this line was not reached.
                xmlWriter.Close();
                fs.Close();

                return n;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + "(" + this.Name + ".Export)");
            }
            finally
            {
                if (ds != null) ds.Dispose();
                if (dtJob != null) dtJob.Dispose();
                if (dtKeyWord != null) dtKeyWord.Dispose();
                if (dc != null) dc.Dispose();
                if (xmlWriter != null && xmlWriter.WriteState != WriteState.Closed) 
                    xmlWriter.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// 初期設定画面へ
        /// </summary>
        private void mnuConfig_Click(object sender, EventArgs e)
        {
            frmConfig frm = null;   // 初期設定のインスタンス

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // 項目を渡す
                frm = new frmConfig();
                // The dialog gets a copy of every setting; m_Dm changes only when the dialog
                // returns without Cancel.
                frm.User = m_Dm.User;
                frm.Db = m_Dm.Db;
                frm.OriginalPathString = m_Dm.OriginalPathString;
                frm.ReplacedPathString = m_Dm.ReplacedPathString;
                frm.ExtList = m_Dm.ExtList;
                frm.DefaultExt = m_Dm.DefaultExt;

                // ダイアログ表示
                frm.ShowDialog();

                // キャンセルされなかった場合は項目を受け取ってデータベースに接続しなおす
                if (!frm.Cancel)
                {
                    // A change counts only when a database was already set. On the first run
                    // m_Dm.Db is empty, so choosing one is not treated as a switch.
                    bool isDbChanged = false;

                    // DB名が変更されたか
                    if (m_Dm.Db != string.Empty)
                    {
                        if (frm.Db != m_Dm.Db)
                            isDbChanged = true;
                    }

                    if (isDbChanged)
                    {
                        DialogResult res = MessageBox.Show(
                            "ﾃﾞｰﾀﾍﾞｰｽが変更されました。よろしいですか？",
                            Application.ProductName, 
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        // Cancelling here returns before any setting is copied, so the dialog's
                        // other edits are dropped too; finally still disposes the dialog.
                        if (res == DialogResult.Cancel) return;

                        // 更新ボタンを無効にして、更新を促す
                        mnuUpdate.Enabled = false;
                        // Update is disabled because the in-memory tables still hold the old
                        // database's rows and IDs. The new path is stored below and is opened by
                        // Load at the next start.
                        tbtUpdate.Enabled = false;
                        MessageBox.Show("新しいﾃﾞｰﾀﾍﾞｰｽに接続するために、ｱﾌﾟﾘｹｰｼｮﾝを再起動して下さい。", Application.ProductName, 
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    // 項目を受け取る
                    m_Dm.User = frm.User;
                    // Later actions that read m_Dm, such as path substitution in the folder
                    // handlers, use the new values at once; the extension drop-down is filled only
                    // by SetExtString during Load.
                    m_Dm.Db = frm.Db;
                    m_Dm.OriginalPathString = frm.OriginalPathString;
                    m_Dm.ReplacedPathString = frm.ReplacedPathString;
                    m_Dm.ExtList = frm.ExtList;
                    m_Dm.DefaultExt = frm.DefaultExt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (frm != null) frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ﾗｲｾﾝｽｷｰを入力する
        /// </summary>
        private void mnuLicenseKey_Click(object sender, EventArgs e)
        {
            frmLicenseKey frm = null;   // ﾗｲｾﾝｽｷｰのインスタンス

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // 項目を渡す
                frm = new frmLicenseKey();
                frm.SerialCode = DrawingManager.SerialCode;

                // ダイアログ表示
                frm.ShowDialog();

                // 正常な場合は製品版と判断し、アプリケーションを再起動する。
                // サンプル版のままならアプリケーションを再起動し、同じことを行う。
                if (!frm.Cancel)
                {
                    // Only this form's m_Sample is cleared, which lifts the record-limit checks
                    // for the rest of the session; DrawingManager.Edition is not changed here.
                    m_Sample = false;
                    MessageBox.Show("製品版として起動します。", Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // On cancel the edition is read again, and the sample message appears only
                    // while it still reads "Sample".
                    if (DrawingManager.Edition == "Sample")
                        MessageBox.Show("ｻﾝﾌﾟﾙ版として起動します。", Application.ProductName, 
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (frm != null) frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 自動登録
        /// </summary>
        private void mnuAutoCollect_Click(object sender, EventArgs e)
        {
            DataBase db = null;             // データベースのインスタンス
            frmFolder frmFolder = null;     // フォルダ選択フォーム
            frmWaiting frmWaiting = null;   // 待機フォーム
            List<string> list = null;        // フォルダ名のリスト

            try
            {
                // The folder dialog supplies root, depth, extensions, date range and what to store
                // as the job name; Cancel ends the method with nothing collected.
                frmFolder = new frmFolder();
                frmFolder.ShowDialog();

                // OKボタンならば実行
                if (!frmFolder.Cancel)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // The waiting form is shown modeless without a progress bar while folders are
                    // scanned; for the insert phase it later gets a bar sized to the folder count.
                    frmWaiting = new frmWaiting();
                    frmWaiting.ShowPgb = false;
                    frmWaiting.ShowCancelButton = false;
                    frmWaiting.Show();
                    list = new List<string>();

                    // カレントフォルダを取得する
                    string rootDir = frmFolder.Folder;
                    // rootDir and cFolder start equal; GetDirectories treats a folder whose path
                    // equals the root as depth 0.
                    string cFolder = frmFolder.Folder;

                    // その他項目を取得する
                    int level = frmFolder.Level;
                    string extensions = frmFolder.Extensions;
                    string start = frmFolder.StartDate;
                    string end = frmFolder.EndDate;
                    AddInfoEnum addInfo = frmFolder.AddInfo;

                    // 登録するフォルダのリストを作る
                    GetDirectories(list, rootDir, cFolder, level,
                        extensions, start, end, frmWaiting);

                    if (list.Count == 0)
                    {
                        MessageBox.Show("登録するﾌｫﾙﾀﾞがありません。", Application.ProductName, 
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Returning inside try still runs finally, which closes the waiting form
                        // and disposes the folder dialog.
                        return;
                    }

                    DialogResult res = MessageBox.Show(
                        list.Count.ToString() + " 件の物件ﾚｺｰﾄﾞを追加します。よろしいですか？", 
                        Application.ProductName, 
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                    if (res == DialogResult.OK)
                    {
                        frmWaiting.ShowPgb = true;
                        frmWaiting.ShowCancelButton = true;
                        frmWaiting.PgbMin = 0;
                        frmWaiting.PgbMax = list.Count;
                        frmWaiting.PgbValue = 0;

                        // データベースに接続
                        db = new DataBase(m_Dm.Db);
                        db.Connect();

                        // 物件テーブルにレコードを作成する
                        if (list.Count > 0)
                        {
                            // Entries look like "2021/04/05|path" with a fixed-width date, so
                            // sorting the strings puts them oldest first, and by path within one
                            // date; the inserts follow that order.
                            list.Sort();
                            // AddAutoCollected writes straight to the database in its own
                            // transaction and leaves m_JobTable untouched; the job tables are
                            // loaded only in Load, so the new rows appear in this window's list
                            // after the next start.
                            AddAutoCollected(db, list, addInfo, frmWaiting);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                list = null;
                if (db != null) db.Dispose();
                if (frmWaiting != null) frmWaiting.Close();
                if (frmFolder != null) frmFolder.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// 終了
        /// </summary>
        private void mnuQuit_Click(object sender, EventArgs e)
        {
            // Closing goes through frmMain_FormClosing, which can still cancel the exit while
            // changes are pending.
            this.Close();
        }


        /// <summary>
        /// レコード追加
        /// </summary>
        private void mnuAddRecord_Click(object sender, EventArgs e)
        {
            frmJob frm = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // 新規の画面を開く
                frm = new frmJob(m_Dm, this, true);
                frm.ShowDialog();

                if (!frm.Cancel)
                {
                    // 物件テーブルに追加
                    DataRow dr = m_JobTable.NewRow();
                    // The new row takes the next local ID; with an empty table m_MaxId is -1, so
                    // the first record gets 0. UpdateDb later replaces it with the database
                    // identity.
                    m_MaxId++;
                    dr["F_ID"] = m_MaxId;
                    // Fields left empty in the dialog are not assigned, so they stay DBNull in the
                    // row.
                    dr["F_Date"] = frm.Date;
                    if (frm.JobCode != string.Empty) dr["F_JobCode"] = frm.JobCode;
                    if (frm.JobTitle != string.Empty) dr["F_JobTitle"] = frm.JobTitle;
                    if (frm.Design != string.Empty) dr["F_Design"] = frm.Design;
                    if (frm.Construct != string.Empty) dr["F_Construct"] = frm.Construct;
                    if (frm.SalesStaff != string.Empty) dr["F_SalesStaff"] = frm.SalesStaff;
                    if (frm.DesignStaff != string.Empty) dr["F_DesignStaff"] = frm.DesignStaff;
                    if (frm.DrawingStaff != string.Empty) dr["F_DrawingStaff"] = frm.DrawingStaff;
                    if (frm.Folder != string.Empty) dr["F_Folder"] = frm.Folder;
                    if (frm.Comments != string.Empty) dr["F_Comments"] = frm.Comments;
                    m_JobTable.Rows.Add(dr);

                    // キーワードテーブルに追加
                    if (frm.KeyWords != string.Empty)
                    {
                        // The comma-separated keyword text becomes one row per entry, with F_Order
                        // from 1; entries are not trimmed, so "a, b" stores "a" and " b".
                        string[] keyWords = frm.KeyWords.Split(',');
                        for (int i = 0 ; i < keyWords.Length ; i++)
                        {
                            dr = m_KeyWordsTable.NewRow();
                            dr["F_CID"] = m_MaxId;
                            dr["F_KeyWord"] = keyWords[i];
                            dr["F_Order"] = i + 1;
                            m_KeyWordsTable.Rows.Add(dr);
                        }
                    }

                    // 物件リストを表示する
                    cboRows_SelectedIndexChanged(mnuAddRecord, EventArgs.Empty);
                    // The new row is selected only when it lands on page 1; sorted by date
                    // descending, a record dated earlier than the rows on that page is not found
                    // and the selection stays where it was.
                    int row = fgJob.FindRow(m_MaxId, 1, 1, true);
                    if (row > 0) fgJob.Row = row;
                    m_Changed = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (frm != null) frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// レコード編集
        /// </summary>
        private void mnuEditRecord_Click(object sender, EventArgs e)
        {
            frmJob frm = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                // ID取得
                int row = fgJob.Row;
                // Row 0 is the header and -1 means no selection; returning inside try still resets
                // the cursor through finally.
                if (row < 1) return;
                int jobId = Convert.ToInt32(fgJob[row, "F_ID"]);

                // 物件テーブルからデータを取得
                string filter = "F_ID = " + jobId;
                string sort = string.Empty;
                // The DataRow is edited in place, so the change shows through the grid's DataView
                // without rebinding.
                DataRow[] drsJob = m_JobTable.Select(filter, sort, DataViewRowState.CurrentRows);
                if (drsJob.Length == 0) return;
                DataRow dr = drsJob[0];

                // キーワードテーブルからデータを取得
                filter = "F_CID = " + jobId;
                sort = "F_Order";
                // The job's keyword rows in F_Order order, joined below into one comma-separated
                // string for the dialog.
                DataRow[] drsKeyWord = m_KeyWordsTable.Select(filter, sort, DataViewRowState.CurrentRows);


                // 物件編集の画面を開く
                frm = new frmJob(m_Dm, this, false);

                // データを渡す
                if (Information.IsDate(dr["F_Date"]))
                    frm.Date = Convert.ToDateTime(dr["F_Date"]);
                else
                    frm.Date = DateTime.Today;
                frm.JobCode = dr["F_JobCode"].ToString();
                frm.JobTitle = dr["F_JobTitle"].ToString();
                frm.Design = dr["F_Design"].ToString();
                frm.Construct = dr["F_Construct"].ToString();
                frm.SalesStaff = dr["F_SalesStaff"].ToString();
                frm.DesignStaff = dr["F_DesignStaff"].ToString();
                frm.DrawingStaff = dr["F_DrawingStaff"].ToString();
                frm.Folder = dr["F_Folder"].ToString();
                frm.Comments = dr["F_Comments"].ToString();
                
                // キーワード
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < drsKeyWord.Length; i++)
                {
                    DataRow dr2 = drsKeyWord[i];
                    if (dr2["F_KeyWord"].ToString() != string.Empty)
                        sb.Append(dr2["F_KeyWord"].ToString() + ",");
                }
                string keyWords = sb.ToString();
                if (keyWords.Length > 0)
                {
                    // Drops the trailing comma, so "a,b," becomes "a,b". With no keywords
                    // frm.KeyWords is not assigned at all.
                    keyWords = keyWords.Substring(0, keyWords.Length - 1);
                    frm.KeyWords = keyWords;
                }

                // ダイアログ表示
                frm.ShowDialog();

                if (!frm.Cancel)
                {
                    // 物件テーブルを更新
                    dr["F_Date"] = frm.Date;
                    // Unlike adding, editing writes DBNull for a field the user emptied, so a
                    // cleared value is really removed.
                    if (frm.JobCode != string.Empty) dr["F_JobCode"] = frm.JobCode;
                    else dr["F_JobCode"] = System.DBNull.Value;
                    if (frm.JobTitle != string.Empty) dr["F_JobTitle"] = frm.JobTitle;
                    else dr["F_JobTitle"] = System.DBNull.Value;
                    if (frm.Design != string.Empty) dr["F_Design"] = frm.Design;
                    else dr["F_Design"] = System.DBNull.Value;
                    if (frm.Construct != string.Empty) dr["F_Construct"] = frm.Construct;
                    else dr["F_Construct"] = System.DBNull.Value;
                    if (frm.SalesStaff != string.Empty) dr["F_SalesStaff"] = frm.SalesStaff;
                    else dr["F_SalesStaff"] = System.DBNull.Value;
                    if (frm.DesignStaff != string.Empty) dr["F_DesignStaff"] = frm.DesignStaff;
                    else dr["F_DesignStaff"] = System.DBNull.Value;
                    if (frm.DrawingStaff != string.Empty) dr["F_DrawingStaff"] = frm.DrawingStaff;
                    else dr["F_DrawingStaff"] = System.DBNull.Value;
                    if (frm.Folder != string.Empty) dr["F_Folder"] = frm.Folder;
                    else dr["F_Folder"] = System.DBNull.Value;
                    if (frm.Comments != string.Empty) dr["F_Comments"] = frm.Comments;
                    else dr["F_Comments"] = System.DBNull.Value;

                    // キーワードテーブルを更新
                    if (frm.KeyWords != keyWords)
                    {
                        // Keywords are replaced only when the joined text changed. All old rows
                        // are deleted and the new list is added with F_Order from 1; old rows that
                        // were Unchanged become Deleted for UpdateDb, while rows still marked
                        // Added disappear at once.
                        for (int i = drsKeyWord.Length - 1; i >= 0; i--)
                        {
                            drsKeyWord[i].Delete();
                        }

                        if (frm.KeyWords != string.Empty)
                        {
                            string[] keyWordsArray = frm.KeyWords.Split(',');
                            for (int i = 0; i < keyWordsArray.Length; i++)
                            {
                                DataRow dr3 = m_KeyWordsTable.NewRow();
                                // New keyword rows carry the job's current ID, which UpdateDb
                                // resolves through id1To2 whether the job row is modified or still
                                // new.
                                dr3["F_CID"] = jobId;
                                dr3["F_KeyWord"] = keyWordsArray[i];
                                dr3["F_Order"] = i + 1;
                                m_KeyWordsTable.Rows.Add(dr3);
                            }
                        }
                    }
                    m_Changed = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (frm != null) frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// レコード削除
        /// </summary>
        private void mnuDeleteRecord_Click(object sender, EventArgs e)
        {
            try
            {
                // ID取得
                int jobId = -1;
                // The header row holds the text "ID", which is not numeric, so with row 0 current
                // jobId stays -1 and nothing is deleted. The cast requires the cell to hold a
                // boxed int.
                if (Information.IsNumeric(fgJob[fgJob.Row, "F_ID"]))
                    jobId = (int)fgJob[fgJob.Row, "F_ID"];
                if (jobId < 0) return;

                DialogResult res = MessageBox.Show(
                    "選択したﾚｺｰﾄﾞを削除します。よろしいですか？", 
                    Application.ProductName, 
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Cancel) return;

                // キーワードテーブルの行を削除する
                string filter = "F_CID = " + jobId;
                // Keyword rows are removed first, then the job row. Delete only marks rows that
                // came from the database, and UpdateDb sends the DELETE statements in the same
                // order.
                DataRow[] drs = m_KeyWordsTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                for (int i = drs.Length - 1; i >= 0; i--)
                {
                    drs[i].Delete();
                }

                // 物件テーブルの行を削除する
                filter = "F_ID = " + jobId;
                drs = m_JobTable.Select(filter, string.Empty, DataViewRowState.CurrentRows);
                // The view behind fgJob uses CurrentRows, so the deleted row drops out of the grid
                // at once and the page shows one row fewer; the list is not re-paged.
                if (drs.Length > 0) drs[0].Delete();

                // 作図ファイルを表示させる
                if (fgJob.Row > 0)
                {
                    // fgJob.Row now points at the row that took the deleted one's place, and that
                    // job's folder listing is loaded.
                    m_CurrentFolder = fgJob[fgJob.Row, "F_Folder"].ToString();
                    if (m_Dm.OriginalPathString != string.Empty)
                        m_CurrentFolder = m_CurrentFolder.Replace(m_Dm.OriginalPathString, 
                            m_Dm.ReplacedPathString);
                    LoadFiles(m_CurrentFolder);
                    grpFiles.Text = m_CurrentFolder;
                }
                ShowFiles(cboExtension.Text);
                m_Changed = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ｵﾌﾞｼﾞｪｸﾄ一覧 - ｺﾋﾟｰ右ｸﾘｯｸﾒﾆｭｰクリック時に実行する
        /// </summary>
        private void ctmJobCopy_Click(object sender, EventArgs e)
        {
            // ｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰする
            Clipboard.SetDataObject(fgJob.SetClipEx(true));
        }
        
        /// <summary>
        /// ｷｰﾜｰﾄﾞ一覧 - ｺﾋﾟｰ右ｸﾘｯｸﾒﾆｭｰクリック時に実行する
        /// </summary>
        private void ctmKwCopy_Click(object sender, EventArgs e)
        {
            // ｸﾘｯﾌﾟﾎﾞｰﾄﾞにｺﾋﾟｰする
            Clipboard.SetDataObject(fgKeyWords.SetClipEx(true));
        }


        /// <summary>
        /// ｵﾌﾞｼﾞｪｸﾄ一覧 - 全て選択右ｸﾘｯｸﾒﾆｭｰクリック時に実行する
        /// </summary>
        private void ctmJobSelectAll_Click(object sender, EventArgs e)
        {
            fgJob.SelectAllEx();
        }
        
        /// <summary>
        /// ｷｰﾜｰﾄﾞ一覧 - 全て選択右ｸﾘｯｸﾒﾆｭｰクリック時に実行する
        /// </summary>
        private void ctmKwSelectAll_Click(object sender, EventArgs e)
        {
            fgKeyWords.SelectAllEx();
        }

        /// <summary>
        /// ﾏﾆｭｱﾙ
        /// </summary>
        private void mnuManual_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is looked for next to the executable; Process.Start opens it with the
                // program the system associates with PDF files.
                string file = Application.StartupPath + "\\マニュアル.pdf";
                if (File.Exists(file))
                    Process.Start(file);
                else
                    MessageBox.Show(file + "\nが見つかりません。", Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ﾁｭｰﾄﾘｱﾙ動画
        /// </summary>
        private void mnuTutorialVideo_Click(object sender, EventArgs e)
        {
            frmTutorialVideo frm = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                frm = new frmTutorialVideo();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (frm != null) frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ご質問･ご要望
        /// </summary>
        private void mnuQuestion_Click(object sender, EventArgs e)
        {
            frmQuestion frm = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                frm = new frmQuestion();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (frm != null) frm.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ﾊﾞｰｼﾞｮﾝ情報
        /// </summary>
        private void mnuVersion_Click(object sender, EventArgs e)
        {
            frmVersion frm = new frmVersion();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 検索項目のプルダウンを選択した時に実行する
        /// </summary>
        private void tcbItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 検索語句をクリアする
                tcbItemWord.Items.Clear();
                // A new search item clears the old suggestions and the keyword text, since the two
                // kinds of search never apply together.
                tcbKeyWord.Text = string.Empty;

                // 項目ごとに絞込用の文字列を抽出する
                if (tcbItem.SelectedIndex == 0)     // 全て表示
                {
                    // Show-all (index 0) also clears the item word and at once redraws page 1
                    // without a filter; other items only refill the suggestions and wait for the
                    // search button.
                    tcbItemWord.Text = string.Empty;
                    tcbKeyWord.Text = string.Empty;

                    string filter = string.Empty;

                    // 物件リストを表示
                    int n = Convert.ToInt32(cboRows.Text);
                    m_Start = 1;
                    int[] id = GetJobId(1, n, filter);
                    int cnt = ShowJobTable(filter, id);

                    // 先頭行を選択する
                    if (fgJob.Rows.Count > 1) fgJob.Row = 1;

                    btnPrev.Enabled = false;
                    btnNext.Enabled = m_Start + n - 1 < cnt;
                }
                else
                {
                    SetItemWord();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 項目指定検索ボタン
        /// </summary>
        private void tbtSearchByItem_Click(object sender, EventArgs e)
        {
            try
            {
                // キーワード検索語句をクリアする
                tcbKeyWord.Text = string.Empty;

                // 項目ごとの絞込用の文字列を抽出し、物件リストを表示する
                string filter = string.Empty;
                // With show-all selected the filter stays empty, so the search button then lists
                // every job.
                if (tcbItem.SelectedIndex > 0)
                    filter = GetItemFilter();

                int n = Convert.ToInt32(cboRows.Text);
                m_Start = 1;
                int[] id = GetJobId(1, n, filter);
                // An unrecognised date input gives an empty filter and therefore every row. For
                // text items an empty word gives LIKE '%%', which matches every non-null value, so
                // only jobs with that column empty are left out.
                int cnt = ShowJobTable(filter, id);

                // 先頭行を選択する
                if (fgJob.Rows.Count > 1) fgJob.Row = 1;

                btnPrev.Enabled = false;
                btnNext.Enabled = m_Start + n - 1 < cnt;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ｷｰﾜｰﾄﾞ指定検索ボタン
        /// </summary>
        private void tbtSearchByKeywords_Click(object sender, EventArgs e)
        {
            try
            {
                // 項目検索語句をクリアする
                tcbItemWord.Text = string.Empty;

                // ｶﾝﾏで分割して連続した文字列に置き換え、区切りはORで結合する。
                string filter = string.Empty;
                // Blank input does nothing, and the list keeps its current contents; the item word
                // was already cleared above.
                if (tcbKeyWord.Text.Trim() != string.Empty)
                {
                    tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                    string[] keyWords = tcbKeyWord.Text.Split(',');

                    // キーワード絞込用の文字列を抽出し、物件リストを表示する
                    filter = GetKeyWordsFilter(keyWords);
                    int n = Convert.ToInt32(cboRows.Text);
                    m_Start = 1;
                    int[] id = GetJobId(1, n, filter);
                    int cnt = ShowJobTable(filter, id);

                    // 先頭行を選択する
                    if (fgJob.Rows.Count > 1) fgJob.Row = 1;

                    btnPrev.Enabled = false;
                    btnNext.Enabled = m_Start + n - 1 < cnt;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 先頭へボタン
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            // The sample limit blocks every paging button once the job table holds 71 or more
            // rows.
            if (m_Sample) 
            {
				if (m_JobTable.Rows.Count > m_MaxRecords) 
                {
					MessageBox.Show("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限に達しています。ﾗｲｾﾝｽｷｰの購入をご検討下さい。", Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
				}
			}

            // The filter is rebuilt from the search boxes' current text on every click, so text
            // typed but never searched also applies; the item word takes priority, as in
            // cboRows_SelectedIndexChanged.
            string filter = string.Empty;

            // フィルタ設定
            if (tcbItemWord.Text != string.Empty)
            {
                if (tcbItem.SelectedIndex > 0)
                    filter = GetItemFilter();
            }
            else if (tcbKeyWord.Text != string.Empty)
            {
                tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                string[] keyWords = tcbKeyWord.Text.Split(',');
                filter = GetKeyWordsFilter(keyWords);
            }

            // 物件リストを表示
            m_Start = 1;
            int n = Convert.ToInt32(cboRows.Text);
            int[] id = GetJobId(1, n, filter);
            int cnt = ShowJobTable(filter, id);

            // 先頭行を選択する
            if (fgJob.Rows.Count > 1) fgJob.Row = 1;

            btnPrev.Enabled = false;
            btnNext.Enabled = m_Start + n - 1 < cnt;

        }

        /// <summary>
        /// 前へボタン
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (m_Sample) 
            {
				if (m_JobTable.Rows.Count > m_MaxRecords) 
                {
					MessageBox.Show("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限に達しています。ﾗｲｾﾝｽｷｰの購入をご検討下さい。", Application.ProductName, 
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
				}
			}

            string filter = string.Empty;

            // フィルタ設定
            if (tcbItemWord.Text != string.Empty)
            {
                if (tcbItem.SelectedIndex > 0)
                    filter = GetItemFilter();
            }
            else if (tcbKeyWord.Text != string.Empty)
            {
                tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                string[] keyWords = tcbKeyWord.Text.Split(',');
                filter = GetKeyWordsFilter(keyWords);
            }

            // ボタン
            btnPrev.Enabled = true; 
            // Both buttons are enabled first and then recomputed below from the new position.
            btnNext.Enabled = true;

            // 物件リストを表示
            int n = Convert.ToInt32(cboRows.Text);
            // The button is enabled only when m_Start - n >= 1, so stepping back from 21 with 10
            // per page gives 11.
            m_Start -= n;
            int[] id = GetJobId(m_Start, n, filter);
            int cnt = ShowJobTable(filter, id);

            // 先頭行を選択する
            if (fgJob.Rows.Count > 1) fgJob.Row = 1;

            btnPrev.Enabled = m_Start - n >= 1;
            // From m_Start 11 with n 10, 11 - 10 = 1 keeps Previous enabled; from 1 it is
            // disabled.
            btnNext.Enabled = m_Start + n - 1 < cnt;

        }

        /// <summary>
        /// 次へボタン
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (m_Sample) 
            {
				if (m_JobTable.Rows.Count > m_MaxRecords) 
                {
					MessageBox.Show("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限に達しています。ﾗｲｾﾝｽｷｰの購入をご検討下さい。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
				}
			}
			
            string filter = string.Empty;

            // フィルタ設定
            if (tcbItemWord.Text != string.Empty)
            {
                if (tcbItem.SelectedIndex > 0)
                    filter = GetItemFilter();
            }
            else if (tcbKeyWord.Text != string.Empty)
            {
                tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                string[] keyWords = tcbKeyWord.Text.Split(',');
                filter = GetKeyWordsFilter(keyWords);
            }

            // 物件リストを表示
            int n = Convert.ToInt32(cboRows.Text);
            // Moves one page forward, from 1 to 11 with 10 per page; GetJobId pulls m_Start back
            // to 1 if it passes the end of the result.
            m_Start += n;
            int[] id = GetJobId(m_Start, n, filter);
            int cnt = ShowJobTable(filter, id);

            // 先頭行を選択する
            if (fgJob.Rows.Count > 1) fgJob.Row = 1;

            btnPrev.Enabled = m_Start - n >= 1;
            // With 25 matches at m_Start 21, 21 + 10 - 1 = 30 is not below 25, so Next is
            // disabled.
            btnNext.Enabled = m_Start + n - 1 < cnt;

        }

        /// <summary>
        /// 最後へボタン
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            if (m_Sample) 
            {
				if (m_JobTable.Rows.Count > m_MaxRecords) 
                {
					MessageBox.Show("ｻﾝﾌﾟﾙ版のﾚｺｰﾄﾞ数上限に達しています。ﾗｲｾﾝｽｷｰの購入をご検討下さい。", Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
				}
			}
			
            string filter = string.Empty;

            // フィルタ設定
            if (tcbItemWord.Text != string.Empty)
            {
                if (tcbItem.SelectedIndex > 0)
                    filter = GetItemFilter();
            }
            else if (tcbKeyWord.Text != string.Empty)
            {
                tcbKeyWord.Text = tcbKeyWord.Text.Replace(" ", string.Empty).Replace("，", ",");
                string[] keyWords = tcbKeyWord.Text.Split(',');
                filter = GetKeyWordsFilter(keyWords);
            }

            // 物件リストを表示
            int n = Convert.ToInt32(cboRows.Text);
            // Counts the rows matching the filter to find where the last page starts.
            int dataCnt = m_JobTable.Select(filter, string.Empty, 
                DataViewRowState.CurrentRows).Length;
            // With 25 rows and 10 per page, 25 % 10 = 5, so start = 2 * 10 + 1 = 21 and rows 21 to
            // 25 show. With 30 rows, 30 % 10 = 0, so start = (3 - 1) * 10 + 1 = 21 and rows 21 to
            // 30 show.
            if (dataCnt % n == 0)
                m_Start = (dataCnt / n - 1) * n + 1;
            else
                m_Start = (dataCnt / n) * n + 1;
            int[] id = GetJobId(m_Start, n, filter);
            ShowJobTable(filter, id);

            // 先頭行を選択する
            if (fgJob.Rows.Count > 1) fgJob.Row = 1;

            btnPrev.Enabled = m_Start - n >= 1;
            btnNext.Enabled = false;

        }

        /// <summary>
        /// 上の階層へ
        /// </summary>
        private void btnUpper_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // 上の階層を探す
                int n = m_CurrentFolder.LastIndexOf(Path.DirectorySeparatorChar);
                // A path with no separator has no parent to move to; finally still resets the
                // cursor.
                if (n == -1) return;
                // Cuts off the last path segment, so "C:\Jobs\A" becomes "C:\Jobs". The files grid
                // is a live view over m_FilesTable, so LoadFiles refilling the table updates it
                // without a ShowFiles call.
                string str = m_CurrentFolder.Substring(0, n);

                // 上の階層フォルダがあるなら表示する
                if (Directory.Exists(str))
                {
                    m_CurrentFolder = str;
                    LoadFiles(m_CurrentFolder);
                    grpFiles.Text = m_CurrentFolder;
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ステータスバー操作説明 - マウスが動いた時に実行
        /// </summary>
        private void fgJob_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Column numbers follow the headers ShowJobTable writes: 0 is the row number, 1
                // the hidden ID, and 2 to 11 the data fields. Any other column clears the hint.
                switch (fgJob.MouseCol)
                {
                    case 2:
                        sts.Items[0].Text = "日付";
                        break;
                    case 3:
                        sts.Items[0].Text = "物件ｺｰﾄﾞ";
                        break;
                    case 4:
                        sts.Items[0].Text = "物件名（工事名称）";
                        break;
                    case 5:
                        sts.Items[0].Text = "設計事務所名";
                        break;
                    case 6:
                        sts.Items[0].Text = "施工会社名";
                        break;
                    case 7:
                        sts.Items[0].Text = "営業担当";
                        break;
                    case 8:
                        sts.Items[0].Text = "設計担当";
                        break;
                    case 9:
                        sts.Items[0].Text = "作図担当";
                        break;
                    case 10:
                        sts.Items[0].Text = "保存先ﾌｫﾙﾀﾞ";
                        break;
                    case 11:
                        sts.Items[0].Text = "ｺﾒﾝﾄ";
                        break;
                    default:
                        sts.Items[0].Text = string.Empty;
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ステータスバー操作説明 - マウスがｺﾝﾄﾛｰﾙを抜けた時に実行
        /// </summary>
        private void fgJob_MouseLeave(object sender, EventArgs e)
        {
            sts.Items[0].Text = string.Empty;
        }

        /// <summary>
        /// FlexGridでセルが変更した時に実行
        /// </summary>
        private void fgJob_RowColChange(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Skips the work when the grid has no current row or no F_ID column yet, as while
                // a new DataSource is being bound.
                if (fgJob.Row < 0 || !fgJob.Cols.Contains("F_ID")) return;
                int n = fgJob.Row;

                // キーワードリストを変更する
                if (Information.IsNumeric(fgJob[n, "F_ID"]))
                {
                    // The header row holds "ID", which is not numeric, so row 0 changes nothing.
                    // Any move, even to another column of the same row, reloads the keywords and
                    // the folder listing, which also undoes any navigation into subfolders.
                    int id = Convert.ToInt32(fgJob[n, "F_ID"]);
                    ShowKeyWordsTable(id);
                    m_CurrentFolder = fgJob[n, "F_Folder"].ToString();
                    // Path substitution maps stored folders to where they are now reachable: with
                    // OriginalPathString "D:\Old" and ReplacedPathString "E:\New", "D:\Old\Job1"
                    // becomes "E:\New\Job1". String.Replace changes every occurrence anywhere in
                    // the path.
                    if (m_Dm.OriginalPathString != string.Empty)
                        m_CurrentFolder = m_CurrentFolder.Replace(m_Dm.OriginalPathString, 
                            m_Dm.ReplacedPathString);
                    LoadFiles(m_CurrentFolder);
                    // ShowFiles reapplies the current extension pattern after the table is
                    // refilled.
                    ShowFiles(cboExtension.Text);
                    grpFiles.Text = m_CurrentFolder;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ステータスバー操作説明 - マウスが動いた時に実行
        /// </summary>
        private void fgFiles_MouseMove(object sender, MouseEventArgs e)
        {
            // Column numbers match the headers ShowFiles sets: 1 type, 2 name with its button, 3
            // date and 4 size.
            switch (fgFiles.MouseCol)
            {
                case 1:
                    sts.Items[0].Text = "種類";
                    break;
                case 2:
                    sts.Items[0].Text = "ﾌｧｲﾙ名 ※ﾎﾞﾀﾝをｸﾘｯｸするとﾌｧｲﾙを開くためのｱﾌﾟﾘｹｰｼｮﾝが起動します。";
                    break;
                case 3:
                    sts.Items[0].Text = "更新日時";
                    break;
                case 4:
                    sts.Items[0].Text = "ﾌｧｲﾙｻｲｽﾞ";
                    break;
                default:
                    sts.Items[0].Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// ステータスバー操作説明 - マウスがｺﾝﾄﾛｰﾙを抜けた時に実行
        /// </summary>
        private void fgFiles_MouseLeave(object sender, EventArgs e)
        {
            sts.Items[0].Text = string.Empty;
        }

        /// <summary>
        /// FlexGridでフォルダ、ファイルのボタンがクリックした時に実行
        /// </summary>
        private void fgFiles_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            try
            {
                // 物件リストを選択していなければ終了する
                if (fgJob.Row < 1 || fgFiles.Row < 1) return;

                this.Cursor = Cursors.WaitCursor;

                // 選択した物件の保存先フォルダのカレントフォルダ行を取得
                string folder = fgJob[fgJob.Row, "F_Folder"].ToString();
                // The job's folder is mapped the same way as in fgJob_RowColChange, so it can be
                // compared with m_CurrentFolder, which already holds the mapped path.
                if (m_Dm.OriginalPathString != string.Empty)
                    folder = folder.Replace(m_Dm.OriginalPathString, 
                        m_Dm.ReplacedPathString);

                string file = string.Empty;
                // Both branches build the path from m_CurrentFolder and the clicked name. A file
                // is opened with its associated program; a folder replaces the listing and becomes
                // the current folder; a name that is neither, such as one removed since the
                // listing, changes nothing.
                if (folder == m_CurrentFolder)
                {
                    // 合成パスで対象ファイルか調べる
                    file = folder + Path.DirectorySeparatorChar + fgFiles[fgFiles.Row, "F_Name"].ToString();

                    // ファイルなら(そのファイルに関連づいているソフトを起動する)
                    if (System.IO.File.Exists(file))
                    {
                        Process.Start(file);
                    }
                    // フォルダならファイルリストの表示を切り替える
                    else if (System.IO.Directory.Exists(file))
                    {
                        m_CurrentFolder = file;
                        // The grid's view follows m_FilesTable, so refilling it shows the new
                        // folder with the current extension pattern.
                        LoadFiles(m_CurrentFolder);
                    }
                }
                // 階層の違うフォルダやファイルをクリックした時
                else
                {
                    // 合成パスで対象ファイルか調べる
                    file = m_CurrentFolder + Path.DirectorySeparatorChar + fgFiles[fgFiles.Row, "F_Name"].ToString();

                    // ファイルなら(そのファイルに関連づいているソフトを起動する)
                    if (System.IO.File.Exists(file))
                    {
                        Process.Start(file);
                    }
                    // フォルダならファイルリストの表示を切り替える
                    else if (System.IO.Directory.Exists(file))
                    {
                        m_CurrentFolder = file;
                        LoadFiles(m_CurrentFolder);
                    }
                }
                // グループボックスにフォルダ名を入れておく
                grpFiles.Text = m_CurrentFolder;
            }
            catch (Exception ex)
            {
                // Process.Start throws when no program is associated with the file. The test
                // matches the Japanese system message text, so on a system in another language the
                // raw message is shown instead.
                if (ex.Message.IndexOf("アプリケーションにコマンドを送信するときに") != -1)
                    MessageBox.Show("ﾌｧｲﾙを開くｱﾌﾟﾘｹｰｼｮﾝが見つかりません。",
                        Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                    MessageBox.Show(ex.Message, Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// イベントハンドラ追加
        /// </summary>
        private void AddHandler()
        {
            // メニューとボタンのMouseEnter、MouseLeave時に実行する
            mnuUpdate.MouseEnter += new System.EventHandler(Control_MouseEnter);
            // Every item named in Control_MouseEnter's switch needs a MouseEnter line here and a
            // matching MouseLeave line below, or its hint is never shown or never cleared.
            tbtUpdate.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuPrint.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtPrint.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuImport.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtImport.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuExport.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtExport.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuConfig.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuLicenseKey.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuAutoCollect.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuQuit.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuAddRecord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtAddRecord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuEditRecord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtEditRecord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuDeleteRecord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtDeleteRecord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            ctmJobCopy.MouseEnter += new System.EventHandler(Control_MouseEnter);
            ctmJobSelectAll.MouseEnter += new System.EventHandler(Control_MouseEnter);
            ctmKwCopy.MouseEnter += new System.EventHandler(Control_MouseEnter);
            ctmKwSelectAll.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuManual.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuTutorialVideo.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuQuestion.MouseEnter += new System.EventHandler(Control_MouseEnter);
            mnuVersion.MouseEnter += new System.EventHandler(Control_MouseEnter);

            // The search controls on the tool strip get the same hint handling.
            tcbItem.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tcbItemWord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtSearchByItem.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tcbKeyWord.MouseEnter += new System.EventHandler(Control_MouseEnter);
            tbtSearchByKeywords.MouseEnter += new System.EventHandler(Control_MouseEnter);

            cboRows.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnFirst.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnPrev.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnNext.MouseEnter += new System.EventHandler(Control_MouseEnter);
            btnLast.MouseEnter += new System.EventHandler(Control_MouseEnter);

            btnUpper.MouseEnter += new System.EventHandler(Control_MouseEnter);
            cboExtension.MouseEnter += new System.EventHandler(Control_MouseEnter);

            // Each leave clears the hint written by the matching enter.
            mnuUpdate.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtUpdate.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuPrint.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtPrint.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuImport.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtImport.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuExport.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtExport.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuLicenseKey.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuConfig.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuAutoCollect.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuQuit.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuAddRecord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtAddRecord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuEditRecord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtEditRecord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuDeleteRecord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtDeleteRecord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            ctmJobCopy.MouseLeave += new System.EventHandler(Control_MouseLeave);
            ctmJobSelectAll.MouseLeave += new System.EventHandler(Control_MouseLeave);
            ctmKwCopy.MouseLeave += new System.EventHandler(Control_MouseLeave);
            ctmKwSelectAll.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuManual.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuTutorialVideo.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuQuestion.MouseLeave += new System.EventHandler(Control_MouseLeave);
            mnuVersion.MouseLeave += new System.EventHandler(Control_MouseLeave);

            tcbItem.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tcbItemWord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtSearchByItem.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tcbKeyWord.MouseLeave += new System.EventHandler(Control_MouseLeave);
            tbtSearchByKeywords.MouseLeave += new System.EventHandler(Control_MouseLeave);

            cboRows.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnFirst.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnPrev.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnNext.MouseLeave += new System.EventHandler(Control_MouseLeave);
            btnLast.MouseLeave += new System.EventHandler(Control_MouseLeave);

            btnUpper.MouseLeave += new System.EventHandler(Control_MouseLeave);
            cboExtension.MouseLeave += new System.EventHandler(Control_MouseLeave);

            // その他のイベントハンドラ
            tcbItemWord.DropDown += new System.EventHandler(tcbItemWord_DropDown);
            // Item selection, page size and extension changes are wired here, after Load set their
            // initial values, so those values triggered no handlers.
            tcbKeyWord.DropDown += new System.EventHandler(tcbKeyWord_DropDown);
            tcbItem.SelectedIndexChanged += new System.EventHandler(tcbItem_SelectedIndexChanged);

            cboRows.SelectedIndexChanged += new System.EventHandler(cboRows_SelectedIndexChanged);
            cboExtension.SelectedIndexChanged += new System.EventHandler(cboExtension_SelectedIndexChanged);

            // TextChanged also fires when a list item is picked, so a selection runs ShowFiles
            // through both handlers.
            cboExtension.TextChanged += new System.EventHandler(cboExtension_TextChanged);

            mnuUpdate.Click += new System.EventHandler(mnuUpdate_Click);
            // A menu item and a tool button with the same purpose share one handler.
            tbtUpdate.Click += new System.EventHandler(mnuUpdate_Click);
            mnuPrint.Click += new System.EventHandler(mnuPrint_Click);
            tbtPrint.Click += new System.EventHandler(mnuPrint_Click);
            mnuImport.Click += new System.EventHandler(mnuImport_Click);
            tbtImport.Click += new System.EventHandler(mnuImport_Click);
            mnuExport.Click += new System.EventHandler(mnuExport_Click);
            tbtExport.Click += new System.EventHandler(mnuExport_Click);
            mnuConfig.Click += new System.EventHandler(mnuConfig_Click);
            mnuLicenseKey.Click += new System.EventHandler(mnuLicenseKey_Click);
            mnuAutoCollect.Click += new System.EventHandler(mnuAutoCollect_Click);
            mnuQuit.Click += new System.EventHandler(mnuQuit_Click);
            mnuAddRecord.Click += new System.EventHandler(mnuAddRecord_Click);
            tbtAddRecord.Click += new System.EventHandler(mnuAddRecord_Click);
            mnuEditRecord.Click += new System.EventHandler(mnuEditRecord_Click);
            tbtEditRecord.Click += new System.EventHandler(mnuEditRecord_Click);
            mnuDeleteRecord.Click += new System.EventHandler(mnuDeleteRecord_Click);
            tbtDeleteRecord.Click += new System.EventHandler(mnuDeleteRecord_Click);
            ctmJobCopy.Click += new System.EventHandler(ctmJobCopy_Click);
            ctmJobSelectAll.Click += new System.EventHandler(ctmJobSelectAll_Click);
            ctmKwCopy.Click += new System.EventHandler(ctmKwCopy_Click);
            ctmKwSelectAll.Click += new System.EventHandler(ctmKwSelectAll_Click);
            mnuManual.Click += new System.EventHandler(mnuManual_Click);
            mnuTutorialVideo.Click += new System.EventHandler(mnuTutorialVideo_Click);
            mnuQuestion.Click += new System.EventHandler(mnuQuestion_Click);
            mnuVersion.Click += new System.EventHandler(mnuVersion_Click);
            tbtSearchByItem.Click += new System.EventHandler(tbtSearchByItem_Click);
            tbtSearchByKeywords.Click += new System.EventHandler(tbtSearchByKeywords_Click);

            btnFirst.Click += new System.EventHandler(btnFirst_Click);
            btnPrev.Click += new System.EventHandler(btnPrev_Click);
            btnNext.Click += new System.EventHandler(btnNext_Click);
            btnLast.Click += new System.EventHandler(btnLast_Click);
            btnUpper.Click += new System.EventHandler(btnUpper_Click);

            // fgJob_RowColChange keeps the keyword and file grids in step with the selected job
            // from here on.
            fgJob.MouseMove += new System.Windows.Forms.MouseEventHandler(fgJob_MouseMove);
            fgJob.MouseLeave += new System.EventHandler(fgJob_MouseLeave);
            fgJob.RowColChange += new System.EventHandler(fgJob_RowColChange);

            fgFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(fgFiles_MouseMove);
            fgFiles.MouseLeave += new System.EventHandler(fgFiles_MouseLeave);
            // CellButtonClick fires from the ellipsis button that ShowFiles puts on the name
            // column.
            fgFiles.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.fgFiles_CellButtonClick);
        }

        /// <summary>
        /// ﾌｧｲﾙ拡張子のリストを作成する
        /// </summary>
        private void SetExtString()
        {
            // Clearing first means the list is rebuilt from ExtList alone.
            cboExtension.Items.Clear();
            string extList = m_Dm.ExtList;
            // ExtList is comma-separated with neither dots nor wildcards: "dwg,jww" yields "*.dwg"
            // and "*.jww", and "*.*" is added after them. An empty ExtList yields one item "*."
            // because Split returns one empty string.
            string[] exts = extList.Split(',');
            for (int i = 0; i < exts.Length; i++)
            {
                // An extension named twice in ExtList is listed once.
                if (!cboExtension.Items.Contains("*." + exts[i]))
                    cboExtension.Items.Add("*." + exts[i]);
            }
            // "*.*" is appended last so the full listing is always offered; in ShowFiles it
            // matches names that contain a dot.
            cboExtension.Items.Add("*.*");
            // Setting Text rather than SelectedIndex lets DefaultExt lie outside ExtList; the text
            // becomes the filter pattern as it stands.
            cboExtension.Text = "*." + m_Dm.DefaultExt;
        }

        /// <summary>
        /// ﾌｧｲﾙ一覧用のﾃｰﾌﾞﾙを作成する
        /// </summary>
        private void CreateFilesTable()
        {
            DataColumn dc = null;       // データテーブルのカラム

            try
            {
                // 物件テーブルを作成
                m_FilesTable = new DataTable();
                // All four columns are strings, date and size included, so sorting the files grid
                // by a column compares the displayed text: "10 KB" sorts before "9 KB".
                dc = new DataColumn("F_Type", typeof(string));
                m_FilesTable.Columns.Add(dc);
                dc = new DataColumn("F_Name", typeof(string));
                m_FilesTable.Columns.Add(dc);
                dc = new DataColumn("F_Date", typeof(string));
                m_FilesTable.Columns.Add(dc);
                dc = new DataColumn("F_Size", typeof(string));
                m_FilesTable.Columns.Add(dc);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".CreateFilesTable");
            }
            finally
            {
                if (dc != null) dc.Dispose();
            }
        }

        /// <summary>
        /// 物件リストテーブルを読み込む
        /// </summary>
        /// <param name="db">DataBaseのインスタンス</param>
        private void LoadJobTable(DataBase db)
        {
            DataTable dt = null;            // データテーブル
           
            try
            {
                // テーブルから検索
                string filter = string.Empty;
                // Sorting by F_ID descending puts the largest ID in row 0, which is how m_MaxId is
                // found without a separate query.
                string sort = "F_ID DESC";
                dt = db.GetTable("T01_Job", filter, sort);

                // 最大のIDを取っておく
                if (dt.Rows.Count > 0)
                    m_MaxId = Convert.ToInt32(dt.Rows[0]["F_ID"]);

                // A copy is kept so the table outlives dt, which finally disposes. With no rows
                // m_MaxId keeps its initial -1.
                m_JobTable = dt.Copy();

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".LoadJobTable");
            }
            finally
            {
                if (dt != null) dt.Dispose();
            }
        }

        /// <summary>
        /// キーワードテーブルを読み込む
        /// </summary>
        /// <param name="db">DataBaseのインスタンス</param>
        private void LoadKeyWordsTable(DataBase db)
        {
            DataTable dt = null;            // データテーブル
            
            try
            {
                // テーブルから検索
                string filter = string.Empty;
                string sort = "F_Order";
                dt = db.GetTable("T02_KeyWords", filter, sort);

                m_KeyWordsTable = dt.Copy();

                // キーワードをコンボボックスに格納する
                List<string> list = new List<string>();
                // Builds the distinct keyword texts for the keyword box's suggestions: rows "a",
                // "b", "a" give the items "a" and "b" after sorting. Items are appended without
                // clearing, which fits the single call made during Load.
                for (int i = 0; i < m_KeyWordsTable.Rows.Count; i++)
                {
                    string str = m_KeyWordsTable.Rows[i]["F_KeyWord"].ToString();
                    if (!list.Contains(str))
                        list.Add(str);
                }
                list.Sort();

                tcbKeyWord.Items.AddRange(list.ToArray());

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".LoadKeyWordsTable");
            }
            finally
            {
                if (dt != null) dt.Dispose();
            }
        }

        /// <summary>
        /// ﾌｧｲﾙ一覧用のﾃｰﾌﾞﾙを読み込む
        /// </summary>
        /// <param name="directory">ﾌｫﾙﾀﾞ</param>
        private void LoadFiles(string directory)
        {
            DataRow dr = null;          // データテーブルの行

            try
            {
                // Clearing first means a folder that does not exist leaves an empty listing rather
                // than the previous one.
                m_FilesTable.Clear();

                // directory が存在するなら
                if (System.IO.Directory.Exists (directory)) 
                {
                    // ﾌｫﾙﾀﾞを格納する
                    string[] dirs = System.IO.Directory.GetDirectories(directory);
                    // Folders are added before files, so until the user sorts the grid they are
                    // listed first.
                    for (int i = 0; i < dirs.Length; i++)
                    {
                        int n = dirs[i].LastIndexOf(Path.DirectorySeparatorChar);
                        // The paths come back rooted in the given directory, so the separator is
                        // normally present; the name is the text after the last one.
                        if (n == -1) continue;

                        dr = m_FilesTable.NewRow();
                        dr["F_Type"] = "ﾌｫﾙﾀﾞ";
                        dr["F_Name"] = dirs[i].Substring(n + 1);
                        // Folders show their creation date to the day, files below show their last
                        // write time to the second, and folders get no size.
                        dr["F_Date"] = System.IO.Directory.GetCreationTime(dirs[i]).ToString("yyyy/MM/dd");
                        m_FilesTable.Rows.Add(dr);
                    }
                    
                    // ﾌｧｲﾙを格納する
                    string[] files = System.IO.Directory.GetFiles(directory);
                    for (int i = 0; i < files.Length; i++)
                    {
                        int n = files[i].LastIndexOf(Path.DirectorySeparatorChar);
                        if (n == -1) continue;

                        string name = files[i].Substring(n + 1);
                        string type = "ﾌｧｲﾙ";
                        // The type is the text after the last dot plus a suffix, so "plan.v2.dwg"
                        // gives "dwg" plus the suffix; a name without a dot keeps the generic file
                        // type.
                        n = name.LastIndexOf(".");
                        if (n != -1)
                        {
                            type = name.Substring(n + 1) + "ﾌｧｲﾙ";
                        }

                        System.IO.FileInfo fi = new System.IO.FileInfo(files[i]);
                        string size = string.Empty;
                        long ls = fi.Length;
                        // Sizes of 1024 bytes or more are shown in whole kilobytes, truncated:
                        // 1536 bytes gives "1 KB" and 1023 bytes gives "1023 B".
                        if (ls >= 1024)
                            size = (ls / 1024).ToString() + " KB";
                        else
                            size = ls.ToString() + " B";

                        dr = m_FilesTable.NewRow();
                        dr["F_Type"] = type;
                        dr["F_Name"] = name;
                        dr["F_Date"] = System.IO.File.GetLastWriteTime(files[i]).ToString("yyyy/MM/dd  HH:mm:ss");
                        dr["F_Size"] = size;
                        m_FilesTable.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".LoadFiles");
            }
        }

        /// <summary>
        /// 指定された開始位置と件数をもとに物件ｺｰﾄﾞ配列を返す
        /// </summary>
        private int[] GetJobId(int start, int n, string filter)
        {
            try
            {
                // Same sort as ShowJobTable, so the positions here line up with the rows shown:
                // newest date first, then highest ID.
                string sort = "F_Date DESC, F_ID DESC";
                DataRow[] drs = m_JobTable.Select(filter, sort, DataViewRowState.CurrentRows);
                // No match returns the single ID -1; ShowJobTable then filters on F_ID = -1, which
                // shows only a row with that ID.
                if (drs.Length == 0) return new int[1]{-1};

                // 件数
                int cnt = n;
                // A start past the end, such as position 21 when only 15 rows match after a search
                // or deletion, falls back to the first page and resets m_Start too.
                if (drs.Length < start)
                {
                    start = 1;
                    m_Start = 1;
                }

                // Shortens the last page: 25 rows from start 21 with n 10 gives 25 - 21 + 1 = 5
                // IDs, and 30 rows from 21 gives 30 - 21 + 1 = 10.
                if (drs.Length < start + n)
                    cnt = drs.Length - start + 1;


                // IDを格納
                int[] id = new int[cnt];
                int j = 0;
                // Copies the sorted rows at 0-based positions start - 1 to start + cnt - 2, which
                // is 20 to 24 in the 25-row example.
                for (int i = start - 1; i < start + cnt - 1; i++)
                {
                    // The cast requires F_ID to be stored as an int.
                    id[j] = (int)drs[i]["F_ID"];
                    j++;
                }

                return id;

            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".GetJobId");
            }
        }

        /// <summary>
        /// 項目指定検索ｺﾝﾎﾞﾎﾞｯｸｽに項目一覧を格納する
        /// </summary>
        private void SetItemWord()
        {
            List<string> list = new List<string>();

            // 項目ごとにData列を抽出格納する
            string filter = string.Empty;
            // Maps the chosen item text to a column. The folder and comment items fall through to
            // the return, so they get no suggestions, although GetItemFilter can still filter on
            // them.
            if (tcbItem.Text == "日付") filter = "F_Date";
            else if (tcbItem.Text == "物件ｺｰﾄﾞ") filter = "F_JobCode";
            else if (tcbItem.Text == "物件名") filter = "F_JobTitle";
            else if (tcbItem.Text == "設計") filter = "F_Design";
            else if (tcbItem.Text == "施工") filter = "F_Construct";
            else if (tcbItem.Text == "営業担当") filter = "F_SalesStaff";
            else if (tcbItem.Text == "設計担当") filter = "F_DesignStaff";
            else if (tcbItem.Text == "作図担当") filter = "F_DrawingStaff";
            else return;

            // 項目ごとの絞込用の文字列を抽出する
            for (int i = 0 ; i < m_JobTable.Rows.Count ; i++)
            {
                // DBNull values turn into empty strings here and are left out of the list below.
                string str = m_JobTable.Rows[i][filter].ToString();
                // For dates the suggestion is the first four characters of the value's ToString,
                // which is the year under a year-first culture: "2021/04/05 0:00:00" gives "2021".
                // GetFilterByDate turns a bare year into a whole-year range.
                if (tcbItem.Text == "日付")
                    str = str.Substring(0, 4);
                if (str != string.Empty && !list.Contains(str))
                    list.Add(str);
            }

            // 検索候補を並び替える
            list.Sort();
            
            tcbItemWord.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// キーワードの絞込条件を取得する
        /// </summary>
        /// <param name="keyWords">キーワードの配列</param>
        private string GetKeyWordsFilter(string[] keyWords)
        {
            try
            {
                List<int> list = new List<int>();   // 該当したコードを格納するリスト

                // ｺｰﾄﾞを若い順にキーワードが一致するかどうか調べる
                for (int i = 1; i <= m_MaxId; i++)
                {
                    // 指定ｺｰﾄﾞのキーワードを抽出し、文字列に置き換える
                    StringBuilder sb = new StringBuilder();
                    // Scans every ID from 1 to m_MaxId with one Select per ID, so the cost grows
                    // with the highest ID rather than with the number of keyword rows.
                    string filter = "F_CID = " + i;
                    string sort = "F_CID";
                    DataRow[] drs = m_KeyWordsTable.Select(filter, sort, DataViewRowState.CurrentRows);
                    for (int j = 0; j < drs.Length; j++)
                    {
                        sb.Append(drs[j]["F_KeyWord"].ToString());
                        sb.Append(",");
                    }
                    // A job's keywords are joined with a trailing comma: "steel" and "store" give
                    // "steel,store,".
                    string keyWord = sb.ToString();

                    // ｷｰﾜｰﾄﾞ文字群と指定した文字群が一致するかを確認し、件数が一致したら
                    // リストコードを作る
                    bool isMatch = true;
                    for (int j = 0; j < keyWords.Length; j++)
                    {
                        // A term matches if it appears anywhere in that string, so "stor" matches
                        // "store". Every term must match for the ID to be kept, so the terms
                        // combine with AND, and an empty term always matches because IndexOf of an
                        // empty string is 0.
                        if (keyWord.IndexOf(keyWords[j]) == -1)
                        {
                            isMatch = false;
                            break;
                        }
                    }
                    // An ID with no keyword rows gives an empty string, which only empty terms can
                    // match.
                    if (isMatch) list.Add(i);
                }

                // ｺｰﾄﾞ一覧をもとにしてfilterをセットする
                StringBuilder sb2 = new StringBuilder();
                for (int i = 0 ; i < list.Count ; i++)
                {
                    // Builds "F_ID = 3 OR F_ID = 7". ShowJobTable recognises the "F_ID =" text and
                    // swaps this for the page's IDs, so the long list only feeds the Select calls
                    // used for counting and paging.
                    sb2.Append("F_ID = " + list[i]);
                    if (i < list.Count - 1)
                        sb2.Append(" OR ");
                }

                if (sb2.Length > 0)
                    return sb2.ToString();

                // With no match, a filter for F_ID -999 keeps the list empty; an empty filter
                // would instead list every row.
                return "F_ID = -999";
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".GetKeyWordsFilter");
            }
        }

        /// <summary>
        /// 項目指定の絞込条件を取得する
        /// </summary>
        private string GetItemFilter()
        {
            // Job code must match exactly and the other text items match as substrings; the date
            // item goes through GetFilterByDate. An unknown item text returns an empty filter,
            // which lists all rows.
            if (tcbItem.Text == "日付")
                return GetFilterByDate(tcbItemWord.Text);
            else if (tcbItem.Text == "物件ｺｰﾄﾞ")
                return GetFilterByString("F_JobCode", tcbItemWord.Text, true);
            else if (tcbItem.Text == "物件名")
                return GetFilterByString("F_JobTitle", tcbItemWord.Text, false);
            else if (tcbItem.Text == "設計")
                return GetFilterByString("F_Design", tcbItemWord.Text, false);
            else if (tcbItem.Text == "施工")
                return GetFilterByString("F_Construct", tcbItemWord.Text, false);
            else if (tcbItem.Text == "営業担当")
                return GetFilterByString("F_SalesStaff", tcbItemWord.Text, false);
            else if (tcbItem.Text == "設計担当")
                return GetFilterByString("F_DesignStaff", tcbItemWord.Text, false);
            else if (tcbItem.Text == "作図担当")
                return GetFilterByString("F_DrawingStaff", tcbItemWord.Text, false);
            else if (tcbItem.Text == "保存先")
                return GetFilterByString("F_Folder", tcbItemWord.Text, false);
            else if (tcbItem.Text == "ｺﾒﾝﾄ")
                return GetFilterByString("F_Comments", tcbItemWord.Text, false);
            else
                return string.Empty;
        }

        /// <summary>
        /// 日付型による絞込条件を取得する
        /// </summary>
        /// <param name="word">絞込条件のキーワード</param>
        private string GetFilterByDate(string word)
        {
            // 全角ハイフンを見つかったら半角ハイフンに置き換える
            word = word.Replace("－", "-");
            
            string filter = string.Empty;

            // ハイフンが含まれている場合は日付検索か判断する
            int n = word.IndexOf("-");
            // Hyphen forms: "2019-2021" gives 1 Jan 2019 to 31 Dec 2021, and "2021/1/1-2021/3/31"
            // gives that date range. An ISO-style "2021-04-05" splits into three parts and
            // produces no filter.
            if (n != -1)
            {
                string[] w = word.Split('-');

                // 指定語句が2つの時、かつ、どちらも日付型か数値の時には
                // ﾌｨﾙﾀを判断して返す。1:1、1:n指定の場合は指定語句が1つしかないだろう。
                if (w.Length == 2)
                {
                    // 指定語句が日付型の時
                    if (Information.IsDate(w[0]) && Information.IsDate(w[1]))
                    {
                        // Both ends of the range are inclusive.
                        DateTime d1 = Convert.ToDateTime(w[0]);
                        DateTime d2 = Convert.ToDateTime(w[1]);
                        // '#' is not a date format specifier, so it is copied as is and produces
                        // the #...# date literal that DataColumn expressions expect; '/' is
                        // replaced by the culture's date separator.
                        filter = "F_Date >= " + d1.ToString("#yyyy/MM/dd#") + 
                            " AND F_Date <= " + d2.ToString("#yyyy/MM/dd#");
                    }
                    // 指定語句が数値の時
                    else if (Information.IsNumeric(w[0]) && Information.IsNumeric(w[1]))
                    {
                        // A pair of years becomes 1 Jan of the first year through 31 Dec of the
                        // second.
                        int n1 = Convert.ToInt32(w[0]);
                        int n2 = Convert.ToInt32(w[1]);
                        DateTime d1 = new DateTime(n1, 1, 1);
                        DateTime d2 = new DateTime(n2, 12, 31);
                        filter = "F_Date >= " + d1.ToString("#yyyy/MM/dd#") + 
                            " AND F_Date <= " + d2.ToString("#yyyy/MM/dd#");
                    }
                }

            }
            // ハイフンを含まない場合、1つの日付型に当てはまるか判断する
            else
            {
                // 指定語句が日付型の場合は等しいレコードを検索する
                if (Information.IsDate(word))
                {
                    // A single date matches that day exactly.
                    filter = "F_Date = " + Convert.ToDateTime(word).ToString("#yyyy/MM/dd#");
                }
                // 指定語句が数値の場合は範囲検索することにした
                else if (Information.IsNumeric(word))
                {
                    // A bare number is taken as a year: "2021" gives 2021/01/01 through
                    // 2021/12/31.
                    int n1 = Convert.ToInt32(word);
                    DateTime d1 = new DateTime(n1, 1, 1);
                    DateTime d2 = new DateTime(n1, 12, 31);
                    filter = "F_Date >= " + d1.ToString("#yyyy/MM/dd#") + 
                        " AND F_Date <= " + d2.ToString("#yyyy/MM/dd#");
                }
            }

            // Input matching neither form returns an empty string, which the callers treat as no
            // filter.
            return filter;
        }

        /// <summary>
        /// 文字列による絞込条件を取得する
        /// </summary>
        /// <param name="columnName">ﾌｨｰﾙﾄﾞ名</param>
        /// <param name="word">絞込条件のキーワード</param>
        /// <param name="isPerfect">完全一致ならtrue、部分一致ならfalse</param>
        private string GetFilterByString(string columnName, string word, bool isPerfect)
        {
            // Doubling quotes keeps the word inside the string literal, so it's becomes 'it''s'.
            // With isPerfect false, "ABC" on the title gives F_JobTitle LIKE '%ABC%'.
            word = word.Replace("'", "''");

            // 完全一致の場合
            if (isPerfect)
                return columnName + " = '" + word + "'";
            // 部分一致の場合
            else
                return columnName + " LIKE '%" + word + "%'";
        }
        
        /// <summary>
        /// 指定したﾌｫﾙﾀﾞ以下のﾌｫﾙﾀﾞを再帰的に検索し、日付＋｜＋ﾌｫﾙﾀﾞ名の文字列を
        /// リストに格納する
        /// </summary>
        /// <param name="list">ﾌｫﾙﾀﾞ一覧を格納するList</param>
        /// <param name="rootDir">ﾙｰﾄﾌｫﾙﾀﾞ</param>
        /// <param name="directory">(再起的)ﾌｫﾙﾀﾞ</param>
        /// <param name="level">階層</param>
        /// <param name="extensions">拡張子(複数あるならｶﾝﾏで繋ぐ)</param>
        /// <param name="start">期間(開始日)</param>
        /// <param name="end">期間(終了日)</param>
        /// <param name="frmWaiting">進捗状態を示すﾌｫｰﾑ</param>
        private void GetDirectories(List<string> list, string rootDir, string directory, 
            int level, string extensions, string start, string end, frmWaiting frmWaiting)
        {
            // 階層数
            string str = directory.Replace(rootDir, string.Empty);
            // Depth is counted from the path below the root: root C:\Jobs and directory
            // C:\Jobs\A\B leave "\A\B", which splits into "", "A" and "B", so cnt is 2. The root
            // itself leaves one empty part and cnt 0.
            string[] sa = str.Split(Path.DirectorySeparatorChar);
            int cnt = sa.Length - 1;

            // ﾙｰﾄﾌｫﾙﾀﾞの場合
            if (cnt == 0)
            {
                // Only the root is tested in this block; every deeper folder is tested in its
                // parent's loop below, so each folder is considered once.
                frmWaiting.Status = directory;
                frmWaiting.Refresh();

                // 日付を取得する
                string date = GetFolderDate(directory, extensions);

                // 拡張子指定もなく期間指定もない場合は全て格納する
                if (extensions == string.Empty && start == string.Empty)
                {
                    // With no criteria, a folder is listed when it has a date, meaning at least
                    // one file in it was last written before today.
                    if (date != string.Empty) list.Add(date + "|" + directory);
                }
                // 拡張子と期間の指定がある場合は、一致かつ期間内なら追加する
                else if (extensions != string.Empty && start != string.Empty)
                {
                    // With both criteria, the folder date must fall in [start, end], both ends
                    // inclusive, and at least one file must carry a listed extension. end is
                    // parsed here, so it must be a date whenever start is set.
                    if (Information.IsDate(date))
                    {
                        DateTime d1 = Convert.ToDateTime(date);
                        DateTime d2 = Convert.ToDateTime(start);
                        DateTime d3 = Convert.ToDateTime(end);
                        if (d2 <= d1 && d1 <= d3)
                        {
                            // ﾌｧｲﾙリストを作り、一つでも条件に当てはまるなら追加する
                            string[] files = Directory.GetFiles(directory);
                            for (int i = 0; i < files.Length; i++)
                            {
                                if (IsMatchExt(files[i], extensions))
                                {
                                    list.Add(date + "|" + directory);
                                    break;
                                }
                            }
                        }
                    }
                }
                // 拡張子指定のみの場合は一致したら格納する
                else if (extensions != string.Empty)
                {
                    // ﾌｧｲﾙリストを作り、一つでも条件に当てはまるなら追加する
                    string[] files = Directory.GetFiles(directory);
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Extension only: the first matching file lists the folder, provided a
                        // date exists; GetFolderDate already looked only at matching files.
                        if (IsMatchExt(files[i], extensions) && date != string.Empty)
                        {
                            list.Add(date + "|" + directory);
                            break;
                        }
                    }
                }
                // 期間指定のみの場合
                else
                {
                    // Date range only: no file test, just the folder date against [start, end].
                    if (Information.IsDate(date))
                    {
                        DateTime d1 = Convert.ToDateTime(date);
                        DateTime d2 = Convert.ToDateTime(start);
                        DateTime d3 = Convert.ToDateTime(end);
                        if (d2 <= d1 && d1 <= d3)
                        {
                            list.Add(date + "|" + directory);    
                        }
                    }
                }
            }

            // ﾌｫﾙﾀﾞを取得する
            if (level < 0 || cnt < level)
            {
                // level < 0 means no depth limit. With level 1 the root (cnt 0) lists and recurses
                // into its children, and a child (cnt 1) fails 1 < 1 and stops, so folders one
                // level below the root are the deepest considered.
                string[] dirs = Directory.GetDirectories(directory);
                for (int i = 0; i < dirs.Length; i++)
                {
                    // The status shows the parent folder being scanned, not each child.
                    frmWaiting.Status = directory;
                    frmWaiting.Refresh();

                    // 日付を取得する
                    string date = GetFolderDate(dirs[i], extensions);

                    // 拡張子指定もなく期間指定もない場合は全て格納する
                    if (extensions == string.Empty && start == string.Empty)
                    {
                        if (date != string.Empty) list.Add(date + "|" + dirs[i]);
                    }
                    // 拡張子と期間の指定がある場合は、一致かつ期間内なら追加する
                    else if (extensions != string.Empty && start != string.Empty)
                    {
                        if (Information.IsDate(date))
                        {
                            DateTime d1 = Convert.ToDateTime(date);
                            DateTime d2 = Convert.ToDateTime(start);
                            DateTime d3 = Convert.ToDateTime(end);
                            if (d2 <= d1 && d1 <= d3)
                            {
                                // ﾌｧｲﾙリストを作り、一つでも条件に当てはまるなら追加する
                                string[] files = Directory.GetFiles(dirs[i]);
                                for (int j = 0; j < files.Length; j++)
                                {
                                    if (IsMatchExt(files[j], extensions))
                                    {
                                        list.Add(date + "|" + dirs[i]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // 拡張子指定のみの場合は一致したら格納する
                    else if (extensions != string.Empty)
                    {
                        // ﾌｧｲﾙリストを作り、一つでも条件に当てはまるなら追加する
                        string[] files = Directory.GetFiles(dirs[i]);
                        for (int j = 0; j < files.Length; j++)
                        {
                            if (IsMatchExt(files[j], extensions) && date != string.Empty)
                            {
                                list.Add(date + "|" + dirs[i]);
                                break;
                            }
                        }
                    }
                    // 期間指定のみの場合
                    else
                    {
                        if (Information.IsDate(date))
                        {
                            DateTime d1 = Convert.ToDateTime(date);
                            DateTime d2 = Convert.ToDateTime(start);
                            DateTime d3 = Convert.ToDateTime(end);
                            if (d2 <= d1 && d1 <= d3)
                            {
                                list.Add(date + "|" + dirs[i]);    
                            }
                        }
                    }
                    // Recursion happens for every child, listed or not, so a folder that fails the
                    // criteria can still have listed subfolders; the depth test at the top of the
                    // child's call limits how far this goes.
                    GetDirectories(list, rootDir, dirs[i], level, 
                        extensions, start, end, frmWaiting);
                }
            }
        }

        /// <summary>
        /// ﾌｧｲﾙ名から拡張子判断して、一致ならtrueにする
        /// </summary>
        /// <param name="fileName">ﾌｧｲﾙ名</param>
        /// <param name="extensions">拡張子リスト</param>
        private bool IsMatchExt(string fileName, string extensions)
        {
            // An empty extension list matches every file.
            if (extensions == string.Empty) return true;

            string[] exts = extensions.Split(',');
            // The last dot is searched in the whole path, so "C:\a.b\file" gives "b\file", which
            // matches no extension.
            int n = fileName.LastIndexOf(".");
            if (n != -1)
            {
                string str = fileName.Substring(n + 1);
                // The comparison ignores case: "plan.DWG" matches the list "dwg,jww".
                if (exts.Contains(str, StringComparer.OrdinalIgnoreCase)) return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// 指定ﾌｫﾙﾀﾞ内で最も古いﾌｧｲﾙの更新日付を取得します。日付がなければ空文字を返す
        /// </summary>
        /// <param name="directory">ﾌｫﾙﾀﾞ</param>
        /// <param name="extensions">拡張子リスト</param>
        private string GetFolderDate(string directory, string extensions)
        {
            // Starting at today's midnight means only files last written before today can lower
            // dt. A folder whose qualifying files were all written today, or that has none, keeps
            // dt unchanged and returns an empty string.
            DateTime dt = DateTime.Today;

            // Only files directly in the folder count; subfolders are not looked into.
            string[] files = Directory.GetFiles(directory);
            for (int i = 0; i < files.Length; i++)
            {
                if (extensions != string.Empty)
                {
                    string[] ext = extensions.Split(',');
                    for (int j = 0; j < ext.Length; j++)
                    {
                        // Extension comparison here is case-insensitive, as in IsMatchExt.
                        if (DrawingManager.GetFileExtension(files[i]).ToUpper() == ext[j].ToUpper())
                        {
                            // The oldest last write time wins: files from 2020/03/01 and
                            // 2021/05/10 give "2020/03/01".
                            DateTime d = File.GetLastWriteTime(files[i]);
                            if (d < dt) dt = d;
                        }
                    }
                }
                else
                {
                    DateTime d = File.GetLastWriteTime(files[i]);
                    if (d < dt) dt = d;
                }
            }

            if (dt == DateTime.Today) return string.Empty;

            return dt.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// DataTableをDataBaseに反映させる
        /// </summary>
        /// <remarks>キーワードテーブルは、F_CIDをﾌﾟﾗｲﾏﾘｷｰにしているため
        /// 物件テーブルに登録したID番号をKeyとして、KeyWordsテーブルのF_CIDを
        /// 置き換えなければならないので複雑になっています。</remarks>
        private void UpdateDb(DataBase db)
        {
            DataTable dt = null;            // データテーブル

            try
            {
                // トランザクション開始
                db.Trn = db.Cn.BeginTransaction();

                // キーワードの削除行(KeyWordsを主とする)
                dt = m_KeyWordsTable.GetChanges(DataRowState.Deleted);
                // GetChanges returns null when no row has the state, hence the null checks.
                // Deleted rows expose only their original values, so the Original version is read.
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        int cId = Convert.ToInt32(dr["F_CID", DataRowVersion.Original]);
                        string keyWord = dr["F_KeyWord", DataRowVersion.Original].ToString();
                        // A keyword row is found in the database by its job ID and its text; the
                        // text goes in as a parameter and the integer ID is concatenated. Every
                        // database row with that pair is removed.
                        string sql = "DELETE FROM T02_KeyWords WHERE F_CID = " + 
                            cId + " AND F_KeyWord = ?;";
                        OleDbParameter[] param = new OleDbParameter[1];
                        param[0] = new OleDbParameter("@F_KeyWord", keyWord);
                        db.ExecuteCommand(sql, param);
                    }
                }
                
                // 物件の削除行(FKeyWordsを主とする)
                dt = m_JobTable.GetChanges(DataRowState.Deleted);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        int id = Convert.ToInt32(dr["F_ID", DataRowVersion.Original]);
                        // Job rows are deleted only after their keywords above.
                        string sql = "DELETE FROM T01_Job WHERE F_ID = " + id + ";";
                        db.ExecuteCommand(sql, null);
                    }
                }

                // 指定したID(変更前,変更後)を格納するHashtable
                Hashtable id1To2 = new Hashtable();

                // 物件の変更行(変更はないが、念押しで実行)
                dt = m_JobTable.GetChanges(DataRowState.Modified);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        // Modified rows keep their ID, so they are recorded as mapping to
                        // themselves; new keyword rows of an edited job then resolve through this
                        // entry.
                        int id = Convert.ToInt32(dr["F_ID"]);
                        string sql = "UPDATE T01_Job SET F_Date = ?, F_JobCode = ?, F_JobTitle = ?, " +
                            "F_Design = ?, F_Construct = ?, F_SalesStaff = ?, " +
                            "F_DesignStaff = ?, F_DrawingStaff = ?, F_Folder = ?, F_Comments = ? " + 
                            "WHERE F_ID = " + id + ";";
                        // OLE DB parameters are positional: the ? marks are filled in array order,
                        // so the array must follow the SET list.
                        OleDbParameter[] param = new OleDbParameter[10];

                        // 日付
                        if (Information.IsDate(dr["F_Date"]))
                        {
                            param[0] = new OleDbParameter("@F_Date", Convert.ToDateTime(dr["F_Date"]));
                            param[0].DbType = DbType.Date;
                        }
                        else
                        {
                            param[0] = new OleDbParameter("@F_Date", System.DBNull.Value);
                        }

                        // 物件コード
                        if (dr["F_JobCode"].ToString() != string.Empty)
                            param[1] = new OleDbParameter("@F_JobCode", dr["F_JobCode"].ToString());
                        else
                            param[1] = new OleDbParameter("@F_JobCode", System.DBNull.Value);

                        // 物件名
                        if (dr["F_JobTitle"].ToString() != string.Empty)
                            param[2] = new OleDbParameter("@F_JobTitle", dr["F_JobTitle"].ToString());
                        else
                            param[2] = new OleDbParameter("@F_JobTitle", System.DBNull.Value);

                        // 設計
                        if (dr["F_Design"].ToString() != string.Empty)
                            param[3] = new OleDbParameter("@F_Design", dr["F_Design"].ToString());
                        else
                            param[3] = new OleDbParameter("@F_Design", System.DBNull.Value);

                        // 施工
                        if (dr["F_Construct"].ToString() != string.Empty)
                            param[4] = new OleDbParameter("@F_Construct", dr["F_Construct"].ToString());
                        else
                            param[4] = new OleDbParameter("@F_Construct", System.DBNull.Value);

                        // 営業担当
                        if (dr["F_SalesStaff"].ToString() != string.Empty)
                            param[5] = new OleDbParameter("@F_SalesStaff", dr["F_SalesStaff"].ToString());
                        else
                            param[5] = new OleDbParameter("@F_SalesStaff", System.DBNull.Value);

                        // 設計担当
                        if (dr["F_DesignStaff"].ToString() != string.Empty)
                            param[6] = new OleDbParameter("@F_DesignStaff", dr["F_DesignStaff"].ToString());
                        else
                            param[6] = new OleDbParameter("@F_DesignStaff", System.DBNull.Value);

                        // 作図担当
                        if (dr["F_DrawingStaff"].ToString() != string.Empty)
                            param[7] = new OleDbParameter("@F_DrawingStaff", dr["F_DrawingStaff"].ToString());
                        else
                            param[7] = new OleDbParameter("@F_DrawingStaff", System.DBNull.Value);

                        // F_Folder
                        if (dr["F_Folder"].ToString() != string.Empty)
                            param[8] = new OleDbParameter("@F_Folder", dr["F_Folder"].ToString());
                        else
                            param[8] = new OleDbParameter("@F_Folder", System.DBNull.Value);

                        // F_Comments
                        if (dr["F_Comments"].ToString() != string.Empty)
                            param[9] = new OleDbParameter("@F_Comments", dr["F_Comments"].ToString());
                        else
                            param[9] = new OleDbParameter("@F_Comments", System.DBNull.Value);

                        // UPDATE実行
                        db.ExecuteCommand(sql, param);

                        // 後でキーワードテーブルを変更するのに使う
                        id1To2.Add(id, id);
                        
                    }
                }

                // 物件の追加行
                dt = m_JobTable.GetChanges(DataRowState.Added);
                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        
                        string sql = "INSERT INTO T01_Job (F_Date, F_JobCode, F_JobTitle, " +
                            "F_Design, F_Construct, F_SalesStaff, " +
                            "F_DesignStaff, F_DrawingStaff, F_Folder, F_Comments) " +
                            "VALUES(?, ?, ?, ?, ?, ?, ?, ?, ?, ?);";
                        // Filled in the same order as the INSERT column list.
                        OleDbParameter[] param = new OleDbParameter[10];
                        
                        // 日付
                        if (Information.IsDate(dr["F_Date"]))
                        {
                            param[0] = new OleDbParameter("@F_Date", Convert.ToDateTime(dr["F_Date"]));
                            param[0].DbType = DbType.Date;
                        }
                        else
                        {
                            param[0] = new OleDbParameter("@F_Date", System.DBNull.Value);
                        }
                        
                        // 物件コード
                        if (dr["F_JobCode"].ToString() != string.Empty)
                            param[1] = new OleDbParameter("@F_JobCode", dr["F_JobCode"].ToString());
                        else
                            param[1] = new OleDbParameter("@F_JobCode", System.DBNull.Value);

                        // 物件名
                        if (dr["F_JobTitle"].ToString() != string.Empty)
                            param[2] = new OleDbParameter("@F_JobTitle", dr["F_JobTitle"].ToString());
                        else
                            param[2] = new OleDbParameter("@F_JobTitle", System.DBNull.Value);

                        // 設計
                        if (dr["F_Design"].ToString() != string.Empty)
                            param[3] = new OleDbParameter("@F_Design", dr["F_Design"].ToString());
                        else
                            param[3] = new OleDbParameter("@F_Design", System.DBNull.Value);

                        // 施工
                        if (dr["F_Construct"].ToString() != string.Empty)
                            param[4] = new OleDbParameter("@F_Construct", dr["F_Construct"].ToString());
                        else
                            param[4] = new OleDbParameter("@F_Construct", System.DBNull.Value);

                        // 営業担当
                        if (dr["F_SalesStaff"].ToString() != string.Empty)
                            param[5] = new OleDbParameter("@F_SalesStaff", dr["F_SalesStaff"].ToString());
                        else
                            param[5] = new OleDbParameter("@F_SalesStaff", System.DBNull.Value);

                        // 設計担当
                        if (dr["F_DesignStaff"].ToString() != string.Empty)
                            param[6] = new OleDbParameter("@F_DesignStaff", dr["F_DesignStaff"].ToString());
                        else
                            param[6] = new OleDbParameter("@F_DesignStaff", System.DBNull.Value);

                        // 作図担当
                        if (dr["F_DrawingStaff"].ToString() != string.Empty)
                            param[7] = new OleDbParameter("@F_DrawingStaff", dr["F_DrawingStaff"].ToString());
                        else
                            param[7] = new OleDbParameter("@F_DrawingStaff", System.DBNull.Value);

                        // F_Folder
                        if (dr["F_Folder"].ToString() != string.Empty)
                            param[8] = new OleDbParameter("@F_Folder", dr["F_Folder"].ToString());
                        else
                            param[8] = new OleDbParameter("@F_Folder", System.DBNull.Value);

                        // F_Comments
                        if (dr["F_Comments"].ToString() != string.Empty)
                            param[9] = new OleDbParameter("@F_Comments", dr["F_Comments"].ToString());
                        else
                            param[9] = new OleDbParameter("@F_Comments", System.DBNull.Value);

                        // 型を設定する
                        param[0].DbType = DbType.Date;
                        param[1].DbType = DbType.String;
                        param[2].DbType = DbType.String;
                        param[3].DbType = DbType.String;
                        param[4].DbType = DbType.String;
                        param[5].DbType = DbType.String;
                        param[6].DbType = DbType.String;
                        param[7].DbType = DbType.String;
                        param[8].DbType = DbType.String;
                        param[9].DbType = DbType.String;

                        // レコード追加
                        db.ExecuteCommand(sql, param);

                        // 追加したIDを取得する
                        sql = "SELECT @@Identity";
                        // The local ID is read before anything changes it; @@Identity returns the
                        // ID generated by the INSERT just run on this connection.
                        int oldId = (int)dr["F_ID"];
                        int newId = (int)db.ExecuteScalar(sql);
                        // Maps a local ID, for example 5, to the database ID, for example 12, for
                        // the keyword inserts and the renumbering below.
                        id1To2.Add(oldId, newId);
                    }
                }

                // キーワードの追加行
                dt = m_KeyWordsTable.GetChanges(DataRowState.Added);
                if (dt != null)
                {
                    // 行ごとに変更行を更新する
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow dr = dt.Rows[i];
                        // Empty keyword rows are not written.
                        if (dr["F_KeyWord"].ToString() != string.Empty)
                        {
                            // Each added keyword row must carry an F_CID that is a key in id1To2,
                            // so its job has to have been written as modified or added in this
                            // same pass. The lookup below turns that local id into the id the
                            // database holds.
                            int cId = (int)dr["F_CID"];       // Hashtableをキーにして新しいIDを取得
                            int newId = (int)id1To2[cId];
                            string sql = "INSERT INTO T02_KeyWords (F_CID, F_KeyWord, F_Order) VALUES(?, ?, ?);";
                            OleDbParameter[] param = new OleDbParameter[3];
                            param[0] = new OleDbParameter("@F_CID", newId);
                            param[1] = new OleDbParameter("@F_KeyWord", dr["F_KeyWord"].ToString());
                            param[2] = new OleDbParameter("@F_Order", Convert.ToInt32(dr["F_Order"]));
                            db.ExecuteCommand(sql, param);
                        }
                    }
                }

                // 物件とキーワードの番号を再設定する
                // (新しい番号が他の行の古い番号と重ならないよう、先に全ての古い番号の行を探しておく)
                Hashtable jobRows = new Hashtable();
                Hashtable keyWordRows = new Hashtable();
                foreach (object obj in id1To2.Keys)
                {
                    // Example: new local rows 5 and 6 receive database IDs 6 and 7. Renumbering 5
                    // to 6 and then selecting F_ID = 6 would also catch the row just renumbered,
                    // which is why the rows are collected by old ID before any of them changes.
                    jobRows.Add(obj, m_JobTable.Select("F_ID = " + obj.ToString(), string.Empty,
                        DataViewRowState.CurrentRows));
                    keyWordRows.Add(obj, m_KeyWordsTable.Select("F_CID = " + obj.ToString(), string.Empty,
                        DataViewRowState.CurrentRows));
                }
                foreach (object obj in id1To2.Keys)
                {
                    int oldId = (int)obj;
                    int newId = (int)id1To2[oldId];

                    // 以後の追加行がDBの番号と重ならないようにIDの最大値を進める
                    if (newId > m_MaxId) m_MaxId = newId;

                    // 物件テーブルを変更する
                    DataRow[] drs = (DataRow[])jobRows[oldId];
                    if (drs.Length > 0)
                    {
                        // The job row and its keyword rows take the database ID; m_MaxId was
                        // raised just above so later local IDs start beyond it.
                        drs[0]["F_ID"] = newId;
                        
                        // キーワードテーブルを変更する
                        drs = (DataRow[])keyWordRows[oldId];
                        for (int i = 0; i < drs.Length; i++)
                        {
                            drs[i]["F_CID"] = newId;
                        }
                        

                    }
                }

                //　変更済みにする
                m_JobTable.AcceptChanges();
                // AcceptChanges clears the Added, Modified and Deleted marks and removes deleted
                // rows for good, so the next update does not send them again.
                m_KeyWordsTable.AcceptChanges();

                // トランザクションコミット
                db.Trn.Commit();
            }
            catch (Exception ex)
            {
                // ロールバック
                db.Trn.Rollback();
                // Rollback undoes every statement of this pass; when the failure came before
                // AcceptChanges, the DataTables keep their pending marks and a later update sends
                // them again.
                throw new ApplicationException(ex.Message + this.Name + ".UpdateDb");
            }
            finally
            {
                if (dt != null) dt.Dispose();
            }
        }

        
        /// <summary>
        /// 指定フォルダ以下の自動登録用のフォルダ一覧を登録する
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="list">作るフォルダ名のリスト</param>
        /// <param name="addInfo">情報取得の指定</param>
        /// <param name="frmWaiting">進捗状態を示すﾌｫｰﾑ</param>
        private void AddAutoCollected(DataBase db, List<string> list, 
            AddInfoEnum addInfo,  frmWaiting frmWaiting)
        {
            // Declared outside the loop so the catch can report the folder being processed when
            // the error happened.
            string folder = string.Empty;
            try
            {
                // トランザクション開始
                db.Trn = db.Cn.BeginTransaction();

                // 物件テーブルに追加する
                for (int i = 0; i < list.Count ; i++)
                {
                    frmWaiting.PgbValue = i + 1;
                    // Each entry is "yyyy/MM/dd|path" as built by GetDirectories; an entry that
                    // does not split into exactly two parts is skipped.
                    string[] a = list[i].Split('|');
                    if (a.Length == 2)
                    {
                        DateTime date = Convert.ToDateTime(a[0]);
                        folder = a[1];
                        frmWaiting.Status = folder;
                        frmWaiting.Refresh();

                        // 読み込んだフォルダが物件テーブルのF_Folderに存在しないことを確認する
                        string filter = "UCASE(F_Folder) = '" + folder.ToUpper().Replace("'", "''") + "'";
                        // The duplicate test runs against the database, upper-casing both sides
                        // (UCASE on the column, ToUpper on the path), so a folder already
                        // registered in different letter case is skipped.
                        if (db.GetRecordCount("T01_Job", filter) == 0)
                        {
                            string sql = string.Empty;
                            OleDbParameter[] param = null;

                            // The folder's last path segment fills either the title or the code,
                            // as chosen in the dialog, so C:\Jobs\K-101 stores "K-101"; otherwise
                            // only date and folder are stored.
                            if (addInfo == AddInfoEnum.JobTitle)
                            {
                                // フォルダ名を取得する
                                string s = string.Empty;
                                int n = folder.LastIndexOf(Path.DirectorySeparatorChar);
                                if (n != -1) s = folder.Substring(n + 1);
                                sql = "INSERT INTO T01_Job (F_Date, F_JobTitle, F_Folder) VALUES(?, ?, ?);";
                                param = new OleDbParameter[3];
                                param[0] = new OleDbParameter("@F_Date", date);
                                param[1] = new OleDbParameter("@F_JobTitle", s);
                                param[2] = new OleDbParameter("@F_Folder", folder);
                            }
                            else if (addInfo == AddInfoEnum.JobCode)
                            {
                                // フォルダ名を取得する
                                string s = string.Empty;
                                int n = folder.LastIndexOf(Path.DirectorySeparatorChar);
                                if (n != -1) s = folder.Substring(n + 1);
                                sql = "INSERT INTO T01_Job (F_Date, F_JobCode, F_Folder) VALUES(?, ?, ?);";
                                param = new OleDbParameter[3];
                                param[0] = new OleDbParameter("@F_Date", date);
                                param[1] = new OleDbParameter("@F_JobCode", s);
                                param[2] = new OleDbParameter("@F_Folder", folder);
                            }
                            else
                            {
                                sql = "INSERT INTO T01_Job (F_Date, F_Folder) VALUES(?, ?);";
                                param = new OleDbParameter[2];
                                param[0] = new OleDbParameter("@F_Date", date);
                                param[1] = new OleDbParameter("@F_Folder", folder);
                            }

                            db.ExecuteCommand(sql, param);
                        }
                    }
                }

                // トランザクションコミット
                db.Trn.Commit();
            }
            catch (Exception ex)
            {
                // ロールバック
                db.Trn.Rollback();
                // The rollback discards every insert of the run, not only the one for the folder
                // named in the message.
                string str = ex.Message + "(" + this.Name + ".AddAutoCollected)\n" + folder;
                throw new ApplicationException(str);
            }
        }

        /// <summary>
        /// 指定ﾌｫﾙﾀﾞが存在するならtrueを返す
        /// </summary>
        public bool ExistFolder(string folder)
        {
            try
            {
                // The folder is upper-cased and its quotes doubled, and CaseSensitive = false
                // makes the equality ignore case, so the letter case of the stored path does not
                // matter. The setting stays on the table and applies to later Select calls and
                // views on it.
                string filter = "F_Folder = '" + folder.ToUpper().Replace("'", "''") + "'";
                m_JobTable.CaseSensitive = false;
                DataRow[] drs = m_JobTable.Select(filter, string.Empty, 
                    DataViewRowState.CurrentRows);
                return drs.Length > 0;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message + this.Name + ".ExistFolder");
            }
        }

        /// <summary>
        /// 物件ﾃﾞｰﾀを表示し、件数を返す
        /// </summary>
        private int ShowJobTable(string filter, int[] id)
        {
            try
            {
                fgJob.Redraw = false;

                // 絞込まれたレコードの数を取得
                int cnt = m_JobTable.Select(filter, string.Empty, 
                    DataViewRowState.CurrentRows).Length;

                // IDで絞込まれている状態なら解除する
                if (filter.IndexOf("F_ID =") != -1) filter = string.Empty;

                // 物件リストを表示する

                // フィルタ設定
                if (filter != string.Empty) filter += " AND ";
                // The page's IDs are ORed after the search filter, as in "F_Design LIKE '%x%' AND
                // F_ID = 4 OR F_ID = 9". AND binds tighter than OR, so this reads (search AND ID
                // 4) OR ID 9, which selects the same rows because every ID came from rows that
                // already matched the search. A keyword filter is dropped above because the page's
                // IDs already carry it.
                for (int i = 0 ; i < id.Length ; i++)
                {
                    filter += "F_ID = " + id[i];
                    if (i < id.Length - 1)
                        filter += " OR ";
                }

                string sort = "F_Date DESC, F_ID DESC";

                // レコードセットを取得してリピートに指定する
                DataView dv = new DataView(m_JobTable, filter, sort, 
                    DataViewRowState.CurrentRows);
                // Every display setting below is applied again after each rebinding.
                fgJob.DataSource = dv;

                fgJob.ShowCursor = true;
                fgJob.ShowErrors = true;
                fgJob.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
                fgJob.Styles.Alternate.BackColor = Color.LavenderBlush;
                fgJob.AllowAddNew = false;
                // The grid is read-only; all changes go through the add, edit and delete dialogs.
                fgJob.AllowEditing = false;
                fgJob.AllowDelete = false;
                fgJob.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                
                // 見出し
                fgJob[0, 0] = " ";
                // The headers require the bound columns to come in the table's order: ID, date,
                // code, title, design, construct, three staff columns, folder and comments.
                // fgJob_MouseMove uses the same numbering.
                fgJob[0, 1] = "ID";
                fgJob[0, 2] = "日付";
                fgJob[0, 3] = "物件ｺｰﾄﾞ";
                fgJob[0, 4] = "物件名";
                fgJob[0, 5] = "設計";
                fgJob[0, 6] = "施工";
                fgJob[0, 7] = "営業担当";
                fgJob[0, 8] = "設計担当";
                fgJob[0, 9] = "作図担当";
                fgJob[0, 10] = "保存先";
                fgJob[0, 11] = "ｺﾒﾝﾄ";

                // 列ごと設定
                for (int i = 1 ; i < fgJob.Cols.Count ; i++)
                {
                    fgJob.Cols[i].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    fgJob.Cols[i].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                }
                fgJob.Cols[0].Width = 40;
                // The ID column is hidden but still read by name (F_ID) in the handlers.
                fgJob.Cols[1].Visible = false;
                fgJob.Cols[2].Width = 70;
                fgJob.Cols[3].Width = 70;
                fgJob.Cols[4].Width = 180;
                fgJob.Cols[5].Width = 100;
                fgJob.Cols[6].Width = 100;
                fgJob.Cols[7].Width = 60;
                fgJob.Cols[8].Width = 60;
                fgJob.Cols[9].Width = 60;
                fgJob.Cols[10].Width = 300;
                fgJob.Cols[11].Width = 100;

                // 最小サイズ
                fgJob.Rows.MinSize = 19;

                // 行番号設定
                if (fgJob.Rows.Count > 0)
                {
                    for (int i = 1 ; i < fgJob.Rows.Count ; i++)
                    {
                        // Row numbers continue across pages: on the page starting at 21, grid rows
                        // 1 to 10 show 21 to 30.
                        fgJob[i, 0] = (m_Start + i - 1).ToString();
                    }
                }

                return cnt;
            }
            catch (Exception ex)
            {
                string str = ex.Message + "(" + this.Name + ".ShowJobTable)";
                // Keeps the original exception as the inner exception alongside the message.
                throw new ApplicationException(str, ex);
            }
            finally
            {
                fgJob.Redraw = true;
            }
        }

        /// <summary>
        /// キーワード一覧を表示する
        /// </summary>
        private void ShowKeyWordsTable(int id)
        {
            try
            {
                fgKeyWords.Redraw = false;

                // フィルタ設定
                string filter = "F_CID = " + id;

                // ソート条件
                string sort = "F_Order";

                // ﾚｺｰﾄﾞｾｯﾄを取得してリピートに指定する
                DataView dv = new DataView(m_KeyWordsTable, filter, sort, 
                    DataViewRowState.CurrentRows);
                // The view filters on the job's ID and sorts by F_Order; being a live view, it
                // shows keyword rows added or deleted later for this ID without rebinding.
                fgKeyWords.DataSource = dv;
                
                fgKeyWords.ShowCursor = true;
                fgKeyWords.ShowErrors = true;
                fgKeyWords.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
                fgKeyWords.Styles.Alternate.BackColor = Color.LavenderBlush;
                fgKeyWords.AllowAddNew = false;
                fgKeyWords.AllowEditing = false;
                fgKeyWords.AllowDelete = false;
                fgKeyWords.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                
                // 見出し
                fgKeyWords[0, 0] = " ";
                fgKeyWords[0, 1] = "CID";
                fgKeyWords[0, 2] = "ｷｰﾜｰﾄﾞ";
                fgKeyWords[0, 3] = "表示順";

                // 列ごと設定
                for (int i = 1; i < fgKeyWords.Cols.Count; i++)
                {
                    fgKeyWords.Cols[i].TextAlignFixed = 
                        C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    fgKeyWords.Cols[i].TextAlign = 
                        C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                }
                
                fgKeyWords.Cols[0].Width = 20;
                // Only the keyword text is visible; the job ID and order columns are hidden.
                fgKeyWords.Cols[1].Visible = false;
                fgKeyWords.Cols[2].Width = 150;
                fgKeyWords.Cols[3].Visible = false;

                // 最小サイズ
                fgKeyWords.Rows.MinSize = 19;
            }
            catch (Exception ex)
            {
                string str = ex.Message + "(" + this.Name + ".ShowKeyWordsTable)";
                throw new ApplicationException(str, ex);
            }
            finally
            {
                fgKeyWords.Redraw = true;
            }
        }

        /// <summary>
        /// ﾌｧｲﾙ一覧を表示する
        /// </summary>
        /// <param name="ext">拡張子</param>
        private void ShowFiles(string ext)
        {
            try
            {
                fgFiles.Redraw = false;

                // ﾌｫﾙﾀﾞは拡張子に関係なく含める
                string filter = "F_Type = 'ﾌｫﾙﾀﾞ' OR ";

                // フィルタ設定、ｶﾝﾏ区切りで繋がれているので置き換える
                string[] exts = ext.Split(',');
                // Each comma-separated pattern becomes a LIKE on the name: "*.dwg,*.jww" gives the
                // folder test OR F_Name LIKE '*.dwg' OR F_Name LIKE '*.jww'. "*.*" matches any
                // name that contains a dot, so files without an extension stay hidden even then.
                for (int i = 0 ; i < exts.Length ; i++)
                {
                    filter += "F_Name LIKE '" + exts[i] + "'";
                    if (i < exts.Length - 1)
                        filter += " OR ";
                }


                // ソート条件
                string sort = string.Empty;

                // レコードセットを取得してリピートに指定する
                DataView dv = new DataView(m_FilesTable, filter, sort, 
                    DataViewRowState.CurrentRows);
                // A live view over m_FilesTable: when LoadFiles refills the table, this grid
                // updates with the same pattern.
                fgFiles.DataSource = dv;
                
                fgFiles.ShowCursor = true;
                fgFiles.ShowErrors = true;
                fgFiles.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
                fgFiles.Styles.Alternate.BackColor = Color.AntiqueWhite;
                fgFiles.AllowAddNew = false;
                // Editing is on for the grid as a whole, but columns 1, 3 and 4 are locked below,
                // which leaves the name column with its button.
                fgFiles.AllowEditing = true;
                fgFiles.AllowDelete = false;
                fgFiles.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.SingleColumn;
                
                // 編集禁止
                fgFiles.Cols[1].AllowEditing = false;
                fgFiles.Cols[3].AllowEditing = false;
                fgFiles.Cols[4].AllowEditing = false;

                // A ComboList of "..." gives each name cell an ellipsis button, whose click raises
                // fgFiles_CellButtonClick.
                fgFiles.Cols[2].ComboList = "...";

                // 見出し
                fgFiles[0, 0] = " ";
                fgFiles[0, 1] = "種類";
                fgFiles[0, 2] = "ﾌｧｲﾙ名";
                fgFiles[0, 3] = "更新日時";
                fgFiles[0, 4] = "ｻｲｽﾞ";


                // 列ごと設定
                for (int i = 1 ; i < fgFiles.Cols.Count ; i++)
                {
                    fgFiles.Cols[i].TextAlignFixed = 
                        C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                    fgFiles.Cols[i].TextAlign = 
                        C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                }
                fgFiles.Cols[4].TextAlign = 
                        C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

                fgFiles.Cols[0].Width = 20;
                fgFiles.Cols[1].Width = 80;
                fgFiles.Cols[2].Width = 250;
                fgFiles.Cols[3].Width = 150;
                fgFiles.Cols[4].Width = 80;

                // 最小サイズ
                fgFiles.Rows.MinSize = 19;
            }
            catch (Exception ex)
            {
                string str = ex.Message + "(" + this.Name + ".ShowFiles)";
                throw new ApplicationException(str, ex);
            }
            finally
            {
                fgFiles.Redraw = true;
            }
        }

        /// <summary>
        /// アンマネージ リソースを解放し、必要に応じてマネージ リソースも解放します
        /// </summary>
        /// <param name="disposing">リソースを解放する場合は true、
        /// 解放しない場合は false</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
            // The three DataTables belong to this form and are disposed with it, after the base
            // dispose.
            if (m_JobTable != null) m_JobTable.Dispose();
            if (m_KeyWordsTable != null) m_KeyWordsTable.Dispose();
            if (m_FilesTable != null) m_FilesTable.Dispose();
        }

        #region フォーム デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ts = new System.Windows.Forms.ToolStrip();
            this.tbtAddRecord = new System.Windows.Forms.ToolStripButton();
            this.tbtEditRecord = new System.Windows.Forms.ToolStripButton();
            this.tbtDeleteRecord = new System.Windows.Forms.ToolStripButton();
            this.tsp0 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtUpdate = new System.Windows.Forms.ToolStripButton();
            this.tbtPrint = new System.Windows.Forms.ToolStripButton();
            this.tsp1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslItem = new System.Windows.Forms.ToolStripLabel();
            this.tcbItem = new System.Windows.Forms.ToolStripComboBox();
            this.tcbItemWord = new System.Windows.Forms.ToolStripComboBox();
            this.tbtSearchByItem = new System.Windows.Forms.ToolStripButton();
            this.tsp2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslKeywords = new System.Windows.Forms.ToolStripLabel();
            this.tcbKeyWord = new System.Windows.Forms.ToolStripComboBox();
            this.tbtSearchByKeywords = new System.Windows.Forms.ToolStripButton();
            this.mnu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLicenseKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAutoCollect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTutorialVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuestion = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmJob = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmJobCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmJobSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.cboRows = new System.Windows.Forms.ComboBox();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnUpper = new System.Windows.Forms.Button();
            this.cboExtension = new System.Windows.Forms.ComboBox();
            this.spl = new System.Windows.Forms.SplitContainer();
            this.grpJob = new System.Windows.Forms.GroupBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.fgJob = new SYRALIO.C1FlexGridEx();
            this.lblKeyWords = new System.Windows.Forms.Label();
            this.fgKeyWords = new SYRALIO.C1FlexGridEx();
            this.ctmKeyWords = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmKwCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmKwSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.grpFiles = new System.Windows.Forms.GroupBox();
            this.lblExtension = new System.Windows.Forms.Label();
            this.fgFiles = new SYRALIO.C1FlexGridEx();
            this.slExplain = new System.Windows.Forms.ToolStripStatusLabel();
            this.slNote = new System.Windows.Forms.ToolStripStatusLabel();
            this.sts = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tbtImport = new System.Windows.Forms.ToolStripButton();
            this.tbtExport = new System.Windows.Forms.ToolStripButton();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.ts.SuspendLayout();
            this.mnu.SuspendLayout();
            this.ctmJob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.spl.Panel1.SuspendLayout();
            this.spl.Panel2.SuspendLayout();
            this.spl.SuspendLayout();
            this.grpJob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgJob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgKeyWords)).BeginInit();
            this.ctmKeyWords.SuspendLayout();
            this.grpFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgFiles)).BeginInit();
            this.sts.SuspendLayout();
            this.SuspendLayout();
            // 
            // ts
            // 
            this.ts.AutoSize = false;
            this.ts.BackColor = System.Drawing.Color.AliceBlue;
            this.ts.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtAddRecord,
            this.tbtEditRecord,
            this.tbtDeleteRecord,
            this.tsp0,
            this.tbtImport,
            this.tbtExport,
            this.tbtUpdate,
            this.tbtPrint,
            this.tsp1,
            this.tslItem,
            this.tcbItem,
            this.tcbItemWord,
            this.tbtSearchByItem,
            this.tsp2,
            this.tslKeywords,
            this.tcbKeyWord,
            this.tbtSearchByKeywords});
            this.ts.Location = new System.Drawing.Point(0, 26);
            this.ts.Name = "ts";
            this.ts.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ts.Size = new System.Drawing.Size(884, 40);
            this.ts.TabIndex = 11;
            // 
            // tbtAddRecord
            // 
            this.tbtAddRecord.AutoSize = false;
            this.tbtAddRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtAddRecord.Image = ((System.Drawing.Image)(resources.GetObject("tbtAddRecord.Image")));
            this.tbtAddRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtAddRecord.Name = "tbtAddRecord";
            this.tbtAddRecord.Size = new System.Drawing.Size(35, 35);
            this.tbtAddRecord.ToolTipText = "ﾚｺｰﾄﾞ追加(Add Record)";
            // 
            // tbtEditRecord
            // 
            this.tbtEditRecord.AutoSize = false;
            this.tbtEditRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtEditRecord.Image = ((System.Drawing.Image)(resources.GetObject("tbtEditRecord.Image")));
            this.tbtEditRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtEditRecord.Name = "tbtEditRecord";
            this.tbtEditRecord.Size = new System.Drawing.Size(35, 35);
            this.tbtEditRecord.ToolTipText = "ﾚｺｰﾄﾞ編集(Edit Record)";
            // 
            // tbtDeleteRecord
            // 
            this.tbtDeleteRecord.AutoSize = false;
            this.tbtDeleteRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtDeleteRecord.Image = ((System.Drawing.Image)(resources.GetObject("tbtDeleteRecord.Image")));
            this.tbtDeleteRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtDeleteRecord.Name = "tbtDeleteRecord";
            this.tbtDeleteRecord.Size = new System.Drawing.Size(35, 35);
            this.tbtDeleteRecord.ToolTipText = "ﾚｺｰﾄﾞ削除(Delete Record)";
            // 
            // tsp0
            // 
            this.tsp0.Name = "tsp0";
            this.tsp0.Size = new System.Drawing.Size(6, 40);
            // 
            // tbtUpdate
            // 
            this.tbtUpdate.AutoSize = false;
            this.tbtUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtUpdate.Image = ((System.Drawing.Image)(resources.GetObject("tbtUpdate.Image")));
            this.tbtUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtUpdate.Name = "tbtUpdate";
            this.tbtUpdate.Size = new System.Drawing.Size(35, 35);
            this.tbtUpdate.ToolTipText = "更新(Update)";
            // 
            // tbtPrint
            // 
            this.tbtPrint.AutoSize = false;
            this.tbtPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtPrint.Image = ((System.Drawing.Image)(resources.GetObject("tbtPrint.Image")));
            this.tbtPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtPrint.Name = "tbtPrint";
            this.tbtPrint.Size = new System.Drawing.Size(35, 35);
            this.tbtPrint.ToolTipText = "印刷(Print)";
            // 
            // tsp1
            // 
            this.tsp1.Name = "tsp1";
            this.tsp1.Size = new System.Drawing.Size(6, 40);
            // 
            // tslItem
            // 
            this.tslItem.Name = "tslItem";
            this.tslItem.Size = new System.Drawing.Size(37, 37);
            this.tslItem.Text = "項目:";
            // 
            // tcbItem
            // 
            this.tcbItem.AutoToolTip = true;
            this.tcbItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcbItem.Items.AddRange(new object[] {
            "全て表示",
            "日付",
            "物件ｺｰﾄﾞ",
            "物件名",
            "設計",
            "施工",
            "営業担当",
            "設計担当",
            "作図担当",
            "保存先",
            "ｺﾒﾝﾄ"});
            this.tcbItem.Name = "tcbItem";
            this.tcbItem.Size = new System.Drawing.Size(80, 40);
            this.tcbItem.ToolTipText = "検索項目を選択(Select Search Item)";
            // 
            // tcbItemWord
            // 
            this.tcbItemWord.AutoSize = false;
            this.tcbItemWord.AutoToolTip = true;
            this.tcbItemWord.Name = "tcbItemWord";
            this.tcbItemWord.Size = new System.Drawing.Size(150, 26);
            this.tcbItemWord.ToolTipText = "検索文字列を入力(Input Search Word)";
            // 
            // tbtSearchByItem
            // 
            this.tbtSearchByItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtSearchByItem.Image = ((System.Drawing.Image)(resources.GetObject("tbtSearchByItem.Image")));
            this.tbtSearchByItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtSearchByItem.Name = "tbtSearchByItem";
            this.tbtSearchByItem.Size = new System.Drawing.Size(36, 37);
            this.tbtSearchByItem.Text = "検索";
            this.tbtSearchByItem.ToolTipText = "指定項目の検索(Search By Item)";
            // 
            // tsp2
            // 
            this.tsp2.Name = "tsp2";
            this.tsp2.Size = new System.Drawing.Size(6, 40);
            // 
            // tslKeywords
            // 
            this.tslKeywords.Name = "tslKeywords";
            this.tslKeywords.Size = new System.Drawing.Size(49, 37);
            this.tslKeywords.Text = "ｷｰﾜｰﾄﾞ:";
            // 
            // tcbKeyWord
            // 
            this.tcbKeyWord.AutoSize = false;
            this.tcbKeyWord.AutoToolTip = true;
            this.tcbKeyWord.Name = "tcbKeyWord";
            this.tcbKeyWord.Size = new System.Drawing.Size(150, 26);
            this.tcbKeyWord.ToolTipText = "ｷｰﾜｰﾄﾞをｶﾝﾏ区切で入力(Input Key Words)";
            // 
            // tbtSearchByKeywords
            // 
            this.tbtSearchByKeywords.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbtSearchByKeywords.Image = ((System.Drawing.Image)(resources.GetObject("tbtSearchByKeywords.Image")));
            this.tbtSearchByKeywords.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtSearchByKeywords.Name = "tbtSearchByKeywords";
            this.tbtSearchByKeywords.Size = new System.Drawing.Size(36, 37);
            this.tbtSearchByKeywords.Text = "検索";
            this.tbtSearchByKeywords.ToolTipText = "指定ｷｰﾜｰﾄﾞの検索(Search By Keyword)";
            // 
            // mnu
            // 
            this.mnu.BackColor = System.Drawing.Color.AliceBlue;
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuEdit,
            this.mnuHelp});
            this.mnu.Location = new System.Drawing.Point(0, 0);
            this.mnu.Name = "mnu";
            this.mnu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mnu.Size = new System.Drawing.Size(884, 26);
            this.mnu.TabIndex = 10;
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUpdate,
            this.mnuPrint,
            this.mnuImport,
            this.mnuExport,
            this.mnuSep0,
            this.mnuConfig,
            this.mnuLicenseKey,
            this.mnuAutoCollect,
            this.mnuSep1,
            this.mnuQuit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(61, 22);
            this.mnuFile.Text = "ﾌｧｲﾙ(&F)";
            // 
            // mnuUpdate
            // 
            this.mnuUpdate.AutoToolTip = true;
            this.mnuUpdate.Image = ((System.Drawing.Image)(resources.GetObject("mnuUpdate.Image")));
            this.mnuUpdate.Name = "mnuUpdate";
            this.mnuUpdate.Size = new System.Drawing.Size(152, 22);
            this.mnuUpdate.Text = "更新(&U)";
            this.mnuUpdate.ToolTipText = "更新(Update)";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoToolTip = true;
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(152, 22);
            this.mnuPrint.Text = "印刷(&P)";
            this.mnuPrint.ToolTipText = "印刷(Print)";
            // 
            // mnuConfig
            // 
            this.mnuConfig.AutoToolTip = true;
            this.mnuConfig.Image = ((System.Drawing.Image)(resources.GetObject("mnuConfig.Image")));
            this.mnuConfig.Name = "mnuConfig";
            this.mnuConfig.Size = new System.Drawing.Size(152, 22);
            this.mnuConfig.Text = "初期設定(&C)";
            this.mnuConfig.ToolTipText = "初期設定(Setup)";
            // 
            // mnuLicenseKey
            // 
            this.mnuLicenseKey.AutoToolTip = true;
            this.mnuLicenseKey.Image = ((System.Drawing.Image)(resources.GetObject("mnuLicenseKey.Image")));
            this.mnuLicenseKey.Name = "mnuLicenseKey";
            this.mnuLicenseKey.Size = new System.Drawing.Size(152, 22);
            this.mnuLicenseKey.Text = "ﾗｲｾﾝｽｷｰ(&L)";
            this.mnuLicenseKey.ToolTipText = "ﾗｲｾﾝｽｷｰ(License Key)";
            // 
            // mnuAutoCollect
            // 
            this.mnuAutoCollect.Image = ((System.Drawing.Image)(resources.GetObject("mnuAutoCollect.Image")));
            this.mnuAutoCollect.Name = "mnuAutoCollect";
            this.mnuAutoCollect.Size = new System.Drawing.Size(152, 22);
            this.mnuAutoCollect.Text = "自動登録(&A)";
            // 
            // mnuSep0
            // 
            this.mnuSep0.Name = "mnuSep0";
            this.mnuSep0.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuQuit
            // 
            this.mnuQuit.AutoToolTip = true;
            this.mnuQuit.Image = ((System.Drawing.Image)(resources.GetObject("mnuQuit.Image")));
            this.mnuQuit.Name = "mnuQuit";
            this.mnuQuit.Size = new System.Drawing.Size(152, 22);
            this.mnuQuit.Text = "終了(&X)";
            this.mnuQuit.ToolTipText = "終了(Quit)";
            // 
            // mnuEdit
            // 
            this.mnuEdit.AutoToolTip = true;
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddRecord,
            this.mnuEditRecord,
            this.mnuDeleteRecord});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(61, 22);
            this.mnuEdit.Text = "編集(&E)";
            this.mnuEdit.ToolTipText = "編集(Edit)";
            // 
            // mnuAddRecord
            // 
            this.mnuAddRecord.AutoToolTip = true;
            this.mnuAddRecord.Image = ((System.Drawing.Image)(resources.GetObject("mnuAddRecord.Image")));
            this.mnuAddRecord.Name = "mnuAddRecord";
            this.mnuAddRecord.Size = new System.Drawing.Size(152, 22);
            this.mnuAddRecord.Text = "追加(&A)";
            this.mnuAddRecord.ToolTipText = "ﾚｺｰﾄﾞ追加(Add Record)";
            // 
            // mnuEditRecord
            // 
            this.mnuEditRecord.Image = ((System.Drawing.Image)(resources.GetObject("mnuEditRecord.Image")));
            this.mnuEditRecord.Name = "mnuEditRecord";
            this.mnuEditRecord.Size = new System.Drawing.Size(152, 22);
            this.mnuEditRecord.Text = "編集(&E)";
            // 
            // mnuDeleteRecord
            // 
            this.mnuDeleteRecord.AutoToolTip = true;
            this.mnuDeleteRecord.Image = ((System.Drawing.Image)(resources.GetObject("mnuDeleteRecord.Image")));
            this.mnuDeleteRecord.Name = "mnuDeleteRecord";
            this.mnuDeleteRecord.Size = new System.Drawing.Size(152, 22);
            this.mnuDeleteRecord.Text = "削除(&D)";
            this.mnuDeleteRecord.ToolTipText = "ﾚｺｰﾄﾞ削除(Delete Record)";
            // 
            // mnuHelp
            // 
            this.mnuHelp.AutoToolTip = true;
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuManual,
            this.mnuTutorialVideo,
            this.mnuQuestion,
            this.mnuVersion});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(63, 22);
            this.mnuHelp.Text = "ﾍﾙﾌﾟ(&H)";
            this.mnuHelp.ToolTipText = "ﾍﾙﾌﾟ(Help)";
            // 
            // mnuManual
            // 
            this.mnuManual.AutoToolTip = true;
            this.mnuManual.Image = ((System.Drawing.Image)(resources.GetObject("mnuManual.Image")));
            this.mnuManual.Name = "mnuManual";
            this.mnuManual.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuManual.Size = new System.Drawing.Size(179, 22);
            this.mnuManual.Text = "ﾏﾆｭｱﾙ(&M)";
            this.mnuManual.ToolTipText = "ﾏﾆｭｱﾙ(Manual)";
            // 
            // mnuTutorialVideo
            // 
            this.mnuTutorialVideo.AutoToolTip = true;
            this.mnuTutorialVideo.Image = ((System.Drawing.Image)(resources.GetObject("mnuTutorialVideo.Image")));
            this.mnuTutorialVideo.Name = "mnuTutorialVideo";
            this.mnuTutorialVideo.Size = new System.Drawing.Size(179, 22);
            this.mnuTutorialVideo.Text = "ﾁｭｰﾄﾘｱﾙﾋﾞﾃﾞｵ(&T)";
            this.mnuTutorialVideo.ToolTipText = "ﾁｭｰﾄﾘｱﾙﾋﾞﾃﾞｵ(Tutorial Video)";
            // 
            // mnuQuestion
            // 
            this.mnuQuestion.AutoToolTip = true;
            this.mnuQuestion.Image = ((System.Drawing.Image)(resources.GetObject("mnuQuestion.Image")));
            this.mnuQuestion.Name = "mnuQuestion";
            this.mnuQuestion.Size = new System.Drawing.Size(179, 22);
            this.mnuQuestion.Text = "ご質問・ご要望(&Q)";
            this.mnuQuestion.ToolTipText = "ご質問・ご要望(Questions And Requests)";
            // 
            // mnuVersion
            // 
            this.mnuVersion.AutoToolTip = true;
            this.mnuVersion.Image = ((System.Drawing.Image)(resources.GetObject("mnuVersion.Image")));
            this.mnuVersion.Name = "mnuVersion";
            this.mnuVersion.Size = new System.Drawing.Size(179, 22);
            this.mnuVersion.Text = "ﾊﾞｰｼﾞｮﾝ情報(&V)";
            this.mnuVersion.ToolTipText = "ﾊﾞｰｼﾞｮﾝ情報(Version)";
            // 
            // ctmJob
            // 
            this.ctmJob.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmJobCopy,
            this.ctmJobSelectAll});
            this.ctmJob.Name = "ctm";
            this.ctmJob.Size = new System.Drawing.Size(190, 48);
            // 
            // ctmJobCopy
            // 
            this.ctmJobCopy.Name = "ctmJobCopy";
            this.ctmJobCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.ctmJobCopy.Size = new System.Drawing.Size(189, 22);
            this.ctmJobCopy.Text = "ｺﾋﾟｰ(&C)";
            // 
            // ctmJobSelectAll
            // 
            this.ctmJobSelectAll.Name = "ctmJobSelectAll";
            this.ctmJobSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.ctmJobSelectAll.Size = new System.Drawing.Size(189, 22);
            this.ctmJobSelectAll.Text = "全て選択(&A)";
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // cboRows
            // 
            this.cboRows.FormattingEnabled = true;
            this.cboRows.Items.AddRange(new object[] {
            "10",
            "20",
            "50"});
            this.cboRows.Location = new System.Drawing.Point(65, 20);
            this.cboRows.Name = "cboRows";
            this.cboRows.Size = new System.Drawing.Size(60, 20);
            this.cboRows.TabIndex = 42;
            this.cboRows.Text = "10";
            this.tip.SetToolTip(this.cboRows, "表示行数(Number Of Rows)");
            // 
            // btnLast
            // 
            this.btnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLast.Location = new System.Drawing.Point(275, 20);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(40, 20);
            this.btnLast.TabIndex = 41;
            this.btnLast.Text = "＞｜";
            this.tip.SetToolTip(this.btnLast, "末尾(Move Last)");
            this.btnLast.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(230, 20);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(40, 20);
            this.btnNext.TabIndex = 40;
            this.btnNext.Text = "＞";
            this.tip.SetToolTip(this.btnNext, "次(Move Next)");
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrev.Location = new System.Drawing.Point(185, 20);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(40, 20);
            this.btnPrev.TabIndex = 39;
            this.btnPrev.Text = "＜";
            this.tip.SetToolTip(this.btnPrev, "前(Move Previous)");
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // btnFirst
            // 
            this.btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFirst.Location = new System.Drawing.Point(140, 20);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(40, 20);
            this.btnFirst.TabIndex = 38;
            this.btnFirst.Text = "｜＜";
            this.tip.SetToolTip(this.btnFirst, "先頭(Move First)");
            this.btnFirst.UseVisualStyleBackColor = true;
            // 
            // btnUpper
            // 
            this.btnUpper.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpper.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUpper.Location = new System.Drawing.Point(25, 20);
            this.btnUpper.Name = "btnUpper";
            this.btnUpper.Size = new System.Drawing.Size(40, 20);
            this.btnUpper.TabIndex = 39;
            this.btnUpper.Text = "↑";
            this.tip.SetToolTip(this.btnUpper, "上の階層へ(Upper Directory)");
            this.btnUpper.UseVisualStyleBackColor = true;
            // 
            // cboExtension
            // 
            this.cboExtension.FormattingEnabled = true;
            this.cboExtension.Location = new System.Drawing.Point(125, 20);
            this.cboExtension.Name = "cboExtension";
            this.cboExtension.Size = new System.Drawing.Size(150, 20);
            this.cboExtension.TabIndex = 37;
            this.tip.SetToolTip(this.cboExtension, "ﾌｧｲﾙ拡張子(Select Extension)");
            // 
            // spl
            // 
            this.spl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spl.Location = new System.Drawing.Point(0, 66);
            this.spl.Name = "spl";
            this.spl.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spl.Panel1
            // 
            this.spl.Panel1.Controls.Add(this.grpJob);
            this.spl.Panel1MinSize = 150;
            // 
            // spl.Panel2
            // 
            this.spl.Panel2.Controls.Add(this.grpFiles);
            this.spl.Panel2MinSize = 150;
            this.spl.Size = new System.Drawing.Size(884, 595);
            this.spl.SplitterDistance = 298;
            this.spl.TabIndex = 12;
            // 
            // grpJob
            // 
            this.grpJob.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpJob.BackColor = System.Drawing.Color.AliceBlue;
            this.grpJob.Controls.Add(this.lblRows);
            this.grpJob.Controls.Add(this.fgJob);
            this.grpJob.Controls.Add(this.cboRows);
            this.grpJob.Controls.Add(this.btnLast);
            this.grpJob.Controls.Add(this.btnNext);
            this.grpJob.Controls.Add(this.btnPrev);
            this.grpJob.Controls.Add(this.btnFirst);
            this.grpJob.Controls.Add(this.lblKeyWords);
            this.grpJob.Controls.Add(this.fgKeyWords);
            this.grpJob.Location = new System.Drawing.Point(5, 5);
            this.grpJob.Name = "grpJob";
            this.grpJob.Size = new System.Drawing.Size(875, 284);
            this.grpJob.TabIndex = 40;
            this.grpJob.TabStop = false;
            this.grpJob.Text = "物件一覧";
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(5, 20);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(60, 20);
            this.lblRows.TabIndex = 43;
            this.lblRows.Text = "表示行数:";
            this.lblRows.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fgJob
            // 
            this.fgJob.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgJob.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.fgJob.ContextMenuStrip = this.ctmJob;
            this.fgJob.Location = new System.Drawing.Point(5, 45);
            this.fgJob.Name = "fgJob";
            this.fgJob.Rows.DefaultSize = 18;
            this.fgJob.Size = new System.Drawing.Size(685, 229);
            this.fgJob.StyleInfo = resources.GetString("fgJob.StyleInfo");
            this.fgJob.TabIndex = 34;
            // 
            // lblKeyWords
            // 
            this.lblKeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKeyWords.Location = new System.Drawing.Point(695, 25);
            this.lblKeyWords.Name = "lblKeyWords";
            this.lblKeyWords.Size = new System.Drawing.Size(50, 20);
            this.lblKeyWords.TabIndex = 37;
            this.lblKeyWords.Text = "ｷｰﾜｰﾄﾞ:";
            this.lblKeyWords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fgKeyWords
            // 
            this.fgKeyWords.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgKeyWords.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.fgKeyWords.ContextMenuStrip = this.ctmKeyWords;
            this.fgKeyWords.Location = new System.Drawing.Point(697, 45);
            this.fgKeyWords.Name = "fgKeyWords";
            this.fgKeyWords.Rows.DefaultSize = 18;
            this.fgKeyWords.Size = new System.Drawing.Size(173, 229);
            this.fgKeyWords.StyleInfo = resources.GetString("fgKeyWords.StyleInfo");
            this.fgKeyWords.TabIndex = 36;
            // 
            // ctmKeyWords
            // 
            this.ctmKeyWords.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmKwCopy,
            this.ctmKwSelectAll});
            this.ctmKeyWords.Name = "ctm";
            this.ctmKeyWords.Size = new System.Drawing.Size(190, 48);
            // 
            // ctmKwCopy
            // 
            this.ctmKwCopy.Name = "ctmKwCopy";
            this.ctmKwCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.ctmKwCopy.Size = new System.Drawing.Size(189, 22);
            this.ctmKwCopy.Text = "ｺﾋﾟｰ(&C)";
            // 
            // ctmKwSelectAll
            // 
            this.ctmKwSelectAll.Name = "ctmKwSelectAll";
            this.ctmKwSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.ctmKwSelectAll.Size = new System.Drawing.Size(189, 22);
            this.ctmKwSelectAll.Text = "全て選択(&A)";
            // 
            // grpFiles
            // 
            this.grpFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpFiles.BackColor = System.Drawing.Color.AliceBlue;
            this.grpFiles.Controls.Add(this.btnUpper);
            this.grpFiles.Controls.Add(this.lblExtension);
            this.grpFiles.Controls.Add(this.cboExtension);
            this.grpFiles.Controls.Add(this.fgFiles);
            this.grpFiles.Location = new System.Drawing.Point(5, 5);
            this.grpFiles.Name = "grpFiles";
            this.grpFiles.Size = new System.Drawing.Size(875, 259);
            this.grpFiles.TabIndex = 42;
            this.grpFiles.TabStop = false;
            this.grpFiles.Text = "ﾌｧｲﾙ一覧";
            // 
            // lblExtension
            // 
            this.lblExtension.Location = new System.Drawing.Point(75, 20);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(50, 20);
            this.lblExtension.TabIndex = 38;
            this.lblExtension.Text = "拡張子:";
            this.lblExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fgFiles
            // 
            this.fgFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fgFiles.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.fgFiles.Location = new System.Drawing.Point(5, 45);
            this.fgFiles.Name = "fgFiles";
            this.fgFiles.Rows.DefaultSize = 18;
            this.fgFiles.Size = new System.Drawing.Size(865, 204);
            this.fgFiles.StyleInfo = resources.GetString("fgFiles.StyleInfo");
            this.fgFiles.TabIndex = 36;
            // 
            // slExplain
            // 
            this.slExplain.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.slExplain.Name = "slExplain";
            this.slExplain.Size = new System.Drawing.Size(359, 17);
            this.slExplain.Spring = true;
            this.slExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slNote
            // 
            this.slNote.AutoSize = false;
            this.slNote.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.slNote.Name = "slNote";
            this.slNote.Size = new System.Drawing.Size(120, 17);
            this.slNote.Text = "ｸﾞﾘｯﾄﾞ操作…右ｸﾘｯｸ";
            this.slNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.sts.Location = new System.Drawing.Point(0, 639);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(884, 22);
            this.sts.TabIndex = 13;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(749, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(120, 17);
            this.toolStripStatusLabel2.Text = "ｸﾞﾘｯﾄﾞ操作…右ｸﾘｯｸ";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuSep1
            // 
            this.mnuSep1.Name = "mnuSep1";
            this.mnuSep1.Size = new System.Drawing.Size(149, 6);
            // 
            // mnuImport
            // 
            this.mnuImport.AutoToolTip = true;
            this.mnuImport.Image = ((System.Drawing.Image)(resources.GetObject("mnuImport.Image")));
            this.mnuImport.Name = "mnuImport";
            this.mnuImport.Size = new System.Drawing.Size(152, 22);
            this.mnuImport.Text = "ｲﾝﾎﾟｰﾄ(&I)";
            this.mnuImport.ToolTipText = "ｲﾝﾎﾟｰﾄ(Import)";
            // 
            // mnuExport
            // 
            this.mnuExport.AutoToolTip = true;
            this.mnuExport.Image = ((System.Drawing.Image)(resources.GetObject("mnuExport.Image")));
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Size = new System.Drawing.Size(152, 22);
            this.mnuExport.Text = "ｴｸｽﾎﾟｰﾄ(&E)";
            this.mnuExport.ToolTipText = "ｴｸｽﾎﾟｰﾄ(Export)";
            // 
            // tbtImport
            // 
            this.tbtImport.AutoSize = false;
            this.tbtImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtImport.Image = ((System.Drawing.Image)(resources.GetObject("tbtImport.Image")));
            this.tbtImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtImport.Name = "tbtImport";
            this.tbtImport.Size = new System.Drawing.Size(35, 35);
            this.tbtImport.Text = "toolStripButton1";
            this.tbtImport.ToolTipText = "ｲﾝﾎﾟｰﾄ(Import)";
            // 
            // tbtExport
            // 
            this.tbtExport.AutoSize = false;
            this.tbtExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtExport.Image = ((System.Drawing.Image)(resources.GetObject("tbtExport.Image")));
            this.tbtExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtExport.Name = "tbtExport";
            this.tbtExport.Size = new System.Drawing.Size(35, 35);
            this.tbtExport.Text = "toolStripButton2";
            this.tbtExport.ToolTipText = "ｴｸｽﾎﾟｰﾄ(&E)";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.spl);
            this.Controls.Add(this.ts);
            this.Controls.Add(this.mnu);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            this.ctmJob.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.spl.Panel1.ResumeLayout(false);
            this.spl.Panel2.ResumeLayout(false);
            this.spl.ResumeLayout(false);
            this.grpJob.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgJob)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgKeyWords)).EndInit();
            this.ctmKeyWords.ResumeLayout(false);
            this.grpFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgFiles)).EndInit();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
