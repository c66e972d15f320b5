/*
 * Opens the language dialog and the main window with the UI culture and language folder set
 * through TestData, then checks the choice each one stores or loads.
 */
using System.Linq;
using System.Windows.Forms;
using LoggingUnitUtility.UI;
using LoggingUnitUtility.Util;
using Xunit;

namespace LoggingUnitUtility.Tests
{
    public class StartTests
    {
        [Fact]
        public void LanguageChoice_OkWithOtherLanguage_SetsLanguageAndUICulture()
        {
            TestData.UseLanguage("ja");
            using (LanguageForm frm = new LanguageForm())
            {
                frm.Show();
                ComboBox cmbLang = TestData.Find<ComboBox>(frm, "cmbLang");
                // Japanese is listed first; picking index 1 and OK stores English.
                Assert.Equal(0, cmbLang.SelectedIndex);
                cmbLang.SelectedIndex = 1;
                TestData.Find<Button>(frm, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            // Config.Language becomes the bare name, not the absolute test folder that UseLanguage
            // set.
            Assert.Equal("en", Config.Language);
            Assert.Equal("en", CultureUtil.GetUICulture().Name);
        }

        [Fact]
        public void Start_MainWindowManagerHoldsModelsAndItemsOfLanguage()
        {
            TestData.UseLanguage("en");
            using (MainForm frm = new MainForm())
            {
                frm.Show();
                Assert.Equal(Config.AppTitle, frm.Text);
                Assert.Equal("Exit", TestData.Find<Button>(frm, "btnExit").Text);
                // The manager is expected to hold these two models in this order, item 03/01 named
                // Power, and eight items for LU-B2.
                Assert.Equal(new[] { "LU-S1", "LU-B2" }, frm.ItemManager.GetBsModelList().Select(m => m.ModelName));
                Assert.Equal("Power", frm.ItemManager.GetLoggingItem("03", "01").ItemName);
                Assert.Equal(8, frm.ItemManager.GetModel("LU-B2").ItemList.Count);
            }
        }
    }
}
