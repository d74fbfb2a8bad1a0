/*
 * Starts the application by reading the stored setup and offline code and passing them to a
 * LicenseKey. It then makes sure a serial code exists and asks for a license key when the stored
 * key fails its check or has expired. Finally it runs the main form. The order matters: licenseKey
 * gets its serial code only after that code may have been regenerated, and the key check comes
 * after that.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using SYRALIO;

namespace DrawingManager
{
    static class Program
    {
        /// <summary>
        /// ｱﾌﾟﾘｹｰｼｮﾝのﾒｲﾝ ｴﾝﾄﾘ ﾎﾟｲﾝﾄ
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 製品情報とｵﾌﾗｲﾝｺｰﾄﾞを読み込む
            DrawingManager.ReadSetup();
            DrawingManager.ReadOfflineCode();

            LicenseKey licenseKey = new LicenseKey();
            licenseKey.ProductsCode = DrawingManager.ProductsCode;
            licenseKey.Shift = DrawingManager.Shift;
            licenseKey.OfflineCode = DrawingManager.OfflineCode;

            // ｼﾘｱﾙｺｰﾄﾞが無いか不正なら、このﾏｼﾝのLANｱﾀﾞﾌﾟﾀから作って保存する
            try
            {
                // The empty-string test comes first, so CheckSerialCode only ever sees a non-empty
                // code.
                if (DrawingManager.SerialCode == string.Empty || !licenseKey.CheckSerialCode(DrawingManager.SerialCode))
                {
                    DrawingManager.SerialCode = licenseKey.GetSerialCode();
                    DrawingManager.WriteSetup();
                }
            }
            catch (Exception ex)
            {
                // Any failure while making or saving the serial code ends Main here, before the
                // license check and before the main form runs.
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // This is assigned only now, so licenseKey carries the final serial code, possibly
            // regenerated above, when CheckKey runs below.
            licenseKey.SerialCode = DrawingManager.SerialCode;

            // 有効期限内の正しいﾗｲｾﾝｽｷｰが無ければﾗｲｾﾝｽｷｰ入力画面、ｷｬﾝｾﾙならｻﾝﾌﾟﾙ版
            if (!licenseKey.CheckKey(DrawingManager.LicenseKey) || licenseKey.ExpirationDate < DateTime.Today)
            {
                // Because of the short-circuit, ExpirationDate is only compared once CheckKey has
                // passed. The dialog is modal and is disposed before the main form starts.
                using (frmLicenseKey frm = new frmLicenseKey())
                {
                    frm.SerialCode = DrawingManager.SerialCode;
                    frm.ShowDialog();
                    if (frm.Cancel) DrawingManager.Edition = "Sample";
                }
            }

            // ﾊﾝﾄﾞﾗで捕まえていない例外はﾒｯｾｰｼﾞを表示して続ける
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // These handlers are set up before Application.Run, so exceptions thrown on the UI
            // thread reach Application_ThreadException instead of ending the process.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            Application.Run(new frmMain(new DrawingManager()));
        }

        /// <summary>ﾊﾝﾄﾞﾗで捕まえていない例外</summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // 画面を閉じた後にMonoが送るｲﾍﾞﾝﾄの例外は表示しない
            if (Application.OpenForms.Count == 0) return;
            MessageBox.Show(e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }
}
