using System;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace ColorUtil.Tests
{
    [TestFixture]
    public class HistoryTests : TestBase
    {
        private void setCurrentColor(string rgba16)
        {
            get<TextBox>(form1, "currentColor").Text = rgba16;
            call(form1, "currentColor_Leave", null, null);
        }

        private string[] historyColors()
        {
            return ConfigInfo.historyColorList.Split('#').Select(item => item.Split('_')[0]).ToArray();
        }

        [Test]
        public void currentColorsAreRecordedNewestFirstUpToTheMaxCount()
        {
            form1 = startForm1();
            setCurrentColor("11111111");
            setCurrentColor("22222222");
            setCurrentColor("22222222");
            setCurrentColor("33333333");
            Assert.AreEqual(new[] { "33333333", "22222222", "11111111" }, historyColors());
            ConfigInfo.historyColorListMaxCount = 2;
            setCurrentColor("44444444");
            Assert.AreEqual(new[] { "44444444", "33333333" }, historyColors());
        }

        [Test]
        public void aMaxCountOutOfRangeIsPutBack()
        {
            ConfigAppSettings.SetValue("historyColorListMaxCount", "0");
            form1 = startForm1();
            Assert.AreEqual(500, ConfigInfo.historyColorListMaxCount);
        }

        [Test]
        public void historyFormChoosesAndKeepsFavorites()
        {
            form1 = startForm1();
            setCurrentColor("11223344");
            setCurrentColor("55667788");
            whenShown<HistoryForm>(form =>
            {
                ListBox listHistory = get<ListBox>(form, "listHistory");
                ListBox listFavorites = get<ListBox>(form, "listFavorites");
                listHistory.SelectedIndex = 1;
                call(form, "list_MouseDoubleClick", listHistory, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                get<Button>(form, "btnAddFavorite").PerformClick();
                Assert.IsTrue(ConfigInfo.colorFavorites.StartsWith("11223344_"));
                listHistory.SelectedIndex = 0;
                get<Button>(form, "btnAddFavorite").PerformClick();
                listFavorites.SelectedIndex = 1;
                get<Button>(form, "btnRemoveFavorite").PerformClick();
                Assert.IsTrue(ConfigInfo.colorFavorites.StartsWith("55667788_"));
                Assert.IsFalse(ConfigInfo.colorFavorites.Contains("#"));
                form.Close();
            });
            get<Button>(form1, "btnHistory").PerformClick();
            Assert.AreEqual("11223344", get<TextBox>(form1, "newColor").Text);
        }
    }
}
