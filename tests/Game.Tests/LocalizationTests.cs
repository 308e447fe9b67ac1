using System;
using System.Text;
using UnityUi.Localization;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Not a game-run test; Localization is static, so each test must leave it as it found it.
    /// </summary>
    public class LocalizationTests : IDisposable
    {
        public void Dispose()
        {
            // Leaves the shared table as the game finds it: read again from Resources, languages unset.
            Localization.localizationHasBeenSet = false;
            Localization.TextLanguage = null;
            Localization.SoundLanguage = null;
        }

        private static void LoadTable()
        {
            // Semicolon-separated, a KEY column, then one column per language; ONLY_ENGLISH has an
            // empty Russian cell to test the fallback.
            var table = "KEY;English;Russian\nHELLO;Hello;Привет\nONLY_ENGLISH;Only English;\n";
            Localization.UpdateLocalizationFile(Encoding.UTF8.GetBytes(table));
        }

        [Fact]
        public void GetAnswersInTheChosenLanguage()
        {
            LoadTable();
            Localization.SetTextLanguage("Russian");
            Assert.Equal("Привет", Localization.Get("HELLO"));
            Localization.SetTextLanguage("English");
            Assert.Equal("Hello", Localization.Get("HELLO"));
        }

        [Fact]
        public void MissingTranslationFallsBackToFirstLanguageThenToKey()
        {
            LoadTable();
            Localization.SetTextLanguage("Russian");
            Assert.Equal("Only English", Localization.Get("ONLY_ENGLISH"));
            Assert.Equal("NO_SUCH_KEY", Localization.Get("NO_SUCH_KEY"));
        }

        [Fact]
        public void SoundLanguageIsSeparateFromTextLanguage()
        {
            LoadTable();
            Localization.SetTextLanguage("English");
            Localization.SetSoundLanguage("Russian");
            Assert.Equal("Hello", Localization.Get("HELLO"));
            Assert.Equal("Привет", Localization.GetSound("HELLO"));
        }

        [Fact]
        public void ShippedTableIsReadFromResources()
        {
            // Clearing the flag makes the next access read the shipped table again.
            Localization.localizationHasBeenSet = false;
            Assert.Equal(new[] { "English", "Russian", "Portuguese" }, Localization.KnownLanguages);
            Localization.SetTextLanguage("Russian");
            // Placeholders such as {0} come back unformatted.
            Assert.Equal("Версия {0}", Localization.Get("SETTINGS_VERSION"));
        }

        [Fact]
        public void SetTextLanguageRaisesChangeTextLanguage()
        {
            LoadTable();
            var raised = 0;
            Action handler = () => raised++;
            Localization.ChangeTextLanguage += handler;
            try
            {
                Localization.SetTextLanguage("Russian");
            }
            finally
            {
                // Removed in finally so the static event holds no handler from this test; exactly
                // one raise is expected.
                Localization.ChangeTextLanguage -= handler;
            }
            Assert.Equal(1, raised);
        }
    }
}
