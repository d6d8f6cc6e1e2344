using System;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class ConfigDlgTests : TestBase
    {
        private void changeSettings(ConfigDlg dlg)
        {
            get<CheckBox>(dlg, "checkBoxScreenshotKey").Checked = false;
            get<CheckBox>(dlg, "checkBoxNoPrompt").Checked = true;
            get<CheckBox>(dlg, "checkBoxCaptureCursor").Checked = true;
            get<ComboBox>(dlg, "comboBoxImage").Text = "gif";
            get<ComboBox>(dlg, "comboBoxViewColorMode").SelectedIndex = 2;
            get<ComboBox>(dlg, "comboBoxNotifyIcon").SelectedIndex = 0;
            get<NumericUpDown>(dlg, "numericHistoryCount").Value = 20;
        }

        [Test]
        public void confirmedSettingsReachConfigInfoAndTheTrayIcon()
        {
            form1 = startForm1();
            whenShown<ConfigDlg>(dlg =>
            {
                changeSettings(dlg);
                get<Button>(dlg, "btnOK").PerformClick();
            });
            get<Button>(form1, "btnDefault").PerformClick();
            Assert.IsFalse(ConfigInfo.isScreenshotKey);
            Assert.IsTrue(ConfigInfo.isNoPrompt);
            Assert.IsTrue(ConfigInfo.isCaptureCursor);
            Assert.AreEqual("gif", ConfigInfo.image);
            Assert.AreEqual(2, ConfigInfo.viewColorModeIndex);
            Assert.AreEqual(0, ConfigInfo.notifyIcon);
            Assert.AreEqual(20, ConfigInfo.historyColorListMaxCount);
            Assert.IsFalse(get<NotifyIcon>(form1, "notifyIcon1").Visible);
        }

        [Test]
        public void cancelChangesNothing()
        {
            form1 = startForm1();
            whenShown<ConfigDlg>(dlg =>
            {
                changeSettings(dlg);
                get<Button>(dlg, "btnCancel").PerformClick();
            });
            get<Button>(form1, "btnDefault").PerformClick();
            Assert.IsTrue(ConfigInfo.isScreenshotKey);
            Assert.AreEqual("jpg", ConfigInfo.image);
            Assert.AreEqual(1, ConfigInfo.notifyIcon);
        }

        [Test]
        public void restoreDefaultsBringsBackTheDefaults()
        {
            ConfigAppSettings.SetValue("isScreenKey", "false");
            ConfigAppSettings.SetValue("viewColorModeIndex", "2");
            ConfigAppSettings.SetValue("speRGBA", ";");
            form1 = startForm1();
            bool shownChecked = false;
            whenShown<ConfigDlg>(dlg =>
            {
                get<Button>(dlg, "btnDefault").PerformClick();
                shownChecked = get<CheckBox>(dlg, "checkBoxScreenKey").Checked;
                dlg.Close();
            });
            get<Button>(form1, "btnDefault").PerformClick();
            Assert.IsTrue(shownChecked);
            Assert.IsTrue(ConfigInfo.isScreenKey);
            Assert.AreEqual(0, ConfigInfo.viewColorModeIndex);
            Assert.AreEqual(",", get<TextBox>(form1, "textBoxSpe").Text);
        }
    }
}
