/*
 * Three tests cover first start: the language files written, the main window's translated menu,
 * and the language chosen from the UI culture.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using Xunit;

namespace ValneVex.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            // Calling the empty Init runs TestEnvironment's static constructor, so the data folder
            // points at the test folder before LanguageAPI reads or writes language files.
            TestEnvironment.Init();
        }

        [Fact]
        public void FirstStartWritesLanguageFilesAndShowsTranslatedMenuAndExitCloses()
        {
            // Getting the instance is what should write 9.xml and 1031.xml into the Languages
            // folder.
            LanguageAPI language = LanguageAPI.Instance;
            string languages = Path.Combine(HelperFunctions.GetUserConfigPath(), "Languages");
            Assert.True(File.Exists(Path.Combine(languages, "9.xml")));
            Assert.True(File.Exists(Path.Combine(languages, "1031.xml")));

            MainForm form = new MainForm();
            form.Show();
            // Lets the messages queued by Show run before the menu is read.
            Application.DoEvents();
            ToolStripMenuItem program = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
            Assert.Equal(new[] { "Program", "Server", "Flightplans", "Tools" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Statistics", "Exit" }, program.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));

            // Index 1 is Exit; the form may end up either disposed or hidden, and both count as
            // closed.
            program.DropDownItems[1].PerformClick();
            Application.DoEvents();
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void AMissingLanguageFileIsWrittenAndTheOtherKeepsTheUsersEdit()
        {
            string languages = Path.Combine(HelperFunctions.GetUserConfigPath(), "Languages");
            string english = Path.Combine(languages, "9.xml"), german = Path.Combine(languages, "1031.xml");
            // The first construction makes sure both files exist before one is edited and the
            // other deleted.
            new LanguageAPI(true);
            File.WriteAllText(german, File.ReadAllText(german).Replace("Jan Beispiel", "Edited by the user"));
            File.Delete(english);

            // Constructing again has to write the deleted English file without overwriting the
            // German one's edit.
            new LanguageAPI(true);

            Assert.True(File.Exists(english));
            Assert.Contains("Edited by the user", File.ReadAllText(german));
        }

        [Fact]
        public void TheUserInterfaceTakesTheLanguageOfTheCulture()
        {
            // The UI culture is process-wide, so it is saved here and restored in finally.
            CultureInfo culture = CultureInfo.CurrentUICulture;
            try
            {
                // de-AT is not de-DE, yet it still gets the German text.
                CultureInfo.CurrentUICulture = new CultureInfo("de-AT");
                Assert.Equal("Beenden", new LanguageAPI(true).GetText(CreateDefaultLanguage.SECTION_MAINWINDOW, CreateDefaultLanguage.MAINWINDOW_MENU_PROGRAM_EXIT));
                // fr-FR gets the English text.
                CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
                Assert.Equal("Exit", new LanguageAPI(true).GetText(CreateDefaultLanguage.SECTION_MAINWINDOW, CreateDefaultLanguage.MAINWINDOW_MENU_PROGRAM_EXIT));
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
            }
        }
    }
}
