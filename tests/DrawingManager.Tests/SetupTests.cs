/*
 * Covers the setup dialog. A blank user name in the config makes opening the main window show it.
 * The tests also check what it accepts through its private Check method, and that its values reach
 * Config.xml once the main window closes.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using DM = DrawingManager.DrawingManager;

namespace DrawingManager.Tests
{
    /// <summary>初期設定: first run, its checks, and the settings saved on close.</summary>
    public class SetupTests
    {
        [Fact]
        public void FirstRunOpensTheSetupDialogAndTheSettingsAreSavedOnClose()
        {
            using (TestEnv env = new TestEnv())
            {
                env.Dm.User = string.Empty;
                env.Dm.WriteConfig();
                frmMain frm = null;

                // The callback returns false for any window other than frmConfig, so Dialogs keeps
                // polling until the setup dialog appears. It then fills the dialog and presses OK.
                Dialogs.Run(() => frm = env.Open(), answer: f =>
                {
                    frmConfig cfg = f as frmConfig;
                    if (cfg == null) return false;
                    cfg.User = "designer";
                    cfg.Db = env.Db;
                    Priv.Click(cfg, "btnOk_Click");
                    return true;
                });
                frm.Close();

                // A new DrawingManager reading the same file shows the values were written to
                // disk, not just held in memory.
                DM saved = new DM();
                Priv.Set(saved, "m_ConfigFileName", Path.Combine(env.Dir, "Config.xml"));
                saved.ReadConfig();
                Assert.Equal("designer", saved.User);
                Assert.Equal(env.Db, saved.Db);
            }
        }

        [Fact]
        public void SetupChecksTheUserNameTheDatabaseAndTheDefaultExtension()
        {
            using (TestEnv env = new TestEnv())
            using (frmConfig cfg = new frmConfig())
            {
                cfg.Show();
                cfg.User = "tester";
                cfg.Db = env.Db;
                cfg.ExtList = "dwg,pdf";
                cfg.DefaultExt = "PDF";
                Assert.True((bool)Priv.Call(cfg, "Check"));

                // Each case that follows is rejected: an 11-character user name, a database path
                // with no file behind it, and a default extension outside the extension list.
                // "PDF" passed above against "dwg,pdf", so case does not matter there.
                cfg.User = "12345678901";
                Assert.False((bool)Priv.Call(cfg, "Check"));
                cfg.User = "tester";
                cfg.Db = env.Db + ".missing";
                Assert.False((bool)Priv.Call(cfg, "Check"));
                cfg.Db = env.Db;
                cfg.DefaultExt = "jww";
                Assert.False((bool)Priv.Call(cfg, "Check"));
            }
        }
    }
}
