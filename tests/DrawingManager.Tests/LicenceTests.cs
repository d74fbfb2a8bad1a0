/*
 * Builds a LicenseKey from DrawingManager's product code and shift, and checks that a serial code
 * made here passes its own check and carries this machine's adapter address. It also checks that
 * altered and empty keys are refused. The second test enters a wrong key through the licence menu
 * and checks that the sample edition and the empty licence key remain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SYRALIO;
using Xunit;
using DM = DrawingManager.DrawingManager;

namespace DrawingManager.Tests
{
    /// <summary>The serial code made from this machine's adapter, and keys that are refused.</summary>
    public class LicenceTests
    {
        private static LicenseKey NewLicenseKey()
        {
            LicenseKey key = new LicenseKey();
            key.ProductsCode = DM.ProductsCode;
            key.Shift = DM.Shift;
            return key;
        }

        [Fact]
        public void ASerialCodeMadeHereIsValidAndNamesThisMachinesAdapter()
        {
            LicenseKey key = NewLicenseKey();
            string serial = key.GetSerialCode();

            Assert.True(key.CheckSerialCode(serial));
            // The address read from the machine has twelve characters, and the same address is
            // read back out of the serial code.
            Assert.Equal(12, key.GetMacAddress().Length);
            Assert.Equal(key.GetMacAddress(), key.GetMacAddress(serial));
            key.SerialCode = serial;
            // Replacing the first character of the serial gives a key that must be refused, as
            // must an empty key.
            Assert.False(key.CheckKey("1" + serial.Substring(1)));
            Assert.False(key.CheckKey(string.Empty));
        }

        [Fact]
        public void TheLicenceMenuRefusesAWrongKeyAndTheSampleEditionStays()
        {
            using (TestEnv env = new TestEnv())
            {
                DM.Edition = "Sample";
                DM.SerialCode = NewLicenseKey().GetSerialCode();
                frmMain frm = env.Open();
                frmLicenseKey dialog = null;

                List<string> messages = Dialogs.Run(() => Priv.Click(frm, "mnuLicenseKey_Click"), answer: f =>
                {
                    dialog = f as frmLicenseKey;
                    if (dialog == null) return false;
                    Priv.Get<TextBox>(dialog, "txtLicenseKey").Text = "0ABCDEFGHIJKLMNOPQRSTUVW1";
                    // The click is posted, so the modal dialog is already running when its message
                    // boxes open and are answered.
                    dialog.BeginInvoke((Action)(() => { Priv.Click(dialog, "btnStart_Click"); dialog.Close(); }));
                    return true;
                });

                // A wrong key gives the hardware-mismatch message and then the notice that the
                // program starts as the sample edition.
                Assert.Equal(new[] { "ﾗｲｾﾝｽｷｰがﾊｰﾄﾞｳｪｱﾌﾟﾛﾌｧｲﾙと一致しません。", "ｻﾝﾌﾟﾙ版として起動します。" }, messages);
                // The dialog ends cancelled, and neither the edition nor the stored licence key
                // changes.
                Assert.True(dialog.Cancel);
                Assert.Equal("Sample", DM.Edition);
                Assert.Equal(string.Empty, DM.LicenseKey);
            }
        }
    }
}
