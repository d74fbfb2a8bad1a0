/*
 * Shows a small dialog whose link label opens a tutorial video in the default handler for web
 * addresses, and whose OK button closes the form. As in the other form, the load handler sets the
 * title and attaches the click handlers.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace DrawingManager
{
    /// <summary>
    /// チュートリアルビデオ
    /// </summary>
    public partial class frmTutorialVideo : Form
    {
        public frmTutorialVideo()
        {
            InitializeComponent();
        }

        #region イベントハンドラ

        private void frmTutorialVideo_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Text = Application.ProductName + "－ﾁｭｰﾄﾘｱﾙﾋﾞﾃﾞｵ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                AddHandler();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Identifies the clicked label by reference so more video links can share this handler;
        /// any label is marked visited even if no address matches it.
        /// </summary>
        private void lnkVideo_Click(object sender, EventArgs e)
        {
            LinkLabel lnk = (LinkLabel)sender;
            if (lnk.Equals(this.lnkSummary)) Process.Start("https://www.youtube.com/watch?v=Ff4xLB28qIk");
            lnk.LinkVisited = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Runs from the finally block in Load, so clicks are wired even when setting the title
        /// fails.
        /// </summary>
        private void AddHandler()
        {
            this.lnkSummary.Click += lnkVideo_Click;
            this.btnOk.Click += btnOk_Click;
        }
    }
}
