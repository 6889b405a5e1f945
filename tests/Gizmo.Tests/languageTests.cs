/*
 * Changes the interface language from the Preferences window and from the main window, and checks
 * that the texts of windows already open follow. It also checks that a language code saved in
 * settings is applied when the main window starts, with a bare "zh" taken as Simplified Chinese.
 */
using System;
using System.Windows.Forms;
using Gizmo.Properties;
using Xunit;

namespace Gizmo.Tests
{
    /// <summary>
    ///     The languages of Preferences > Appearance: the texts of the main window and of the open tool windows.
    /// </summary>
    public class languageTests : guiTest
    {
        [Fact]
        public void choosingRussianRewritesTheOpenWindowsAndEnglishComesBack()
        {
            withMainForm(main =>
            {
                // Both tool windows are open before the change, so it must reach windows that
                // already exist.
                adjusterForm adjuster = toolWindow<adjusterForm>(main, "adjusterBtn", "adjusterFormInstance");
                settingsForm preferences = toolWindow<settingsForm>(main, "preferencesBtn", "settingsFormInstance");

                preferences.languageComboBox.SelectedIndex = preferences.languageComboBox.FindStringExact(generalResource.String_Russian);
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // handler is invoked directly; it saves the two-letter code.
                call(preferences, "languageComboBox_SelectionChangeCommitted", preferences, EventArgs.Empty);

                Assert.Equal("Открыть", field<Button>(main, "openBtn").Text);
                Assert.Equal("Применить", field<Button>(adjuster, "adjustBtn").Text);
                Assert.Equal("Настройки", preferences.Text);
                Assert.Equal("ru", Settings.Default.settings_language);

                main.setLanguage(generalResource.String_English);
                Assert.Equal("Open", field<Button>(main, "openBtn").Text);
                Assert.Equal("Adjust", field<Button>(adjuster, "adjustBtn").Text);
            });
        }

        [Fact]
        public void startComesUpInTheSavedSpanish()
        {
            // This is saved before the window is made, since the main window applies it on start.
            Settings.Default.settings_language = "es";
            withMainForm(main => Assert.Equal("Abrir", field<Button>(main, "openBtn").Text));
        }

        [Fact]
        public void startTakesTheSavedTwoLetterChineseAsSimplifiedChinese()
        {
            Settings.Default.settings_language = "zh";
            withMainForm(main => Assert.Equal("打开", field<Button>(main, "openBtn").Text));
        }
    }
}
