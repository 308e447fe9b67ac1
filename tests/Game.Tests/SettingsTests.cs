using System;
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using DRARITEC.ElreVex.Core;
using DRARITEC.ElreVex.Core.Settings;
using DRARITEC.ElreVex.SoundLocalization;
using Player;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityUi.Localization;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
    public class SettingsTests : GameRunTests
    {
        private const string Settings = "Canvas/SettingsWindow(Clone)/";

        [Fact]
        public void MuteAndLanguageChosenInSettingsSurviveRestartAndLinksOpenLocalizedUrls()
        {
            StartUntilHubHud();
            OpenSettings();
            Assert.Equal("Settings", TextAt("Title"));
            // Music starts unmuted, so the toggle below is seen to flip it.
            Assert.False(MasterAudio.PlaylistsMuted);

            Tap(Settings + "_musicToggle");
            Tap(Settings + "_rusLanguage");
            Assert.True(MasterAudio.PlaylistsMuted);
            Assert.Equal("Настройки", TextAt("Title"));
            Assert.Equal("Версия 1.0", TextAt("_versionText"));
            Assert.Equal("Russian", Localization.SoundLanguage);

            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured around this one tap only. The finally block restores
            // Console.Out even if the tap throws, so later code writes to the real console again.
            Console.SetOut(output);
            try
            {
                Tap(Settings + "_policyButton");
            }
            finally
            {
                Console.SetOut(console);
            }
            // Opening a link shows as an "OpenURL:" line on the console, and the link follows the
            // language chosen above.
            Assert.Contains("OpenURL: https://policy.example/ru", output.ToString());

            Tap(Settings + "CloseBtn");
            GamePlayer.Run(5);
            GamePlayer.Stop();

            StartUntilHubHud();
            Assert.True(MasterAudio.PlaylistsMuted);
            // Only the playlists were muted. The whole mixer stays on.
            Assert.False(MasterAudio.MixerMuted);
            Assert.Equal("Russian", Localization.TextLanguage);
            Assert.Equal("Russian", Localization.SoundLanguage);
            OpenSettings();
            Assert.Equal("Настройки", TextAt("Title"));
            // The music toggle reads off while music is muted.
            Assert.False(GameObject.Find(Settings + "_musicToggle").GetComponent<Toggle>().isOn);
        }

        [Fact]
        public void LanguageTogglesAreOneGroupThatKeepsTheActiveOneOn()
        {
            StartUntilHubHud();
            OpenSettings();
            Tap(Settings + "_engLanguage");
            // The order is Russian then English, as LanguageToggles reads them. Tapping the active
            // language keeps it on.
            Assert.Equal(new[] { false, true }, LanguageToggles());
            Assert.Equal("Settings", TextAt("Title"));

            Tap(Settings + "_rusLanguage");
            Assert.Equal(new[] { true, false }, LanguageToggles());
            Tap(Settings + "_engLanguage");
            Assert.Equal(new[] { false, true }, LanguageToggles());
            Assert.Equal("English", Localization.TextLanguage);
        }

        [Theory]
        [InlineData("pt_BR", "Portuguese")]
        [InlineData("pt_PT", "English")]
        public void FirstStartTakesPortugueseOnlyForBrazil(string locale, string language)
        {
            // These variables set the locale and system language the game sees on first start.
            // They are cleared in finally so later starts go without them. A Portuguese system
            // language gives Portuguese only with pt_BR; pt_PT falls back to English.
            Environment.SetEnvironmentVariable("GAME_LOCALE", locale);
            Environment.SetEnvironmentVariable("GAME_SYSTEM_LANGUAGE", "Portuguese");
            try
            {
                StartUntilHubHud();
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_LOCALE", null);
                Environment.SetEnvironmentVariable("GAME_SYSTEM_LANGUAGE", null);
            }
            GameSettings settings = Object.FindObjectOfType<GameMain>().Container.Resolve<GameSettingsController>().GameSettings;
            Assert.Equal(language, settings.TextLocalization);
            Assert.Equal(language, Localization.TextLanguage);
            // The global voice group follows the chosen language and holds exactly one group.
            Assert.Equal("VO_Global_" + language, Object.FindObjectOfType<GameMain>().Container.Resolve<SoundLocalizationManager>()
                .GlobalSoundGroup.Groups.Single().Name);
            OpenSettings();
            // Compared with the key's localized text, so the check holds for either language.
            Assert.Equal(Localization.Get("SETTINGS_TITLE"), TextAt("Title"));
        }

        [Fact]
        public void OnIphoneSettingsOpenOnlyAfterHoldingTheNamedShapeForTwoSeconds()
        {
            // On iPhone the HUD's settings button opens the parental gate first. The platform goes
            // back to Android in finally so other tests are unaffected.
            Application.platform = RuntimePlatform.IPhonePlayer;
            try
            {
                StartUntilHubHud();

                GameObject named = OpenGate(out GameObject other);
                // Holding the shape the question does not name closes the gate without opening
                // settings.
                Hold(other, 5);
                Assert.DoesNotContain("ParentScreen", GamePlayer.VisibleWindows);
                Assert.DoesNotContain("SettingsWindow", GamePlayer.VisibleWindows);

                named = OpenGate(out _);
                // A 30-frame hold falls short. A 70-frame hold on the named shape replaces the
                // gate with the settings window.
                Hold(named, 30);
                Assert.DoesNotContain("SettingsWindow", GamePlayer.VisibleWindows);

                named = OpenGate(out _);
                Hold(named, 70);
                Assert.DoesNotContain("ParentScreen", GamePlayer.VisibleWindows);
                Assert.Contains("SettingsWindow", GamePlayer.VisibleWindows);
            }
            finally
            {
                Application.platform = RuntimePlatform.Android;
            }
        }

        // Opens the parental gate from the HUD; returns the shape its question names and another one.
        private static GameObject OpenGate(out GameObject other)
        {
            Tap("Canvas/GameHUD(Clone)/_settingsButton");
            GamePlayer.Run(5);
            Assert.Contains("ParentScreen", GamePlayer.VisibleWindows);
            Transform gate = GameObject.Find("Canvas/ParentScreen(Clone)").transform;
            string question = gate.Find("_questionLabel").GetComponent<Text>().text.ToLowerInvariant();
            // The question must contain " 2 " as a separate word.
            Assert.Contains(" 2 ", question);
            var shapes = gate.GetComponentsInChildren<ButtonListener>().Select(b => b.gameObject).ToArray();
            // Shape names may end in the digits 0 to 2, which are trimmed before matching against
            // the question. Single fails if no shape, or more than one, is named.
            GameObject named = shapes.Single(s => question.Contains(s.name.TrimEnd('0', '1', '2').ToLowerInvariant()));
            other = shapes.First(s => s != named);
            return named;
        }

        private static void Hold(GameObject shape, int frames)
        {
            // Press and release are sent apart, so the hold lasts exactly the given number of
            // frames. The 5 frames after the release let the window change show.
            PointerEventData press = EventSystem.PointerDown(shape);
            GamePlayer.Run(frames);
            EventSystem.PointerUp(press);
            GamePlayer.Run(5);
        }

        private static void StartUntilHubHud()
        {
            StartUntilHud();
            // First start must land in the hub for these tests.
            Assert.Equal("LOC_Hub", SceneManager.GetActiveScene().name);
        }

        private static void OpenSettings()
        {
            Tap("Canvas/GameHUD(Clone)/_settingsButton");
            GamePlayer.Run(5);
            Assert.Contains("SettingsWindow", GamePlayer.VisibleWindows);
        }

        private static void Tap(string path)
        {
            GameObject target = GameObject.Find(path);
            // A missing path fails here instead of tapping null.
            Assert.NotNull(target);
            EventSystem.Tap(target);
        }

        private static bool[] LanguageToggles()
            => new[] { "_rusLanguage", "_engLanguage" }.Select(t => GameObject.Find(Settings + t).GetComponent<Toggle>().isOn).ToArray();

        private static string TextAt(string path) => GameObject.Find(Settings + path).GetComponent<Text>().text;
    }
}
